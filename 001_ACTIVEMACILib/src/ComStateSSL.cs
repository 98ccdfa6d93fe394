/*
 * Loads TLS client settings for a terminal link, once per instance. Initialize reads a file path
 * from the local-machine registry, decrypts that file with the supplied key and splits the
 * plaintext into tag-length-value entries. From those entries it takes a passphrase, an endpoint
 * certificate, a CA certificate, a communication mode and an SSL version. Both certificates are
 * written to fresh temporary files, and the fields behind the read-only properties are set only
 * after every step succeeds. The finalizer deletes the two temporary files.
 */
using System;
using System.IO;
using System.Security;

namespace ACTIVE_MACILib {
    class ComStateSSL
    {
        /// <summary>
        /// Lifecycle of Initialize. A new instance starts at eNOT_INITIALIZED because it is the
        /// first member and therefore the default enum value.
        /// </summary>
        private enum InitState {
            eNOT_INITIALIZED,
            eREADY,
            eFAILED
        }
        /// <summary>
        /// Passphrase from tag 1. Like the other fields below, it stays null or default until
        /// Initialize succeeds.
        /// </summary>
        private SecureString    mPassphrase;      // For PKCS12
        private string          mCertificatePath; // For PKCS12
        private string          mTerminalCAPath;  // For Terminal Certificate validation
        private ComMode         mComMode;
        private SSLVersion      mSSLVersion;
        private InitState       mInitState;

        public static int SUCCESS = 0;
        public static int FAILURE = -1;

        /// <summary>
        /// Each of these properties returns null or the default enum value until Initialize has
        /// returned SUCCESS.
        /// </summary>
        public string CertificatePath { get { return mCertificatePath; } }
        public ComMode eComMode { get { return mComMode; } }
        public SecureString PassPhrase { get { return mPassphrase; } }
        public SSLVersion SslVersion { get { return mSSLVersion; } }
        public string TerminalCAPath { get { return mTerminalCAPath; } }

        public ComStateSSL() {
        }

        /// <summary>
        /// Removes the temporary files created by a successful Initialize; if it never succeeded
        /// both paths are null and nothing is deleted. Delete errors are caught and discarded,
        /// because an exception escaping a finalizer would end the process.
        /// </summary>
        ~ComStateSSL() {
            string resp = string.Empty;

            //delete certificate path and terminal CA..
            if (mCertificatePath != null)
            {
                try
                {
                    File.Delete(mCertificatePath);
                    mCertificatePath = null;
                }
                catch (DirectoryNotFoundException ex) { resp = ex.Message; }
                catch (IOException ex) { resp = ex.Message; }
                catch (System.UnauthorizedAccessException ex) { resp = ex.Message; }
            }

            if (mTerminalCAPath != null)
            {
                try
                {
                    File.Delete(mTerminalCAPath);
                    mTerminalCAPath = null;
                }
                catch (DirectoryNotFoundException ex) { resp = ex.Message; }
                catch (IOException ex) { resp = ex.Message; }
                catch (System.UnauthorizedAccessException ex) { resp = ex.Message; }
            }

            mPassphrase = null;
        }

        /**
         * This function call only once.
         *    - Read the encrypted SSL certificate file whose path is stored in the registry
         *    - Decrypt the certificate file with 'des3_key' given in function argument
         *    - Read both files in decrypted content
         *          * Terminal Certificate (file is kept in parameter mTerminalCAPath)
         *          * SSL/TLS Endpoint certificate (file is kept in class member mCertificatePath)
         *      
         */
        public int Initialize(byte[] des3_key) {
            // A second call fails whatever the first outcome was, so an instance that reached
            // eFAILED can never be initialized again.
            if (mInitState != InitState.eNOT_INITIALIZED) {
                return FAILURE;
            }
            string resp = string.Empty;
            string certPath = null;
            string caPath = null;
            // The registry value is the path of the encrypted container file that is read and
            // deciphered below.
            string content = CertificateTools.GetDataFromHKLM(CertificateTools.ACTIVE_MACI_C12_HKLM_REGISTRY_KEY, CertificateTools.ACTIVE_MACI_C12_HKLM_REGISTRY_NAME);

            SecureString secpassword = null;
            int idxCert = -1;
            int idxCA = -1;
            ComMode comMode = ComMode.COM_UNKNOWN;
            SSLVersion sslVersion = SSLVersion.SSL_UNKNOWN;
            TagContent[] valArray = null;
            try
            {
                // Only file-not-found and I/O errors become a failure here. Any other exception
                // from reading, deciphering or splitting reaches the caller and leaves the state
                // at eNOT_INITIALIZED.
                byte[] decipherC12 = CertificateTools.DecipherC12(CertificateTools.ReadBinaryFile(content), des3_key);

                valArray = CertificateTools.SplitTLV(decipherC12);
            }
            catch (FileNotFoundException ex) { resp = ex.Message; mInitState = InitState.eFAILED; }
            catch (IOException ex) { resp = ex.Message; mInitState = InitState.eFAILED; }

            // After a caught exception valArray is still null, so the tag loop runs only when
            // reading and splitting succeeded.
            if (mInitState != InitState.eFAILED)
            {
                for (int i = 0; i < valArray.Length; ++i) {
                    byte tag = valArray[i].Tag;
                    switch (tag)
                    {
                        case 1: // Tag 1 : Password
                            char[] chr = CertificateTools.PASSPHRASE_ENCODING.GetChars(valArray[i].Value);
                            secpassword = new SecureString();

                            // Remove all end null(s) on 64 bytes buffer
                            // For example PassPhrase is CHAR[64]
                            // password : 'password\0'
                            // then buffer BYTE[64] = {'p', 'a', 's', 's', 'w', 'o', 'r', 'd', '\0', '\0',...}
                            for (int j = 0; j < chr.Length && chr[j] != 0; ++j)
                            { secpassword.AppendChar(chr[j]); }
                            break;
                        case 2: // Tag 2 : Certificate
                            // If a tag repeats, the later entry wins. With entries tagged 1,2,3,2,
                            // idxCert ends as 3 and the entry at index 1 is ignored.
                            idxCert = i;
                            break;
                        case 3: // Tag 3 : CA
                            idxCA = i;
                            break;
                        case 4: // Tag 4 : Mode Secure
                            try
                            {
                                // Only the first value byte is used and any extra bytes are
                                // ignored. An empty value raises IndexOutOfRangeException and
                                // fails initialization.
                                comMode = (ComMode)valArray[i].Value[0];
                            }
                            catch (IndexOutOfRangeException ex) {
                                resp = ex.Message;
                                System.Console.Error.WriteLine("Communication mode empty !");
                                mInitState = InitState.eFAILED;
                            }
                            catch (System.InvalidCastException ex) {
                                resp = ex.Message;
                                System.Console.Error.WriteLine(string.Format("Communication mode {0} invalid.", valArray[i].Value[0]));
                                mInitState = InitState.eFAILED;
                            }

                            break;
                        case 5: // Tag 5 : Mode SSL version
                            try
                            {
                                sslVersion = (SSLVersion)valArray[i].Value[0];
                            }
                            catch (IndexOutOfRangeException ex) {
                                resp = ex.Message;
                                System.Console.Error.WriteLine("SSL version empty !");
                                mInitState = InitState.eFAILED;
                            }
                            catch (System.InvalidCastException ex) {
                                resp = ex.Message;
                                System.Console.Error.WriteLine(string.Format("SSL version {0} invalid.", valArray[i].Value[0]));
                                mInitState = InitState.eFAILED;
                            }
                            break;
                        default:
                            // An unknown tag marks failure, but the loop keeps going, so later
                            // entries are still parsed and reported.
                            System.Console.Error.WriteLine(string.Format("Tag {0} unknown.", valArray[i].Tag));
                            mInitState = InitState.eFAILED;
                            break;
                    }
                }
            }
            // All five items are mandatory. A missing certificate, CA or passphrase, or a mode or
            // version byte of 0, fails initialization even when every entry parsed.
            if (idxCert == -1 || idxCA == -1 || secpassword == null || (byte)comMode == 0 || (byte)sslVersion == 0) {
                mInitState = InitState.eFAILED;
            }

            // Certificate file is well decrypted and well parsed
            if (mInitState != InitState.eFAILED)
            {
                try
                {
                    // GetTempFileName creates an empty file with a unique name, and the writes
                    // below replace its contents.
                    certPath = Path.GetTempFileName();
                    caPath   = Path.GetTempFileName();

                    // The CA bytes are written unchanged, while the endpoint certificate is first
                    // converted using the passphrase.
                    CertificateTools.WriteBinaryFile(valArray[idxCA].Value, caPath);
                    if (secpassword == null)
                    { // Write certificate content without modification..
                        CertificateTools.WriteBinaryFile(valArray[idxCert].Value, certPath);
                    }
                    else
                    { // Convert .pfx content to PKCS12
                        CertificateTools.WriteBinaryFile(CertificateTools.PFXToPKCS12(valArray[idxCert].Value, secpassword), certPath);
                    }
                }
                catch (FileNotFoundException ex) { resp = ex.Message; mInitState = InitState.eFAILED; }
                catch (IOException ex) { resp = ex.Message; mInitState = InitState.eFAILED; }
            }

            // On failure the fields keep their null or default values and the state stays at
            // eFAILED.
            if (mInitState == InitState.eFAILED) {
                return ComStateSSL.FAILURE;
            }

            // Initialization OK
            mInitState = InitState.eREADY;

            // Affectation members only if all of operations above succeeded..

            mPassphrase = secpassword;
            mCertificatePath = certPath;
            mTerminalCAPath = caPath;
            mComMode = comMode;
            mSSLVersion = sslVersion;
            return ComStateSSL.SUCCESS;
        }
    }
}
