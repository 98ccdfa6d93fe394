// QuataNor's example: connects a Service to an MA5G terminal (by default the stand-in on 127.0.0.1:11010), stores two
// users, reads them back, then reads the product information and the transaction log, and prints what came back.
using System;
using System.Linq;
using QuataNor.Services;

namespace QuataNorExample
{
    class Program
    {
        static int Main(string[] args)
        {
            Service service = new Service();
            service.SetConnectionData(args.Length > 0 ? args[0] : "127.0.0.1", args.Length > 1 ? int.Parse(args[1]) : 11010, 5000);
            string error;
            if (!service.Connect(out error))
            {
                Console.WriteLine("Connect failed: " + error);
                return 1;
            }

            Reader_DB_record[] users =
            {
                // The site database's user 1 (stubs/SqlServer/SiteData.txt) and a user the site doesn't know
                User("0047111", "Anna", "Berg", Template(10, Biofinger_template_type.SafranMorpho, 0x10), Template(9, Biofinger_template_type.Wave, 0x30)),
                User("0099991", "Zoe", "Unknown", Template(7, Biofinger_template_type.pkmat, 0x50))
            };
            string[] ids = users.Select(u => u.RecordID).ToArray();
            Reader_DB_DeletedRecords[] deleted;
            // Clears any records with these ids left by an earlier run before they are stored
            // again; this call's outcome is never checked.
            service.COM_UserDB_DeleteRecords(out deleted, out error, ids);
            int code;
            if (!service.COM_UserDB_SetUsers(out error, out code, users, true))
                Console.WriteLine("Storing users failed: {0} ({1})", error, code);

            Reader_DB_record[] records;
            if (service.COM_UserDB_GetUsers(out records, out error, ids, new[] { User_DB_fields.First_name_utf8, User_DB_fields.Name_utf8, User_DB_fields.Templates }))
                foreach (Reader_DB_record r in records)
                    Console.WriteLine("User {0}: {1} {2}, templates: {3}", r.RecordID, r.First_name_UTF8, r.Name_UTF8,
                        string.Join(", ", r.Templates.Select(t => string.Format("finger {0} {1} ({2} bytes)", t.Template_number, t.Template_type, t.Template_data.Length))));
            else
                Console.WriteLine("Reading users failed: " + error);

            // Every Product_info_type: the terminal fills the Product_info fields in that order.
            Reader_DB_ProductInfo info;
            // Range(0, 11) yields the eleven values 0 to 10, so this count must grow if
            // Product_info_type gains a value.
            if (service.COM_Terminal_ProductGetInfo(out info, out error, Enumerable.Range(0, 11).Select(i => (Product_info_type)i).ToArray()))
                Console.WriteLine("Product: {0} \"{1}\", serial number {2}, licence {3} {4}, Ethernet MAC {5}", info.Terminal_packaged_part_number_UTF8,
                    info.Terminal_packaged_comm_name_UTF8, info.Terminal_packaged_serial_number_UTF8, info.License_identifier_UTF8, info.License_name_UTF8, info.Mac_address_ethernet_UTF8);
            else
                Console.WriteLine("Reading product info failed: " + error);

            // Unlike the other calls, failure here shows as a null result rather than a false
            // return; the empty filter asks for no narrowing.
            var log = service.Log_Retrieve(new Transaction_log_filter(), out error);
            if (log == null)
                Console.WriteLine("Reading the log failed: " + error);
            else
                foreach (Transaction_log_DB_record l in log)
                    Console.WriteLine("Log {0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00} {6} status {7} user {8} {9} {10}", l.Date_time.Year, l.Date_time.Month, l.Date_time.Day,
                        l.Date_time.Hour, l.Date_time.Minute, l.Date_time.Second, l.Action, l.Action_status, l.Userid_csn, l.First_name, l.Name);

            service.Disconnect();
            return 0;
        }

        static User_templates Template(int finger, Biofinger_template_type type, int firstByte)
        {
            // Gives 23 bytes counting up from firstByte, e.g. 0x10 yields 0x10 to 0x26, so the
            // start bytes used above keep the three templates' data apart.
            byte[] data = Enumerable.Range(firstByte, 23).Select(i => (byte)i).ToArray();
            // The finger number is narrowed to sbyte, so it must lie between -128 and 127 to keep
            // its value.
            return new User_templates { Template_number = (sbyte)finger, Template_type = type, Template_data = data, Finger_status = Biofinger_status.safe };
        }

        static Reader_DB_record User(string id, string firstName, string name, params User_templates[] templates)
        {
            // First_finger_nb comes from templates[0], so every user needs at least one template;
            // an empty array throws IndexOutOfRangeException.
            return new Reader_DB_record { RecordID = id, First_name_UTF8 = firstName, Name_UTF8 = name, First_finger_nb = templates[0].Template_number, Templates = templates };
        }
    }
}
