/*
 * Tests the Service client against a StandInTerminal on a loopback port, shared by every test in a
 * class through TerminalFixture. xUnit builds a new class instance for each test, so
 * TerminalTest's constructor connects a fresh Service and Dispose disconnects it. The users, log
 * and settings on the terminal carry over between tests of a class, which is why several tests
 * first delete all records or erase the log. Most Service calls return a bool and fill Error,
 * which the asserts show as their failure message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MA5GTerminal;
using QuataNor.Galvenix.Wave;
using QuataNor.Services;
using Xunit;

namespace Security.Tests.Services
{
    /// <summary>One stand-in terminal per test class, on a free loopback port.</summary>
    public class TerminalFixture : IDisposable
    {
        /// <summary>
        /// Port 0 lets the terminal pick a free port, which is read back from Terminal.Port.
        /// </summary>
        public readonly StandInTerminal Terminal = StandInTerminal.Start("127.0.0.1", 0);

        public void Dispose() => Terminal.Stop();
    }

    /// <summary>Each test gets a Service connected to its class's terminal, disconnected after the test.</summary>
    public abstract class TerminalTest : IClassFixture<TerminalFixture>, IDisposable
    {
        protected readonly Service Service = new Service();
        protected readonly int Port;
        /// <summary>
        /// The out-Error calls fill this field. In Assert.True(call(out Error), Error) the call
        /// runs before Error is read, so the message holds that call's error.
        /// </summary>
        protected string Error;

        protected TerminalTest(TerminalFixture fixture)
        {
            Port = fixture.Terminal.Port;
            Service.SetConnectionData("127.0.0.1", Port, 5000);
            Assert.True(Service.Connect(out Error), Error);
        }

        public void Dispose() => Service.Disconnect();

        /// <summary>
        /// Each user gets one pkcomp template numbered 1, made of 32 copies of seed. Users with
        /// different seeds therefore have different template bytes, and equal seeds give equal
        /// ones. The first name is "F" plus the name.
        /// </summary>
        protected static Reader_DB_record User(string id, string name, byte seed) =>
            new Reader_DB_record { RecordID = id, Name_UTF8 = name, First_name_UTF8 = "F" + name,
                Templates = new[] { new User_templates { Template_number = 1, Template_type = Biofinger_template_type.pkcomp, Finger_status = Biofinger_status.safe, Template_data = Enumerable.Repeat(seed, 32).ToArray() } } };

        /// <summary>
        /// Returns the terminal's result code, 0 on success, and leaves the message in Error.
        /// </summary>
        protected int SetUsers(params Reader_DB_record[] users)
        {
            int code;
            Service.COM_UserDB_SetUsers(out Error, out code, users, true);
            return code;
        }
    }

    public class ConnectionTests : TerminalTest
    {
        public ConnectionTests(TerminalFixture fixture) : base(fixture) { }

        [Fact]
        public void Connect_WithoutConnectionData_Fails()
        {
            string error;
            // A Service without SetConnectionData refuses to connect.
            Assert.False(new Service().Connect(out error));
            Assert.StartsWith("Please call SetConnectionData", error);
        }

        [Fact]
        public void DisconnectAndReconnect_ReachTheTerminalAgain()
        {
            string version;
            Service.Disconnect();
            // After Disconnect, Connect returns false, and Reconnect is the call that reaches the
            // terminal again.
            Assert.False(Service.Connect(out Error));
            Assert.True(Service.Reconnect(out Error), Error);
            Assert.True(Service.Terminal_GetFirmwareVersion(out version, out Error), Error);
            Assert.Equal("1.4.2", version);

            // disposing the service closes its connection, so the next client is served
            Service.Dispose();
            // The new client uses the same port with a shorter timeout.
            var next = new Service();
            next.SetConnectionData("127.0.0.1", Port, 1000);
            Assert.True(next.Connect(out Error), Error);
            Assert.True(next.Terminal_GetFirmwareVersion(out version, out Error), Error);
            next.Disconnect();
        }

        [Fact]
        public void Connect_ToAClosedPort_ReportsTheSocketError()
        {
            // Starting and then stopping a terminal yields a port with nothing listening.
            var closed = StandInTerminal.Start("127.0.0.1", 0);
            closed.Stop();
            var service = new Service();
            service.SetConnectionData("127.0.0.1", closed.Port, 1000);
            Assert.False(service.Connect(out Error));
            Assert.NotEmpty(Error);
        }
    }

    public class UserDBTests : TerminalTest
    {
        public UserDBTests(TerminalFixture fixture) : base(fixture) { }

        [Fact]
        public void Users_AreStoredListedReadAndDeleted()
        {
            // The terminal is shared by the tests of this class, so users left by another test are
            // removed first.
            Assert.True(Service.COM_UserDB_DeleteAllRecords(out Error), Error);
            Assert.Equal(0, SetUsers(User("u1", "One", 1), User("u2", "Two", 2)));
            string[] ids;
            Assert.True(Service.COM_UserDB_GetUserIDs(out ids, out Error, (User_type)0), Error);
            // The id order is not fixed, so the ids are sorted before comparing.
            Assert.Equal(new[] { "u1", "u2" }, ids.OrderBy(i => i));
            Reader_DB_DB_Status status;
            Assert.True(Service.COM_UserDB_GetStatus(out status, out Error, (User_type)0), Error);
            Assert.Equal(new[] { StandInTerminal.Capacity, 2 }, new[] { status.Capacity, status.Size });
            User_DB_fields[] fields;
            Assert.True(Service.COM_UserDB_GetFields(out fields, out Error), Error);
            Reader_DB_record[] records;
            // An unknown id in the request yields no record rather than a failure. Passing the
            // fields from GetFields returns templates too, and the first template byte is u2's
            // seed, 2.
            Assert.True(Service.COM_UserDB_GetUsers(out records, out Error, new[] { "u2", "nobody" }, fields), Error);
            Reader_DB_record r = Assert.Single(records);
            Assert.Equal(new object[] { "u2", "Two", "FTwo", (byte)2 }, new object[] { r.RecordID, r.Name_UTF8, r.First_name_UTF8, r.Templates.Single().Template_data[0] });

            Reader_DB_DeletedRecords[] deleted;
            Assert.True(Service.COM_UserDB_DeleteRecords(out deleted, out Error, new[] { "u1", "nobody" }), Error);
            // DeleteRecords answers for each requested id, with False for one that was not stored.
            Assert.Equal(new[] { "nobody:False", "u1:True" }, deleted.Select(d => d.RecordID + ":" + d.Deleted).OrderBy(s => s));
            Assert.True(Service.COM_UserDB_GetUserIDs(out ids, out Error, (User_type)0), Error);
            Assert.Equal(new[] { "u2" }, ids);
        }

        [Fact]
        public void GetUsers_WithoutTheTemplatesField_ReturnsNoTemplates()
        {
            Assert.True(Service.COM_UserDB_DeleteAllRecords(out Error), Error);
            Assert.Equal(0, SetUsers(User("Q2-3001", "One", 11), User("Q2-3003", "Three", 13), User("Q2-3005", "Five", 15)));
            Reader_DB_record[] records;
            // Only name fields are asked for, so Templates stays null.
            Assert.True(Service.COM_UserDB_GetUsers(out records, out Error, new[] { "Q2-3003" }, new[] { User_DB_fields.Name_utf8, User_DB_fields.First_name_utf8 }), Error);
            Reader_DB_record r = Assert.Single(records);
            Assert.Equal(new object[] { "Q2-3003", "Three", "FThree", null }, new object[] { r.RecordID, r.Name_UTF8, r.First_name_UTF8, r.Templates });
        }

        [Theory]
        [InlineData("empty id", -2)]
        [InlineData("duplicated record", -20051)]
        [InlineData("duplicated finger", -20050)]
        [InlineData("full database", -14)]
        public void SetUsers_MapsTheTerminalsErrorToItsCode(string fault, int code)
        {
            // Stores a first user whose seed is 100 + code % 50. C# keeps the dividend's sign, so
            // -2 gives 98, -20051 gives 99, -20050 gives 100 and -14 gives 86. The duplicate cases
            // then reuse that id or that seed. The full case adds Capacity more users on top of
            // the users already stored, since nothing is cleared between rows.
            Assert.Equal(0, SetUsers(User("d" + code, "Dup", (byte)(100 + code % 50))));
            Reader_DB_record[] users = fault == "empty id" ? new[] { User("", "Empty", 3) }
                : fault == "duplicated record" ? new[] { User("d" + code, "Again", 4) }
                : fault == "duplicated finger" ? new[] { User("x" + code, "Same", (byte)(100 + code % 50)) }
                : Enumerable.Range(0, StandInTerminal.Capacity).Select(i => User("f" + i, "Full", 5)).ToArray();
            // Each fault must come back from SetUsers as its own code.
            Assert.Equal(code, SetUsers(users));
        }

        [Fact]
        public void DeleteRecords_WithNoIDs_FailsBeforeTheTerminal()
        {
            Reader_DB_DeletedRecords[] deleted;
            // An empty id list is rejected by Service itself with this message.
            Assert.False(Service.COM_UserDB_DeleteRecords(out deleted, out Error, new string[0]));
            Assert.Equal("Please provide list of record IDs", Error);
        }
    }

    public class TerminalTests : TerminalTest
    {
        public TerminalTests(TerminalFixture fixture) : base(fixture) { }

        [Fact]
        public void DateTime_SetIsReadBack()
        {
            int y, mo, d, h, mi, s;
            Assert.True(Service.COM_Terminal_SetDateTime2(out Error, 2031, 5, 6, 7, 8, 9), Error);
            Assert.True(Service.Terminal_GetDateTime(out Error, out y, out mo, out d, out h, out mi, out s), Error);
            // This allows ten seconds for the clock to run between setting and reading. The call
            // without arguments sets the current time, which is checked against DateTime.Now.
            Assert.InRange(new DateTime(y, mo, d, h, mi, s), new DateTime(2031, 5, 6, 7, 8, 9), new DateTime(2031, 5, 6, 7, 8, 19));
            Assert.True(Service.COM_Terminal_SetDateTime(out Error), Error);
            Assert.True(Service.Terminal_GetDateTime(out Error, out y, out mo, out d, out h, out mi, out s), Error);
            Assert.InRange(new DateTime(y, mo, d, h, mi, s), DateTime.Now.AddSeconds(-10), DateTime.Now.AddSeconds(1));
        }

        [Fact]
        public void TerminalQueries_AnswerFromTheTerminal()
        {
            // Reboot succeeds, and the same connection keeps answering the queries that follow.
            Assert.True(Service.COM_Terminal_Reboot(out Error), Error);
            byte[] picture1, picture2;
            Assert.True(Service.COM_Terminal_PictureCapture(out picture1, out Error, (Picture_interface)0, (Picture_format)0), Error);
            Assert.True(Service.COM_Terminal_PictureCapture(out picture2, out Error, (Picture_interface)0, (Picture_format)0), Error);
            // Two captures in a row must give different bytes.
            Assert.NotEqual(picture1, picture2);
            Reader_DB_ProductInfo info;
            string serial;
            Assert.True(Service.COM_Terminal_ProductGetInfo(out info, out Error, new[] { Product_info_type.terminal_packaged_serial_number }), Error);
            Assert.True(Service.Terminal_GetSerialNumber(out serial, out Error), Error);
            // The serial is SN plus the port padded to five digits (port 5123 gives SN05123). Only
            // the requested product info is filled, so the part number stays null.
            Assert.Equal(new[] { "SN" + Port.ToString("00000"), serial }, new[] { info.Terminal_packaged_serial_number_UTF8, serial });
            Assert.Null(info.Terminal_packaged_part_number_UTF8);
            Terminal_peripherals[] peripherals;
            Assert.True(Service.COM_Terminal_RetrievePeripherals(out peripherals, out Error), Error);
            Dictionary<Capability, List<Variant>> capabilities;
            Assert.True(Service.Terminal_GetCapabilities(out capabilities, out Error, new List<Capability> { (Capability)1 }), Error);
            // Capability 1 lists the same values as the peripherals, in the same order.
            Assert.Equal(peripherals.Select(p => (int)p), capabilities[(Capability)1].Select(v => v.Int32_value));
            // old starts at 9 and is overwritten with the protocol in force before each switch, so
            // after switching to 2 and then 3 it holds 2.
            Terminal_protocol old = (Terminal_protocol)9;
            Assert.True(Service.Terminal_SwitchProtocol(ref old, out Error, (Terminal_protocol)2), Error);
            Assert.True(Service.Terminal_SwitchProtocol(ref old, out Error, (Terminal_protocol)3), Error);
            Assert.Equal((Terminal_protocol)2, old);
        }

        [Theory]
        [InlineData(2, new[] { 1, 0, 1, 0, 1 }, true)]
        [InlineData(0, new[] { 0, 0, 0, 0, 0 }, false)]
        public void SetDuressFinger_WritesTheEventAndTheParameters(int index, int[] values, bool enabled)
        {
            // Index 2 turns the duress settings on and index 0 turns them off, as the expected
            // values and the event flag show.
            Assert.True(Service.COM_Terminal_SetDuressFinger(out Error, index), Error);
            List<string> names;
            List<Variant> read;
            Assert.True(Service.Config_GetParamNames(out names, out Error), Error);
            // Names are filtered on "duress" and sorted, and values are read in that order, so
            // each expected value lines up with one name.
            names = names.Where(n => n.Contains("duress")).OrderBy(n => n).ToList();
            Assert.True(Service.Config_GetParamValues(out read, out Error, names), Error);
            Assert.Equal(new[] { "ucc.allow_duress_finger", "ucc.allow_duress_finger_TL1", "ucc.allow_duress_finger_TL2", "ucc.allow_duress_finger_TL3", "wiegand.event_duress_finger" }, names);
            Assert.Equal(values, read.Select(v => v.Int32_value));
            Dictionary<Transaction_log_action_code, Event_config> events;
            Assert.True(Service.Event_GetConfig(out events, out Error, new List<Transaction_log_action_code> { Transaction_log_action_code.tlac_duress_finger_detected }), Error);
            Assert.Equal(enabled, events[Transaction_log_action_code.tlac_duress_finger_detected].Enable);
            Dictionary<string, Parameter_range> ranges;
            Assert.True(Service.Config_GetParamValueRange(out ranges, out Error, names), Error);
            Assert.Equal(names, ranges.Keys.OrderBy(n => n));
        }

        [Fact]
        public void Checks_RejectBadArgumentsAndTheTerminalRejectsBadValues()
        {
            Reader_DB_ProductInfo info;
            // Index 4 and an empty type list fail in Service with these messages; the value 7
            // reaches the terminal, which refuses it.
            Assert.False(Service.COM_Terminal_SetDuressFinger(out Error, 4));
            Assert.Equal("Incorrect duress finger index!", Error);
            Assert.False(Service.COM_Terminal_ProductGetInfo(out info, out Error, new Product_info_type[0]));
            Assert.Equal("Please provide product Types", Error);
            Assert.False(Service.Config_SetParamValues(out Error, new Dictionary<string, Variant> { { "ucc.allow_duress_finger", new Variant { Int32_value = 7 } } }));
            Assert.Contains("Config_invalid_value_error", Error);
        }
    }

    public class LogTests : TerminalTest
    {
        public LogTests(TerminalFixture fixture) : base(fixture) { }

        [Fact]
        public void Log_HoldsALinePerUserOperationUntilErased()
        {
            Reader_DB_DeletedRecords[] deleted;
            // The log is erased first so that only this test's three operations are listed.
            Assert.True(Service.LOG_Erase(out Error), Error);
            Assert.Equal(0, SetUsers(User("L1", "Log", 9)));
            Assert.True(Service.COM_UserDB_DeleteRecords(out deleted, out Error, new[] { "L1" }), Error);
            Assert.True(Service.COM_UserDB_DeleteAllRecords(out Error), Error);
            List<Transaction_log_DB_record> log = Service.Log_Retrieve(new Transaction_log_filter(), out Error);
            // The deleted-database line has no user, so formatting three empty values leaves
            // "Database_deleted" followed by three spaces.
            Assert.Equal(new[] { "Add_user L1 FLog Log", "Delete_user L1 FLog Log", "Database_deleted   " },
                log.Select(l => string.Format("{0} {1} {2} {3}", l.Action, l.Userid_csn, l.First_name, l.Name)));
            Assert.NotNull(Service.LOG_GetStatus(new Transaction_log_filter(), out Error));
            Assert.True(Service.LOG_Erase(out Error), Error);
            Assert.Empty(Service.Log_Retrieve(new Transaction_log_filter(), out Error));
        }
    }

    public class EnrolmentTests : TerminalTest
    {
        /// <summary>
        /// The fixture is kept to reach the terminal's private _users dictionary by reflection;
        /// renaming that field breaks this test.
        /// </summary>
        readonly TerminalFixture Fixture;

        public EnrolmentTests(TerminalFixture fixture) : base(fixture) { Fixture = fixture; }

        [Fact]
        public void COM_Enroll_ReturnsTheFingersTemplatesAndStoresTheUserWhenAsked()
        {
            Reader_DB_EnrollReply reply;
            // Two fingers give two 512-byte pkcomp_small templates, numbered 2 and 8 for the
            // chosen fingers, and the stored record holds the same bytes.
            Assert.True(Service.COM_Enroll(out reply, out Error, (Enrollment_type)1, "E1", "Name", "First", enumFinger.LeftRing, enumFinger.RightMiddle, 2, false, 10, Biofinger_template_type.pkcomp_small), Error);
            Assert.Equal(new[] { "2 pkcomp_small 512", "8 pkcomp_small 512" }, reply.Fp_templates.Select(t => string.Format("{0} {1} {2}", t.Template_number, t.Template_type, t.Template_data.Length)));
            Assert.Equal(2, reply.Finger_qualities.Length);
            Reader_DB_record[] records;
            Assert.True(Service.COM_UserDB_GetUsers(out records, out Error, new[] { "E1" }, new[] { User_DB_fields.Name_utf8, User_DB_fields.Templates }), Error);
            Assert.Equal(reply.Fp_templates.Select(t => t.Template_data), records.Single().Templates.Select(t => t.Template_data));
            // the second finger is an ordinary finger, not the duress finger
            var stored = (Dictionary<string, User_DB_record>)typeof(StandInTerminal).GetField("_users", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Fixture.Terminal);
            Assert.Equal(0, stored["E1"].Duress_finger_index);

            Reader_DB_EnrollReply again;
            // A transfer enrolment returns its own template bytes, and E2 is not found in the
            // database afterwards.
            Assert.True(Service.COM_Enroll(out again, out Error, Enrollment_type.transfer, "E2", "Name", "First", enumFinger.LeftRing, enumFinger.None, 1, true, 10, Biofinger_template_type.pkcomp), Error);
            Assert.NotEqual(reply.Fp_templates[0].Template_data, again.Fp_templates.Single().Template_data);
            Assert.True(Service.COM_UserDB_GetUsers(out records, out Error, new[] { "E2" }, new[] { User_DB_fields.Name_utf8 }), Error);
            Assert.Empty(records);
        }

        [Fact]
        public void EnrollWaveSystem_FillsTheWaveTemplatesFromTheReply()
        {
            WaveTemplates templates;
            Assert.True(Service.EnrollWaveSystem(out templates, out Error, Enrollment_type.transfer, "W1", "Wave", "First"), Error);
            // Four entries carry 2048-byte templates with the low three Info bits clear, and four
            // are null.
            Assert.Equal(4, templates.Templates.Count(t => t.Template != null && t.Template.Length == 2048 && (t.Info & 7) == 0));
            Assert.Equal(4, templates.Templates.Count(t => t.Template == null));
        }
    }

    public class TraceTemplatesTests
    {
        [Fact]
        public void TraceTemplates_CreatesThenAppendsALinePerTemplate()
        {
            string file = Path.GetTempFileName();
            var templates = new List<User_templates> { new User_templates { Template_number = 7, Template_type = Biofinger_template_type.pkmat, Finger_status = Biofinger_status.safe, Template_data = new byte[] { 0x0A, 0xFF } } };
            File.WriteAllText(file, "old\n");
            // The first call, with true, replaces the file's old content, and the second appends.
            // This gives two identical lines of number, type, status and uppercase hex data, where
            // bytes 0x0A and 0xFF give 0AFF.
            Service.TraceTemplates(file, null, templates, true);
            Service.TraceTemplates(file, null, templates, false);
            Assert.Equal(new[] { "7 pkmat safe 0AFF", "7 pkmat safe 0AFF" }, File.ReadAllLines(file));
            File.Delete(file);
        }
    }
}
