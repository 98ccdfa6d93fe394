/*
 * Exposes the terminal service to COM callers through wrappers over the bool/strError methods of
 * the same Service class. Most wrappers check their array arguments, call the internal method and
 * copy lists, dictionaries and Thrift records into arrays and flat COM types. The transaction-log
 * methods call the terminal directly and return null on error. COM_Terminal_SetDuressFinger
 * switches duress-finger handling by combining an event configuration change with five
 * configuration parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Thrift.Transport;
using Thrift.Protocol;
using QuataNor;


namespace QuataNor.Services
{
    public partial class Service
    {
        #region Public

        /// <summary>
        /// Returns null with the exception message in strError when the call throws. Otherwise it
        /// returns whatever status the terminal sent.
        /// </summary>
        public Transaction_log_status LOG_GetStatus(Transaction_log_filter filter, out string strError)
        {
            strError = string.Empty;

            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Transaction_log_status status = null;

            try
            {
                status = terminal.transaction_log_get_status(filter);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return null;
            }

            return status;
        }

        /// <summary>
        /// Retrieves the log records that match filter, but asks only for six fields: date_time,
        /// action, action_status, userid_csn, first_name and name. It returns null on error.
        /// </summary>
        public List<Transaction_log_DB_record> Log_Retrieve(Transaction_log_filter filter, out string strError)
        {
            strError = string.Empty;


            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));
            Thrift.Collections.THashSet<Transaction_log_DB_fields> paramFilter = new Thrift.Collections.THashSet<Transaction_log_DB_fields>();
            paramFilter.Add(Transaction_log_DB_fields.date_time);
            paramFilter.Add(Transaction_log_DB_fields.action);
            paramFilter.Add(Transaction_log_DB_fields.action_status);
            paramFilter.Add(Transaction_log_DB_fields.userid_csn);
            paramFilter.Add(Transaction_log_DB_fields.first_name);
            paramFilter.Add(Transaction_log_DB_fields.name);

            List<Transaction_log_DB_record> logs = null;

            try
            {
                logs = terminal.transaction_log_retrieve(filter, paramFilter);
            }
            catch (Exception e)
            {
                strError = e.Message;
                return null;
            }

            return logs;
        }

        /// <summary>
        /// Deletes the whole transaction log in one call. True only means the call did not throw.
        /// </summary>
        public bool LOG_Erase(out string strError)
        {
            strError = string.Empty;
            MA5G_generic_commands.Client terminal = new MA5G_generic_commands.Client(new Thrift.Protocol.TBinaryProtocol(_socket));

            try
            {
                terminal.transaction_log_delete_all();
            }

            catch (Exception e)
            {
                strError = e.Message;
                return false;
            }

            return true;
        }

        public bool COM_UserDB_DeleteAllRecords(out string strError)
        {
            strError = string.Empty;
            return this.UserDB_DeleteAllRecords(out strError);
        }

        /// <summary>
        /// Needs at least one ID: a null or empty array fails before the terminal is contacted.
        /// Each key in the terminal's result becomes one Reader_DB_DeletedRecords carrying that
        /// key's Deleted flag.
        /// </summary>
        public bool COM_UserDB_DeleteRecords(out Reader_DB_DeletedRecords[] result, out string strError, string[] listUserIDs)
        {
            result = null;
            strError = string.Empty;

            if (listUserIDs == null || listUserIDs.Length < 1)
            {
                strError = "Please provide list of record IDs";
                return false;
            }

            Dictionary<string, bool> response = null;
            if (!this.UserDB_DeleteRecords(out response, out strError, listUserIDs.ToList<string>()))
                return false;

            List<Reader_DB_DeletedRecords> deletedList = new List<Reader_DB_DeletedRecords>();
            foreach (string recordID in response.Keys)
            {
                Reader_DB_DeletedRecords deletedRecord = new Reader_DB_DeletedRecords();
                deletedRecord.RecordID = recordID;
                deletedRecord.Deleted = response[recordID];
                deletedList.Add(deletedRecord);
            }

            result = deletedList.ToArray();
            return true;
        }

        /// <summary>
        /// Returns the terminal's user fields as an array. UserDB_GetFields already treats an empty
        /// set as failure, so values is never null here.
        /// </summary>
        public bool COM_UserDB_GetFields(out User_DB_fields[] fields, out string strError)
        {
            fields = null;
            strError = string.Empty;

            List<User_DB_fields> values;
            if (!this.UserDB_GetFields(out values, out strError))
                return false;

            fields = values.ToArray();
            return true;
        }

        /// <summary>
        /// Copies only Capacity and Size from the terminal's DB_status.
        /// </summary>
        public bool COM_UserDB_GetStatus(out Reader_DB_DB_Status status, out string strError, User_type userType)
        {
            status = null;
            strError = string.Empty;

            DB_status dbStatus;
            if (!this.UserDB_GetStatus(out dbStatus, out strError, userType))
                return false;

            status = new Reader_DB_DB_Status();
            status.Capacity = dbStatus.Capacity;
            status.Size = dbStatus.Size;
            return true;
        }



        public bool COM_UserDB_GetUserIDs(out string[] ids, out string strError, User_type userType)
        {
            ids = null;
            strError = string.Empty;

            List<string> result;
            if (!this.UserDB_GetUserIDs(out result, out strError, userType))
                return false;

            // UserDB_GetUserIDs returns true with a null list for an empty database, so that case
            // becomes an empty array here, while strError still holds "No user IDs found!".
            ids = result != null ? result.ToArray() : new string[0];
            return true;
        }

        /// <summary>
        /// Neither ids nor fields may be null, because both are converted with ToList. Each
        /// returned record is flattened into a Reader_DB_record whose RecordID is its dictionary
        /// key.
        /// </summary>
        public bool COM_UserDB_GetUsers(out Reader_DB_record[] records, out string strError, string[] ids, User_DB_fields[] fields)
        {
            records = null;
            strError = string.Empty;

            Dictionary<string, User_DB_record> results = new Dictionary<string, User_DB_record>();
            if (!this.UserDB_GetUsers(out results, out strError, ids.ToList<string>(), fields.ToList<User_DB_fields>()))
                return false;

            List<Reader_DB_record> readerRecords = new List<Reader_DB_record>();
            foreach (string userID in results.Keys)
            {
                User_DB_record record = results[userID];
                Reader_DB_record readerRecord = new Reader_DB_record();
                readerRecords.Add(readerRecord);
                readerRecord.RecordID = userID;
                readerRecord.Access_rule = record.Access_rule;
                readerRecord.Additional_data = record.Additional_data;
                readerRecord.Apply_holiday_schedule = record.Apply_holiday_schedule;
                readerRecord.Duress_finger_index = record.Duress_finger_index;
                readerRecord.Expiry_date = record.Expiry_date;
                readerRecord.First_finger_nb = record.First_finger_nb;
                readerRecord.First_finger_qual = record.First_finger_qual;
                readerRecord.First_name_UTF8 = record.First_name_UTF8;
                readerRecord.Job_code_list = record.Job_code_list;
                readerRecord.Legacy_extended_id = record.Legacy_extended_id;
                readerRecord.Legacy_timemask = record.Legacy_timemask;
                readerRecord.Name_UTF8 = record.Name_UTF8;
                readerRecord.PIN_code_UTF8 = record.PIN_code_UTF8;
                readerRecord.Schedule_nb = record.Schedule_nb;
                readerRecord.Second_finger_nb = record.Second_finger_nb;
                readerRecord.Second_finger_qual = record.Second_finger_qual;
                readerRecord.Specific_relay_duration_in_sec = record.Specific_relay_duration_in_sec;
                // The template list becomes an array, or stays null when the record has no
                // templates.
                readerRecord.Templates = record.Templates != null ? record.Templates.ToArray() : null;
                readerRecord.Third_finger_nb = record.Third_finger_nb;
                readerRecord.Third_finger_qual = record.Third_finger_qual;
                readerRecord.User_card_sn = record.User_card_sn;
                readerRecord.User_role = record.User_role;
                readerRecord.VIP_list_flag = record.VIP_list_flag;
                readerRecord.White_list_flag = record.White_list_flag;

            }

            records = readerRecords.ToArray();
            return true;
        }


        /// <summary>
        /// Reboot the Terminal
        /// </summary>
        /// <param name="strError">Error if operation fail</param>
        /// <returns>True if success</returns>
        public bool COM_Terminal_Reboot(out string strError)
        {
            strError = string.Empty;
            return this.Terminal_Reboot(out strError);
        }

        /// <summary>
        /// Sets the terminal clock to this computer's local time. DateTime.Now is read once, so all
        /// six parts come from the same instant.
        /// </summary>
        public bool COM_Terminal_SetDateTime(out string strError)
        {
            strError = string.Empty;

            DateTime now = DateTime.Now;

            return COM_Terminal_SetDateTime2(out strError, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }

        #endregion Public

        #region COM

        public bool COM_Terminal_SetDateTime2(out string strError, int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond)
        {
            strError = string.Empty;

            return this.Terminal_SetDateTime(out strError, iYear, iMonth, iDay, iHour, iMinute, iSecond);
        }

        #region Picture / Capture

        public bool COM_Terminal_PictureCapture(out byte[] picture, out string strError, Picture_interface pictureInterface, Picture_format pictureFormat)
        {
            picture = null;
            strError = string.Empty;

            return this.Terminal_PictureCapture(out picture, out strError, pictureInterface, pictureFormat);
        }

        #endregion Picture / Capture

        #region Product

        /// <summary>
        /// Requires at least one product info type: a null or empty array fails before the terminal
        /// is contacted. The terminal's Product_info is then copied field by field into the COM
        /// type.
        /// </summary>
        public bool COM_Terminal_ProductGetInfo(out Reader_DB_ProductInfo productInfo, out string strError, Product_info_type[] productTypes)
        {
            productInfo = null;
            strError = string.Empty;

            if (productTypes == null || productTypes.Length < 1)
            {
                strError = "Please provide product Types";
                return false;
            }

            Product_info res;
            if (!this.Terminal_ProductGetInfo(out res, out strError, productTypes.ToList()))
                return false;

            productInfo = new Reader_DB_ProductInfo();
            
            productInfo.License_identifier_UTF8 = res.License_identifier_UTF8;
            productInfo.License_name_UTF8 = res.License_name_UTF8;
            productInfo.Mac_address_3g_modem_UTF8 = res.Mac_address_3g_modem_UTF8;
            productInfo.Mac_address_ethernet_UTF8 = res.Mac_address_ethernet_UTF8;
            productInfo.Mac_address_wifi_UTF8 = res.Mac_address_wifi_UTF8;
            productInfo.Sensor_packaged_part_number_UTF8 = res.Sensor_packaged_part_number_UTF8;
            productInfo.Sensor_packaged_serial_number_UTF8 = res.Sensor_packaged_serial_number_UTF8;
            productInfo.Specific_part_number_UTF8 = res.Specific_part_number_UTF8;
            productInfo.Terminal_packaged_comm_name_UTF8 = res.Terminal_packaged_comm_name_UTF8;
            productInfo.Terminal_packaged_part_number_UTF8 = res.Terminal_packaged_part_number_UTF8;
            productInfo.Terminal_packaged_serial_number_UTF8 = res.Terminal_packaged_serial_number_UTF8;


            return true;
        }

        #endregion Product

        #region Peripherals

        public bool COM_Terminal_RetrievePeripherals(out Terminal_peripherals[] peripherals, out string strError)
        {
            peripherals = null;
            strError = string.Empty;

            List<Terminal_peripherals> values;
            if (!this.Terminal_RetrievePeripherals(out values, out strError))
                return false;

            peripherals = values.ToArray();
            return true;
        }

        #endregion Peripherals

        #region Duress

        /// <summary>
        /// Configures duress-finger handling from one index. 0 turns it off, and 1 to 3 choose
        /// which of the TL1 to TL3 parameters is enabled. Any other value fails before the terminal
        /// is contacted.
        /// </summary>
        public bool COM_Terminal_SetDuressFinger(out string strError, int iDuressFinger)
        {
            strError = string.Empty;

            if (iDuressFinger < 0 || iDuressFinger > 3)
            {
                strError = "Incorrect duress finger index!";
                return false;
            }
            // Step one enables or disables the duress-finger event and its forwarding to the
            // controller. The two steps are separate calls, so if step two fails, the event change
            // already made stays in place.
            Dictionary<Transaction_log_action_code, Event_config> events =  new Dictionary<Transaction_log_action_code, Event_config>();
            Event_config config = new Event_config();
            config.Enable = (iDuressFinger == 0) ? false : true;
            config.Send_to_controller = (iDuressFinger == 0) ? false : true;
            events.Add(Transaction_log_action_code.tlac_duress_finger_detected, config);

            if (!this.Event_SetConfig(out strError, events))
                return false;
            Variant disable = new Variant();
            disable.Int32_value = 0;

            Variant enable = new Variant();
            enable.Int32_value = 1;

            Dictionary<string, Variant> param = new Dictionary<string, Variant>();
            // For iDuressFinger 2, wiegand.event_duress_finger, ucc.allow_duress_finger and the
            // TL2 parameter are set to 1, while TL1 and TL3 are set to 0. For 0, all five
            // parameters are set to 0.
            param.Add("wiegand.event_duress_finger", iDuressFinger == 0 ? disable : enable);
            param.Add("ucc.allow_duress_finger", iDuressFinger == 0 ? disable : enable);

            param.Add("ucc.allow_duress_finger_TL1", iDuressFinger == 1 ? enable : disable);
            param.Add("ucc.allow_duress_finger_TL2", iDuressFinger == 2 ? enable : disable);
            param.Add("ucc.allow_duress_finger_TL3", iDuressFinger == 3 ? enable : disable);

            if (!this.Config_SetParamValues(out strError, param))
                return false;

            return true;
        }        

        #endregion Duress

        #endregion COM
    }
}
