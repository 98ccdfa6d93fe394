/*
 * Tests MATerminal connection, identity, session, reboot and software update calls, each returning
 * a short code compared with MAERROR values. Terminals.Connect only sets the address and port
 * parameters on a new MATerminal; the calls made afterwards reach the terminal at that port.
 * Terminals.Param reads parameters back as boxed values. Package writes a zip of files with MD5
 * sidecar entries, which UpdateMASoftware and executeRequestFile consume.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ACTIVE_MACILib;
using Xunit;

namespace Security.Tests.Maci
{
    /// <summary>Each test uses its own port, so it gets its own terminal on the stand-in.</summary>
    static class Terminals
    {
        /// <summary>
        /// This matches the type the terminal methods return, so Assert.Equal compares two shorts.
        /// </summary>
        internal const short OK = (short)MAERROR.ILVOK;

        internal static MATerminal Connect(int port, string address = "127.0.0.1")
        {
            var terminal = new MATerminal();
            terminal.SetParam("IPADRESS", address);
            terminal.SetParam("PORTNUMBER", port);
            return terminal;
        }

        /// <summary>
        /// Returns the parameter boxed; callers compare it with a literal of the exact stored type,
        /// such as (char)0 or (short)7.
        /// </summary>
        internal static object Param(MATerminal terminal, string name)
        {
            object value = null;
            terminal.GetParam(name, ref value);
            return value;
        }
    }

    public class TerminalTests
    {
        [Theory]
        [InlineData("127.0.0.1", MAERROR.ILVOK)]
        [InlineData("", MAERROR.BAD_IP_OR_PORT)]
        [InlineData("no such host", MAERROR.BAD_IP_OR_PORT)]
        [InlineData("terminal.invalid", MAERROR.NO_CONNECTION)]
        public void Ping_AnswersOnlyOnAReachableAddress(string address, MAERROR expected)
        {
            // An empty or unparsable address fails as BAD_IP_OR_PORT. A name under the reserved
            // .invalid domain passes as an address but cannot be reached.
            Assert.Equal((short)expected, Terminals.Connect(12001, address).Ping(1000));
        }

        [Fact]
        public void ZeroTimeout_IsRefusedBeforeConnecting()
        {
            // A zero timeout is rejected with BAD_RESPONSE_SIZE.
            Assert.Equal((short)MAERROR.BAD_RESPONSE_SIZE, Terminals.Connect(12002).OpenDistantSession(0));
        }

        [Fact]
        public void UnknownParameterName_IsInvalidArgument()
        {
            var terminal = Terminals.Connect(12003);
            // Ping comes first so that the failure comes from the parameter name, not from a
            // missing connection.
            Assert.Equal(Terminals.OK, terminal.Ping(1000));
            Assert.Throws<ArgumentException>(() => terminal.SetParam("NOSUCHPARAM", 1));
            Assert.Throws<ArgumentException>(() => Terminals.Param(terminal, "NOSUCHPARAM"));
        }

        [Fact]
        public void Identity_IsTheSameForEveryCallerOfOneAddress()
        {
            // Two MATerminal objects on the same port report one serial number, under both
            // SERIALNUM and SERIAL_NUMBER, while another port gives another serial. NBDB is 0 as a
            // char because no database was created on this port.
            var first = Terminals.Connect(12004);
            var second = Terminals.Connect(12004);
            Assert.Equal(Terminals.OK, first.Ping(1000));
            Assert.Equal(Terminals.OK, second.Ping(1000));
            string serial = (string)Terminals.Param(first, "SERIALNUM");
            Assert.Equal(serial, Terminals.Param(second, "SERIALNUM"));
            Assert.Equal(serial, Terminals.Param(first, "SERIAL_NUMBER"));
            Assert.Contains("SERIAL_NUMBER", ((string)Terminals.Param(first, "DESCRIPTORS")).Split(';'));
            Assert.IsType<short>(Terminals.Param(first, "MAJORVERSION"));
            Assert.Equal((char)0, Terminals.Param(first, "NBDB"));
            var other = Terminals.Connect(12005);
            Assert.Equal(Terminals.OK, other.Ping(1000));
            Assert.NotEqual(serial, Terminals.Param(other, "SERIALNUM"));
        }

        [Theory]
        [InlineData("127.0.0.1", 521)]
        [InlineData("127.0.0.2", 120)]
        public void TerminalType_FollowsTheAddress(string address, short type)
        {
            var terminal = Terminals.Connect(12006, address);
            Assert.Equal(Terminals.OK, terminal.Ping(1000));
            Assert.Equal(type, Terminals.Param(terminal, "MATYPE"));
        }

        [Fact]
        public void Session_OpensAndClosesOnce()
        {
            var terminal = Terminals.Connect(12007);
            Assert.Equal(Terminals.OK, terminal.OpenDistantSession(1000));
            // Opening an already open session fails, and so does closing one that is already
            // closed, each with its own code.
            Assert.Equal((short)MAERROR.BAD_IP_OR_PORT, terminal.OpenDistantSession(1000));
            Assert.Equal(Terminals.OK, terminal.CloseDistantSession(1000));
            Assert.Equal((short)MAERROR.WAIT_BIO, terminal.CloseDistantSession(1000));
        }

        [Fact]
        public void Reboot_EndsTheSessionAndCountsTheBoot()
        {
            var terminal = Terminals.Connect(12008);
            Assert.Equal(Terminals.OK, terminal.OpenDistantSession(1000));
            Assert.Equal(Terminals.OK, terminal.Reboot(1000));
            // The first Ping after Reboot fails and the next succeeds. BOOT_COUNT comes back as
            // the string "1", and the reboot has closed the session opened before it.
            Assert.Equal((short)MAERROR.NO_CONNECTION, terminal.Ping(1000));
            Assert.Equal(Terminals.OK, terminal.Ping(1000));
            Assert.Equal("1", Terminals.Param(terminal, "BOOT_COUNT"));
            Assert.Equal((short)MAERROR.WAIT_BIO, terminal.CloseDistantSession(1000));
        }

        [Fact]
        public void AccessOK_ReturnsTheTerminalStatus()
        {
            var terminal = Terminals.Connect(12009);
            Assert.Equal(Terminals.OK, terminal.AccessOK(1000, 1));
            // As with OpenDistantSession, a zero timeout is rejected.
            Assert.Equal((short)MAERROR.BAD_RESPONSE_SIZE, terminal.AccessOK(0, 1));
        }

        /// <summary>
        /// Each file gets a .md5 entry holding its digest as 32 uppercase hex digits: BitConverter
        /// gives dashed pairs, and the dashes are stripped. With goodDigest false, every digest is
        /// of an empty array and matches no content. The flag is part of the file name, so the two
        /// packages do not overwrite each other. Disposing the ZipArchive closes the file stream.
        /// </summary>
        static string Package(bool goodDigest)
        {
            string path = Path.Combine(Path.GetTempPath(), "maci" + goodDigest + ".REC");
            using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                foreach (var file in new[] { Tuple.Create("flash/app.bin", "application"), Tuple.Create("VERSION", "7.3") })
                {
                    byte[] data = Encoding.ASCII.GetBytes(file.Item2);
                    string md5 = BitConverter.ToString(MD5.Create().ComputeHash(goodDigest ? data : new byte[0])).Replace("-", "");
                    foreach (var entry in new[] { Tuple.Create(file.Item1, file.Item2), Tuple.Create(file.Item1 + ".md5", md5) })
                        using (var writer = new StreamWriter(zip.CreateEntry(entry.Item1).Open()))
                            writer.Write(entry.Item2);
                }
            }
            return path;
        }

        [Fact]
        public void UpdateMASoftware_InstallsFilesAndVersion()
        {
            var terminal = Terminals.Connect(12010);
            Assert.Equal(Terminals.OK, terminal.UpdateMASoftware(Package(true), 1000));
            // The version parameters change only after RetrieveVersion: VERSION "7.3" gives major
            // 7 as a short and minor 3 as a byte.
            Assert.NotEqual((short)7, Terminals.Param(terminal, "MAJORVERSION"));
            Assert.Equal(Terminals.OK, terminal.RetrieveVersion(1000));
            Assert.Equal((short)7, Terminals.Param(terminal, "MAJORVERSION"));
            Assert.Equal((byte)3, Terminals.Param(terminal, "MINORVERSION"));
            object files = null;
            int count = 0;
            // cmdDir lists the names inside flash without the folder prefix.
            Assert.Equal(Terminals.OK, terminal.cmdDir("flash", ref files, ref count));
            Assert.Equal(new[] { "app.bin" }, (string[])files);
        }

        [Fact]
        public void UpdateMASoftware_BadDigest_InstallsNothing()
        {
            var terminal = Terminals.Connect(12011);
            // A digest mismatch fails the whole update, leaving flash empty.
            Assert.Equal((short)MAERROR.ILVERROR, terminal.UpdateMASoftware(Package(false), 1000));
            object files = null;
            int count = -1;
            Assert.Equal(Terminals.OK, terminal.cmdDir("flash", ref files, ref count));
            Assert.Equal(0, count);
        }

        [Fact]
        public void ExecuteRequestFile_WritesTheUpdatedFileNames()
        {
            string reply = Path.GetTempFileName();
            // Even with bad digests the request file is executed. The reply file gets each package
            // entry name except the .md5 ones, joined with no separator in package order.
            Assert.Equal(Terminals.OK, Terminals.Connect(12012).executeRequestFile(Package(false), reply, 1000));
            Assert.Equal("flash/app.binVERSION", File.ReadAllText(reply));
        }
    }
}
