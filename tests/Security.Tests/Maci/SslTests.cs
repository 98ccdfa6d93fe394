/*
 * Tests the process-wide switch to SSL communication. WriteCertificateFile builds an encrypted
 * certificate file in the temp folder and points the CertificateFile registry value at it; initSSL
 * then reads that file with the given key. The first test installs the file, checks mode 1 and a
 * working Ping, and afterwards resets the mode and the registry key. The second removes the key
 * and checks that initSSL fails and leaves the mode as it was.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ACTIVE_MACILib;
using Microsoft.Win32;
using Xunit;

namespace Security.Tests.Maci
{
    /// <summary>initSSL changes the communication mode of the whole process, so these tests run alone.</summary>
    [CollectionDefinition("SSL", DisableParallelization = true)]
    public class SslCollection { }

    [Collection("SSL")]
    public class SslTests
    {
        /// <summary>
        /// These 48 hex digits are parsed two at a time into the 24-byte 3DES key that both writes
        /// and reads the file.
        /// </summary>
        const string KEY = "0123456789ABCDEFFEDCBA987654321089ABCDEF01234567";

        // The .C12 file: TLV items (tag, 2-byte length, value) ciphered with 3DES CBC, zero IV, PKCS7; mode 1 = all SSL.
        static void WriteCertificateFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "terminal.C12");
            var plain = new MemoryStream();
            // The first item is a 64-byte value, so with its tag the array is 65 bytes long and
            // its length is written as 64, 0. Only the low length byte is ever filled, so each
            // value must stay under 256 bytes.
            foreach (var item in new[] { new byte[] { 1 }.Concat(Encoding.ASCII.GetBytes("secret")).Concat(new byte[58]).ToArray(),
                new byte[] { 2, 0x30, 0x82 }, new byte[] { 3, 0x30, 0x81 }, new byte[] { 4, 1 }, new byte[] { 5, 3 } })
            {
                plain.WriteByte(item[0]);
                plain.Write(new[] { (byte)(item.Length - 1), (byte)0 }, 0, 2);
                plain.Write(item, 1, item.Length - 1);
            }
            using (var des = TripleDES.Create())
            {
                des.Key = Enumerable.Range(0, KEY.Length / 2).Select(i => System.Convert.ToByte(KEY.Substring(2 * i, 2), 16)).ToArray();
                des.IV = new byte[8];
                File.WriteAllBytes(path, des.CreateEncryptor().TransformFinalBlock(plain.ToArray(), 0, (int)plain.Length));
            }
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ACTIVE_MACILib"))
                key.SetValue("CertificateFile", path);
        }

        [Fact]
        public void InitSSL_ReadsTheCertificateFileAndConnectsOverSsl()
        {
            WriteCertificateFile();
            var terminal = Terminals.Connect(12101);
            try
            {
                // A key that differs only in its first byte cannot read the file, and initSSL
                // returns -1.
                Assert.Equal(-1, terminal.initSSL("23" + KEY.Substring(2)));
                Assert.Equal(0, terminal.initSSL(KEY));
                Assert.Equal(1, terminal.getComMode());
                Assert.Equal(Terminals.OK, terminal.Ping(1000));
            }
            finally
            {
                // This runs even when an assertion fails, so the mode change and the registry
                // entry do not leak into other tests in the process.
                terminal.setComMode(2);
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\ACTIVE_MACILib", false);
            }
        }

        [Fact]
        public void InitSSL_WithoutCertificateFileInTheRegistryFails()
        {
            // Removes any entry left behind; the false flag makes this a no-op when the key is
            // absent.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\ACTIVE_MACILib", false);
            var terminal = Terminals.Connect(12102);
            int mode = terminal.getComMode();
            Assert.Equal(-1, terminal.initSSL(KEY));
            Assert.Equal(mode, terminal.getComMode());
        }
    }
}
