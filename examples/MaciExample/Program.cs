using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using ACTIVE_MACILib;

namespace MaciExample
{
    /// <summary>
    /// Runs a few jobs of ACTIVE_MACILib against the terminal at the given address (default: the
    /// in-memory stand-in on 127.0.0.1) and prints what each one gives back.
    /// </summary>
    static class Program
    {
        static void Show(string job, short status, object result = null)
        {
            Console.WriteLine("{0,-22} {1,-10} {2}", job, (MAERROR)status, result);
        }

        static int Main(string[] args)
        {
            var terminal = new MATerminal();
            terminal.SetParam("IPADRESS", args.Length > 0 ? args[0] : "127.0.0.1");
            terminal.SetParam("PORTNUMBER", (short)11010);
            object value = null;
            Show("Ping", terminal.Ping(1000));
            terminal.GetParam("SERIALNUM", ref value);
            Show("GetParam SERIALNUM", (short)MAERROR.ILVOK, value);

            // A database of one user who is enrolled, then identified by the finger on the sensor.
            var db = new MADB();
            db.Reset();
            db.SetAllParam(1, 2, 521, 100, 0);
            db.AddField("name", 20, 0);
            db.Create();
            Show("CreateDB", terminal.CreateDB(db, 1000), "database 1");
            var user = new MARecord();
            user.SetParam("RECORDID", "u1");
            short status = 0, result = 0;
            int index = 0;
            string id = null;
            Show("Enrol", terminal.Enrol(user, 1, 0, 1, 1, 0, ref status, ref index, 5000, 1000), "index " + index);
            Show("Identify", terminal.Identify(1, 5, 5000, ref result, ref index, ref id, 1000), "user " + id);

            // A registry key set, then read back.
            Show("SetRegistryKey", terminal.SetRegistryKey("app/door/delay", "5", 1000), "app/door/delay = 5");
            Show("RetrieveRegistryKey", terminal.RetrieveRegistryKey("app/door/delay", ref value, 1000), value);

            // A crypto object stored, then read.
            var key = new MACryptoObject();
            key.SetParam("DATA", "00112233445566778899AABBCCDDEEFF");
            Show("SetCryptoObject", terminal.SetCryptoObject(key, "00000010", 1000), "00000010");
            var read = new MACryptoObject();
            short got = terminal.GetCryptoObject(read, "00000010", 1000);
            read.GetParam("DATA", ref value);
            Show("GetCryptoObject", got, value);

            // A DESFire card written, then read into an empty profile of the same layout.
            Show("WriteCard", terminal.WriteCard(Card(Encoding.ASCII.GetBytes("badge 4711")), 5000), "badge 4711");
            var blank = Card(new byte[0]);
            short cardStatus = terminal.ReadCard(blank, 5000);
            blank.GetProfile(0, out IMACardProfile profile);
            ((MADESFireProfile)profile).GetFile(0, out string fileId, out int comm, out int rights, out object data);
            Show("ReadCard", cardStatus, Encoding.ASCII.GetString((byte[])data));
            Show("ReadCardIdentifier", terminal.ReadCardIdentifier(out string serial, 1000), serial);

            // Log lines counted in a user log file: two of the three contain "open".
            Show("CreateLogFile", terminal.CreateLogFile("door.log", 1024, 1000), "door.log");
            foreach (string line in new[] { "08:00 open", "08:05 close", "12:30 open" })
                Show("AddLogInFile", terminal.AddLogInFile("door.log", (ushort)line.Length, Encoding.ASCII.GetBytes(line), 1000), line);
            object pattern = Encoding.ASCII.GetBytes("open");
            uint count = 0;
            Show("GetNumberOfLogsInFile", terminal.GetNumberOfLogsInFile("door.log", 4, ref pattern, 1000, ref count), count + " with \"open\"");

            // The access log of the terminal: the enrolment and the identification above.
            var report = new MALogReport();
            short logStatus = terminal.RetrieveLogConfig(0, report, 1000, 0);
            report.GetParam("CURRENTLINE", ref value);
            Show("RetrieveLogConfig", logStatus, value + " lines");
            var logs = new MALogs();
            Show("RetrieveLogs", terminal.RetrieveLogs(0, logs, 1000, 0));
            string text = Path.GetTempFileName();
            logs.SaveTextLogs(text, 1);
            foreach (string line in File.ReadAllLines(text))
                Console.WriteLine("  " + line);
            File.Delete(text);
            return 0;
        }

        static MACardData Card(byte[] data)
        {
            var profile = new MADESFireProfile();
            profile.SetApplicationParameters("F51230", "00000010", 2, 0x0F);
            profile.SetCardParameters("00000010", 0x09);
            profile.AddFile("1", 0, 0x1111, data);
            var card = new MACardData();
            card.AddProfile(profile);
            return card;
        }
    }
}
