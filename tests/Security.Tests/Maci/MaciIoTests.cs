/*
 * Exercises the MACI terminal API against terminals reached through Terminals.Connect, with each
 * test on its own port. Results are checked through the short status codes the calls return and
 * the parameter objects they fill. TerminalState shows what a terminal at a given address and port
 * has stored. Files the terminal writes go to unique temporary paths, which the tests delete
 * again.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using ACTIVE_MACILib;
using Morpho.MorphoAccess.Maci;
using Xunit;

namespace Security.Tests.Maci
{
    /// <summary>Logs, configuration, keys, card and screen jobs; ports 20001 and up.</summary>
    public class MaciIoTests
    {
        /// <summary>
        /// Reads a parameter by name through the ref value; the boxed type matters, since
        /// Assert.Equal on objects treats ushort 1 and int 1 as different.
        /// </summary>
        static object Param(IMALogReport report, string name) { object v = null; report.GetParam(name, ref v); return v; }

        static TerminalState State(int port, string address = "127.0.0.1") => TerminalState.Open(address, (ushort)port);

        /// <summary>
        /// A GUID name in the temp folder, unique per call.
        /// </summary>
        static string TempFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        [Fact]
        public void AccessLog_ReportsRetrievesAndErasesTheLinesOfUserOperations()
        {
            var terminal = Terminals.Connect(20001);
            var db = new MADB();
            db.Reset();
            db.SetAllParam(1, 2, 521, 10, 0);
            db.AddField("name", 20, 0);
            db.Create();
            var record = new MARecord();
            record.SetParam("RECORDID", "u1");
            record.AddUserData("name", "Alice");
            record.AddFinger(Enumerable.Range(0, 40).Select(i => (byte)i).ToArray(), 0);
            short status = 0;
            int index = 0;
            Assert.Equal(Terminals.OK, terminal.CreateDB(db, 1000));
            // Adding the record writes the one log line that the checks below find.
            Assert.Equal(Terminals.OK, terminal.AddRecord(db, record, ref status, ref index, 1000));

            var report = new MALogReport();
            Assert.Equal(Terminals.OK, terminal.RetrieveLogConfig(0, report, 1000, 0));
            Assert.Equal((ushort)1, Param(report, "CURRENTLINE"));
            Assert.Equal((ushort)1000, Param(report, "NBLINES"));
            Assert.Equal((ushort)64, Param(report, "LINESIZE"));
            Assert.Equal((byte)1, Param(report, "LOGENABLED"));
            // NBLINES is changed on the report object itself; no call here sends it to the
            // terminal.
            report.SetParam("NBLINES", 500);
            Assert.Equal((ushort)500, Param(report, "NBLINES"));

            var logs = new MALogs();
            Assert.Equal(Terminals.OK, terminal.RetrieveLogs(0, logs, 1000, 0));
            object size = null;
            logs.GetParam("LOGSIZE", ref size);
            // LOGSIZE comes back as an int, unlike the ushort fields of the log configuration.
            Assert.Equal(64, size);
            string text = TempFile();
            logs.SaveTextLogs(text, 1);
            // The saved text ends with the action and record ID of the add, and each line ends in
            // CRLF.
            Assert.EndsWith(" ADD u1\r\n", File.ReadAllText(text));
            File.Delete(text);

            Assert.Equal(Terminals.OK, terminal.EraseLogs(0, 1000));
            Assert.Equal(Terminals.OK, terminal.RetrieveLogConfig(0, report, 1000, 0));
            // Erasing moves the current line from 1 back to 0.
            Assert.Equal((ushort)0, Param(report, "CURRENTLINE"));
        }

        [Fact]
        public void UserLogFile_EntriesAreAddedCountedReadAndDeleted()
        {
            var terminal = Terminals.Connect(20002);
            // Creates door.log with a size of 512; the next test shows that 600 bytes do not fit.
            Assert.Equal(Terminals.OK, terminal.CreateLogFile("door.log", 512, 1000));
            Assert.Equal(Terminals.OK, terminal.AddLogInFile("door.log", 3, Encoding.ASCII.GetBytes("abc"), 1000));
            // The batch holds entries of a two-byte length, low byte first, followed by the bytes:
            // 3, 0 then abx, and 2, 0 then zz.
            Assert.Equal(Terminals.OK, terminal.AddSeveralLogsInFile("door.log", new byte[] { 3, 0, (byte)'a', (byte)'b', (byte)'x', 2, 0, (byte)'z', (byte)'z' }, 1000));

            uint count = 0;
            object pattern = Encoding.ASCII.GetBytes("ab");
            // The 2 is the pattern length; of abc, abx and zz, two match ab.
            Assert.Equal(Terminals.OK, terminal.GetNumberOfLogsInFile("door.log", 2, ref pattern, 1000, ref count));
            Assert.Equal(2u, count);

            var request = new MALogsFile();
            request.SetParam("PATTERN", Encoding.ASCII.GetBytes("ab"));
            // OFFSET 1 skips the first match, abc, so only abx comes back out of a possible five.
            request.SetParam("OFFSET", 1);
            request.SetParam("MAXNUMOFLOGS", 5);
            object found = null;
            Assert.Equal(Terminals.OK, terminal.GetLogsInFile("door.log", new IMALogsFile[] { request }, ref found, 1000));
            Assert.Equal(new[] { "abx" }, ((ArrayList)found).Cast<byte[]>().Select(Encoding.ASCII.GetString));

            Assert.Equal(Terminals.OK, terminal.DeleteLogFiles(new[] { "door.log" }, 1000));
            // After deletion the count call reports the file as missing.
            Assert.Equal((short)MAERROR.LOG_FILE_NOT_EXIST, terminal.GetNumberOfLogsInFile("door.log", 2, ref pattern, 1000, ref count));
        }

        [Fact]
        public void UserLogFile_CreatedTwiceMissingOrFull_IsReported()
        {
            var terminal = Terminals.Connect(20003);
            Assert.Equal(Terminals.OK, terminal.CreateLogFile("a.log", 512, 1000));
            Assert.Equal((short)MAERROR.LOG_FILE_EXIST, terminal.CreateLogFile("a.log", 512, 1000));
            // 600 bytes exceed the 512 the file was created with.
            Assert.Equal((short)MAERROR.LOG_FILE_IS_FULL, terminal.AddLogInFile("a.log", 600, new byte[600], 1000));
            Assert.Equal((short)MAERROR.LOG_FILE_NOT_EXIST, terminal.DeleteLogFiles(new[] { "b.log" }, 1000));
            // A requested size of 1000 is refused with an exception, not a status code.
            Assert.Throws<ArgumentException>(() => terminal.CreateLogFile("c.log", 1000, 1000));
        }

        [Fact]
        public void RegistryKeys_SetThenReadBack_UnknownKeyStopsTheRead()
        {
            var terminal = Terminals.Connect(20004);
            // SetRegistryKey takes the value as a separate argument, while SetMultipleRegistryKey
            // takes a count and entries that carry the value as their last segment.
            Assert.Equal(Terminals.OK, terminal.SetRegistryKey("app/door/delay", "5", 1000));
            Assert.Equal(Terminals.OK, terminal.SetMultipleRegistryKey(2, new[] { "app/door/mode/open", "app/name/Main hall" }, 1000));
            object value = null;
            // Retrieving returns the key with its value appended as one path, and the value may
            // hold spaces.
            Assert.Equal(Terminals.OK, terminal.RetrieveRegistryKey("app/door/delay", ref value, 1000));
            Assert.Equal("app/door/delay/5", value);
            Assert.Equal(Terminals.OK, terminal.RetrieveRegistryKey("app/name", ref value, 1000));
            Assert.Equal("app/name/Main hall", value);
            // An unknown key ends the read with DOWNLOAD_STOP rather than a no-such-key code.
            Assert.Equal((short)MAERROR.DOWNLOAD_STOP, terminal.RetrieveRegistryKey("app/door/none", ref value, 1000));
        }

        [Theory]
        [InlineData(".cfg", "delay=5\r\nmode=open\r\n")]
        [InlineData(".dsc", "delay=number\r\nmode=text\r\n")]
        public void RegistryFile_ListsTheKeysUnderItsPath(string suffix, string expected)
        {
            var terminal = Terminals.Connect(20005);
            string path = TempFile();
            // The registry keys sit under the temp path itself; RetrieveRegistryFile finds them
            // from the name without its suffix and writes the listing to the full name.
            Assert.Equal(Terminals.OK, terminal.SetMultipleRegistryKey(2, new[] { path + "/mode/open", path + "/delay/5" }, 1000));
            Assert.Equal(Terminals.OK, terminal.RetrieveRegistryFile(path + suffix, 1000));
            // .cfg lists values and .dsc lists kinds, number for 5 and text for open; both put
            // delay before mode, although mode was set first.
            Assert.Equal(expected, File.ReadAllText(path + suffix));
            File.Delete(path + suffix);
            // A fresh path has no keys beneath it, which gives NO_SUCH_KEY.
            Assert.Equal((short)MAERROR.NO_SUCH_KEY, terminal.RetrieveRegistryFile(TempFile() + suffix, 1000));
        }

        [Fact]
        public void DateTime_SentThenRetrieved()
        {
            var terminal = Terminals.Connect(20006);
            var sent = new MAOptions();
            sent.SetDateTimeConf("150324081500");
            Assert.Equal(Terminals.OK, terminal.SendMAConfig(sent, 1000));
            var read = new MAOptions();
            Assert.Equal(Terminals.OK, terminal.RetrieveMAConfig(read, 1000, 0));
            object value = null;
            read.GetParam("DATETIME", ref value);
            // Only the first ten characters of the sent value are compared; the rest of what comes
            // back is not checked.
            Assert.StartsWith("1503240815", (string)value);
        }

        [Fact]
        public void CryptoObjects_StoredThenRead_UnknownIdIsReported()
        {
            var terminal = Terminals.Connect(20007);
            var key = new MACryptoObject();
            key.SetParam("DATA", "00112233AABB");
            var other = new MACryptoObject();
            other.SetParam("DATA", "CAFE");
            // Crypto object IDs are eight hex digits, and DATA goes in and comes back as the same
            // hex text.
            Assert.Equal(Terminals.OK, terminal.SetCryptoObject(key, "0102A0FF", 1000));
            Assert.Equal(Terminals.OK, terminal.SetSeveralCryptoObject(new IMACryptoObject[] { other }, new[] { "00000002" }, 1000));
            foreach (var expected in new[] { Tuple.Create("0102A0FF", "00112233AABB"), Tuple.Create("00000002", "CAFE") })
            {
                var read = new MACryptoObject();
                object data = null;
                Assert.Equal(Terminals.OK, terminal.GetCryptoObject(read, expected.Item1, 1000));
                read.GetParam("DATA", ref data);
                Assert.Equal(expected.Item2, data);
            }
            Assert.Equal((short)MAERROR.ILVERR_SOM_ERR_KEY_DOES_NOT_EXIST, terminal.GetCryptoObject(new MACryptoObject(), "00000003", 1000));
            // A four-digit ID is rejected with an exception rather than a status code.
            Assert.Throws<ArgumentException>(() => terminal.GetCryptoObject(new MACryptoObject(), "0102", 1000));
        }

        static MATerminal Connected(int port, string address = "127.0.0.1")
        {
            // SetContactlessKey asks the terminal type before it connects
            var terminal = Terminals.Connect(port, address);
            Assert.Equal(Terminals.OK, terminal.Ping(1000));
            return terminal;
        }

        [Fact]
        public void Keys_ReachTheTerminal()
        {
            byte[] sector = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray();
            var terminal = Connected(20008);
            // A second connection to the same port that was never pinged returns NO_CONNECTION.
            Assert.Equal((short)MAERROR.NO_CONNECTION, Terminals.Connect(20008).SetMIFAREKey(1000, 1, 7, sector));
            Assert.Equal(Terminals.OK, terminal.SetMIFAREKey(1000, 1, 7, sector));
            // The 12 sector bytes split into key A, the first six, and key B, the last six, both
            // stored at index 7.
            Assert.Equal(sector.Take(6), State(20008).MifareKeys[7].KeyA);
            Assert.Equal(sector.Skip(6), State(20008).MifareKeys[7].KeyB);
            Assert.Throws<ArgumentException>(() => terminal.SetContactlessKey(1000, 1, 7, sector.Take(8).ToArray()));
            // the VP terminal (address ending in 3) takes one 8-byte iClass key instead
            Assert.Equal(Terminals.OK, Connected(20008, "127.0.0.3").SetContactlessKey(1000, 0, 0, sector.Take(8).ToArray()));
            Assert.Equal(sector.Take(8), State(20008, "127.0.0.3").IclassKey);

            Assert.Equal(Terminals.OK, terminal.SetTerminalKey("000102030405060708090A0B0C0D0E0F", 1000));
            // The 32 hex digits become 16 bytes, 0x00 to 0x0F, and a shorter string throws.
            Assert.Equal(Enumerable.Range(0, 16).Select(i => (byte)i), State(20008).TerminalKey);
            Assert.Throws<ArgumentException>(() => terminal.SetTerminalKey("0001", 1000));
        }

        static MADESFireProfile Profile(string applicationId, int rights, byte[] data)
        {
            var profile = new MADESFireProfile();
            profile.SetApplicationParameters(applicationId, "00000010", 2, 0x0F);
            profile.SetCardParameters("00000001", 9);
            profile.AddAccessKey("00000020");
            profile.AddFile("1", 0, rights, data);
            return profile;
        }

        static MACardData Card(MADESFireProfile profile)
        {
            var card = new MACardData();
            card.AddProfile(profile);
            return card;
        }

        static byte[] FileData(MADESFireProfile profile)
        {
            // Reads back the data of the profile's first file; the other outputs are ignored.
            profile.GetFile(0, out string id, out int comm, out int rights, out object data);
            return (byte[])data;
        }

        [Fact]
        public void Card_WrittenReadAndErased()
        {
            var terminal = Terminals.Connect(20009);
            Assert.Equal(Terminals.OK, terminal.WriteCard(Card(Profile("A1B2C3", 0x1234, Encoding.ASCII.GetBytes("badge 42"))), 1000));
            // The read profile repeats the written application ID and rights with empty data,
            // which ReadCard fills.
            var read = Profile("A1B2C3", 0x1234, new byte[0]);
            Assert.Equal(Terminals.OK, terminal.ReadCard(Card(read), 1000));
            Assert.Equal("badge 42", Encoding.ASCII.GetString(FileData(read)));
            Assert.Throws<ArgumentException>(() => read.AddFile("1", 0, 0x1234, "badge 43"));
            Assert.Throws<ArgumentException>(() => read.AddFile("2", 0, 0x1234, "badge 43"));

            // After erasing, a matching profile reads back empty data.
            Assert.Equal(Terminals.OK, terminal.EraseCard(Card(read), 0, 1000));
            var blank = Profile("A1B2C3", 0x1234, new byte[0]);
            Assert.Equal(Terminals.OK, terminal.ReadCard(Card(blank), 1000));
            Assert.Empty(FileData(blank));
        }

        [Theory]
        [InlineData("A1B2C4", 0x1234)]
        [InlineData("A1B2C3", 0x1235)]
        public void Card_ProfileThatDoesNotMatch_IsLeftUnfilled(string applicationId, int rights)
        {
            var terminal = Terminals.Connect(20010);
            Assert.Equal(Terminals.OK, terminal.WriteCard(Card(Profile("A1B2C3", 0x1234, new byte[] { 1, 2, 3 })), 1000));
            // Changing either the application ID or the rights by one leaves the read profile's
            // data empty, while the call still returns OK.
            var read = Profile(applicationId, rights, new byte[0]);
            Assert.Equal(Terminals.OK, terminal.ReadCard(Card(read), 1000));
            Assert.Empty(FileData(read));
        }

        [Fact]
        public void CardIdentifier_IsTheSerialNumberOfTheCardInTheField()
        {
            var terminal = Terminals.Connect(20011);
            Assert.Equal(Terminals.OK, terminal.ReadCardIdentifier(out string first, 1000));
            Assert.Equal(Terminals.OK, terminal.ReadCardIdentifier(out string second, 1000));
            // The identifier is 14 hex digits starting with 04, and it stays the same across
            // reads.
            Assert.Matches("^04[0-9A-F]{12}$", first);
            Assert.Equal(first, second);
        }

        [Fact]
        public void ScreenKeyboardAndLink_CarryTheirData()
        {
            var terminal = Terminals.Connect(20012);
            Assert.Equal(Terminals.OK, terminal.DisplayScreen(10, 2, 3, "Welcome", 1000));
            // The screen text joins the first two numbers with a comma, then adds the third with
            // s, then the message.
            Assert.Equal("10,2 3s Welcome", State(20012).Screen);
            // 137 as the first number is rejected with an exception.
            Assert.Throws<ArgumentException>(() => terminal.DisplayScreen(137, 2, 3, "Welcome", 1000));

            // Keys queued on the terminal's keypad are what the next keyboard read returns.
            State(20012).Keypad.Enqueue("1234");
            string keys = null;
            Assert.Equal(Terminals.OK, terminal.ReadFromKeyBoard(5, "PIN?", ref keys, 1000));
            Assert.Equal("1234", keys);
            Assert.Equal("PIN?", State(20012).Screen);
            // With the queue empty, the read ends in TIMEOUT.
            Assert.Equal((short)MAERROR.TIMEOUT, terminal.ReadFromKeyBoard(5, "PIN?", ref keys, 1000));
            State(20012).Keypad.Enqueue("42");
            object input = null;
            Assert.Equal(Terminals.OK, terminal.ReadInput(ref input, 1, 4, 0, 0, Encoding.ASCII.GetBytes("Code?"), 0, 5));
            Assert.Equal("42", input);

            Assert.Equal(Terminals.OK, terminal.DataSend("Café", 1000));
            // DataSend puts each character in one byte, é as 0xE9, not the two bytes UTF-8 would
            // use.
            Assert.Equal(new byte[] { 0x43, 0x61, 0x66, 0xE9 }, State(20012).LinkData.Last());
        }

        [Fact]
        public void LanguageFile_LoadedThenErased()
        {
            var terminal = Terminals.Connect(20013);
            string path = TempFile();
            // The file's first line names the language, which EraseLanguageFile later takes.
            File.WriteAllText(path, "FRENCH\nWELCOME=Bienvenue\n");
            Assert.Equal(Terminals.OK, terminal.LoadLanguageFile(path, 0, 1000));
            File.Delete(path);
            // With the file deleted, loading reports FILE_ERROR.
            Assert.Equal((short)MAERROR.FILE_ERROR, terminal.LoadLanguageFile(path, 0, 1000));
            Assert.Equal(Terminals.OK, terminal.EraseLanguageFile("FRENCH", 0, 1000));
            // A second erase of the same language gives BADPARAM.
            Assert.Equal((short)MAERROR.BADPARAM, terminal.EraseLanguageFile("FRENCH", 0, 1000));
        }

        [Theory]
        [InlineData(100u, MAERROR.ILVOK, "5A030000AABB", 6u)]
        [InlineData(5u, MAERROR.BAD_RESPONSE_SIZE, "", 0u)]
        public void CustomCommand_AnswersInHex(uint capacity, MAERROR expected, string reply, uint length)
        {
            string answer = "";
            // capacity goes in as the reply buffer size and comes back as the reply length in
            // bytes: 12 hex digits give 6. A capacity of 5 is too small, which leaves the answer
            // empty and the length 0.
            Assert.Equal((short)expected, Terminals.Connect(20014).SendCustomCommand("5A0200AABB", ref answer, ref capacity, 1000));
            Assert.Equal(reply, answer);
            Assert.Equal(length, capacity);
        }
    }
}
