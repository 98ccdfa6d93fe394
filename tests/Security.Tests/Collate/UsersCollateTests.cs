/*
 * Runs UsersCollate against a local TDS server serving the site data and a terminal registered as
 * the current reader, both on free ports. The constructor seeds the reader with two users. Each
 * test then walks the collate steps in order and collects one "user ID status" line per listed
 * user, then compares templates or checks a failed login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ElroVo;
using MA5GTerminal;
using SqlServer;
using Xunit;
using static ElroVo.Global.Global;

namespace Security.Tests.Collate
{
    // Site data: stubs/SqlServer/SiteData.txt; the reader at 127.0.0.1 holds 0047111 (the site's Anna Berg) and 0099991.
    [Collection("ElroVo readers")]
    public class UsersCollateTests : IDisposable
    {
        readonly TdsServer _sql = new TdsServer();
        readonly StandInTerminal _terminal = StandInTerminal.Start("127.0.0.1", 0);
        readonly UsersCollate _collate = new UsersCollate { UserName = "elrovo", Password = "Site-2024" };

        public UsersCollateTests()
        {
            _sql.Start(IPAddress.Loopback, 0);
            // SQL Server's host,port form lets the connection reach whatever port the TDS server
            // picked.
            _collate.ServerName = "127.0.0.1," + _sql.Port;
            Assert.True(Readers.AddReader("127.0.0.1", _terminal.Port));
            Readers.ActivateReader("127.0.0.1");
            var users = new Dictionary<string, User_DB_record>
            {
                ["0047111"] = new User_DB_record { First_name_UTF8 = "Anna", Name_UTF8 = "Berg", Templates = new List<User_templates> { Template(10, Biofinger_template_type.SafranMorpho, 0x10), Template(9, Biofinger_template_type.Wave, 0x30) } },
                ["0099991"] = new User_DB_record { First_name_UTF8 = "Olaf", Name_UTF8 = "Vik" },
            };
            Assert.True(Readers.CurrentReader.Service.UserDB_SetUsers(out string error, out int code, users, false), error);
        }

        /// <summary>
        /// Each template holds 23 bytes counting up from first, so 0x10 gives 0x10 to 0x26.
        /// </summary>
        static User_templates Template(int number, Biofinger_template_type type, int first) =>
            new User_templates { Template_number = (sbyte)number, Template_type = type, Template_data = Enumerable.Range(first, 23).Select(i => (byte)i).ToArray() };

        public void Dispose()
        {
            Readers.RemoveReader("127.0.0.1");
            _terminal.Stop();
            _sql.Stop();
        }

        List<string> Collate()
        {
            var items = new List<string>();
            // The handler is added per call, and each test gets a fresh UsersCollate, so items
            // holds only this run's lines.
            _collate.OnInsertItem += item => items.Add(item.UserID + " " + item.Status);
            _collate.Clear();
            // The && chain stops at the first step that fails and leaves that step's message in
            // error for the assert.
            Assert.True(_collate.TestConnection(out string error) && _collate.LoadUserIDs(out error) && _collate.LoadMaxRecords(out error)
                && _collate.LoadList(out error) && _collate.CheckUnknownUsers(out error, out int unknownUsers), error);
            return items;
        }

        [Fact]
        public void Collate_ListsSiteUsersForTheReaderWithStatus()
        {
            // Both reader users come back, 0099991 as NoAccess, and the site's other IDs carry
            // their own statuses, all in ascending ID order.
            Assert.Equal(new[] { "0047111 AtReader", "0047121 NotAtReader", "0047131 InvalidTemplate", "0047141 InvalidFirstName", "0047152 InvalidSurname", "0099991 NoAccess" }, Collate());
        }

        [Fact]
        public void CompareTemplates_ReaderAgainstSite()
        {
            Collate();
            // The test loads both sides for this user and ref before CompareTemplates pairs them.
            _collate.CompareUserID = "0047111";
            _collate.CompareUserRef = "1";
            Assert.True(_collate.LoadUserTemplatesFromReader(out string error) && _collate.LoadUserTemplatesFromSqlServer(out error) && _collate.CompareTemplates(out error), error);
            Assert.Equal(new[] { (10, true), (9, true) }, _collate.Comparison.Select(c => (c.TemplateNumber, c.MatchResult)));
        }

        [Fact]
        public void TestConnection_WrongPassword_Fails()
        {
            _collate.Password = "Site-2025";
            Assert.False(_collate.TestConnection(out string error));
            Assert.Equal("Can't connect to Sql Server", error);
        }
    }
}
