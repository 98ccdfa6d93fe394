/*
 * Holds the program-wide reader state: a list of biometric access readers, each with its own
 * Service, and one enrolment reader configured from the settings file. AddReader connects a reader
 * before keeping it, and RemoveReader disconnects and drops it. ActivateReader picks the current
 * reader and raises OnActivate so listeners can refresh. The enrolment reader creates its Service
 * on first use and reconnects it before each enrolment.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using QuataNor.Galvenix.Wave;
using QuataNor.Services;

namespace ElroVo.Global
{
    public static class Global
    {
        /// <summary>
        /// Single shared instances that all code reaches through these static fields.
        /// </summary>
        public static BiometricReaders Readers = new BiometricReaders();
        public static EnrolmentReader EnrolmentReader = new EnrolmentReader();
    }

    public enum EnrolmentReaderType
    {
        Morpho,
        Wave,
    }

    /// <summary>
    /// An access reader (MA5G terminal) connected through its own Service.
    /// </summary>
    public class BiometricReader
    {
        public BiometricReader(string ipAddress, int ipPort)
        {
            IP_Address = ipAddress;
            Service = new Service();
            Service.SetConnectionData(ipAddress, ipPort, 5000);
        }

        public string IP_Address { get; private set; }
        public Service Service { get; private set; }
        /// <summary>
        /// Stays false until Connect succeeds and the product name contains SIGMA.
        /// </summary>
        public bool IsSIGMA { get; private set; }

        public int DB_Capacity
        {
            get
            {
                DB_status status;
                string error;
                // Gives 0 both when the status query fails and when it returns no status.
                return Service.UserDB_GetStatus(out status, out error, default(User_type)) && status != null ? status.Capacity : 0;
            }
        }

        public bool Connect()
        {
            string error;
            if (!Service.Connect(out error))
                return false;

            Product_info info;
            // The match ignores case because the name is upper-cased first. A failed product-info
            // query leaves IsSIGMA false but does not fail the connection.
            IsSIGMA = Service.Terminal_ProductGetInfo(out info, out error, new List<Product_info_type> { Product_info_type.terminal_packaged_comm_name }) &&
                      info != null && info.Terminal_packaged_comm_name_UTF8 != null && info.Terminal_packaged_comm_name_UTF8.ToUpper().Contains("SIGMA");
            return true;
        }
    }

    /// <summary>
    /// The connected readers by IP address, and the one the screens work on.
    /// </summary>
    public class BiometricReaders
    {
        private List<BiometricReader> _readers = new List<BiometricReader>();

        /// <summary>
        /// Raised when the current reader changes.
        /// </summary>
        public event Action OnActivate;

        public BiometricReader CurrentReader { get; private set; }

        public bool AddReader(string ipAddress, int ipPort)
        {
            BiometricReader reader = new BiometricReader(ipAddress, ipPort);
            // A reader that fails to connect is never stored. Addresses are not checked for
            // duplicates, so later lookups by address find the first match.
            if (!reader.Connect())
                return false;

            _readers.Add(reader);
            return true;
        }

        public void RemoveReader(string ipAddress)
        {
            BiometricReader reader = _readers.Find(r => r.IP_Address == ipAddress);
            if (reader == null)
                return;

            reader.Service.Disconnect();
            _readers.Remove(reader);
            // Passing null clears the current reader, unless some reader's address is null, and
            // still raises OnActivate.
            if (reader == CurrentReader)
                ActivateReader(null);
        }

        public void ActivateReader(string ipAddress)
        {
            // An unknown address leaves CurrentReader null, and the event is raised either way.
            CurrentReader = _readers.Find(r => r.IP_Address == ipAddress);
            OnActivate?.Invoke();
        }

        public bool GetUsers(out Dictionary<string, User_DB_record> records, out string error, BiometricReader reader, List<string> ids)
        {
            // Only first name, name and templates are fetched for each requested ID.
            List<User_DB_fields> fields = new List<User_DB_fields> { User_DB_fields.First_name_utf8, User_DB_fields.Name_utf8, User_DB_fields.Templates };
            return reader.Service.UserDB_GetUsers(out records, out error, ids, fields);
        }

        public bool GetUsers(out Dictionary<string, bool> ids, out string error, BiometricReader reader)
        {
            return reader.Service.UserDB_GetUserIDs(out ids, out error, default(User_type));
        }
    }

    /// <summary>
    /// The desktop enrolment terminal; its type, address and port come from the program's settings file.
    /// </summary>
    public class EnrolmentReader
    {
        private Service _service;

        public EnrolmentReaderType Type
        {
            // Read and parsed on every access. The match is case-sensitive. A missing setting or
            // an unknown name throws.
            get { return (EnrolmentReaderType)Enum.Parse(typeof(EnrolmentReaderType), ConfigurationManager.AppSettings["EnrolmentReaderType"]); }
        }

        public bool EnrolSmart(out List<User_templates> templates, int numberFinger1, int numberFinger2)
        {
            templates = null;
            string error;
            Biofinger_enroll_operation_reply reply;
            // A negative second finger means a single-finger enrolment. For example, (3, -1) sends
            // fingers 3 and 0 with a count of 1, while (3, 4) sends both fingers with a count of
            // 2. If connecting fails, Enroll is not called and the error text is discarded.
            if (!Connect(out error) || !_service.Enroll(out reply, out error, Enrollment_type.transfer, string.Empty, string.Empty, string.Empty,
                                                        (enumFinger)numberFinger1, (enumFinger)Math.Max(numberFinger2, 0), (sbyte)(numberFinger2 < 0 ? 1 : 2),
                                                        false, 10, Biofinger_template_type.template_morpho_PK_comp))
                return false;

            templates = reply.Final_result.Fp_templates;
            return true;
        }

        public bool EnrolWave(out WaveTemplates templates, out string error)
        {
            templates = null;
            // If connecting fails, templates stays null and EnrolWave is skipped.
            return Connect(out error) && _service.EnrollWave(out templates);
        }

        private bool Connect(out string error)
        {
            // Address and port are read only when the Service is first created, so later settings
            // changes are not picked up. A missing or non-numeric port makes int.Parse throw.
            if (_service == null)
            {
                _service = new Service();
                _service.SetConnectionData(ConfigurationManager.AppSettings["EnrolmentReaderAddress"], int.Parse(ConfigurationManager.AppSettings["EnrolmentReaderPort"]), 5000);
            }

            // Reconnect runs on every enrolment, whether the Service is new or reused.
            return _service.Reconnect(out error);
        }
    }
}
