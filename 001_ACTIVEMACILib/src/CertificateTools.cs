using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace ACTIVE_MACILib
{
    /// <summary>
    /// One TLV item of the deciphered certificate file; Tag is one of the values of enum Tag.
    /// </summary>
    class TagContent
    {
        public byte Tag;
        public byte[] Value;
    }

    /// <summary>
    /// Reads the ciphered ".C12" certificate file whose path is stored under HKLM. The file is
    /// 3DES (CBC, zero IV, PKCS7 padding) over a list of TLV items: tag byte, 2-byte little-endian
    /// length, value.
    /// </summary>
    static class CertificateTools
    {
        internal const string ACTIVE_MACI_C12_HKLM_REGISTRY_KEY = @"SOFTWARE\ACTIVE_MACILib";
        internal const string ACTIVE_MACI_C12_HKLM_REGISTRY_NAME = "CertificateFile";

        // The passphrase item is a NUL-padded CHAR[64]
        internal static readonly Encoding PASSPHRASE_ENCODING = Encoding.ASCII;

        internal static string GetDataFromHKLM(string key, string name)
        {
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(key))
            {
                return regKey == null ? null : regKey.GetValue(name) as string;
            }
        }

        // No path in the registry reads as a missing file.
        internal static byte[] ReadBinaryFile(string path)
        {
            if (path == null) throw new FileNotFoundException();
            return File.ReadAllBytes(path);
        }

        internal static void WriteBinaryFile(byte[] data, string path)
        {
            File.WriteAllBytes(path, data);
        }

        // A wrong key shows as bad padding; it is reported as IOException, like an unreadable file.
        internal static byte[] DecipherC12(byte[] cipher, byte[] des3Key)
        {
            using (TripleDES des = TripleDES.Create())
            {
                try
                {
                    des.Key = des3Key;
                    des.IV = new byte[8];
                    using (ICryptoTransform decryptor = des.CreateDecryptor())
                    {
                        return decryptor.TransformFinalBlock(cipher, 0, cipher.Length);
                    }
                }
                catch (CryptographicException ex)
                {
                    throw new IOException(ex.Message, ex);
                }
            }
        }

        // A truncated item throws EndOfStreamException (an IOException).
        internal static TagContent[] SplitTLV(byte[] data)
        {
            List<TagContent> items = new List<TagContent>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
            {
                while (reader.BaseStream.Position < data.Length)
                {
                    TagContent item = new TagContent();
                    item.Tag = reader.ReadByte();
                    int length = reader.ReadUInt16();
                    item.Value = reader.ReadBytes(length);
                    if (item.Value.Length != length)
                    {
                        throw new EndOfStreamException();
                    }
                    items.Add(item);
                }
            }
            return items.ToArray();
        }

        // A .pfx file already is PKCS#12 content, so it is kept as it is.
        internal static byte[] PFXToPKCS12(byte[] pfx, SecureString pass)
        {
            return pfx;
        }
    }
}
