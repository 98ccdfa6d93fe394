// Stand-in for an MA5G access terminal: serves MA5G_generic_commands over Thrift, with the terminal's state in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Thrift.Collections;
using Thrift.Server;
using Thrift.Transport;

namespace MA5GTerminal
{
    public class StandInTerminal : MA5G_generic_commands.Iface
    {
        public const int Capacity = 500;
        private const string DefaultPassword = "0000";

        private readonly Dictionary<string, User_DB_record> _users = new Dictionary<string, User_DB_record>();
        private readonly List<Transaction_log_DB_record> _log = new List<Transaction_log_DB_record>();
        private readonly Dictionary<string, Variant> _params = new Dictionary<string, Variant>();
        private readonly Dictionary<string, int[]> _ranges = new Dictionary<string, int[]>();
        private readonly Dictionary<string, Variant> _videoPhone = new Dictionary<string, Variant>();
        private readonly Dictionary<Transaction_log_action_code, Event_config> _events = new Dictionary<Transaction_log_action_code, Event_config>();
        private readonly Dictionary<Generic_firmware_type, string> _versions = new Dictionary<Generic_firmware_type, string> { { Generic_firmware_type.terminal_firmware, "1.4.2" } };
        private readonly List<Terminal_peripherals> _peripherals = new List<Terminal_peripherals> { (Terminal_peripherals)0, (Terminal_peripherals)2 };
        private readonly Dictionary<short, Jobcode_list> _jobCodes = new Dictionary<short, Jobcode_list>();
        private readonly List<string> _licenses = new List<string>();
        private readonly List<string> _languages = new List<string> { "English", "French" };
        private readonly List<string[]> _authorizedIPs = new List<string[]>();
        private readonly Dictionary<string, string> _passwords = new Dictionary<string, string> { { "admin", DefaultPassword }, { "installer", DefaultPassword } };
        private readonly Dictionary<string, string> _passphrases = new Dictionary<string, string>();
        private readonly Dictionary<int, byte[]> _accessSchedules = new Dictionary<int, byte[]>();
        private readonly Dictionary<int, byte[]> _holidaySchedules = new Dictionary<int, byte[]>();
        private byte[] _doorOpenSchedule;
        private readonly Product_info _product = new Product_info();
        private readonly string _dbId = "EXT_DB";
        private TimeSpan _clockOffset;
        private Terminal_protocol _protocol;
        private Distant_session_state _session;
        private int _pictures;
        private TSimpleServer _server;

        public int Port { get; private set; }

        private StandInTerminal(string serialNumber)
        {
            // The product information is a fixed set of strings in this stub, with the serial
            // number built from the listening port (port 11010 gives SN11010), whereas a real
            // terminal reports the identity of its own hardware.
            string[] info = { "MA5G-0001", serialNumber, "MA5G stand-in", "SENSOR-01", "S" + serialNumber, "SPEC-01", "LIC-" + serialNumber, "Basic", "02:00:00:00:00:01", "02:00:00:00:00:02", "02:00:00:00:00:03" };
            System.Reflection.PropertyInfo[] props = InfoProperties();
            for (int i = 0; i < props.Length; i++)
                props[i].SetValue(_product, info[i]);
            foreach (string name in new[] { "wiegand.event_duress_finger", "ucc.allow_duress_finger", "ucc.allow_duress_finger_TL1", "ucc.allow_duress_finger_TL2", "ucc.allow_duress_finger_TL3" })
                AddParam(name, 0, 0, 1);
            AddParam("bio.match_threshold", 5, 0, 10);
            AddParam("ucc.relay_duration_in_sec", 3, 1, 60);
            _videoPhone["video_phone.enabled"] = new Variant { Int32_value = 0 };
            foreach (Transaction_log_action_code code in Enum.GetValues(typeof(Transaction_log_action_code)))
                _events[code] = new Event_config { Enable = code != Transaction_log_action_code.tlac_duress_finger_detected, Send_to_controller = false };
        }

        /// <summary>Serves the terminal on address:port (0 picks a free port) from a background thread.</summary>
        public static StandInTerminal Start(string address, int port)
        {
            TServerSocket socket = new TServerSocket(IPAddress.Parse(address), port);
            StandInTerminal terminal = new StandInTerminal("SN" + socket.Port.ToString("00000")) { Port = socket.Port };
            terminal._server = new TSimpleServer(new MA5G_generic_commands.Processor(terminal), socket);
            new Thread(terminal._server.Serve) { IsBackground = true }.Start();
            return terminal;
        }

        public void Stop()
        {
            _server.Stop();
        }

        static void Main(string[] args)
        {
            StandInTerminal terminal = Start(args.Length > 0 ? args[0] : "127.0.0.1", args.Length > 1 ? int.Parse(args[1]) : 11010);
            Console.WriteLine("MA5G stand-in terminal listening on {0}:{1}", args.Length > 0 ? args[0] : "127.0.0.1", terminal.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Product_info's strings in declaration order, the order of the Product_info_type values.</summary>
        private static System.Reflection.PropertyInfo[] InfoProperties()
        {
            return typeof(Product_info).GetProperties().Where(p => p.PropertyType == typeof(string)).ToArray();
        }

        private void AddParam(string name, int value, int min, int max)
        {
            _params[name] = new Variant { Int32_value = value };
            _ranges[name] = new[] { min, max };
        }

        private Date_time Clock()
        {
            DateTime now = DateTime.Now + _clockOffset;
            return new Date_time { Year = (short)now.Year, Month = (short)now.Month, Day = (short)now.Day, Hour = (short)now.Hour, Minute = (short)now.Minute, Second = (short)now.Second };
        }

        private void Log(Transaction_log_action_code action, string id, User_DB_record user)
        {
            _log.Add(new Transaction_log_DB_record { Date_time = Clock(),
                Action = action, Action_status = 0, Userid_csn = id, First_name = user == null ? null : user.First_name_UTF8, Name = user == null ? null : user.Name_UTF8 });
        }

        private void CheckDatabase(sbyte database_id)
        {
            // The id the client derives from external_db_get_id: the sum of its ASCII bytes, modulo 256.
            if (database_id != (sbyte)Encoding.ASCII.GetBytes(_dbId).Sum(b => b))
                throw new Generic_error();
        }

        /// <summary>There is no sensor: a finger's template is derived from the user id, finger number and format.</summary>
        private static byte[] MakeTemplate(string userId, int finger, Biofinger_template_type format)
        {
            byte[] seed = Encoding.UTF8.GetBytes(string.Format("{0}/{1}/{2}", userId, finger, format));
            byte[] data = new byte[format == Biofinger_template_type.pk_wave_system_lite || format == Biofinger_template_type.pk_wave_system_v1 ? 2048 : 512];
            using (SHA256 sha = SHA256.Create())
                for (int i = 0; i < data.Length; i += 32)
                    Buffer.BlockCopy(seed = sha.ComputeHash(seed), 0, data, i, 32);
            return data;
        }

        private static User_templates[] AllTemplates(IEnumerable<User_DB_record> users)
        {
            return users.Where(u => u.Templates != null).SelectMany(u => u.Templates).Where(t => t.Template_data != null).ToArray();
        }

        #region Common_generic_commands

        public string external_db_get_id() => _dbId;

        // A reboot ends the distant session.
        public void terminal_reboot() => _session = Distant_session_state.closed;

        public Terminal_configuration terminal_get_configuration(Terminal_configuration_type config_type)
        {
            if (config_type.Settings_type != Terminal_settings_type.date_time)
                throw new Generic_error();
            return new Terminal_configuration { Date_time_settings = new Date_time_settings { Date_time = Clock() } };
        }

        public void terminal_set_configuration(Terminal_configuration config)
        {
            Date_time d = config.Date_time_settings == null ? null : config.Date_time_settings.Date_time;
            if (d == null)
                throw new Generic_error();
            try { _clockOffset = new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second) - DateTime.Now; }
            catch (ArgumentException) { throw new Generic_error(); }
        }

        public Dictionary<Capability, List<Variant>> get_terminal_capabilities(THashSet<Capability> capabilities)
        {
            // Capability 0: the user database's capacity; 1: the peripherals present.
            Dictionary<Capability, List<Variant>> result = new Dictionary<Capability, List<Variant>>();
            foreach (Capability c in capabilities)
            {
                if ((int)c == 0) result[c] = new List<Variant> { new Variant { Int32_value = Capacity } };
                else if ((int)c == 1) result[c] = _peripherals.Select(p => new Variant { Int32_value = (int)p }).ToList();
                else throw new Generic_error();
            }
            return result;
        }

        public byte[] picture_capture(Picture_interface interface_type, Picture_format format)
        {
            // A 16x16 grey-level picture (PGM) whose pixels follow the interface, format and capture count.
            int n = ++_pictures;
            byte[] header = Encoding.ASCII.GetBytes("P5 16 16 255\n");
            // The picture is a computed pattern, not a captured image: e.g. with format 0 and
            // interface 0, the third capture's pixel i is i + 3, wrapping past 255.
            return header.Concat(Enumerable.Range(0, 256).Select(i => (byte)(i * (1 + (int)format) + (int)interface_type * 16 + n))).ToArray();
        }

        public Product_info product_get_info(THashSet<Product_info_type> info_types)
        {
            System.Reflection.PropertyInfo[] props = InfoProperties();
            Product_info info = new Product_info();
            foreach (Product_info_type t in info_types)
            {
                if ((int)t < 0 || (int)t >= props.Length)
                    throw new Generic_error();
                props[(int)t].SetValue(info, props[(int)t].GetValue(_product));
            }
            return info;
        }

        public Terminal_protocol terminal_switch_protocol(Terminal_protocol protocol)
        {
            Terminal_protocol old = _protocol;
            _protocol = protocol;
            return old;
        }

        public List<Terminal_peripherals> terminal_retrieve_peripherals() => _peripherals.ToList();

        public string terminal_get_version(Generic_firmware_type firmware_type)
        {
            string version;
            if (!_versions.TryGetValue(firmware_type, out version))
                throw new Generic_error();
            return version;
        }

        public void user_DB_delete_all_records()
        {
            _users.Clear();
            Log(Transaction_log_action_code.Database_deleted, null, null);
        }

        public Dictionary<string, bool> user_DB_delete_records(THashSet<string> user_IDs)
        {
            Dictionary<string, bool> result = new Dictionary<string, bool>();
            foreach (string id in user_IDs)
            {
                User_DB_record user;
                if (result[id] = _users.TryGetValue(id, out user))
                {
                    _users.Remove(id);
                    Log(Transaction_log_action_code.Delete_user, id, user);
                }
            }
            return result;
        }

        public THashSet<User_DB_fields> user_DB_get_fields()
        {
            THashSet<User_DB_fields> fields = new THashSet<User_DB_fields>();
            foreach (User_DB_fields f in Enum.GetValues(typeof(User_DB_fields)))
                fields.Add(f);
            return fields;
        }

        // A user's type is its User_role.
        public DB_status user_DB_get_status(User_type type) => new DB_status { Capacity = Capacity, Size = _users.Values.Count(u => u.User_role == (sbyte)type) };

        public THashSet<string> user_DB_get_user_IDs(User_type type)
        {
            THashSet<string> ids = new THashSet<string>();
            foreach (var u in _users.Where(u => u.Value.User_role == (sbyte)type))
                ids.Add(u.Key);
            return ids;
        }

        public Dictionary<string, User_DB_record> user_DB_get_users(THashSet<string> user_IDs, THashSet<User_DB_fields> required_fields)
        {
            Dictionary<string, User_DB_record> result = new Dictionary<string, User_DB_record>();
            foreach (string id in user_IDs.Where(_users.ContainsKey))
            {
                User_DB_record u = _users[id], copy = new User_DB_record();
                if (required_fields.Contains(User_DB_fields.Name_utf8)) copy.Name_UTF8 = u.Name_UTF8;
                if (required_fields.Contains(User_DB_fields.First_name_utf8)) copy.First_name_UTF8 = u.First_name_UTF8;
                if (required_fields.Contains(User_DB_fields.Templates)) copy.Templates = u.Templates ?? new List<User_templates>();
                result[id] = copy;
            }
            return result;
        }

        public void user_DB_set_users(Dictionary<string, User_DB_record> users, bool enable_similar_finger_check)
        {
            if (users.Keys.Any(string.IsNullOrEmpty))
                throw new Invalid_argument_error();
            if (users.Keys.Any(_users.ContainsKey))
                throw new DB_duplicate_record_error();
            if (_users.Count + users.Count > Capacity)
                throw new DB_full_error();
            if (enable_similar_finger_check)
            {
                User_templates[] known = AllTemplates(_users.Values), sent = AllTemplates(users.Values);
                if (sent.Any(t => known.Concat(sent).Count(k => k.Template_data.SequenceEqual(t.Template_data)) > 1))
                    throw new Duplicated_finger_error();
            }
            foreach (var u in users)
            {
                _users[u.Key] = u.Value;
                Log(Transaction_log_action_code.Add_user, u.Key, u.Value);
            }
        }

        public Biofinger_enroll_operation_reply biofinger_enroll(sbyte database_id, int timeout_in_sec, Enrollment_type enroll_type, sbyte nb_fingers, string user_id_UTF8, User_DB_record record, bool enable_intermediate_replies, Biofinger_enroll_optional_param optional_param)
        {
            CheckDatabase(database_id);
            // The fingers come from the record's templates (number and status), else from its first and second finger numbers.
            List<User_templates> fingers = record.Templates != null ? record.Templates.Take(nb_fingers).ToList()
                : new[] { record.First_finger_nb, record.Second_finger_nb }.Take(nb_fingers).Select(n => new User_templates { Template_number = n, Finger_status = Biofinger_status.safe }).ToList();
            if (nb_fingers < 1 || fingers.Count < nb_fingers)
                throw new Generic_error();
            Biofinger_template_type format = optional_param != null && optional_param.__isset.fp_template_format ? optional_param.Fp_template_format : Biofinger_template_type.pkmat;
            List<User_templates> templates = fingers.Select(f => new User_templates { Template_number = f.Template_number, Finger_status = f.Finger_status, Template_type = format,
                Template_data = f.Finger_status == Biofinger_status.safe ? MakeTemplate(user_id_UTF8, f.Template_number, format) : null }).ToList();
            // Qualities are computed from each template's first byte rather than measured from a
            // finger, so a byte of 45 gives 60 + 45 % 40 = 65; a finger without data scores 0. The
            // reply's capture and live quality both take the average.
            List<sbyte> qualities = templates.Select(t => (sbyte)(t.Template_data == null ? 0 : 60 + t.Template_data[0] % 40)).ToList();
            Biofinger_enroll_final_result final = new Biofinger_enroll_final_result { Success = templates.Any(t => t.Template_data != null), Fp_templates = templates,
                Finger_qualities = qualities, Fingers_consolidation_status = templates.Select(t => (Biofinger_consolidation_status)t.Finger_status).ToList() };
            if (final.Success && enroll_type != Enrollment_type.transfer)
            {
                // Any type but transfer stores the enrolled user under its id.
                if (string.IsNullOrEmpty(user_id_UTF8) || (!_users.ContainsKey(user_id_UTF8) && _users.Count >= Capacity))
                    throw new Generic_error();
                record.Templates = templates;
                _users[user_id_UTF8] = record;
                Log(Transaction_log_action_code.Add_user, user_id_UTF8, record);
            }
            int quality = qualities.Count == 0 ? 0 : (int)qualities.Average(q => q);
            return new Biofinger_enroll_operation_reply { Final_result = final, Cb_capture_quality = quality, Cb_live_quality = quality };
        }

        public void distant_session_set_state(Distant_session_state state)
        {
            _session = state;
        }

        #endregion

        #region MA5G_generic_commands

        public List<Jobcode_list> job_code_retrieve_lists(THashSet<short> list_numbers)
        {
            if (list_numbers.Any(n => !_jobCodes.ContainsKey(n)))
                throw new Job_code_list_data_invalid();
            return list_numbers.Select(n => _jobCodes[n]).ToList();
        }

        public List<short> job_code_retrieve_list_indices() => _jobCodes.Keys.ToList();

        public void job_code_check_value_against_user(string user_id, int jobcode_value)
        {
            User_DB_record user;
            if (!_users.TryGetValue(user_id, out user) || !_jobCodes.ContainsKey(user.Job_code_list))
                throw new Job_code_validation_failed();
        }

        public bool job_code_empty_lists(THashSet<short> list_numbers) => list_numbers.Count(n => _jobCodes.Remove(n)) > 0;

        public void job_code_remove_all_lists() => _jobCodes.Clear();

        /// <summary>
        /// Returns an empty status whatever the filter, where a real terminal describes the
        /// contents of its log.
        /// </summary>
        public Transaction_log_status transaction_log_get_status(Transaction_log_filter filter) => new Transaction_log_status();

        public List<Transaction_log_DB_record> transaction_log_retrieve(Transaction_log_filter filter, THashSet<Transaction_log_DB_fields> required_fields)
        {
            return _log.Select(l =>
            {
                Transaction_log_DB_record r = new Transaction_log_DB_record();
                if (required_fields.Contains(Transaction_log_DB_fields.date_time)) r.Date_time = l.Date_time;
                if (required_fields.Contains(Transaction_log_DB_fields.action)) r.Action = l.Action;
                if (required_fields.Contains(Transaction_log_DB_fields.action_status)) r.Action_status = l.Action_status;
                if (required_fields.Contains(Transaction_log_DB_fields.userid_csn)) r.Userid_csn = l.Userid_csn;
                if (required_fields.Contains(Transaction_log_DB_fields.first_name)) r.First_name = l.First_name;
                if (required_fields.Contains(Transaction_log_DB_fields.name)) r.Name = l.Name;
                return r;
            }).ToList();
        }

        public void transaction_log_delete_all() => _log.Clear();

        public THashSet<Transaction_log_DB_fields> transaction_log_get_fields()
        {
            THashSet<Transaction_log_DB_fields> fields = new THashSet<Transaction_log_DB_fields>();
            foreach (Transaction_log_DB_fields f in Enum.GetValues(typeof(Transaction_log_DB_fields)))
                fields.Add(f);
            return fields;
        }

        // The filter carries no criteria, so it matches every line.
        public void transaction_log_delete(Transaction_log_filter filter) => _log.Clear();

        public void transaction_log_tag_read(Transaction_log_filter filter)
        {
            if (_log.Count == 0)
                throw new Invalid_argument_error();
        }

        public THashSet<string> config_get_all_params_name()
        {
            THashSet<string> names = new THashSet<string>();
            foreach (string name in _params.Keys)
                names.Add(name);
            return names;
        }

        public List<Variant> config_get_params(List<string> param_list_UTF8)
        {
            if (param_list_UTF8.Any(n => !_params.ContainsKey(n)))
                throw new Config_inexistent_parameter_error();
            return param_list_UTF8.Select(n => _params[n]).ToList();
        }

        public void config_set_params(Dictionary<string, Variant> param_map)
        {
            if (param_map.Keys.Any(n => !_params.ContainsKey(n)))
                throw new Config_inexistent_parameter_error();
            if (param_map.Any(p => !p.Value.__isset.int32_value || p.Value.Int32_value < _ranges[p.Key][0] || p.Value.Int32_value > _ranges[p.Key][1]))
                throw new Config_invalid_value_error();
            foreach (var p in param_map)
                _params[p.Key] = new Variant { Int32_value = p.Value.Int32_value };
        }

        public Dictionary<string, Parameter_range> config_get_range(List<string> param_keys)
        {
            if (param_keys.Any(n => !_ranges.ContainsKey(n)))
                throw new Config_inexistent_parameter_error();
            // Each requested key gets an empty Parameter_range in this stub; the minimum and
            // maximum kept in _ranges, which config_set_params enforces, are not copied into it.
            return param_keys.Distinct().ToDictionary(n => n, n => new Parameter_range());
        }

        public bool cls_authenticate_user(int timeout_in_sec, byte[] authent_param)
        {
            if (authent_param == null || authent_param.Length == 0)
                throw new Invalid_argument_error();
            return _users.Values.Any(u => u.User_card_sn != null && u.User_card_sn.SequenceEqual(authent_param));
        }

        // Without a sensor, the captured finger is the template given in optional_param.
        public string biofinger_identify(sbyte database_id, int timeout_in_sec, int threshold, bool enable_intermediate_replies, byte[] optional_param)
        {
            CheckDatabase(database_id);
            if (_users.Count == 0)
                throw new DB_empty_error();
            // Matching here is exact byte equality with the template passed in optional_param,
            // with threshold and timeout ignored, whereas real fingerprint matching scores
            // similarity against a threshold.
            var match = _users.FirstOrDefault(u => u.Value.Templates != null && u.Value.Templates.Any(t => t.Template_data != null && optional_param != null && t.Template_data.SequenceEqual(optional_param)));
            Log(match.Key == null ? Transaction_log_action_code.User_not_in_DB : Transaction_log_action_code.Access_granted, match.Key, match.Value);
            return match.Key ?? string.Empty;
        }

        public bool biofinger_authenticate_db(sbyte database_id, int timeout_in_sec, int threshold, string user_id_UTF8, bool enable_intermediate_replies, byte[] optional_param)
        {
            CheckDatabase(database_id);
            User_DB_record user;
            if (!_users.TryGetValue(user_id_UTF8, out user))
                throw new Inexistent_user_id_error();
            bool ok = biofinger_authenticate_ref(timeout_in_sec, threshold, user.Templates ?? new List<User_templates>(), enable_intermediate_replies, optional_param);
            Log(ok ? Transaction_log_action_code.Access_granted : Transaction_log_action_code.Biometric_mismatch, user_id_UTF8, user);
            return ok;
        }

        public bool biofinger_authenticate_ref(int timeout_in_sec, int threshold, List<User_templates> ref_template_list, bool enable_intermediate_replies, byte[] optional_param)
        {
            if (optional_param == null || optional_param.Length == 0)
                throw new Invalid_argument_error();
            return ref_template_list.Any(t => t.Template_data != null && t.Template_data.SequenceEqual(optional_param));
        }

        public void events_set_config(Dictionary<Transaction_log_action_code, Event_config> events)
        {
            if (events.Keys.Any(k => !_events.ContainsKey(k)))
                throw new Invalid_argument_error();
            foreach (var e in events)
                _events[e.Key] = e.Value;
        }

        public Dictionary<Transaction_log_action_code, Event_config> events_get_config(THashSet<Transaction_log_action_code> event_IDs)
        {
            if (event_IDs.Any(k => !_events.ContainsKey(k)))
                throw new Invalid_argument_error();
            return event_IDs.ToDictionary(k => k, k => _events[k]);
        }

        public void licenses_add(byte[] license)
        {
            if (license == null || license.Length == 0)
                throw new Invalid_argument_error();
            _licenses.Add(Encoding.UTF8.GetString(license));
        }

        public List<string> licenses_get() => _licenses.ToList();

        public Dictionary<string, Variant> config_get_video_phone_params() => _videoPhone.ToDictionary(p => p.Key, p => p.Value);

        public void config_set_video_phone_params(Dictionary<string, Variant> params_video_phone)
        {
            if (params_video_phone.Any(p => !_videoPhone.ContainsKey(p.Key) || !p.Value.__isset.int32_value))
                throw new Config_invalid_value_error();
            foreach (var p in params_video_phone)
                _videoPhone[p.Key] = p.Value;
        }

        // The stand-in has no link to any host.
        public void send_to_host(string host_config, byte[] data) => throw new Host_not_found();

        public List<string> retrieve_language_file_list() => _languages.ToList();

        // No firmware file has been uploaded to the stand-in.
        public void start_firmware_upgrade(Generic_firmware_type type) => throw new File_inexistent_error();

        public void MMI_play(byte[] mmi_config)
        {
            if (mmi_config == null || mmi_config.Length == 0)
                throw new Invalid_argument_error();
        }

        // Enrolment on the terminal's own screen needs a sensor, which the stand-in lacks.
        public void force_enroll() => throw new Generic_error();

        public void authorized_IP_delete(string str_ip) => authorized_IP_delete_range(str_ip, str_ip);

        public List<string> authorized_IP_get_range_list(int ip_protocol_type)
        {
            AddressFamily family = ip_protocol_type == 6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork;
            return _authorizedIPs.Where(r => IPAddress.Parse(r[0]).AddressFamily == family).Select(r => r[0] + "-" + r[1]).ToList();
        }

        public void authorized_IP_add_range(string str_start_ip, string str_end_ip)
        {
            IPAddress start, end;
            if (!IPAddress.TryParse(str_start_ip, out start) || !IPAddress.TryParse(str_end_ip, out end) || start.AddressFamily != end.AddressFamily)
                throw new Invalid_argument_error();
            if (_authorizedIPs.Count >= 16)
                throw new DB_full_error();
            _authorizedIPs.Add(new[] { start.ToString(), end.ToString() });
        }

        public void authorized_IP_delete_range(string str_start_ip, string str_end_ip)
        {
            if (_authorizedIPs.RemoveAll(r => r[0] == str_start_ip && r[1] == str_end_ip) == 0)
                throw new Invalid_argument_error();
        }

        private string Password(string id)
        {
            if (id == null || !_passwords.ContainsKey(id))
                throw new Invalid_argument_error();
            return _passwords[id];
        }

        public bool password_set(string id, string password_old, string password_new)
        {
            if (Password(id) != password_old)
                return false;
            if (password_new == DefaultPassword)
                throw new Security_default_password();
            _passwords[id] = password_new;
            return true;
        }

        public bool password_verify(string id, string password)
        {
            if (Password(id) == DefaultPassword)
                throw new Security_default_password();
            return _passwords[id] == password;
        }

        public bool password_reset(string id)
        {
            bool changed = Password(id) != DefaultPassword;
            _passwords[id] = DefaultPassword;
            return changed;
        }

        public bool passphrase_set(string id, string passphrase)
        {
            Password(id);
            if (string.IsNullOrEmpty(passphrase))
                return false;
            _passphrases[id] = passphrase;
            return true;
        }

        public bool passphrase_reset(string id)
        {
            Password(id);
            return _passphrases.Remove(id);
        }

        // Nobody types on the stand-in's keypad, so the wait always runs out.
        public string retrieve_keypad_input(int timeout_in_sec)
        {
            if (timeout_in_sec < 0)
                throw new Invalid_argument_error();
            throw new Timeout_error();
        }

        // A schedule's first byte is its index.
        private static byte[] Retrieve(Dictionary<int, byte[]> schedules, int index)
        {
            if (!schedules.ContainsKey(index))
                throw new Invalid_schedule_index();
            return schedules[index];
        }

        private static void Store(Dictionary<int, byte[]> schedules, byte[] data)
        {
            if (data == null || data.Length < 2)
                throw new Config_invalid_value_error();
            schedules[data[0]] = data;
        }

        public byte[] access_schedule_retrieve(int schedule_index) => Retrieve(_accessSchedules, schedule_index);

        public void access_schedule_store(byte[] schedule_data) => Store(_accessSchedules, schedule_data);

        public void access_schedule_delete(int schedule_index) => _accessSchedules.Remove(Retrieve(_accessSchedules, schedule_index)[0]);

        public byte[] door_open_schedule_retrieve() => _doorOpenSchedule ?? throw new Config_inexistent_parameter_error();

        public void door_open_schedule_store(byte[] schedule_data) => _doorOpenSchedule = schedule_data != null && schedule_data.Length > 0 ? schedule_data : throw new Config_invalid_value_error();

        public void door_open_schedule_delete()
        {
            door_open_schedule_retrieve();
            _doorOpenSchedule = null;
        }

        public byte[] holiday_schedule_retrieve(int schedule_index) => Retrieve(_holidaySchedules, schedule_index);

        public void holiday_schedule_store(byte[] schedule_data) => Store(_holidaySchedules, schedule_data);

        public void holiday_schedule_delete(int schedule_index) => _holidaySchedules.Remove(Retrieve(_holidaySchedules, schedule_index)[0]);

        // The peripherals hold no WIFI module.
        public List<WIFI_network_info> scan_WIFI_networks() => throw new WIFI_module_not_connected();

        #endregion
    }
}
