/*
 * Drives MATerminal record and database calls against terminals reached by loopback address and
 * port, and checks the short return codes and report values they give. Database builds a local
 * MADB description, Person builds an MARecord with two user-data values and one finger, and
 * WithTwoUsers connects, creates that database on the terminal and stores two people. Most tests
 * start from that state and then query, erase, remove or enrol. Report reads one value from a
 * freshly retrieved MADBReport. Each test that connects picks its own port number, and the
 * database number given to Database is the one later passed to the terminal queries.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using ACTIVE_MACILib;
using Xunit;

namespace Security.Tests.Maci
{
    public class RecordTests
    {
        /// <summary>
        /// SetAllParam gets the database number first. The fields are the first `fields` names of
        /// the fixed list of five, each with fieldSize bytes. With the defaults they are name and
        /// badge, which Person fills. Asking for more than five still gives five, because Take
        /// stops at the end of the list.
        /// </summary>
        static MADB Database(short id, short fieldSize = 20, int fields = 2)
        {
            var db = new MADB();
            db.Reset();
            db.SetAllParam(id, 2, 521, 10, 0);
            foreach (string name in new[] { "name", "badge", "x2", "x3", "x4" }.Take(fields))
                db.AddField(name, fieldSize, 0);
            db.Create();
            return db;
        }

        /// <summary>
        /// Finger byte i is i times the last character of the id, wrapped to a byte. For "u1" ('1'
        /// is 49), byte 3 is 147 and byte 6 is 294, which wraps to 38. Ids with the same last
        /// character, such as alice and erin, get identical finger data, and an empty id makes Last
        /// throw.
        /// </summary>
        static MARecord Person(string id, string name, string badge)
        {
            var record = new MARecord();
            record.SetParam("RECORDID", id);
            record.AddUserData("name", name);
            record.AddUserData("badge", badge);
            record.AddFinger(Enumerable.Range(0, 40).Select(i => (byte)(i * id.Last())).ToArray(), 0);
            return record;
        }

        /// <summary>
        /// The retrieval is asserted before reading, so a missing database fails here rather than
        /// returning null. The value comes back boxed, so callers compare it with a literal of the
        /// exact type (2u, (ushort)2); an int literal would not equal a boxed uint.
        /// </summary>
        static object Report(MATerminal terminal, short db, string name)
        {
            var report = new MADBReport();
            Assert.Equal(Terminals.OK, terminal.RetrieveMADBReport(db, report, 1000));
            object value = null;
            report.GetParam(name, ref value);
            return value;
        }

        /// <summary>
        /// Both AddRecord calls share status and index, which end up holding the second call's
        /// output, so only the second record's index, 1, is checked.
        /// </summary>
        static MATerminal WithTwoUsers(int port, MADB db)
        {
            var terminal = Terminals.Connect(port);
            short status = 0;
            int index = 0;
            Assert.Equal(Terminals.OK, terminal.CreateDB(db, 1000));
            Assert.Equal(Terminals.OK, terminal.AddRecord(db, Person("u1", "Alice", "B001"), ref status, ref index, 1000));
            Assert.Equal(Terminals.OK, terminal.AddRecord(db, Person("u2", "Bob", "B002"), ref status, ref index, 1000));
            Assert.Equal(1, index);
            return terminal;
        }

        [Fact]
        public void Database_CreateReportEraseAndDuplicate()
        {
            var db = Database(1);
            var terminal = WithTwoUsers(12201, db);
            // Creating the same database a second time on the same terminal is refused.
            Assert.Equal((short)MAERROR.BASE_ALREADY_EXISTS, terminal.CreateDB(db, 1000));
            Assert.Equal(2u, Report(terminal, 1, "CURRENTREC"));
            Assert.Equal(8u, Report(terminal, 1, "FREEREC"));
            Assert.Equal((ushort)2, Report(terminal, 1, "NBFIELDS"));
            // Erasing leaves database 1 in place with zero records, while database 2 was never
            // created and cannot be reported.
            Assert.Equal(Terminals.OK, terminal.EraseDB(db, 1000));
            Assert.Equal(0u, Report(terminal, 1, "CURRENTREC"));
            Assert.Equal((short)MAERROR.BASE_NOT_FOUND, terminal.RetrieveMADBReport(2, new MADBReport(), 1000));
        }

        [Fact]
        public void EraseAllDBs_EmptiesEveryDatabase()
        {
            // This uses database number 0, so the report after EraseAllDBs reads database 0.
            var terminal = WithTwoUsers(12202, Database(0));
            Assert.Equal(Terminals.OK, terminal.EraseAllDBs(1000));
            Assert.Equal(0u, Report(terminal, 0, "CURRENTREC"));
        }

        [Fact]
        public void Records_FoundByFieldAndRead()
        {
            var terminal = WithTwoUsers(12203, Database(1));
            int index = -1;
            // Searches for Bob's badge value; the returned index 1 is the position his record got
            // in WithTwoUsers.
            Assert.Equal(Terminals.OK, terminal.FindUser(1, 2, 0, "B002", ref index, 1000));
            Assert.Equal(1, index);
            object data = null;
            // Reads the record of u2 and gets back its name value.
            Assert.Equal(Terminals.OK, terminal.GetData(1, 1, "u2", ref data, 1000));
            Assert.Equal("Bob", data);
            // Returns the asked field of every stored record in storing order; with only two
            // fields defined, field 3 does not exist.
            Assert.Equal(Terminals.OK, terminal.GetPublicFields(1, 1, ref data, 1000));
            Assert.Equal(new[] { "Alice", "Bob" }, (string[])data);
            Assert.Equal((short)MAERROR.FIELD_NOT_FOUND, terminal.GetPublicFields(1, 3, ref data, 1000));
        }

        [Fact]
        public void UnknownUser_IsNotFound()
        {
            var db = Database(1);
            var terminal = WithTwoUsers(12204, db);
            int index = 0;
            object data = null;
            Assert.Equal((short)MAERROR.USER_NOT_FOUND, terminal.FindUser(1, 0, 0, "nobody", ref index, 1000));
            Assert.Equal((short)MAERROR.USER_NOT_FOUND, terminal.GetData(1, 1, "nobody", ref data, 1000));
            // RemoveRecord matches on the record id: the Person built for u1 has an empty name and
            // badge, yet it still removes the stored u1.
            Assert.Equal((short)MAERROR.USER_NOT_FOUND, terminal.RemoveRecord(db, Person("nobody", "", ""), 1000));
            Assert.Equal(Terminals.OK, terminal.RemoveRecord(db, Person("u1", "", ""), 1000));
            Assert.Equal((short)MAERROR.USER_NOT_FOUND, terminal.FindUser(1, 0, 0, "u1", ref index, 1000));
        }

        [Fact]
        public void AddSeveralRecords_OneRefusedRecordUndoesTheBatch()
        {
            // A field size of 4 fits Ann but not Alexandra (9 characters). The batch is refused,
            // and Ann, who would fit, is not kept either, so CURRENTREC stays 0.
            var db = Database(1, 4);
            var terminal = Terminals.Connect(12205);
            Assert.Equal(Terminals.OK, terminal.CreateDB(db, 1000));
            // Records added to the local MADB are sent together by AddSeveralRecords rather than
            // one by one.
            db.AddRecord(Person("u1", "Ann", "B1"));
            db.AddRecord(Person("u2", "Alexandra", "B2"));
            int stop = 5;
            Assert.Equal((short)MAERROR.FIELD_INVALID, terminal.AddSeveralRecords(db, 0, ref stop, 1000));
            Assert.Equal(0u, Report(terminal, 1, "CURRENTREC"));
        }

        [Fact]
        public void AddSeveralRecords_FailedBatchKeepsTheRecordThatWasThere()
        {
            var db = Database(1);
            var terminal = Terminals.Connect(12210);
            short status = 0, id = 1;
            int index = 0, stop = 5;
            Assert.Equal(Terminals.OK, terminal.CreateDB(db, 1000));
            Assert.Equal(Terminals.OK, terminal.AddRecord(db, Person("alice", "Alice", "B1"), ref status, ref index, 1000));
            // The batch holds a new user plus a second copy of alice, who is already stored. Both
            // ids end in 'e', so erin and alice also share their finger bytes.
            db.AddRecord(Person("erin", "Erin", "B2"));
            db.AddRecord(Person("alice", "Alice", "B1"));
            Assert.Equal((short)MAERROR.INVALID_USER_ID, terminal.AddSeveralRecords(db, 0, ref stop, 1000));
            // erin is absent after the refused batch, and alice's stored bytes still begin with
            // her original id and name.
            Assert.Equal((short)MAERROR.USER_NOT_FOUND, terminal.FindUser(1, 0, 0, "erin", ref index, 1000));
            string user = "alice";
            object raw = null;
            Assert.Equal(Terminals.OK, terminal.GetBaseRecord(ref id, ref user, ref raw, 1000));
            Assert.Equal(new byte[] { 0x04, 5, 0, (byte)'a', (byte)'l', (byte)'i', (byte)'c', (byte)'e', 0x14, 5, 0, (byte)'A' }, ((byte[])raw).Take(12));
        }

        [Fact]
        public void RecordWithoutFinger_IsRefusedByTheDatabase()
        {
            var record = new MARecord();
            record.SetParam("RECORDID", "u1");
            // MADB.AddRecord itself throws for a record without a finger; no terminal is involved.
            Assert.Throws<COMException>(() => Database(1).AddRecord(record));
        }

        [Fact]
        public void RawRecords_ReadAndDeletedInASession()
        {
            var terminal = WithTwoUsers(12206, Database(1));
            short db = 1;
            string id = "u2";
            object raw = null;
            // GetBaseRecord takes the database number and id by ref and returns the stored bytes;
            // only the first 11, holding u2 and Bob, are compared.
            Assert.Equal(Terminals.OK, terminal.GetBaseRecord(ref db, ref id, ref raw, 1000));
            Assert.Equal(new byte[] { 0x04, 2, 0, (byte)'u', (byte)'2', 0x14, 3, 0, (byte)'B', (byte)'o', (byte)'b' }, ((byte[])raw).Take(11));
            // The two arrays are parallel: entry i pairs a database number with a record id.
            Assert.Equal(Terminals.OK, terminal.GetSeveralRecords(new short[] { 1, 1 }, new[] { "u1", "u2" }, ref raw, 1000));
            Assert.Equal(0x68, ((byte[])raw)[0]);
            Assert.Equal(Terminals.OK, terminal.DelSeveralRecords(new short[] { 1, 1 }, new[] { "u1", "u2" }, 1000));
            Assert.Equal(0u, Report(terminal, 1, "CURRENTREC"));
            // Deleting a record that was already deleted reports USER_NOT_FOUND.
            Assert.Equal((short)MAERROR.USER_NOT_FOUND, terminal.DelSeveralRecords(new short[] { 1 }, new[] { "u1" }, 1000));
        }

        [Theory]
        [InlineData("127.0.0.1", MAERROR.FIELD_INVALID, MAERROR.BASE_NOT_FOUND, 0u)]
        [InlineData("127.0.0.2", MAERROR.ILVOK, MAERROR.ILVOK, 1u)]
        public void DownloadDB_DropsTheFieldsOnlyOnTerminalsOtherThanMA5xx(string address, MAERROR download, MAERROR report, uint records)
        {
            var db = Database(1, 128, 5);
            db.AddRecord(Person("u1", "Ann", "B1"));
            var terminal = Terminals.Connect(12207, address);
            Assert.Equal(Terminals.OK, terminal.CreateDB(Database(1), 1000));
            int stop = 5;
            Assert.Equal((short)download, terminal.DownloadDB(db, 0, ref stop, 1000));
            var result = new MADBReport();
            Assert.Equal((short)report, terminal.RetrieveMADBReport(1, result, 1000));
            object fields = null, users = null;
            result.GetParam("NBFIELDS", ref fields);
            result.GetParam("CURRENTREC", ref users);
            Assert.Equal((ushort)0, fields);
            Assert.Equal(records, users);
        }

        [Fact]
        public void Enrol_StoresTheUserWhoIsThenIdentifiedAndAuthenticated()
        {
            var terminal = WithTwoUsers(12208, Database(1));
            var carol = new MARecord();
            carol.SetParam("RECORDID", "u3");
            short status = -1, result = -1, pk1 = 0, pk2 = 0;
            int index = -1;
            string id = null;
            // carol carries only an id, so her finger comes from the enrolment. The new record
            // lands at index 2, after the two stored users, and pk1 comes back as 32.
            Assert.Equal(Terminals.OK, terminal.EnrolAndExport(carol, 1, 0, 1, 1, 1, ref status, ref index, ref pk1, ref pk2, 5000, 1000));
            Assert.Equal(new short[] { 0, 2, 32 }, new[] { status, (short)index, pk1 });
            // Identify then returns the newly enrolled id, and Authenticate gives result 0 for
            // carol and 1 for u1.
            Assert.Equal(Terminals.OK, terminal.Identify(1, 5, 5000, ref result, ref index, ref id, 1000));
            Assert.Equal("u3", id);
            Assert.Equal(Terminals.OK, terminal.Authenticate(carol, 5, 0, ref result, 5000, 1000, 5000));
            Assert.Equal(0, result);
            Assert.Equal(Terminals.OK, terminal.Authenticate(Person("u1", "", ""), 5, 0, ref result, 5000, 1000, 5000));
            Assert.Equal(1, result);
        }

        [Fact]
        public void EnrolAndExport_OnTheVeinTerminalReturnsThePk()
        {
            var terminal = Terminals.Connect(12211, "127.0.0.3");
            Assert.Equal(Terminals.OK, terminal.CreateDB(Database(1), 1000));
            var carol = new MARecord();
            carol.SetParam("RECORDID", "u3");
            short status = -1, pk1 = 0, pk2 = 0;
            int index = -1;
            Assert.Equal(Terminals.OK, terminal.EnrolAndExport(carol, 1, 0, 1, 1, 1, ref status, ref index, ref pk1, ref pk2, 5000, 1000));
            Assert.Equal(new short[] { 0, 0, 32 }, new[] { status, (short)index, pk1 });
        }

        [Fact]
        public void Acquire_FingerOfNobodyIsNotIdentified()
        {
            var terminal = WithTwoUsers(12209, Database(1));
            short status = -1, result = -1;
            int index = -1;
            string id = null;
            // Before any enrolment on this port Identify times out; after Enrol it returns result
            // 1.
            Assert.Equal((short)MAERROR.TIMEOUT, terminal.Identify(1, 5, 5000, ref result, ref index, ref id, 1000));
            Assert.Equal(Terminals.OK, terminal.Enrol(new MARecord(), 1, 0, 2, 0, 1, ref status, ref index, 5000, 1000));
            Assert.Equal(0, status);
            Assert.Equal(Terminals.OK, terminal.Identify(1, 5, 5000, ref result, ref index, ref id, 1000));
            Assert.Equal(1, result);
        }
    }
}
