/*
 * Wraps the terminal's Thrift command client so that each operation returns a bool and an error
 * string instead of throwing. Most methods build a fresh client over the shared socket, make one
 * remote call inside try/catch and copy any exception message into strError; several also treat an
 * empty result as failure. Enrolment first derives an external database ID from the terminal and
 * builds a user record with a fixed access rule. Wave enrolment also opens a distant session
 * before the call and closes it afterwards. EnrollWave shows a modal form fed through Global, and
 * EnrollWaveFormInternal writes each returned template set to a text file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Transport;
using Thrift.Protocol;
using QuataNor;
using QuataNor.Galvenix.Wave;


namespace QuataNor.Services
{
    public partial class Service
    {
        /// <summary>
        /// Runs Enroll and copies its reply into the COM type Reader_DB_EnrollReply, turning lists
        /// into arrays. reply stays null whenever Enroll returns false, and that includes an
        /// enrolment that completed with Success false.
        /// </summary>
        public bool COM_Enroll(out Reader_DB_EnrollReply reply, out string strError, Enrollment_type enrollmentType, string userID, string userName, string userFName, enumFinger firstFinger, enumFinger secondFinger, sbyte numberOfFingers, bool bQuickEnrollment, int timeOutInSeconds = 10, Biofinger_template_type templateFormat = Biofinger_template_type.pkmat, enumFaceAuthRule faceAuth = enumFaceAuthRule.Disabled)
        {
            reply = null;
            strError = string.Empty;

            Biofinger_enroll_operation_reply internalReply;
            if (!Enroll(out internalReply, out strError, enrollmentType, userID, userName, userFName, firstFinger, secondFinger, numberOfFingers, bQuickEnrollment, timeOutInSeconds, templateFormat,faceAuth))
                return false;

            //Convert to Interop
            reply = new Reader_DB_EnrollReply();
            // Final_result is not null here, because Enroll returns true only after checking that
            // it exists.
            reply.Cause = internalReply.Final_result.Cause;
            reply.Cb_capture_quality = internalReply.Cb_capture_quality;
            reply.Cb_live_quality = internalReply.Cb_live_quality;

            // Lists that are null in the terminal reply are left unset rather than becoming empty
            // arrays.
            if (internalReply.Final_result.Finger_qualities != null)
                reply.Finger_qualities = internalReply.Final_result.Finger_qualities.ToArray();
            if (internalReply.Final_result.Fp_templates != null)
                reply.Fp_templates = internalReply.Final_result.Fp_templates.ToArray();
            if (internalReply.Final_result.Fv_templates != null)
                reply.Fv_templates = internalReply.Final_result.Fv_templates.ToArray();
            if (internalReply.Final_result.Security_compatibilities != null)
                reply.Security_compatibilities = internalReply.Final_result.Security_compatibilities.ToArray();
            reply.Success = internalReply.Final_result.Success;

            // Enroll returns true only when Final_result.Success is true, so this value is true
            // whenever this line is reached.
            return reply.Success;
        }


        /// <summary>
        /// Asks the terminal for its external database ID string and folds that string into one
        /// signed byte. A failed remote call returns false with dbID left at 0 and the exception
        /// message in strError.
        /// </summary>
        private bool Private_ExternalDbGetID(out sbyte dbID, out string strError, MA5G_generic_commands.Client terminal)
        {
            strError = string.Empty;
            dbID = 0;

            byte[] data = null;
            try
            {
                data = System.Text.Encoding.ASCII.GetBytes(terminal.external_db_get_id());
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            // The sum wraps in the unchecked sbyte cast. For example, "AB" gives 65 and then 65 +
            // 66 = 131, which wraps to -125. Encoding.ASCII turns characters outside ASCII into
            // '?' (63) before the sum.
            for (int i = 0; i < data.Length; i++)
                dbID = (sbyte)(dbID + (sbyte)(data[i]));

            return true;
        }

        /// <summary>
        /// Builds the access rule attached to each enrolled user. Access can be triggered by
        /// contactless card, external port, finger or keyboard, and the reference can come from the
        /// smart card or the terminal. No extra finger or PIN control is required, and biometric
        /// substitution is off. Only the face authentication rule varies.
        /// </summary>
        private User_access_rule Private_Enroll_MakeAccessRule(enumFaceAuthRule faceAuth)
        {
            User_rule_trigger_check trigger = new User_rule_trigger_check();
            trigger.Contactless = true;
            trigger.External_port = true;
            trigger.Finger_bio = true;
            trigger.Keyboard = true;

            User_rule_reference_check reference = new User_rule_reference_check();
            reference.Smart_card = true;
            reference.Terminal = true;

            User_rule_control_check control = new User_rule_control_check();
            control.Finger_bio_control = false;
            control.PIN_control = false;
            // A direct enum cast, so each enumFaceAuthRule value must have the same number as its
            // User_access_face_auth_rule counterpart.
            control.User_face_auth_rule_control = (User_access_face_auth_rule)faceAuth;

            User_access_rule rule = new User_access_rule();
            rule.Allow_bio_substitution = false;
            rule.Trigger_check = trigger;
            rule.Reference_check = reference;
            rule.Control_check = control;

            return rule;
        }
        #region Interface IService


        public bool Terminal_Reboot(out string strError)
        {
            strError = string.Empty;

            // Each method wraps the current _socket in a new binary-protocol client.
            // SetConnectionData and Connect must have run first. Any transport or remote error is
            // caught below and returned as strError.
            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                terminal.terminal_reboot();
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads only the date_time section of the terminal configuration and splits it into six
        /// outputs. All six stay 0 when the call throws or the terminal returns no configuration.
        /// </summary>
        public bool Terminal_GetDateTime(out string strError, out int iYear, out int iMonth, out int iDay, out int iHour, out int iMinute, out int iSecond)
        {
            strError = string.Empty;
            iYear = 0;
            iMonth = 0;
            iDay = 0;
            iHour = 0;
            iMinute = 0;
            iSecond = 0;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Terminal_configuration_type configTypes = new Terminal_configuration_type(Terminal_settings_type.date_time);
            Terminal_configuration terminalConfig = null;
            Date_time date = new Date_time();

            try
            {
                terminalConfig = terminal.terminal_get_configuration(configTypes);
                if (terminalConfig == null)
                {
                    strError = "Can't get terminal date time configuration";
                    return false;
                }

                iYear = terminalConfig.Date_time_settings.Date_time.Year;
                iMonth = terminalConfig.Date_time_settings.Date_time.Month;
                iDay = terminalConfig.Date_time_settings.Date_time.Day;
                iHour = terminalConfig.Date_time_settings.Date_time.Hour;
                iMinute = terminalConfig.Date_time_settings.Date_time.Minute;
                iSecond = terminalConfig.Date_time_settings.Date_time.Second;
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Updates the terminal clock by reading and rewriting its configuration. It fetches the
        /// current date_time configuration, replaces only its Date_time value and writes the whole
        /// configuration back, so the other settings in that section keep their values.
        /// </summary>
        public bool Terminal_SetDateTime(out string strError, int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond)
        {
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Terminal_configuration_type configTypes = new Terminal_configuration_type(Terminal_settings_type.date_time);
            Terminal_configuration terminalConfig = null;
            Date_time date = new Date_time();

            try
            {
                // The integers are narrowed to short with no range check and sent as given.
                date.Year = (short)iYear;
                date.Month = (short)iMonth;
                date.Day = (short)iDay;
                date.Hour = (short)iHour;
                date.Minute = (short)iMinute;
                date.Second = (short)iSecond;

                terminalConfig = terminal.terminal_get_configuration(configTypes);
                if (terminalConfig == null)
                {
                    strError = "Can't get terminal date time configuration";
                    return false;
                }

                // This change has no effect on the terminal until terminal_set_configuration sends
                // the modified configuration back.
                terminalConfig.Date_time_settings.Date_time = date;

                terminal.terminal_set_configuration(terminalConfig);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        public bool Terminal_GetCapabilities(out Dictionary<Capability, List<Variant>> capabilities, out string strError, List<Capability> capabilityTypes)
        {
            capabilities = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            // Copying into a THashSet drops any repeated capability type. capabilityTypes must not
            // be null, because the copy loop runs outside the try block.
            Thrift.Collections.THashSet<Capability> types = new Thrift.Collections.THashSet<Capability>();
            foreach (Capability capa in capabilityTypes)
                types.Add(capa);

            try
            {
                capabilities = terminal.get_terminal_capabilities(types);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }


        #region Not interfaced API - With logging / Internal use

        /// <summary>
        /// Returns the picture bytes exactly as the terminal sends them, for the requested
        /// interface and format.
        /// </summary>
        public bool Terminal_PictureCapture(out byte[] picture, out string strError, Picture_interface pictureInterface, Picture_format pictureFormat)
        {
            picture = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));


            try
            {
                picture = terminal.picture_capture(pictureInterface, pictureFormat);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks for the given product info categories; repeated types are sent once. productTypes
        /// must not be null, because the copy loop runs outside the try block.
        /// </summary>
        public bool Terminal_ProductGetInfo(out Product_info productInfo, out string strError, List<Product_info_type> productTypes)
        {
            productInfo = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Thrift.Collections.THashSet<Product_info_type> types = new Thrift.Collections.THashSet<Product_info_type>();
            foreach (Product_info_type infoType in productTypes)
                types.Add(infoType);

            try
            {
                productInfo = terminal.product_get_info(types);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// oldTerminalProtocol receives the protocol that the terminal returns from the switch. It
        /// is passed by ref, so it keeps the caller's value when the call throws.
        /// </summary>
        public bool Terminal_SwitchProtocol(ref Terminal_protocol oldTerminalProtocol, out string strError, Terminal_protocol newTerminalProtocol)
        {
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            try
            {
                oldTerminalProtocol = terminal.terminal_switch_protocol(newTerminalProtocol);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        public bool Terminal_RetrievePeripherals(out List<Terminal_peripherals> peripherals, out string strError)
        {
            peripherals = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                peripherals = terminal.terminal_retrieve_peripherals();
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks only for the version of the terminal_firmware component.
        /// </summary>
        public bool Terminal_GetFirmwareVersion(out string version, out string strError)
        {
            version = string.Empty;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                version = terminal.terminal_get_version(Generic_firmware_type.terminal_firmware);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Requests only the packaged terminal serial number. A null Product_info returns false
        /// with strError still empty. A missing or whitespace-only serial fails with "Unknown
        /// serial number". Otherwise surrounding spaces are trimmed, so " 123 " comes back as
        /// "123".
        /// </summary>
        public bool Terminal_GetSerialNumber(out string serialNumber, out string strError)
        {
            serialNumber = string.Empty;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            Thrift.Collections.THashSet<Product_info_type> types = new Thrift.Collections.THashSet<Product_info_type>();
            types.Add(Product_info_type.terminal_packaged_serial_number);
            Product_info info = null;

            try
            {
                info = terminal.product_get_info(types);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            if (info == null)
                return false;

            serialNumber = info.Terminal_packaged_serial_number_UTF8;
            if (string.IsNullOrWhiteSpace(serialNumber))
            {
                strError = "Unknown serial number";
                return false;
            }

            serialNumber = serialNumber.Trim();

            return true;
        }

        /// <summary>
        /// Copies the terminal's hash set of parameter names into a list.
        /// </summary>
        public bool Config_GetParamNames(out List<string> paramNames, out string strError)
        {
            paramNames = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Thrift.Collections.THashSet<string> allParamNames = null;

            try
            {
                allParamNames = terminal.config_get_all_params_name();
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            // Here an empty set counts as failure. UserDB_GetUserIDs, by contrast, treats an empty
            // result as success.
            if (allParamNames == null || allParamNames.Count < 1)
            {
                strError = "No parameter names found!";
                return false;
            }

            paramNames = new List<string>();
            foreach (string str in allParamNames)
                paramNames.Add(str);

            return true;
        }

        /// <summary>
        /// Returns the terminal's list of values as it arrives, without pairing the values back to
        /// paramNames.
        /// </summary>
        public bool Config_GetParamValues(out List<Variant> values, out string strError, List<string> paramNames)
        {
            values = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                values = terminal.config_get_params(paramNames);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            // An empty list counts as failure. Even so, strError is set and values may be an empty
            // list rather than null.
            if (values == null || values.Count < 1)
            {
                strError = "No parameter values found!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the range of each requested parameter, keyed by parameter name. An empty or
        /// missing dictionary counts as failure.
        /// </summary>
        public bool Config_GetParamValueRange(out Dictionary<string, Parameter_range> values, out string strError, List<string> paramNames)
        {
            values = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                values = terminal.config_get_range(paramNames);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            if (values == null || values.Count < 1)
            {
                strError = "No parameter range found!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends all name/value pairs in one call. The method reports no result per parameter, so
        /// true only means the call did not throw.
        /// </summary>
        public bool Config_SetParamValues(out string strError, Dictionary<string, Variant> values)
        {
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                terminal.config_set_params(values);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The event codes go through a THashSet, so a repeated code is sent once. eventIDs must
        /// not be null. An empty reply counts as failure.
        /// </summary>
        public bool Event_GetConfig(out Dictionary<Transaction_log_action_code, Event_config> events, out string strError, List<Transaction_log_action_code> eventIDs)
        {
            events = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Thrift.Collections.THashSet<Transaction_log_action_code> evts = new Thrift.Collections.THashSet<Transaction_log_action_code>();
            foreach (Transaction_log_action_code evt in eventIDs)
                evts.Add(evt);

            try
            {
                events = terminal.events_get_config(evts);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            if (events == null || events.Count < 1)
            {
                strError = "No events config found!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the whole event map in one call. True only means the call did not throw.
        /// </summary>
        public bool Event_SetConfig(out string strError, Dictionary<Transaction_log_action_code, Event_config> eventMap)
        {
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                terminal.events_set_config(eventMap);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }


        #endregion Not interfaced API - without logging / Internal use

        #region Not interfaced API - With logging / Internal use

        /// <summary>
        /// Removes every user record in a single remote call.
        /// </summary>
        public bool UserDB_DeleteAllRecords(out string strError)
        {
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                terminal.user_DB_delete_all_records();
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The IDs go through a THashSet, so a repeated ID is sent once. listUserIDs must not be
        /// null. The per-ID result dictionary is returned as the terminal sends it.
        /// </summary>
        public bool UserDB_DeleteRecords(out Dictionary<string, bool> result, out string strError, List<string> listUserIDs)
        {
            result = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Thrift.Collections.THashSet<string> users = new Thrift.Collections.THashSet<string>();
            foreach (string user in listUserIDs)
                users.Add(user);

            try
            {
                result = terminal.user_DB_delete_records(users);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// An empty or missing field set counts as failure. Otherwise the set is copied into a
        /// list.
        /// </summary>
        public bool UserDB_GetFields(out List<User_DB_fields> fields, out string strError)
        {
            fields = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Thrift.Collections.THashSet<User_DB_fields> availableFields = new Thrift.Collections.THashSet<User_DB_fields>();

            try
            {
                availableFields = terminal.user_DB_get_fields();
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            if (availableFields == null || availableFields.Count < 1)
            {
                strError = "No user fields found!";
                return false;
            }

            fields = new List<User_DB_fields>();
            foreach (User_DB_fields field in availableFields)
                fields.Add(field);

            return true;
        }

        /// <summary>
        /// Returns the terminal's DB_status for the given user type unchanged.
        /// </summary>
        public bool UserDB_GetStatus(out DB_status status, out string strError, User_type userType)
        {
            status = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                status = terminal.user_DB_get_status(userType);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lists every user ID of the given type by copying the terminal's hash set into a list.
        /// </summary>
        public bool UserDB_GetUserIDs(out List<string> ids, out string strError, User_type userType)
        {
            ids = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Thrift.Collections.THashSet<string> userIDs = new Thrift.Collections.THashSet<string>();

            try
            {
                userIDs = terminal.user_DB_get_user_IDs(userType);

            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            // An empty database counts as success. The method returns true with ids left null and
            // strError set to "No user IDs found!", so a true result does not guarantee a list.
            if (userIDs == null || userIDs.Count < 1)
            {
                strError = "No user IDs found!";
                return true;
            }

            ids = new List<string>();
            foreach (string id in userIDs)
                ids.Add(id);

            return true;
        }

        /// <summary>
        /// Runs the same query as the list overload but returns the IDs as dictionary keys, each
        /// mapped to false. It follows the same rule for an empty result: true with a null
        /// dictionary.
        /// </summary>
        public bool UserDB_GetUserIDs(out Dictionary<string, bool> dic, out string strError, User_type userType)
        {
            dic = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Thrift.Collections.THashSet<string> userIDs = new Thrift.Collections.THashSet<string>();

            try
            {
                userIDs = terminal.user_DB_get_user_IDs(userType);

            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            if (userIDs == null || userIDs.Count < 1)
            {
                strError = "No user IDs found!";
                return true;
            }

            dic = new Dictionary<string, bool>();
            foreach (string id in userIDs)
            {
                // The terminal's result is a hash set, so the ContainsKey guard only keeps Add
                // from throwing if a key ever appears twice.
                if (dic.ContainsKey(id) == false)
                    dic.Add(id, false);
            }

            return true;
        }

        /// <summary>
        /// Fetches records for the given IDs and fields; both lists are copied into hash sets,
        /// which drops duplicates. Neither ids nor fields may be null. The records come back keyed
        /// by user ID.
        /// </summary>
        public bool UserDB_GetUsers(out Dictionary<string, User_DB_record> records, out string strError, List<string> ids, List<User_DB_fields> fields)
        {
            records = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Thrift.Collections.THashSet<string> userIDs = new Thrift.Collections.THashSet<string>();
            Thrift.Collections.THashSet<User_DB_fields> dbFields = new Thrift.Collections.THashSet<User_DB_fields>();
            foreach (string id in ids)
                userIDs.Add(id);
            foreach (User_DB_fields fld in fields)
                dbFields.Add(fld);
            try
            {
                records = terminal.user_DB_get_users(userIDs, dbFields);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps a Thrift protocol exception type to a TERMINAL_ERR code. Any type not listed here
        /// keeps the enumST_PROTOCOL_UNKNOWN default.
        /// </summary>
        private int GetProtocolErrorCode(TProtocolException e)
        {
            int iErrorCode = (int)TERMINAL_ERR.enumST_PROTOCOL_UNKNOWN;
            if (e.getType() == TProtocolException.BAD_VERSION)
                iErrorCode = (int)TERMINAL_ERR.enumST_PROTOCOL_BAD_VERSION;
            else if (e.getType() == TProtocolException.DEPTH_LIMIT)
                iErrorCode = (int)TERMINAL_ERR.enumST_PROTOCOL_DEPTH_LIMIT;
            else if (e.getType() == TProtocolException.INVALID_DATA)
                iErrorCode = (int)TERMINAL_ERR.enumST_PROTOCOL_INVALID_DATA;
            else if (e.getType() == TProtocolException.NEGATIVE_SIZE)
                iErrorCode = (int)TERMINAL_ERR.enumST_PROTOCOL_NEGATIVE_SIZE;
            else if (e.getType() == TProtocolException.NOT_IMPLEMENTED)
                iErrorCode = (int)TERMINAL_ERR.enumST_PROTOCOL_NOT_IMPLEMENTED;
            else if (e.getType() == TProtocolException.SIZE_LIMIT)
                iErrorCode = (int)TERMINAL_ERR.enumST_PROTOCOL_SIZE_LIMIT;
            return iErrorCode;
        }

        /// <summary>
        /// Maps a Thrift application exception type to a TERMINAL_ERR code. There is no fallback
        /// member, so a type not listed here, such as ExceptionType.Unknown, yields 0.
        /// </summary>
        private int GetApplicationErrorCode(TApplicationException e)
        {
            int iErrorCode = 0;
            if (e.ErrorType == TApplicationException.ExceptionType.UnknownMethod)
                iErrorCode = (int)TERMINAL_ERR.enumST_APPLICATION_UnknownMethod;
            else if (e.ErrorType == TApplicationException.ExceptionType.InvalidMessageType)
                iErrorCode = (int)TERMINAL_ERR.enumST_APPLICATION_InvalidMessageType;
            else if (e.ErrorType == TApplicationException.ExceptionType.WrongMethodName)
                iErrorCode = (int)TERMINAL_ERR.enumST_APPLICATION_WrongMethodName;
            else if (e.ErrorType == TApplicationException.ExceptionType.BadSequenceID)
                iErrorCode = (int)TERMINAL_ERR.enumST_APPLICATION_BadSequenceID;
            else if (e.ErrorType == TApplicationException.ExceptionType.MissingResult)
                iErrorCode = (int)TERMINAL_ERR.enumST_APPLICATION_MissingResult;
            else if (e.ErrorType == TApplicationException.ExceptionType.InternalError)
                iErrorCode = (int)TERMINAL_ERR.enumST_APPLICATION_InternalError;
            else if (e.ErrorType == TApplicationException.ExceptionType.ProtocolError)
                iErrorCode = (int)TERMINAL_ERR.enumST_APPLICATION_ProtocolError;
            else if (e.ErrorType == TApplicationException.ExceptionType.InvalidTransform)
                iErrorCode = (int)TERMINAL_ERR.enumST_APPLICATION_InvalidTransform;
            else if (e.ErrorType == TApplicationException.ExceptionType.InvalidProtocol)
                iErrorCode = (int)TERMINAL_ERR.enumST_APPLICATION_InvalidProtocol;
            else if (e.ErrorType == TApplicationException.ExceptionType.UnsupportedClientType)
                iErrorCode = (int)TERMINAL_ERR.enumST_APPLICATION_UnsupportedClientType;
            return iErrorCode;
        }
        /// <summary>
        /// Writes the records to the terminal in one call and reports any failure both as a message
        /// and as a numeric TERMINAL_ERR code. bEnableSimilarFingerCheck is passed straight through
        /// to the terminal. On success iErrorCode stays 0 and strError stays empty.
        /// </summary>
        public bool UserDB_SetUsers(out string strError, out int iErrorCode, Dictionary<string, User_DB_record> records, bool bEnableSimilarFingerCheck)
        {
            strError = string.Empty;
            iErrorCode = 0;
            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                terminal.user_DB_set_users(records, bEnableSimilarFingerCheck);
            }
            catch (Exception e)
            {
                // Each terminal-defined error gets a fixed code, and Thrift protocol and
                // application errors are mapped by the helpers above. Any other exception becomes
                // enumST_SET_RECORDS_UNKNOWN.
                if (e is DB_full_error)
                    iErrorCode = (int)TERMINAL_ERR.enumST_NO_SPACE_LEFT;
                else if (e is User_DB_unavailable_field)
                    iErrorCode = (int)TERMINAL_ERR.enumST_FIELD_INVALID;
                else if (e is Invalid_argument_error)
                    iErrorCode = (int)TERMINAL_ERR.enumST_BADPARAM;
                else if (e is Duplicated_finger_error)
                    iErrorCode = (int)TERMINAL_ERR.enumST_DUPLICATE_FINGER;
                else if (e is DB_duplicate_record_error)
                    iErrorCode = (int)TERMINAL_ERR.enumST_DUPLICATE_RECORD;
                else if (e is Thrift.Protocol.TProtocolException)
                    iErrorCode = GetProtocolErrorCode(e as Thrift.Protocol.TProtocolException);
                else if (e is Thrift.TApplicationException)
                    iErrorCode = GetApplicationErrorCode(e as Thrift.TApplicationException);
                else
                    iErrorCode = (int)TERMINAL_ERR.enumST_SET_RECORDS_UNKNOWN;
                strError = e.Message;
                return false;
            }

            try
            {
                terminal = null;
            }
            catch
            { }


            return true;
        }
        /// <summary>
        /// Converts the COM Reader_DB_record array into a User_DB_record dictionary keyed by
        /// RecordID, logging each record, and then calls UserDB_SetUsers. A null or empty array
        /// fails with enumST_NO_RECORDS_TO_SET before the terminal is contacted.
        /// </summary>
        public bool COM_UserDB_SetUsers(out string strError, out int iErrorCode, Reader_DB_record[] records, bool bEnableSimilarFingerCheck)
        {
            strError = string.Empty;
            iErrorCode = 0;

            if (records == null || records.Length < 1)
            {
                strError = "No records passed";
                WriteLog(string.Format("UserDB_SetUsers1 - No Records END"));
                iErrorCode = (int)TERMINAL_ERR.enumST_NO_RECORDS_TO_SET;
                return false;
            }

            Dictionary<string, User_DB_record> arrayDB = new Dictionary<string, User_DB_record>();
            foreach (Reader_DB_record record in records)
            {
                User_DB_record DB = new User_DB_record();
                // The record is added before its fields are filled. Because the dictionary holds
                // the same object, the assignments that follow still reach it. A repeated RecordID
                // makes Dictionary.Add throw an ArgumentException, and nothing here catches it.
                arrayDB.Add(record.RecordID, DB);

                WriteLog("RecordID: " + record.RecordID);
                DB.First_name_UTF8 = record.First_name_UTF8;
                WriteLog("First name: " + DB.First_name_UTF8);
                DB.Name_UTF8 = record.Name_UTF8;
                WriteLog("Name: " + DB.Name_UTF8);
                DB.PIN_code_UTF8 = record.PIN_code_UTF8;
                // The log never contains the PIN itself: a non-empty PIN is written as four
                // asterisks.
                WriteLog("PIN: " + (string.IsNullOrEmpty(DB.PIN_code_UTF8) ? string.Empty : "****"));
                DB.Expiry_date = record.Expiry_date;

                // Expiry_date is optional. When it is present it is logged as zero-padded
                // year/month/day; otherwise the log line is left blank.
                if (DB.Expiry_date != null)
                    WriteLog(string.Format("ExpiryDate: {0}/{1}/{2}", DB.Expiry_date.Year.ToString("0000"), DB.Expiry_date.Month.ToString("00"), DB.Expiry_date.Day.ToString("00")));
                else
                    WriteLog("ExpiryDate: ");
                
                // Only the names, PIN, expiry date, finger numbers, duress index and templates are
                // copied. Other Reader_DB_record fields, such as the access rule or card serial,
                // are not sent.
                DB.First_finger_nb = record.First_finger_nb;
                WriteLog("First finger: " + DB.First_finger_nb.ToString());
                DB.Second_finger_nb = record.Second_finger_nb;
                WriteLog("Second finger: " + DB.Second_finger_nb.ToString());
                DB.Duress_finger_index = record.Duress_finger_index;
                // record.Templates must not be null, because ToList is called on it.
                DB.Templates = record.Templates.ToList();

                for (int i = 0; i < DB.Templates.Count; i++)
                {
                    User_templates template = DB.Templates.ElementAt(i);
                    WriteLog("Template " + (i + 1).ToString() + ":");
                    WriteLog("Template type: " + template.Template_type);
                    WriteLog("Template data: ");
                    // Template bytes are logged as hex pairs separated by spaces, so {0x0A, 0xFF}
                    // is written as "0A FF".
                    WriteLog(BitConverter.ToString(template.Template_data).Replace("-", " "));
                }
            }

            bool bResult = UserDB_SetUsers(out strError, out iErrorCode, arrayDB, bEnableSimilarFingerCheck);

            WriteLog(">>>>>>>>> RESULTS");
            WriteLog("Result: " + bResult.ToString());
            WriteLog("Error: " + strError);

            return bResult;
        }


        #endregion Not interfaced API - without logging / Internal use

        /// <summary>
        /// Enrols one user on the terminal in a single blocking call and returns
        /// Final_result.Success. strError is set only when a call throws or the reply lacks a final
        /// result. A completed but unsuccessful enrolment therefore returns false with an empty
        /// strError.
        /// </summary>
        public bool Enroll(out Biofinger_enroll_operation_reply reply, out string strError, Enrollment_type enrollmentType, string userID, string userName, string userFName, enumFinger firstFinger, enumFinger secondFinger, sbyte numberOfFingers, bool bQuickEnrollment, int timeoutInSeconds = 10, Biofinger_template_type templateFormat = Biofinger_template_type.pkmat, enumFaceAuthRule faceAuth = enumFaceAuthRule.Disabled)
        {
            reply = null;
            strError = string.Empty;

            // The enrolment paths create the binary protocol with strict read and strict write
            // both enabled.
            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket, true, true));

            sbyte externalDatabaseID = 0;
            // The terminal's external database ID is fetched on the same client before the enrol
            // call. If that fetch fails, nothing is enrolled.
            if (Private_ExternalDbGetID(out externalDatabaseID, out strError, terminal) == false)
                return false;

            User_DB_record userDB = new User_DB_record();
            userDB.Name_UTF8 = userName;
            userDB.First_name_UTF8 = userFName;
            // The enumFinger values are cast directly to sbyte, so their numeric values are the
            // finger numbers sent to the terminal.
            userDB.First_finger_nb = (sbyte)firstFinger;

            userDB.Second_finger_nb = (sbyte)secondFinger;
            // Duress finger index 0 is always used for records enrolled here.
            userDB.Duress_finger_index = 0;
            userDB.Access_rule = Private_Enroll_MakeAccessRule(faceAuth);

            Biofinger_enroll_optional_param optionalParam = new Biofinger_enroll_optional_param();
            optionalParam.Fp_template_format = templateFormat;
            // Quick enrolment asks for a single capture; otherwise Nb_capture is left unset.
            if (bQuickEnrollment)
                optionalParam.Nb_capture = 1;
            // Finger qualities are always requested, so COM_Enroll can copy Finger_qualities from
            // the final result.
            optionalParam.Require_fingers_qualities = true;

            try
            {
                reply = terminal.biofinger_enroll(externalDatabaseID, timeoutInSeconds, enrollmentType, numberOfFingers, userID, userDB, true, optionalParam);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            if (reply != null && reply.Final_result != null)
                return reply.Final_result.Success;
            strError = "Enrolment unsuccessful";
            return false;
        }

        /// <summary>
        /// Replaces the record's template list with four placeholder templates numbered 7 to 10,
        /// one for each of the four fingers that EnrollWaveSystem asks for.
        /// </summary>
        private void MakeWaveUserTemplates(User_DB_record userDB, Biofinger_template_type type)
        {
            userDB.Templates = new List<User_templates>();
            userDB.Templates.Add(CreateWaveTemplate(7, type));
            userDB.Templates.Add(CreateWaveTemplate(8, type));
            userDB.Templates.Add(CreateWaveTemplate(9, type));
            userDB.Templates.Add(CreateWaveTemplate(10, type));
        }

        /// <summary>
        /// Each placeholder carries the requested template type, a new 2048-byte buffer and status
        /// safe.
        /// </summary>
        private User_templates CreateWaveTemplate(int iNumber, Biofinger_template_type type)
        {
            User_templates template = new User_templates();
            template.Template_type = type;
            template.Template_number = (sbyte)iNumber;
            template.Template_data = new byte[2048];
            template.Finger_status = Biofinger_status.safe;
            return template;
        }

        /// <summary>
        /// Opens or closes the terminal's distant session. The wave enrolment paths open it before
        /// biofinger_enroll and close it afterwards, on both the success path and the exception
        /// path.
        /// </summary>
        private bool SetDistantSession(MA5G_generic_commands.Client terminal, bool bOpen, out string strError)
        {
            strError = string.Empty;

            try
            {
                terminal.distant_session_set_state(bOpen ? Distant_session_state.opened : Distant_session_state.closed);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Enrols four fingers for wave templates inside a distant session and converts the final
        /// result into WaveTemplates. Unlike Enroll, a reply with Success false is reported as
        /// "Enrolment unsuccessful".
        /// </summary>
        public bool EnrollWaveSystem(out WaveTemplates reply, out string strError, Enrollment_type enrollmentType, string userID, string userName, string userFName, int timeoutInSeconds = 10, int iAcquisitionThreshold = 0, bool bQuickEnrolment = false)
        {
            reply = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket, true, true));

            sbyte externalDatabaseID = 0;
            if (Private_ExternalDbGetID(out externalDatabaseID, out strError, terminal) == false)
                return false;

            User_DB_record userDB = new User_DB_record();
            // The static _bWaveEnrolmentPkLite flag picks the template type. The same type is used
            // for the placeholder templates and for the requested format, so the two always match.
            MakeWaveUserTemplates(userDB, _bWaveEnrolmentPkLite ? Biofinger_template_type.pk_wave_system_lite : Biofinger_template_type.pk_wave_system_v1);
            userDB.Name_UTF8 = userName;
            userDB.First_name_UTF8 = userFName;
            // Wave enrolment always disables face authentication.
            userDB.Access_rule = Private_Enroll_MakeAccessRule(enumFaceAuthRule.Disabled);
            Biofinger_enroll_optional_param optionalParam = new Biofinger_enroll_optional_param();
            optionalParam.Fp_template_format = _bWaveEnrolmentPkLite ? Biofinger_template_type.pk_wave_system_lite : Biofinger_template_type.pk_wave_system_v1;
            optionalParam.Acquisition_threshold = Biofinger_acquisition_threshold.standard_quality_check;
            // Only an integer that matches a defined Biofinger_acquisition_threshold member
            // replaces the standard_quality_check default. Any other value keeps the default.
            if (Enum.IsDefined(typeof(Biofinger_acquisition_threshold), iAcquisitionThreshold))
                optionalParam.Acquisition_threshold = (Biofinger_acquisition_threshold)iAcquisitionThreshold;

            if (bQuickEnrolment)
                optionalParam.Nb_capture = 1;


            Biofinger_enroll_operation_reply internalReply = null;

            // If the session cannot be opened, enrolment is not attempted and the error from the
            // open call is returned.
            if (!SetDistantSession(terminal, true, out strError))
                return false;

            try
            {
                // The finger count is fixed at 4, matching the four placeholder templates.
                internalReply = terminal.biofinger_enroll(externalDatabaseID, timeoutInSeconds, enrollmentType, 4, userID, userDB, true, optionalParam);

            }
            catch (Exception e)
            {
                // The session is closed before strError is overwritten, so the caller sees the
                // enrolment error and not any error from closing.
                SetDistantSession(terminal, false, out strError);

                strError = e.Message;
                return false;
            }

            // Any error from closing the session is discarded here: below, strError is either
            // replaced on failure or cleared on success.
            SetDistantSession(terminal, false, out strError);
            if ((internalReply == null) || (internalReply.Final_result == null) || (internalReply.Final_result.Success == false))
            {
                strError = "Enrolment unsuccessful";
                return false;
            }

            strError = string.Empty;
            reply = new WaveTemplates();

            // If SetEnrollmentResult returns false, reply is set back to null, so a caller never
            // receives a WaveTemplates that failed to convert.
            bool bResult = reply.SetEnrollmentResult(internalReply.Final_result);
            if (bResult == false)
                reply = null;
            return bResult;
        }

        /// <summary>
        /// Transfers a record built by the caller, with an empty user ID and four fingers, inside a
        /// distant session, and traces the result to a file. The caller's record is changed: its
        /// Access_rule is replaced by the standard rule with face authentication disabled. The
        /// threshold is used as given, without the IsDefined check that EnrollWaveSystem applies.
        /// </summary>
        internal bool EnrollWaveFormInternal(out Biofinger_enroll_operation_reply reply, out string strError, User_DB_record record, int timeoutInSeconds = 10, Biofinger_acquisition_threshold threshold = Biofinger_acquisition_threshold.standard_quality_check, bool bQuickEnrolment = false)
        {
            reply = null;
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket, true, true));

            sbyte externalDatabaseID = 0;
            if (Private_ExternalDbGetID(out externalDatabaseID, out strError, terminal) == false)
                return false;

            record.Access_rule = Private_Enroll_MakeAccessRule(enumFaceAuthRule.Disabled);
            Biofinger_enroll_optional_param optionalParam = new Biofinger_enroll_optional_param();
            optionalParam.Fp_template_format = _bWaveEnrolmentPkLite ? Biofinger_template_type.pk_wave_system_lite : Biofinger_template_type.pk_wave_system_v1;
            optionalParam.Acquisition_threshold = threshold;
            if (bQuickEnrolment)
                optionalParam.Nb_capture = 1;


            if (!SetDistantSession(terminal, true, out strError))
                return false;

            try
            {
                reply = terminal.biofinger_enroll(externalDatabaseID, timeoutInSeconds, Enrollment_type.transfer, 4, string.Empty, record, true, optionalParam);

            }
            catch (Exception e)
            {
                 // As in EnrollWaveSystem, the session is closed first and the enrolment error
                 // then overwrites any error from closing.
                 SetDistantSession(terminal, false, out strError);

                strError = e.Message;
                return false;
            }

            SetDistantSession(terminal, false, out strError);

            if ((reply == null) || (reply.Final_result == null) || (reply.Final_result.Success == false))
            {
                strError = "Enrolment unsuccessful";
                return false;
            }

            strError = string.Empty;
            string strLog = string.Format("Fingers consolidation status: {0}", reply.Final_result.Fingers_consolidation_status);

            // The first successful call after start-up, or after EnrollWave resets the flag, picks
            // a new name of the form Enrolment_yyyy-MM-dd_HH-mm-ss.txt and creates that file.
            // Later calls append to the same file. The relative name resolves against the current
            // working directory.
            if (_bFirstEnrol)
                _strEnrolFileName = string.Format("Enrolment_{0}.txt", DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));

            bool bCreateFile = _bFirstEnrol;
            _bFirstEnrol = false;

            // If no name has been stored, a fresh timestamped name is used; the file is still
            // appended to, unless the first-enrolment flag says to create it.
            string strFileName = _strEnrolFileName;
            if (string.IsNullOrWhiteSpace(strFileName))
                strFileName = string.Format("Enrolment_{0}.txt", DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));

            TraceTemplates(strFileName, reply.Final_result.Fingers_consolidation_status, reply.Final_result.Fp_templates, bCreateFile);

            return true;
        }

        /// <summary>
        /// Shows the modal Enrollment form and, when it closes with OK, returns the templates left
        /// in Global.EnrollmentData. Any other dialog result, or an exception, returns false with
        /// reply null, and the exception message is not passed on.
        /// </summary>
        public bool EnrollWave(out WaveTemplates reply, int timeOutInSeconds = 10, int iAcquisitionThreshold = 0, bool bQuickEnrolment = false)
        {
            
            reply = null;
            if (Global.EnrollmentData == null)
                Global.EnrollmentData = new EnrollmentData();
            // Earlier enrolment data is cleared, and this Service, the timeout, the
            // quick-enrolment flag and the threshold are stored in Global before the dialog opens.
            Global.EnrollmentData.Clear();

            Global.Service = this;
            Global.TimeoutInSecond = timeOutInSeconds;
            Global.QuickEnrolment = bQuickEnrolment;
            Global.AcquisitionThreshold = Biofinger_acquisition_threshold.standard_quality_check;
            // As in EnrollWaveSystem, only an integer that matches a defined threshold member
            // replaces standard_quality_check.
            if (Enum.IsDefined(typeof(Biofinger_acquisition_threshold), iAcquisitionThreshold))
                Global.AcquisitionThreshold = (Biofinger_acquisition_threshold)iAcquisitionThreshold;

            try
            {
                // Resetting this flag makes the next successful EnrollWaveFormInternal start a new
                // trace file.
                _bFirstEnrol = true;
                var form = new Enrollment();
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    reply = Global.EnrollmentData.Templates;
                    return true;
                }
            }
            catch (Exception e)
            {
                string s = e.Message;
            }

            return false;
        }

        /// <summary>
        /// Writes the consolidation statuses joined by ", " on one line, when they are present.
        /// Then it writes one line per template with its number, type, status and data as
        /// continuous hex, so {0x0A, 0xFF} becomes "0AFF". A null template list writes no template
        /// lines.
        /// </summary>
        public static void TraceTemplates(string fileName, List<Biofinger_consolidation_status> consolidation_status, List<User_templates> list, bool bCreateFile)
        {
            List<string> lines = new List<string>();
            if (consolidation_status != null)
                lines.Add(string.Format("Fingers consolidation status: {0}", string.Join(", ", consolidation_status)));
            foreach (User_templates t in list ?? new List<User_templates>())
                lines.Add(string.Format("{0} {1} {2} {3}", t.Template_number, t.Template_type, t.Finger_status, t.Template_data == null ? string.Empty : BitConverter.ToString(t.Template_data).Replace("-", "")));
            // When bCreateFile is true an existing file is overwritten; otherwise the lines are
            // appended, and AppendAllLines creates the file if it is missing.
            if (bCreateFile)
                System.IO.File.WriteAllLines(fileName, lines);
            else
                System.IO.File.AppendAllLines(fileName, lines);
        }
        #endregion Interface IService
    }
}
