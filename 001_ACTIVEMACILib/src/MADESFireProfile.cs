/*
 * Holds one DESFire card profile for COM clients: application parameters, card parameters, a
 * special-commands value, up to 13 access key identifiers and up to 32 files. Explicit interface
 * members carry DispIds and forward to the public methods. The setters check the length and hex
 * form of identifiers and throw ArgumentException on bad input, leaving stored values untouched.
 * CompareTool.ToDesfireProfile reads a profile only through these getters and parses the
 * identifiers as hex. The ILV request, reply and error members throw E_NOTIMPL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Morpho.MorphoAccess.Maci;

namespace ACTIVE_MACILib
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("68575CEF-6384-4391-9FBA-7C2D4BC9428E")]
    [ProgId("ACTIVE_MACILib.MADESFireProfile")]
    public class MADESFireProfile : IMADESFireProfile, IMACardProfile
    {
        /// <summary>
        /// Stored as given. Bit 0x10 is what the conversion in CompareTool reads to choose key
        /// diversification.
        /// </summary>
        int m_MASCommands;
        /// <summary>
        /// Changed only by SetApplicationParameters, which requires exactly six hex characters.
        /// </summary>
        string m_ApplicationID = string.Empty;
        string m_ApplicationMasterKeyID = string.Empty;
        /// <summary>
        /// Holds whatever int the caller passed, cast to the enum. The conversion maps codes 2 and
        /// 4 to cipher algorithms.
        /// </summary>
        MAI_CARDCIPHERALGO m_ApplicationCipherAlgo;
        int m_ApplicationSettings;

        /// <summary>
        /// Each file is identified by its FileID string, and AddFile updates a matching entry in
        /// place instead of adding a second one.
        /// </summary>
        List<MADESFireFile> m_Files;

        /// <summary>
        /// Eight-hex-character key identifiers in insertion order. Position j becomes key Crypto1 +
        /// j in the conversion.
        /// </summary>
        List<string> m_AccessKeys;

        string m_CardMasterKeyID = string.Empty;
        int m_CardSettings;

        public MADESFireProfile()
        {
            m_Files = new System.Collections.Generic.List<MADESFireFile>();
            m_AccessKeys = new System.Collections.Generic.List<string>();
        }

        #region IMACardProfile Members

        [ComVisible(true), DispId(1)]
        void IMACardProfile.CreateILVRequest(int OperationType, ref object io_ILV)
        {
            CreateILVRequest(OperationType, ref io_ILV);
        }

        [ComVisible(true), DispId(3)]
        void IMACardProfile.GetILVError(out short MAResp)
        {
            GetILVError(out MAResp);
        }

        [ComVisible(true), DispId(2)]
        void IMACardProfile.ProcessILVReply(int OperationType, ref object io_ILVReply)
        {
            ProcessILVReply(OperationType, ref io_ILVReply);
        }

        #endregion

        [ComVisible(true), DispId(8)]
        void IMADESFireProfile.AddAccessKey(string IDCryObj)
        {
            AddAccessKey(IDCryObj);
        }

        [ComVisible(true), DispId(11)]
        void IMADESFireProfile.AddFile(string FileID, int CommSettings, int AccessRight, object Data)
        {
            AddFile(FileID, CommSettings, AccessRight, Data);
        }

        [ComVisible(true), DispId(9)]
        void IMADESFireProfile.GetAccessKey(int Position, out string IDCryObj)
        {
            GetAccessKey(Position, out IDCryObj);
        }

        [ComVisible(true), DispId(10)]
        void IMADESFireProfile.GetAccessKeyCount(out int Count)
        {
            GetAccessKeyCount(out Count);
        }

        [ComVisible(true), DispId(4)]
        void IMADESFireProfile.GetApplicationParameters(out string ApplicationID, out string MasterKeyID, out int CipherAlgo, out int Settings)
        {
            GetApplicationParameters(out ApplicationID, out MasterKeyID, out CipherAlgo, out Settings);
        }

        [ComVisible(true), DispId(6)]
        void IMADESFireProfile.GetCardParameters(out string MasterKeyID, out int Settings)
        {
            GetCardParameters(out MasterKeyID, out Settings);
        }

        [ComVisible(true), DispId(12)]
        void IMADESFireProfile.GetFile(int Position, out string FileID, out int CommSettings, out int AccessRight, out object Data)
        {
            GetFile(Position, out FileID, out CommSettings, out AccessRight, out Data);
        }

        [ComVisible(true), DispId(7)]
        void IMADESFireProfile.GetFileCount(out int Count)
        {
            GetFileCount(out Count);
        }

        [ComVisible(true), DispId(2)]
        void IMADESFireProfile.GetSpecialCommands(out int MASCommands)
        {
            GetSpecialCommands(out MASCommands);
        }

        [ComVisible(true), DispId(3)]
        void IMADESFireProfile.SetApplicationParameters(string ApplicationID, string MasterKeyID, int CipherAlgo, int Settings)
        {
            SetApplicationParameters(ApplicationID, MasterKeyID, CipherAlgo, Settings);
        }

        [ComVisible(true), DispId(5)]
        void IMADESFireProfile.SetCardParameters(string MasterKeyID, int Settings)
        {
            SetCardParameters(MasterKeyID, Settings);
        }

        [ComVisible(true), DispId(1)]
        void IMADESFireProfile.SetSpecialCommands(int MASCommands)
        {
            SetSpecialCommands(MASCommands);
        }

        public void AddAccessKey(string IDCryObj)
        {
            // Rejects ids that are not exactly 8 hex characters. It also rejects any add once 13
            // keys are held, so a 14th key fails.
            if (IDCryObj.Length != 8 || !VectorTools.IsHexStringBSTR(IDCryObj)
                || m_AccessKeys.Count >= 13)
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);

            m_AccessKeys.Add(IDCryObj);
        }

        public void AddFile(string FileID, int CommSettings, int AccessRight, object Data)
        {
            try
            {
                // FileID must parse as a decimal integer from 0 to 31. A parse failure and an
                // out-of-range value both end as ArgumentException, because the inner throw is
                // caught and rethrown the same way.
                int tmp = Convert.ToInt32(FileID);

                if (tmp < 0 || tmp > 31)
                    MACIExceptionFactory.ThrowMACIException(
                        MACIExceptionFactory.E_INVALIDARG);
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);
            }

            MADESFireFile input = null;
            // Matching is by exact string, so "5" and "05" count as different files even though
            // both pass the range check.
            for (int i = 0; i < m_Files.Count; i++)
            {
                string id;
                int comms;
                int rights;
                object data;
                input = m_Files[i];
                input.GetFileParameters(out id, out comms, out rights, out data);
                if (id == FileID)
                {
                    // An existing file is overwritten with the new settings and the count does not
                    // grow. If MADESFireFile rejects the values, the call fails with
                    // ArgumentException.
                    if (!input.SetFileParameters(FileID, CommSettings,
                        AccessRight, Data))
                        MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);
                    return;
                }
            }
            // The 32-file limit applies only to new ids, so updates still work on a full profile.
            if (m_Files.Count >= 32)
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);

            input = new MADESFireFile();
            // A new file is appended only when MADESFireFile accepts all its parameters.
            if (input == null || !input.SetFileParameters(FileID, CommSettings, AccessRight, Data))
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);

            m_Files.Add(input);
        }

        public void CreateILVRequest(int OperationType, ref object io_ILV)
        {
            MACIExceptionFactory.ThrowMACIException(
                MACIExceptionFactory.E_NOTIMPL);
        }

        public void GetAccessKey(int Position, out string IDCryObj)
        {
            // Valid positions run from 0 to GetAccessKeyCount - 1.
            if (Position < 0 || Position >= m_AccessKeys.Count)
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);

            IDCryObj = m_AccessKeys[Position];
        }

        public void GetAccessKeyCount(out int Count)
        {
            Count = m_AccessKeys.Count;
        }

        public void GetApplicationParameters(out string ApplicationID, out string MasterKeyID, out int CipherAlgo, out int Settings)
        {
            ApplicationID = m_ApplicationID;
            MasterKeyID = m_ApplicationMasterKeyID;
            // The enum is returned as its int value, the same number SetApplicationParameters
            // received.
            CipherAlgo = (int)m_ApplicationCipherAlgo;
            Settings = m_ApplicationSettings;
        }

        public void GetCardParameters(out string MasterKeyID, out int Settings)
        {
            MasterKeyID = m_CardMasterKeyID;
            Settings = m_CardSettings;
        }

        public void GetFile(int Position, out string FileID, out int CommSettings, out int AccessRight, out object Data)
        {
            // Uses the same position rule as GetAccessKey. A null entry is reported as E_FAIL,
            // which arrives as a COMException rather than an argument error.
            if (Position < 0 || Position >= m_Files.Count)
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);

            MADESFireFile input = m_Files[Position];
            if (input == null)
                MACIExceptionFactory.ThrowMACIException(
                    MACIExceptionFactory.E_FAIL);

            input.GetFileParameters(out FileID, out CommSettings, out AccessRight, out Data);
        }

        public void GetFileCount(out int Count)
        {
            Count = m_Files.Count;
        }

        public void GetILVError(out short MAResp)
        {
            // Set before the throw because out parameters must be assigned and the compiler cannot
            // see that the call never returns.
            MAResp = 0;
            MACIExceptionFactory.ThrowMACIException(
                MACIExceptionFactory.E_NOTIMPL);
        }

        public void GetSpecialCommands(out int MASCommands)
        {
            MASCommands = m_MASCommands;
        }

        public void ProcessILVReply(int OperationType, ref object io_ILVReply)
        {
            MACIExceptionFactory.ThrowMACIException(
                MACIExceptionFactory.E_NOTIMPL);
        }

        public void SetApplicationParameters(string ApplicationID, string MasterKeyID, int CipherAlgo, int Settings)
        {
            // ApplicationID needs 6 hex characters and MasterKeyID needs 8. Lengths are checked
            // before hex form, and nothing is stored unless both checks pass.
            if (ApplicationID.Length != 6 || MasterKeyID.Length != 8)
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);
            if (!VectorTools.IsHexStringBSTR(ApplicationID) ||
                !VectorTools.IsHexStringBSTR(MasterKeyID))
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);

            m_ApplicationID = ApplicationID;
            m_ApplicationMasterKeyID = MasterKeyID;
            m_ApplicationCipherAlgo = (MAI_CARDCIPHERALGO)CipherAlgo;
            m_ApplicationSettings = Settings;
        }

        public void SetCardParameters(string MasterKeyID, int Settings)
        {
            // The card master key must be exactly 8 hex characters; otherwise ArgumentException is
            // thrown and the old values stay.
            if (MasterKeyID.Length != 8 || !VectorTools.IsHexStringBSTR(MasterKeyID))
                MACIExceptionFactory.ThrowMACIException(MACIExceptionFactory.E_INVALIDARG);

            m_CardMasterKeyID = MasterKeyID;
            m_CardSettings = Settings;
        }

        public void SetSpecialCommands(int MASCommands)
        {
            // Accepts and stores any int without checking.
            m_MASCommands = MASCommands;
        }
    }
}
