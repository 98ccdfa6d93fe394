/*
 * Exposes a MACI library Terminal to COM clients and turns its exceptions and status sets into the
 * short MAERROR codes that the IMATerminal interface returns. Each explicit IMATerminal member
 * forwards to a public method, and most public methods run a private do-method inside
 * GenericMaciCatchBlock. The do-method checks its arguments, sets the transport timeout on
 * mTerminal and calls Connect. It then either drives a library proxy (database, log,
 * configuration, biometrics, key management or card encoder) or sends a raw byte command and reads
 * the reply at fixed offsets. Address, port, DHCP mode and the connected flag belong to each
 * instance and are set through SetParam, while the communication mode and SSL state set by initSSL
 * or setComMode are static and shared by every instance. A connection is opened on first use and
 * reused until settings change or a connection exception clears the flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Morpho.MorphoAccess.Maci;
using System.Collections;
using System.IO;

namespace ACTIVE_MACILib
{
    /// <summary>
    /// COM registration: with ClassInterfaceType.None no class interface is generated, so COM
    /// clients reach this object only through IMATerminal, and the fixed Guid and ProgId let them
    /// create it by identifier or by name. Each instance holds one library Terminal plus the
    /// connection settings set through SetParam.
    /// </summary>
    [Guid("5960999D-2C1D-4781-8815-D1A363F0F5AA")]
	[ProgId("ACTIVE_MACILib.MATerminal")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MATerminal : IMATerminal , IDisposable
    {
        /// <summary>
        /// Identifiers for the several-records command that
        /// checkParametersAndCreateILVforHandleSeveralRecords builds. HANDLE_SEVERAL_RECORD heads
        /// the whole command and must also head the reply. GET_DB_RECORD or DEL_RECORD heads each
        /// per-user entry and is checked again in the reply. USER_ID tags the user identifier
        /// inside each entry. Changing any of them changes both the bytes sent and the reply
        /// checks.
        /// </summary>
        private const byte HANDLE_SEVERAL_RECORD = 0x72;
        private const byte GET_DB_RECORD = 0x68;
        private const byte DEL_RECORD = 0x36;
        private const byte USER_ID = 0x04;
        /// <summary>
        /// Configuration path of the date-time parameter. RetrieveMAConfig reads it into the
        /// options object and SendMAConfig writes the options' ISO date-time to it, so both must
        /// use the same path.
        /// </summary>
        private const string DATE_TIME_ID = "//DATE_TIME";
        /// <summary>
        /// Renders each byte as two uppercase hex digits with no separator, so the output has twice
        /// as many characters as the input: {0x0A, 0xFF} gives "0AFF" and an empty array gives an
        /// empty string. HexStringToByteArray reverses it; crypto object data and custom command
        /// replies cross the COM boundary in this text form.
        /// </summary>
        internal static string ByteArrayToHexString(byte[] byte_array)
        {
            return string.Join("", byte_array.ToArray().Select(x => x.ToString("X2")));
        }
        /// <summary>
        /// Parses hex two characters at a time, starting at each even index: "0AFF" gives {0x0A,
        /// 0xFF}. With an odd length the last Substring runs past the end and throws
        /// ArgumentOutOfRangeException, and a non-hex pair throws FormatException. initSSL pads odd
        /// keys first for this reason, and the crypto and terminal key callers wrap the call so
        /// these failures become E_INVALIDARG.
        /// </summary>
        internal static byte[] HexStringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Highest database identifier that the range checks in this class accept, so valid ids are
        /// 0 to 4 inclusive. The log methods use their own range of 0 to 15 instead.
        /// </summary>
        internal const int MAX_DBID = 4;

        // Additional time before timeout wait failed operation
        // because a transmission timeout occurs before maci timeout
        private const uint CARD_OPERATION_ADDITIONNAL_TREATMENT_TIME_MS = 5000;

        /// <summary>
        /// Communication mode shared by every instance, since it is static. setComMode and a
        /// successful initSSL change it, getComMode reports it, and doConnect picks TCP, SSL or
        /// TCP-then-SSL from it whenever a new connection is opened. It starts as plain TCP.
        /// </summary>
        private static eCOM_MODE g_ComMode = eCOM_MODE.eCOM_ALL_TCP ;
        /// <summary>
        /// SSL settings shared by every instance: the certificate path, passphrase and terminal CA
        /// path used by the SSL branches of doConnect. It stays null until initSSL succeeds and is
        /// set back to null when initialisation fails; while it is null, the SSL and AUTO modes
        /// refuse to connect with E_INVALIDARG.
        /// </summary>
        private static ComStateSSL g_ComState = null;

        // initSSLCall return code
        const int INIT_SSL_SUCCESS = 0;
        const int INIT_SSL_FAILURE = -1;

        /// <summary>
        /// Library terminal object that holds the connection and the transport timeout. Each
        /// do-method sets the timeout on it, and Connect then reuses or opens its connection.
        /// Dispose drops the reference, and calls on this instance fail after that.
        /// </summary>
        private Terminal mTerminal;
        /// <summary>
        /// Cached connection state. doConnect opens a connection only when this is false, and sets
        /// it once the library Connect returns. SetParam clears it when connection settings change,
        /// and GenericMaciCatchBlock clears it on connection exceptions.
        /// </summary>
        private bool mIsConnected;
        private MATYPES mMaType;
        /// <summary>
        /// Chooses the address doConnect uses: the host name in mMAHostName when true, the literal
        /// address in mIpAddress when false.
        /// </summary>
        private bool mDhcpMode;
        /// <summary>
        /// Read only by doEnrol, and only on terminals with a finger-vein sensor, where it adds one
        /// more bit to the presence detection mode sent before enrolment or acquisition. GetParam
        /// and SetParam use the mixed-case name WakeupLedOnAtEnroll for it.
        /// </summary>
        private bool mWakeupLedOnAtEnroll;
        /// <summary>
        /// Target address when DHCP mode is off. doConnect answers BAD_IP_OR_PORT while it is
        /// empty, and SetParam accepts at most 16 characters.
        /// </summary>
        private string mIpAddress = string.Empty;
        /// <summary>
        /// Port used for both TCP and SSL. It is stored as a short, so SetParam rejects values
        /// above 32767 through the Convert.ToInt16 overflow, and doConnect answers BAD_IP_OR_PORT
        /// for negative values.
        /// </summary>
        private short mPortNumber = 11010;
        /// <summary>
        /// Host name used instead of mIpAddress when DHCP mode is on; if it is empty in that mode,
        /// doConnect returns BAD_IP_OR_PORT.
        /// </summary>
        private string mMAHostName = string.Empty;

        /// <summary>
        /// Creates the library terminal but opens no connection; the first operation after SetParam
        /// has supplied an address does the connecting.
        /// </summary>
        public MATerminal()
        {
            mTerminal = new Terminal();
        }

        /// <summary>
        /// Converts the hex key to bytes, initialises the shared SSL state with it and copies the
        /// mode that state reports into the shared g_ComMode. A null key is passed on as a null
        /// buffer. The return value is INIT_SSL_SUCCESS or INIT_SSL_FAILURE, not an MAERROR code.
        /// On failure the shared state is discarded while g_ComMode keeps its previous value.
        /// </summary>
        public int initSSL(string i_bstr_3DESKey)
        {
            byte[] _3DESKeyBuffer = null;
            if (i_bstr_3DESKey != null)
            {
                // An odd number of hex digits gets a leading zero so that HexStringToByteArray
                // sees whole pairs: "ABC" becomes "0ABC" and then {0x0A, 0xBC}.
                if ((i_bstr_3DESKey.Length & 0x01) == 1)
                    i_bstr_3DESKey = i_bstr_3DESKey.PadLeft(i_bstr_3DESKey.Length + 1, '0');
                _3DESKeyBuffer = HexStringToByteArray(i_bstr_3DESKey);
            }
            // The state object is created once and reused, so a second call re-initialises the
            // same object that every instance's connections read.
            if (g_ComState == null)
            {
                g_ComState = new ComStateSSL();

            }
            if (g_ComState.Initialize(_3DESKeyBuffer) != ComStateSSL.SUCCESS)
            {
                // Clearing the shared state makes later SSL or AUTO connections fail with
                // E_INVALIDARG until a later call succeeds, so a half-initialised state is not
                // used.
                g_ComState = null;
                return INIT_SSL_FAILURE;
            }
            // Maps the library's mode enum onto this component's enum; COM_APPLI and unknown
            // values leave g_ComMode as it was.
            switch (g_ComState.eComMode)
            {
                case ComMode.COM_ALL_SSL:
                    g_ComMode = eCOM_MODE.eCOM_ALL_SSL;
                    break;
                case ComMode.COM_ALL_TCP:
                    g_ComMode = eCOM_MODE.eCOM_ALL_TCP;
                    break;
                case ComMode.COM_AUTO:
                    g_ComMode = eCOM_MODE.eCOM_AUTO;
                    break;
                case ComMode.COM_APPLI:
                default:
                    break;
            }
            return INIT_SSL_SUCCESS;
        }

        /// <summary>
        /// A zero timeout is answered with BAD_RESPONSE_SIZE before anything is sent, the same code
        /// doConnect gives for a zero timeout. A negative timeout reaches doAccessOK, which reports
        /// E_INVALIDARG.
        /// </summary>
        public short AccessOK(int TimeOut, int GreenLight)
        {
            if (TimeOut == 0)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }
            return GenericMaciCatchBlock(() => doAccessOK(TimeOut, GreenLight), 0);
        }

        /// <summary>
        /// Explicit IMATerminal members like this one pass their arguments unchanged to the public
        /// method of the same name. The DispId gives late-bound COM callers a fixed dispatch
        /// number, so these numbers must stay as they are when members are added or reordered.
        /// </summary>
        [ComVisible(true), DispId(1)]
        short IMATerminal.AccessOK(int TimeOut, int GreenLight)
        {
            return AccessOK(TimeOut, GreenLight);
        }

        [ComVisible(true), DispId(67)]
        short IMATerminal.AddLogInFile(string i_bstrFileName, ushort i_nBufSize, object i_vBuffer, int i_nTimeOut)
        {
            return AddLogInFile(i_bstrFileName, i_nBufSize, i_vBuffer, i_nTimeOut);
        }

        [ComVisible(true), DispId(18)]
        short IMATerminal.AddRecord(IMADB DataBase, IMARecord Record, ref short Status, ref int UserIndex, int TimeOut)
        {
            return AddRecord(DataBase, Record, ref Status, ref UserIndex, TimeOut);
        }

        [ComVisible(true), DispId(72)]
        short IMATerminal.AddSeveralLogsInFile(string i_bstrFileName, byte[] i_Buffer, int i_nTimeOut)
        {
            return AddSeveralLogsInFile(i_bstrFileName, i_Buffer, i_nTimeOut);
        }

        [ComVisible(true), DispId(50)]
        short IMATerminal.AddSeveralRecords(IMADB Database, short NbRetry, ref int Stop, int Timeout)
        {
            return AddSeveralRecords(Database, NbRetry, ref Stop, Timeout);
        }

        [ComVisible(true), DispId(2)]
        short IMATerminal.Authenticate(IMARecord IRec, short MatchThreshold, short qualThreshold, ref short Result, int TimeOut, int ConnectionTimeOut, int AuthentTimeOut)
        {
            return Authenticate(IRec, MatchThreshold, qualThreshold, ref Result, TimeOut, ConnectionTimeOut, AuthentTimeOut);
        }

        [ComVisible(true), DispId(41)]
        short IMATerminal.ChangePwd(short PwdID, string OldPwd, string NewPwd, int TimeOut)
        {
            return ChangePwd(PwdID, OldPwd, NewPwd, TimeOut);
        }

        [ComVisible(true), DispId(82)]
        short IMATerminal.CipherBuffer(int CipherAlgo, string IDCryObj, object BufferIn, ref object BufferOut, int Timeout)
        {
            return CipherBuffer(CipherAlgo, IDCryObj, BufferIn, ref BufferOut, Timeout);
        }

        [ComVisible(true), DispId(28)]
        short IMATerminal.CloseDistantSession(int TimeOut)
        {
            return CloseDistantSession(TimeOut);
        }

        [ComVisible(true), DispId(53)]
        int IMATerminal.cmdDir(string i_pc_diskName, ref object o_pv_data, ref int o_pi_length)
        {
            return cmdDir(i_pc_diskName, ref o_pv_data, ref o_pi_length);
        }

        [ComVisible(true), DispId(15)]
        short IMATerminal.CreateDB(IMADB DataBase, int TimeOut)
        {
            return CreateDB(DataBase, TimeOut);
        }

        [ComVisible(true), DispId(65)]
        short IMATerminal.CreateLogFile(string i_bstrFileName, uint i_nFileSize, int i_nTimeOut)
        {
            return CreateLogFile(i_bstrFileName, i_nFileSize, i_nTimeOut);
        }

        [ComVisible(true), DispId(47)]
        short IMATerminal.DataSend(object line_1, int Timeout)
        {
            return DataSend(line_1, Timeout);
        }

        [ComVisible(true), DispId(3)]
        short IMATerminal.DefaultInit(int TimeOut, int KeepSettings)
        {
            return DefaultInit(TimeOut, KeepSettings);
        }

        [ComVisible(true), DispId(66)]
        short IMATerminal.DeleteLogFiles(string[] i_bstrFileNames, int i_nTimeOut)
        {
            return DeleteLogFiles(i_bstrFileNames, i_nTimeOut);
        }

        [ComVisible(true), DispId(70)]
        short IMATerminal.DelSeveralRecords(short[] i_pnDBid, string[] i_pbstrUserID, int i_nTimeOut)
        {
            return DelSeveralRecords(i_pnDBid, i_pbstrUserID, i_nTimeOut);
        }

        [ComVisible(true), DispId(44)]
        short IMATerminal.DisplayScreen(short i_nXPosition, short i_nYPosition, short i_nDelay, string i_bstrMessage, int i_nTimeOut)
        {
            return DisplayScreen(i_nXPosition, i_nYPosition, i_nDelay, i_bstrMessage, i_nTimeOut);
        }

        [ComVisible(true), DispId(17)]
		short IMATerminal.DownloadDB(IMADB Database, short NbRetry, ref int Stop, int TimeOut)
        {
            return DownloadDB(Database, NbRetry, ref Stop, TimeOut);
        }

        [ComVisible(true), DispId(14)]
        short IMATerminal.Enrol(IMARecord IRec, short DBId, int EnrolType, short nbfinger, int SaveRec, short ExportPK, ref short EnrolStatus, ref int UserDBIndex, int TimeOut, int ConnectionTimeOut)
        {
            return Enrol(IRec, DBId, EnrolType, nbfinger, SaveRec, ExportPK, ref EnrolStatus, ref UserDBIndex, TimeOut, ConnectionTimeOut);
        }

        [ComVisible(true), DispId(73)]
        short IMATerminal.EnrolAndExport(IMARecord IRec, short DBId, int EnrolType, short nbfinger, int SaveRec, short ExportPK, ref short EnrolStatus, ref int UserDBIndex, ref short o__pnPk1Length, ref short o__pnPk2Length, int TimeOut, int ConnectionTimeOut)
        {
            return EnrolAndExport(IRec, DBId, EnrolType, nbfinger, SaveRec, ExportPK, ref EnrolStatus, ref UserDBIndex, ref o__pnPk1Length, ref o__pnPk2Length, TimeOut, ConnectionTimeOut);
        }

        [ComVisible(true), DispId(4)]
        short IMATerminal.EraseAllDBs(int TimeOut)
        {
            return EraseAllDBs(TimeOut);
        }

        [ComVisible(true), DispId(31)]
        short IMATerminal.EraseAllKeys(int timeout, ref short response)
        {
            return EraseAllKeys(timeout, ref response);
        }

        [ComVisible(true), DispId(79)]
        short IMATerminal.EraseCard(IMACardData CardData, int Level, int Timeout)
        {
            return EraseCard(CardData, Level, Timeout);
        }

        [ComVisible(true), DispId(16)]
        short IMATerminal.EraseDB(IMADB Database, int TimeOut)
        {
            return EraseDB(Database, TimeOut);
        }

        [ComVisible(true), DispId(32)]
        short IMATerminal.EraseKey(short KeyNumber, short KeyVersion, int TimeOut, ref short response)
        {
            return EraseKey(KeyNumber, KeyVersion, TimeOut, ref response);
        }

        [ComVisible(true), DispId(48)]
        short IMATerminal.EraseLanguageFile(object line_1, int listIndex, int Timeout)
        {
            return EraseLanguageFile(line_1, listIndex, Timeout);
        }

        [ComVisible(true), DispId(25)]
        short IMATerminal.EraseLogs(short DBID, int TimeOut)
        {
            return EraseLogs(DBID, TimeOut);
        }

        [ComVisible(true), DispId(57)]
        int IMATerminal.executeRequestFile(string i_cs_RECfilename, string i_cs_REPfilename, int i_i_timeout)
        {
            return executeRequestFile(i_cs_RECfilename, i_cs_REPfilename, i_i_timeout);
        }

        [ComVisible(true), DispId(37)]
        short IMATerminal.FindUser(short DBID, int FieldIndex, int RecOffset, object UserData, ref int RecIndex, int TimeOut)
        {
            return FindUser(DBID, FieldIndex, RecOffset, UserData, ref RecIndex, TimeOut);
        }

        [ComVisible(true), DispId(5)]
        short IMATerminal.GarbageCollector(int TimeOut, short DbId)
        {
            return GarbageCollector(TimeOut, DbId);
        }

        [ComVisible(true), DispId(64)]
        short IMATerminal.GetBaseRecord(ref short i_pnDBid, ref string i_pbstrUserID, ref object o_pvReturnData, int i_nTimeOut)
        {
            return GetBaseRecord(ref i_pnDBid, ref i_pbstrUserID, ref o_pvReturnData, i_nTimeOut);
        }

        [ComVisible(true), DispId(52)]
        int IMATerminal.getComMode()
        {
            return getComMode();
        }

        [ComVisible(true), DispId(76)]
        short IMATerminal.GetCryptoObject(IMACryptoObject ICryObj, string IDCryObj, int TimeOut)
        {
            return GetCryptoObject(ICryObj, IDCryObj, TimeOut);
        }

        [ComVisible(true), DispId(38)]
        short IMATerminal.GetData(short DBID, int FieldIndex, object UserID, ref object ReturnData, int TimeOut)
        {
            return GetData(DBID, FieldIndex, UserID, ref ReturnData, TimeOut);
        }

        [ComVisible(true), DispId(60)]
        void IMATerminal.GetLicenseStatus(ref int o_hLicenseStatus)
        {
            GetLicenseStatus(ref o_hLicenseStatus);
        }

        [ComVisible(true), DispId(63)]
        short IMATerminal.GetLogsInFile(string i_bstrFileName, IMALogsFile[] i_pLogsFile, ref object o_pvReturnData, int i_nTimeOut)
        {
            return GetLogsInFile(i_bstrFileName, i_pLogsFile, ref o_pvReturnData, i_nTimeOut);
        }

        [ComVisible(true), DispId(68)]
        short IMATerminal.GetNumberOfLogsInFile(string i_bstrFileName, uint i_nPatternSize, ref object i_pvPattern, int i_nTimeOut, ref uint o_nCount)
        {
            return GetNumberOfLogsInFile(i_bstrFileName, i_nPatternSize, ref i_pvPattern, i_nTimeOut, ref o_nCount);
        }

        [ComVisible(true), DispId(12)]
        void IMATerminal.GetParam(string ParamName, ref object Value)
        {
            GetParam(ParamName, ref Value);
        }

        [ComVisible(true), DispId(39)]
        short IMATerminal.GetPublicField(short DBID, int FieldIndex, int[] ReturnData, int TimeOut)
        {
            return GetPublicField(DBID, FieldIndex, ReturnData, TimeOut);
        }

        [ComVisible(true), DispId(74)]
        short IMATerminal.GetPublicFields(short DBID, int FieldIndex, ref object ReturnData, int TimeOut)
        {
            return GetPublicFields(DBID, FieldIndex, ref ReturnData, TimeOut);
        }

        [ComVisible(true), DispId(69)]
        short IMATerminal.GetSeveralRecords(short[] i_pnDBid, string[] i_pbstrUserID, ref object o_pvReturnData, int i_nTimeOut)
        {
            return GetSeveralRecords(i_pnDBid, i_pbstrUserID, ref o_pvReturnData, i_nTimeOut);
        }

        [ComVisible(true), DispId(7)]
        short IMATerminal.Identify(short DbId, short MatchThreshold, int TimeOut, ref short result, ref int UserIndex, ref string UserId, int ConnectionTimeOut)
        {
            return Identify(DbId, MatchThreshold, TimeOut, ref result, ref UserIndex, ref UserId, ConnectionTimeOut);
        }

        [ComVisible(true), DispId(56)]
        int IMATerminal.initSSL(string i_bstr_3DESKey)
        {
            return initSSL(i_bstr_3DESKey);
        }

        [ComVisible(true), DispId(49)]
        short IMATerminal.LoadLanguageFile(object fileName, int nbRetry, int Timeout)
        {
            return LoadLanguageFile(fileName, nbRetry, Timeout);
        }

        [ComVisible(true), DispId(27)]
        short IMATerminal.OpenDistantSession(int TimeOut)
        {
            return OpenDistantSession(TimeOut);
        }

        [ComVisible(true), DispId(8)]
        short IMATerminal.Ping(int TimeOut)
        {
            return Ping(TimeOut);
        }

        [ComVisible(true), DispId(9)]
        short IMATerminal.PrintScreen(short PositionX, short PositionY, string Message, int TimeOut)
        {
            return PrintScreen(PositionX, PositionY, Message, TimeOut);
        }

        [ComVisible(true), DispId(78)]
        short IMATerminal.ReadCard(IMACardData CardData, int Timeout)
        {
            return ReadCard(CardData, Timeout);
        }

        [ComVisible(true), DispId(80)]
        short IMATerminal.ReadCardIdentifier(out string Ident, int Timeout)
        {
            return ReadCardIdentifier(out Ident, Timeout);
        }

        [ComVisible(true), DispId(10)]
        short IMATerminal.ReadFromKeyBoard(int InputTime, string Prompt, ref string Rep, int TimeOut)
        {
            return ReadFromKeyBoard(InputTime, Prompt, ref Rep, TimeOut);
        }

        [ComVisible(true), DispId(46)]
        short IMATerminal.ReadInput(ref object o_inputContent, short cmdId, short maxInputChar, short imageId, short attrib_1, object line_1, short lineId, int Timeout)
        {
            return ReadInput(ref o_inputContent, cmdId, maxInputChar, imageId, attrib_1, line_1, lineId, Timeout);
        }

        [ComVisible(true), DispId(11)]
        short IMATerminal.Reboot(int TimeOut)
        {
            return Reboot(TimeOut);
        }

        [ComVisible(true), DispId(19)]
        short IMATerminal.RemoveRecord(IMADB DataBase, IMARecord Record, int TimeOut)
        {
            return RemoveRecord(DataBase, Record, TimeOut);
        }

        [ComVisible(true), DispId(81)]
        short IMATerminal.ResetAllPasswords(int Timeout)
        {
            return ResetAllPasswords(Timeout);
        }

        [ComVisible(true), DispId(24)]
        short IMATerminal.RetrieveAllDBReports(IMADBReport[] TabDBReport, ref short NbBase, int TimeOut)
        {
            return RetrieveAllDBReports(TabDBReport, ref NbBase, TimeOut);
        }

        [ComVisible(true), DispId(30)]
        short IMATerminal.RetrieveKeyVersion(short KeyNumber, short KeyStatus, int TimeOut, ref short response, ref short KeyVersion, ref string OperationDate, ref short KeyPeriod)
        {
            return RetrieveKeyVersion(KeyNumber, KeyStatus, TimeOut, ref response, ref KeyVersion, ref OperationDate, ref KeyPeriod);
        }

        [ComVisible(true), DispId(22)]
        short IMATerminal.RetrieveLogConfig(short dbId, IMALogReport LogConfig, int TimeOut, short NbRetry)
        {
            return RetrieveLogConfig(dbId, LogConfig, TimeOut, NbRetry);
        }

        [ComVisible(true), DispId(23)]
        short IMATerminal.RetrieveLogs(short dbId, IMALogs Logs, int TimeOut, short NbRetry)
        {
            return RetrieveLogs(dbId, Logs, TimeOut, NbRetry);
        }

        [ComVisible(true), DispId(20)]
        short IMATerminal.RetrieveMAConfig(IMAOptions MAOpt, int TimeOut, int WiegandOrDC)
        {
            return RetrieveMAConfig(MAOpt, TimeOut, WiegandOrDC);
        }

        [ComVisible(true), DispId(26)]
        short IMATerminal.RetrieveMADBReport(short DBID, IMADBReport Ireport, int TimeOut)
        {
            return RetrieveMADBReport(DBID, Ireport, TimeOut);
        }

        [ComVisible(true), DispId(42)]
        short IMATerminal.RetrieveRegistryFile(string RegPath, int Timeout)
        {
            return RetrieveRegistryFile(RegPath, Timeout);
        }

        [ComVisible(true), DispId(34)]
        short IMATerminal.RetrieveRegistryKey(string KeyName, ref object KeyValue, int TimeOut)
        {
            return RetrieveRegistryKey(KeyName, ref KeyValue, TimeOut);
        }

        [ComVisible(true), DispId(6)]
        short IMATerminal.RetrieveVersion(int Timeout)
        {
            return RetrieveVersion(Timeout);
        }

        [ComVisible(true), DispId(43)]
        short IMATerminal.RetrieveVersionEtendue(int Timeout)
        {
            return RetrieveVersionEtendue(Timeout);
        }

        [ComVisible(true), DispId(58)]
        short IMATerminal.SendCustomCommand(string i_cs_RequestString, ref string o_cs_ReplyString, ref uint io_replyLength, int i_i_TimeOut)
        {
            return SendCustomCommand(i_cs_RequestString, ref o_cs_ReplyString, ref io_replyLength, i_i_TimeOut);
        }

        [ComVisible(true), DispId(36)]
        short IMATerminal.SendExtendedCommand(string ExtCmd, int TimeOut)
        {
            return SendExtendedCommand(ExtCmd, TimeOut);
        }

        [ComVisible(true), DispId(21)]
        short IMATerminal.SendMAConfig(IMAOptions MAOpt, int TimeOut)
        {
            return SendMAConfig(MAOpt, TimeOut);
        }

        [ComVisible(true), DispId(51)]
        int IMATerminal.setComMode(int i_e_comMode)
        {
            return setComMode(i_e_comMode);
        }

        [ComVisible(true), DispId(29)]
        short IMATerminal.SetContactlessKey(int TimeOut, short KeyNumber, short SectorNum, object KeySector)
        {
            return SetContactlessKey(TimeOut, KeyNumber, SectorNum, KeySector);
        }

        [ComVisible(true), DispId(61)]
        short IMATerminal.SetCryptoObject(IMACryptoObject CryObj, string IDCryObj, int i_i_TimeOut)
        {
            return SetCryptoObject(CryObj, IDCryObj, i_i_TimeOut);
        }

        [ComVisible(true), DispId(55)]
        short IMATerminal.SetMIFAREKey(int TimeOut, short KeyNumber, short SectorNum, object KeySector)
        {
            return SetMIFAREKey(TimeOut, KeyNumber, SectorNum, KeySector);
        }

        [ComVisible(true), DispId(54)]
        int IMATerminal.SetMultipleRegistryKey(int i_i_numberOfKeys, string[] i_px_keys, int i_i_timeout)
        {
            return SetMultipleRegistryKey(i_i_numberOfKeys, i_px_keys, i_i_timeout);
        }

        [ComVisible(true), DispId(13)]
        void IMATerminal.SetParam(string ParamName, object Value)
        {
            SetParam(ParamName, Value);
        }

        [ComVisible(true), DispId(33)]
        short IMATerminal.SetRegistryKey(string KeyName, string KeyValue, int TimeOut)
        {
            return SetRegistryKey(KeyName, KeyValue, TimeOut);
        }

        [ComVisible(true), DispId(62)]
        short IMATerminal.SetSeveralCryptoObject(IMACryptoObject[] i_arrayCryObj, string[] i_arrayIDCryObj, int i_i_TimeOut)
        {
            return SetSeveralCryptoObject(i_arrayCryObj, i_arrayIDCryObj, i_i_TimeOut);
        }

        [ComVisible(true), DispId(45)]
        short IMATerminal.SetTerminalKey(string maKey, int Timeout)
        {
            return SetTerminalKey(maKey, Timeout);
        }

        [ComVisible(true), DispId(83)]
        short IMATerminal.SignBuffer(int CipherAlgo, string IDCryObj, int HashAlgo, object BufferIn, ref object BufferOut, int Timeout)
        {
            return SignBuffer(CipherAlgo, IDCryObj, HashAlgo, BufferIn, ref BufferOut, Timeout);
        }

        [ComVisible(true), DispId(59)]
        void IMATerminal.SpecialRequest(int i_i_RequestType, ref object i_pv_DataIn, int i_i_DataInLength, ref object o_pv_DataOut, ref int i_pi_DataOutLength)
        {
            SpecialRequest(i_i_RequestType, ref i_pv_DataIn, i_i_DataInLength, ref o_pv_DataOut, ref i_pi_DataOutLength);
        }

        [ComVisible(true), DispId(75)]
        void IMATerminal.SpecialRequestCom(int i_i_RequestType, ref object i_pv_DataIn, ref object o_pv_DataOut, ref int io_pi_DataOutLength)
        {
            SpecialRequestCom(i_i_RequestType, ref i_pv_DataIn, ref o_pv_DataOut, ref io_pi_DataOutLength);
        }

        [ComVisible(true), DispId(71)]
        short IMATerminal.SynchroAcknowledge()
        {
            return SynchroAcknowledge();
        }

        [ComVisible(true), DispId(35)]
        short IMATerminal.UpdateMASoftware(string SoftPath, int TimeOut)
        {
            return UpdateMASoftware(SoftPath, TimeOut);
        }

        [ComVisible(true), DispId(40)]
        short IMATerminal.UpdatePublicData(short BDID, string[] ListOfField, int TimeOut)
        {
            return UpdatePublicData(BDID, ListOfField, TimeOut);
        }

        [ComVisible(true), DispId(77)]
        short IMATerminal.WriteCard(IMACardData CardData, int Timeout)
        {
            return WriteCard(CardData, Timeout);
        }

        
        /// <summary>
        ///  Performs an operation on optical sensors and LEDs.
        /// </summary>
        /// <param name="TimeOut"></param>
        /// <param name="GreenLight"></param>
        /// <returns>Error code</returns>
        short doAccessOK(int TimeOut, int GreenLight)
        {
            // Rejects negative timeouts before the (uint) cast below, which would otherwise turn
            // them into very large values.
            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // The timeout is set before Connect so that it bounds the connection attempt as well
            // as the command; doConnect reads it back and refuses zero.
            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short connectionStatus = Connect();
            if (connectionStatus != Convert.ToInt16(MAERROR.ILVOK))
            {
                return connectionStatus;
            }

            // Raw four-byte command: an identifier byte, a two-byte length of 1 stored low byte
            // first, and one value byte. The value byte is 1 when GreenLight is nonzero and 0
            // otherwise, so GreenLight 5 sends 1.
            ByteVector command = new ByteVector(new byte[] { 0x56, 0x01, 0x00, Convert.ToByte(GreenLight != 0) });
            ByteVector response = mTerminal.SendCommand(command);
            
            // The reply must be exactly four bytes, laid out like the command but with a status
            // byte in place of the value; any other size gives BAD_RESPONSE_SIZE.
            if (response.Count != 4)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            // The reply must echo the command identifier; a reply with any other identifier gives
            // BAD_RESPONSE_TYPE.
            if(response[0] != 0x56)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE);
            }

            // The status byte is read as signed so that negative terminal codes survive: 0xFF
            // becomes -1 and 0x00 stays 0 (ILVOK).
            return Convert.ToInt16((sbyte)response[3]);
		}

/// <summary>
///  Adds a log into a log file stored in the MorphoAccess terminal.
/// </summary>
/// <param name="i_bstrFileName"></param>
/// <param name="i_nBufSize"></param>
/// <param name="i_vBuffer"></param>
/// <param name="i_nTimeOut"></param>
/// <returns>Error code</returns>
		public short AddLogInFile(string i_bstrFileName, ushort i_nBufSize, object i_vBuffer, int i_nTimeOut)
		{
            // Runs the work inside GenericMaciCatchBlock so that library exceptions become MAERROR
            // codes or COM errors; most public methods below follow this same pattern.
            return GenericMaciCatchBlock(() => doAddLogInFile(i_bstrFileName, i_nBufSize, i_vBuffer, i_nTimeOut), 0);
		}

        short doAddLogInFile(string i_bstrFileName, ushort i_nBufSize, object i_vBuffer, int i_nTimeOut)
		{
            // Limits: a declared buffer size of at most 32767 and a file name of at most 12
            // characters. The declared size is only range-checked; the entry written is the whole
            // byte array. A null file name fails on Length and ends as E_FAIL through
            // GenericMaciCatchBlock.
            if (32767 < i_nBufSize || 0 > i_nTimeOut || 12 < i_bstrFileName.Length )
			{
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
			}

            mTerminal.SetTimeoutInMs((uint)i_nTimeOut);
            short CONNECTION_STATUS = Connect();
            if (CONNECTION_STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return CONNECTION_STATUS;
            }

            // A proxy for the named log file is created on every call; nothing here opens or
            // checks the file.
            UserLogProxy userLogProxy = mTerminal.CreateUserLogProxy(i_bstrFileName);

            ByteVectorVector LogEntries = new ByteVectorVector();

            try
            {
                // The VARIANT must hold a byte array; any other content fails the cast and is
                // reported as E_INVALIDARG. The single array becomes a one-entry list.
                LogEntries.Add(new ByteVector((byte[])i_vBuffer));
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // The status set carries a global status plus one status per entry. When the global
            // value is not MA_OK, the first entry whose numeric value differs from ILVOK's is
            // translated through ConvertStatusValueToShort, with ILVERROR as the fallback.
            var statusSetAddLogEntry = userLogProxy.AddLogEntries(LogEntries);
            StatusValue statusAddLogEntry = statusSetAddLogEntry.GetGlobalStatus();
            if (statusAddLogEntry != StatusValue.MA_OK)
            {
                StatusSetIterator setIterator = statusSetAddLogEntry.Iterator();
                while (setIterator.HasNext())
                {
                    statusAddLogEntry = setIterator.Next().GetValue();

                    if (Convert.ToInt16(MAERROR.ILVOK) != Convert.ToInt16(statusAddLogEntry))
                    {
                        return ConvertStatusValueToShort(statusAddLogEntry, Convert.ToInt16(MAERROR.ILVERROR));
                    }
                }
            }

            // Reaching this point means Connect returned ILVOK and no entry failed, so the
            // connection status doubles as the success code.
            return CONNECTION_STATUS;
		}


/// <summary>
///  Adds a record into a database stored in the MorphoAccess terminal.
/// </summary>
/// <param name="DataBase"></param>
/// <param name="record"></param>
/// <param name="Status"></param>
/// <param name="UserIndex"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short AddRecord(IMADB DataBase, IMARecord record, ref short Status, ref int UserIndex, int TimeOut)
        {
            // Lambdas cannot capture ref parameters, so the ref values are copied into locals,
            // passed by ref into the do-method and copied back after it returns. If
            // GenericMaciCatchBlock rethrows, the copy-back is skipped and the caller's variables
            // keep their input values. The other wrappers with ref or out parameters work the same
            // way.
            short status = Status;
            int userIndex = UserIndex;
            short result = GenericMaciCatchBlock(() => doAddRecord(DataBase, record, ref status, ref userIndex, TimeOut), 0);
            Status = status;
            UserIndex = userIndex;
            return result;
        }

        short doAddRecord(IMADB DataBase, IMARecord record, ref short Status, ref int UserIndex, int TimeOut)
		{
            // Null objects or a negative timeout are rejected before any network activity.
            if ((null == DataBase) || (null == record) || (0 > TimeOut))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
    
            byte dbId;
            Record fullRecord;

            short STATUS = Connect();

            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
			{
                // Holds each value read from the COM objects; after the database id it is reused
                // for the record.
                object objectRetrieved = (object)0;

                // The database id comes from the IMADB object. Convert.ToByte throws for values
                // outside 0 to 255, and any failure in this block, including a failed cast of
                // FULLRECORD, is reported as E_INVALIDARG.
                DataBase.GetParam("DBID", ref objectRetrieved);
				dbId = Convert.ToByte(objectRetrieved);

                // FULLRECORD yields the library Record behind the COM record; it is added as it
                // is, keeping the record's own duplicate-template setting.
                record.GetParam("FULLRECORD", ref objectRetrieved);
                fullRecord = (Record)objectRetrieved;
            }
            catch (Exception)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                // C# definite assignment needs this return, because dbId and fullRecord are unset
                // when the try block fails; 0 is returned if control comes back from the factory.
                return 0;
            }

            try
            {
                // Sends a one-record set. AddUsers returns a status per record rather than
                // throwing for rejected records.
                DatabaseProxy dbProxy = mTerminal.CreateDatabaseProxy((uint)dbId);

                RecordSet recordSet = new RecordSet();
                recordSet.Add(fullRecord);

                StatusSet statusSetAddUsers = dbProxy.AddUsers(recordSet);

                // Only a global MA_KO is examined. The loop stops at the first error whose
                // translation is not ILVOK, so when there are several errors only the first is
                // reported; for example MA_ENRTMPL_ALREADY_IN_DB becomes ALREADY_ENR.
                if (statusSetAddUsers.GetGlobalStatus() == StatusValue.MA_KO)
                {
                    StatusSetIterator setIterator = statusSetAddUsers.ErrorsIterator();

                    while (setIterator.HasNext() && STATUS == Convert.ToInt16(MAERROR.ILVOK))
                    {
                        StatusValue statusAddUsers = setIterator.Next().GetValue();
                        STATUS = ConvertStatusValueToShort(statusAddUsers, Convert.ToInt16(MAERROR.ILVERROR));
                    }

                }

                if (STATUS == Convert.ToInt16(MAERROR.ILVOK))
                {
                    // After a successful add, the user's index is found by searching field 0 for
                    // the record id through the public FindUser. FindUser has its own
                    // GenericMaciCatchBlock and calls Connect again; the connection is already
                    // open, so that Connect only checks the timeout.
                    short Status_tmp = FindUser(dbId, 0, 0, fullRecord.GetRecordId(), ref UserIndex, TimeOut);
                    if (Status_tmp != Convert.ToInt16(MAERROR.ILVOK))
                    {
                        // BAD_RESPONSE_TYPE from the lookup still counts as success, with
                        // UserIndex -1 and Status left unchanged. Any other lookup error is
                        // returned even though the record is already stored.
                        if (Status_tmp != Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE))
                        {
                            return Status_tmp;
                        }
                        UserIndex = -1;
                        STATUS = Convert.ToInt16(MAERROR.ILVOK);
                        return STATUS;
                    }
                    // Status is written only here and in the NO_SENT handler; on other failures
                    // the caller's value comes back unchanged.
                    Status = Convert.ToInt16(MAERROR.ILVOK);
                }
                return STATUS;
            }
            catch (ArgumentOutOfRangeException)
            {
                // ArgumentOutOfRangeException derives from ArgumentException, so its clause must
                // stay before the ArgumentException one, or NO_SENT would never be returned.
                Status = Convert.ToInt16(MAERROR.NO_SENT);
                return Convert.ToInt16(MAERROR.NO_SENT);
            }
            catch (System.ArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
            catch (MaciArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
            catch (DatabaseException dbException)
            {
                // Database-level failures are translated with ILVERROR as the fallback; for
                // example MA_UNDEFINED_DB gives BASE_NOT_FOUND.
                StatusValue statusDBException = dbException.GetErrorCode();
                return ConvertStatusValueToShort(statusDBException, Convert.ToInt16(MAERROR.ILVERROR));
            }
		}


/// <summary>
///  Adds a buffer into a log file stored in the MorphoAccess terminal.
/// </summary>
/// <param name="i_bstrFileName"></param>
/// <param name="i_Buffer"></param>
/// <param name="i_nTimeOut"></param>
/// <returns>Error code</returns>
        public short AddSeveralLogsInFile(string i_bstrFileName, byte[] i_Buffer, int i_nTimeOut)
        {
            // Same wrapper pattern as AddLogInFile; here the buffer packs several length-prefixed
            // entries.
            return GenericMaciCatchBlock(() => doAddSeveralLogsInFile(i_bstrFileName, i_Buffer, i_nTimeOut), 0);
        }

        short doAddSeveralLogsInFile(string i_bstrFileName, byte[] i_Buffer, int i_nTimeOut)
		{
            // File name and buffer must be non-null and the name at most 12 characters; a negative
            // timeout is rejected before the uint cast.
            if ((null == i_bstrFileName) || ( null == i_Buffer) || (0 > i_nTimeOut) || 12 < i_bstrFileName.Length)
			{
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
			}

            mTerminal.SetTimeoutInMs((uint)i_nTimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            UserLogProxy userLogProxy = mTerminal.CreateUserLogProxy(i_bstrFileName);

            ByteVectorVector LogEntries = new ByteVectorVector();

            int index = 0;
            ushort log_size = 0;
            byte[] logSize = new byte[2];

            // The buffer is a run of entries, each a two-byte length followed by that many bytes.
            // BitConverter uses the machine's byte order, which puts the low byte first on
            // little-endian hosts. For {03 00 'a' 'b' 'c' 01 00 'x'}, the loop reads length 3 at
            // index 0 and adds "abc", moves to index 5, reads length 1 and adds "x", and stops at
            // index 8.
            ArrayList list_lines = new ArrayList(i_Buffer);

            while (index < i_Buffer.GetLength(0))
            {
                // The offset is simply the current index; each entry starts right after the
                // previous entry's payload.
                int offset = (index == 0) ? 0 : index;

                // If fewer than two bytes remain, or a length runs past the end of the buffer,
                // ArrayList.CopyTo throws ArgumentException, and GenericMaciCatchBlock rethrows it
                // to the COM caller.
                list_lines.CopyTo(offset, logSize, 0, 2);
                log_size = System.BitConverter.ToUInt16(logSize, 0);

                // Each entry is limited to 32767 bytes, the same limit AddLogInFile puts on its
                // single entry.
                if (32767 < log_size)
                {
                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                }

                // A zero length is accepted: it adds an empty entry and advances the index by 2.
                byte[] log_lines = new byte[log_size];

                list_lines.CopyTo(offset + 2, log_lines, 0, log_size);
                LogEntries.Add(new ByteVector(log_lines));

                // Moves past the length field and the payload. Since log_size is never negative,
                // the index grows by at least 2 on each pass and the loop ends.
                index += (2 + log_size);
            }

            // All entries are sent in one request after the whole buffer has been parsed, so a
            // malformed buffer sends nothing. Status handling matches AddLogInFile.
            var statusSetAddLogEntry = userLogProxy.AddLogEntries(LogEntries);
            StatusValue statusAddLogEntry = statusSetAddLogEntry.GetGlobalStatus();
            if (statusAddLogEntry != StatusValue.MA_OK)
            {
                StatusSetIterator setIterator = statusSetAddLogEntry.Iterator();
                while (setIterator.HasNext())
                {
                    statusAddLogEntry = setIterator.Next().GetValue();

                    if (Convert.ToInt16(MAERROR.ILVOK) != Convert.ToInt16(statusAddLogEntry))
                    {
                        return ConvertStatusValueToShort(statusAddLogEntry, Convert.ToInt16(MAERROR.ILVERROR));
                    }
                }
            }

            return STATUS;
		}

/// <summary>
///  Adds a lot of records into a database stored in the MorphoAccess terminal.
/// </summary>
/// <param name="Database"></param>
/// <param name="NbRetry"></param>
/// <param name="Stop"></param>
/// <param name="Timeout"></param>
/// <returns>Error code</returns>
        public short AddSeveralRecords(IMADB Database, short NbRetry, ref int Stop, int Timeout)
        {
            // Stop is copied through a local for the lambda, as in AddRecord, and comes back as 0
            // only when the whole batch was added.
            int stop = Stop;
            short result = GenericMaciCatchBlock(() => doAddSeveralRecords(Database, NbRetry, ref stop, Timeout), 0);
            Stop = stop;
            return result;
        }

        short doAddSeveralRecords(IMADB Database, short NbRetry, ref int Stop, int Timeout)
		{
            // Rejects a null database and a negative retry count or timeout before any parameter
            // is read.
            if ((null == Database) || (0 > NbRetry) || (0 > Timeout))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            DatabaseProxy dbProxy;
            RecordSet recordSetToAdd = new RecordSet();
            try
			{
				object objectRetrieved = (object)0;
                // Copies each record from the IMADB's record set into a new set and turns off
                // duplicate-template detection on each one before adding it, so the terminal does
                // not reject records for sharing a template with others.
                Database.GetParam("RECORDSET", ref objectRetrieved);

                RecordSetIterator iterator = ((RecordSet)objectRetrieved).Iterator();
               
                while (iterator.HasNext())
                {
                    Record fullRecord = iterator.Next();
                    fullRecord.SetNoCheckOnTemplate(DuplicateTemplateDetection.DUPLICATE_TEMPLATE_DETECTION_NO);
                    recordSetToAdd.Add(fullRecord);
                }

                // The id goes through Convert.ToByte first, so ids above 255 or below 0 fail; they
                // are reported as E_INVALIDARG, like any other failure in this block.
                Database.GetParam("DBID", ref objectRetrieved);
                dbProxy = mTerminal.CreateDatabaseProxy(Convert.ToUInt32(Convert.ToByte(objectRetrieved)));
            }
            catch (Exception)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            // Unlike AddRecord, all parameters are read before connecting, so bad input is
            // reported without touching the network.
            mTerminal.SetTimeoutInMs((uint)Timeout);
            short STATUS = Connect();

            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {    
                // All records are sent in a single AddUsers call, which returns a status for each
                // record.
                StatusSet statusSetAddUsers = dbProxy.AddUsers(recordSetToAdd);

               
                // As in AddRecord, only the first error of a global MA_KO is translated.
                if (statusSetAddUsers.GetGlobalStatus() == StatusValue.MA_KO)
                {
                    StatusSetIterator setIterator = statusSetAddUsers.ErrorsIterator();

                    while (setIterator.HasNext() && STATUS == Convert.ToInt16(MAERROR.ILVOK))
                    {
                        StatusValue statusAddUsers = setIterator.Next().GetValue();
                        STATUS = ConvertStatusValueToShort(statusAddUsers, Convert.ToInt16(MAERROR.ILVERROR));
                    }
                }

                // After any failure, the records this batch added (status MA_OK) are removed by ID
                // so that the add is all-or-nothing; records that were there before stay. Errors
                // during this cleanup are ignored so that the original status is returned.
                if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
                {
                    try
                    {
                        StringVector recordIDs = new StringVector();
                        
                        StatusSetIterator iterator = statusSetAddUsers.Iterator();
                        while (iterator.HasNext())
                        {
                            Status added = iterator.Next();
                            // GetIdentifier gives the record id behind each per-record status;
                            // only the ids whose add succeeded are collected for removal.
                            if (added.GetValue() == StatusValue.MA_OK) recordIDs.Add(added.GetIdentifier());
                        }

                        dbProxy.RemoveUsers(recordIDs);
                    }
                    catch { }
                }

                // Stop is reset only on success; after a failure the caller's value comes back.
                if (STATUS == Convert.ToInt16(MAERROR.ILVOK)) 
                {
                    Stop = 0;
                }
                return STATUS;
            }
            catch (ArgumentOutOfRangeException)
            {
                // These handlers keep the same order as in doAddRecord, with
                // ArgumentOutOfRangeException before its base ArgumentException.
                return Convert.ToInt16(MAERROR.NO_SENT);
            }
            catch (ArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
            catch (MaciArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
            catch (DatabaseException dbException)
            {
                StatusValue statusDBException = dbException.GetErrorCode();
                return ConvertStatusValueToShort(statusDBException, Convert.ToInt16(MAERROR.ILVERROR));
            }
		}

/// <summary>
///  This function performs a biometric authentification.
/// </summary>
/// <param name="IRec"></param>
/// <param name="MatchThreshold"></param>
/// <param name="qualThreshold"></param>
/// <param name="Result"></param>
/// <param name="TimeOut"></param>
/// <param name="ConnectionTimeOut"></param>
/// <param name="AuthentTimeOut"></param>
/// <returns>Error code</returns>
        public short Authenticate(IMARecord IRec, short MatchThreshold, short qualThreshold, ref short Result, int TimeOut, int ConnectionTimeOut, int AuthentTimeOut)
        {
            // Result goes through a local as in AddRecord; it carries the biometric outcome,
            // separately from the returned error code.
            short result = Result;
            short status = GenericMaciCatchBlock(() => doAuthenticate(IRec, MatchThreshold, qualThreshold, ref result, TimeOut, ConnectionTimeOut, AuthentTimeOut), 0);
            Result = result;
            return status;
        }

        short doAuthenticate(IMARecord IRec, short MatchThreshold, short qualThreshold, ref short Result, int TimeOut, int ConnectionTimeOut, int AuthentTimeOut)
		{
            // Negative transport or authentication timeouts are rejected before the record is
            // read.
            if ((TimeOut < 0) || (AuthentTimeOut < 0))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            Record fullRecord;
            try
            {
                // FULLRECORD yields the library Record to verify against; a null IRec, or a value
                // that is not a Record, is reported as E_INVALIDARG.
                object objectRetrieved = null;
                IRec.GetParam("FULLRECORD", ref objectRetrieved);
                fullRecord = (Record)objectRetrieved;
            }
            catch (Exception)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short CONNECTION_STATUS = Connect();

            if (Convert.ToInt16(MAERROR.ILVOK) != CONNECTION_STATUS)
            {
                return CONNECTION_STATUS;
            }

            try
            {
                // Milliseconds become whole seconds by truncation, but any positive value under
                // one second becomes 1 so that it is not read as 0: 2500 gives 2, 400 gives 1, and
                // 0 stays 0.
                int timeoutInSeconds = AuthentTimeOut;
                timeoutInSeconds /= 1000;
                if ((AuthentTimeOut != 0) && (timeoutInSeconds == 0))
                {
                    timeoutInSeconds = 1;
                }

                BioManager bioMgr = mTerminal.CreateBioManager();
                // MatchThreshold is converted to UInt32, so a negative threshold throws
                // OverflowException; none of the clauses below catch it, and GenericMaciCatchBlock
                // reports it as E_FAIL. No matching score is requested.
                VerificationResult result = bioMgr.Verify(fullRecord, Convert.ToUInt32(MatchThreshold), ReturnMatchingScore.DO_NOT_RETURN_MATCHING_SCORE, Convert.ToUInt32(timeoutInSeconds));
                
                // The call returns ILVOK whenever verification ran, including a failed match;
                // callers must read Result for the biometric status.
                Result = Convert.ToInt16(result.GetStatus());
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (MaciArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
            catch (OperationTimeoutException)
            {
                // OperationTimeoutException means the biometric wait expired and gives TIMEOUT. A
                // transport timeout is a different exception, which GenericMaciCatchBlock turns
                // into BAD_RESPONSE_SIZE.
                return Convert.ToInt16(MAERROR.TIMEOUT);
            }
            catch (BiometricException bioException)
            {
                // Other biometric failures are translated through the common table; for example
                // MA_BIO_ALREADY_RUNNING gives BIO_PROGRESS.
                StatusValue status = bioException.GetErrorCode();

                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }
        }

/// <summary>
///  This function change user password to access database administration. The user must logged in to perform this operation
/// </summary>
/// <param name="PwdID"></param>
/// <param name="OldPwd"></param>
/// <param name="NewPwd"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short ChangePwd(short PwdID, string OldPwd, string NewPwd, int TimeOut)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }


        /// <summary>
        /// Builds the several-records command shared by DelSeveralRecords, GetSeveralRecords and
        /// GetBaseRecord. Both arrays must be non-null, of the same length and non-empty, and every
        /// database id must lie in 0 to MAX_DBID. On success it stores the command in o_command and
        /// returns ILVOK; invalid input is reported through E_INVALIDARG.
        /// </summary>
        short checkParametersAndCreateILVforHandleSeveralRecords(byte subCommandIdentifier, short[] i_pnDBid, string[] i_pbstrUserID, ref ByteVector o_command)
        {
            if (null == i_pnDBid || null == i_pbstrUserID || i_pnDBid.Length != i_pbstrUserID.Length || i_pnDBid.Length == 0)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            // Check parameters validity
            foreach (short dbId in i_pnDBid)
            {
                // Each id must lie in 0 to MAX_DBID because it is written into its entry as a
                // single byte.
                if (dbId < 0 || dbId > MAX_DBID)
                {
                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                    return 0;
                }
            }

            // Get a byte array of the concatenated i_pbstrUserID. Several conversions done to avoid useless padding and exceptions.
            int totalSize = 0, index = 0;
            List<byte[]> tempBytesVector = new List<byte[]>();
            foreach (string currentStr in i_pbstrUserID)
            {
                try
                {
                    // User ids are encoded as ISO-8859-1, one byte per character, so each id's
                    // byte count equals its length; a conversion failure is reported as
                    // E_INVALIDARG. Each entry costs 7 header bytes plus the id bytes.
                    var bytes = Encoding.GetEncoding("iso-8859-1").GetBytes(Convert.ToString(currentStr));
                    tempBytesVector.Add(bytes);
                    totalSize += 7 + bytes.Length;
                }
                catch
                {
                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                    return 0;
                }
            }

            // A second pass writes the entries now that the total size is known.
            byte[] several_records_command_array = new byte[totalSize];
            index = 0;
            for (int i = 0; i < i_pnDBid.Length; i++)
            {
                // Entry layout: the sub-command byte, a two-byte length (4 plus the id length,
                // high byte 0), the database id, the USER_ID tag, the id length, a 0 byte, then
                // the id bytes. For DEL_RECORD, database 1 and user "AB" this gives DEL_RECORD, 6,
                // 0, 1, USER_ID, 2, 0, 'A', 'B': 9 bytes, or 7 + 2.
                several_records_command_array[index++] = subCommandIdentifier;
                several_records_command_array[index++] = (byte)(4 + tempBytesVector[i].Length);
                several_records_command_array[index++] = (byte)(0);
                several_records_command_array[index++] = (byte)(i_pnDBid[i]);
                several_records_command_array[index++] = USER_ID;
                several_records_command_array[index++] = (byte)(tempBytesVector[i].Length);
                several_records_command_array[index++] = (byte)(0);

                Array.Copy(tempBytesVector[i], 0, several_records_command_array, index, tempBytesVector[i].Length);
                index += tempBytesVector[i].Length;
            }


            // Payloads under 65535 bytes use a two-byte length and larger ones use the long form.
            // In the short form, the 9-byte example becomes a 12-byte command:
            // HANDLE_SEVERAL_RECORD, 9, 0, then the entry.
            int valueLength = several_records_command_array.Length < 65535 ? 2 : 6;
            byte[] command_array = new byte[1 + valueLength + several_records_command_array.Length];

            command_array[0] = HANDLE_SEVERAL_RECORD;

            // Long form: 0xFF 0xFF marks it, followed by the 32-bit length, low byte first. The
            // reply parsers look for the same marker to find the status byte.
            if (valueLength != 2)
            {
                command_array[1] = 0xff;
                command_array[2] = 0xff;
                command_array[3] = (byte)(several_records_command_array.Length);
                command_array[4] = (byte)(several_records_command_array.Length >> 8);
                command_array[5] = (byte)(several_records_command_array.Length >> 16);
                command_array[6] = (byte)(several_records_command_array.Length >> 24);
            }
            else
            {
                command_array[1] = (byte)(several_records_command_array.Length);
                command_array[2] = (byte)(several_records_command_array.Length >> 8);
            }

            // The payload starts after the identifier and the 2 or 6 length bytes.
            Array.Copy(several_records_command_array, 0, command_array, valueLength + 1, several_records_command_array.Length);
            o_command = new ByteVector(command_array);

            return Convert.ToInt16(MAERROR.ILVOK);
        }

/// <summary>
/// This function sends a cipher request to the MorphoAccess Terminal.
/// </summary>
/// <param name="CipherAlgo"></param>
/// <param name="IDCryObj"></param>
/// <param name="BufferIn"></param>
/// <param name="BufferOut"></param>
/// <param name="Timeout"></param>
/// <returns>Error code</returns>
        public short CipherBuffer(int CipherAlgo, string IDCryObj, object BufferIn, ref object BufferOut, int Timeout)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

/// <summary>
/// This function closes the Distant Session on the MorphoAccess Terminal.
/// </summary>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
		public short CloseDistantSession(int TimeOut)
		{
            // Closes a session that OpenDistantSession opened. DelSeveralRecords,
            // GetSeveralRecords and GetBaseRecord open and close their own sessions around their
            // command.
            return GenericMaciCatchBlock(() => doCloseDistantSession(TimeOut), 0);
		}

        short doCloseDistantSession(int TimeOut)
        {
            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                mTerminal.CloseDistantSession();
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (DistantSessionException distSessionException)
            {
                StatusValue status = distSessionException.GetErrorCode();

                // Closing when no session is open is reported as WAIT_BIO; other session errors go
                // through the common table.
                if (status == StatusValue.MA_SESSION_NOT_OPEN)
                {
                    return Convert.ToInt16(MAERROR.WAIT_BIO);
                }
                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }
        }

/// <summary>
/// Retrieves the contents of a directory on a MorphoAccess Terminal file system.
/// </summary>
/// <param name="i_pc_diskName"></param>
/// <param name="o_pv_data"></param>
/// <param name="o_pi_length"></param>
/// <returns>Error code</returns>
        public int cmdDir(string i_pc_diskName, ref object o_pv_data, ref int o_pi_length)
        {
            // There is no timeout parameter, so the directory listing runs with whatever timeout
            // the last operation left on mTerminal; if that is zero, doConnect returns
            // BAD_RESPONSE_SIZE. The short result is widened to int for the COM signature.
            object data = o_pv_data;
            int length = o_pi_length;
            short ret = GenericMaciCatchBlock(() => docmdDir(i_pc_diskName, ref data, ref length), 0);
            o_pv_data = data;
            o_pi_length = length;
            return ret;
        }

        short docmdDir(string i_pc_diskName, ref object o_pv_data, ref int o_pi_length)
        {
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                // The listing comes back as a string vector. Its entry count goes to o_pi_length
                // and its entries go to o_pv_data as an array.
                StringVector diskContent = mTerminal.GetDiskContent(i_pc_diskName);
                o_pi_length = diskContent.Count;
                o_pv_data = VectorTools.ToArray(diskContent);
                return STATUS;
            }
            catch (TerminalException)
            {
                // All terminal errors from the listing are reported here as BAD_RESPONSE_SIZE
                // instead of being translated by GenericMaciCatchBlock.
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }
        }

        /// <summary>
        /// Wraps doConnect in its own GenericMaciCatchBlock, so a failed connection comes back to
        /// the calling do-method as NO_CONNECTION with mIsConnected cleared, and that method
        /// returns the code unchanged.
        /// </summary>
        short Connect()
        {
            return GenericMaciCatchBlock(() => doConnect(), 0);
        }

        short doConnect()
        {
            // DHCP mode selects the host name; otherwise the IP address is used. Both come from
            // SetParam.
            string address = !mDhcpMode ? mIpAddress : mMAHostName;

            // A zero timeout gives BAD_RESPONSE_SIZE even when a connection is already open, so
            // every operation must set a nonzero timeout before calling Connect.
            if (mTerminal.GetTimeoutInMs() == 0)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            try
            {
                // The connection is opened once and reused. SetParam clears mIsConnected when the
                // address, port, DHCP mode or host name changes, and GenericMaciCatchBlock when the
                // connection is lost, which forces a new connect on the next call.
                if (!mIsConnected)
                {
                    // Port and address are checked only when a new connection is needed; an open
                    // connection is reused without checking them again.
                    if (mPortNumber < 0)
                    {
                        return Convert.ToInt16(MAERROR.BAD_IP_OR_PORT);
                    }

                    if (address == string.Empty)
                    {
                        return Convert.ToInt16(MAERROR.BAD_IP_OR_PORT);
                    }

                    // The shared mode picks the transport, so this instance can connect
                    // differently after another instance calls setComMode or initSSL.
                    switch (g_ComMode)
                    {
                        case eCOM_MODE.eCOM_ALL_SSL:
                            {
                                if (g_ComState == null)
                                {
                                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                                }
                                // The passphrase is held as a SecureString. It is copied into an
                                // unmanaged BSTR only long enough to build the parameters, and
                                // ZeroFreeBSTR clears and frees that copy after Connect returns.
                                IntPtr passPhrase = Marshal.SecureStringToBSTR(g_ComState.PassPhrase);
                                SslConnectionParameters sslParameters = new SslConnectionParameters(address, Convert.ToUInt16(mPortNumber), g_ComState.CertificatePath, Marshal.PtrToStringBSTR(passPhrase), g_ComState.TerminalCAPath);
                                mTerminal.Connect(sslParameters, ApplicationProtocol.MACI);
                                Marshal.ZeroFreeBSTR(passPhrase);
                                break;
                            }

                        case eCOM_MODE.eCOM_ALL_TCP:
                            {
                                TcpConnectionParameters tcpParameters = new TcpConnectionParameters(address, Convert.ToUInt16(mPortNumber));
                                mTerminal.Connect(tcpParameters, ApplicationProtocol.MACI);
                                break;
                            }

                        // AUTO tries plain TCP first and falls back to SSL only on
                        // ConnectionFailedException; any other exception from the TCP attempt
                        // propagates, and no SSL attempt is made. The SSL fallback still needs
                        // initSSL to have succeeded.
                        case eCOM_MODE.eCOM_AUTO:
                            try
                            {
                                TcpConnectionParameters tcpParameters = new TcpConnectionParameters(address, Convert.ToUInt16(mPortNumber));
                                mTerminal.Connect(tcpParameters, ApplicationProtocol.MACI);
                            }
                            catch (ConnectionFailedException)
                            {
                                if (g_ComState == null)
                                {
                                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                                }
                                IntPtr passPhrase = Marshal.SecureStringToBSTR(g_ComState.PassPhrase);
                                try
                                {
                                    SslConnectionParameters sslParameters = new SslConnectionParameters(address, Convert.ToUInt16(mPortNumber), g_ComState.CertificatePath, Marshal.PtrToStringBSTR(passPhrase), g_ComState.TerminalCAPath);
                                    mTerminal.Connect(sslParameters, ApplicationProtocol.MACI);
                                }
                                finally
                                {
                                    // Here the BSTR is cleared in a finally block, so it is freed
                                    // even when the SSL connect throws.
                                    Marshal.ZeroFreeBSTR(passPhrase);
                                }
                            }
                            break;

                        default:
                            // A mode value outside the three handled ones is reported as
                            // E_INVALIDARG.
                            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                            break;
                    }
                    // Set only after the library Connect call returns without an exception, so a
                    // failed attempt leaves the flag false and the next call tries again.
                    mIsConnected = true;
                }
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (ArgumentException)
            {
                // An ArgumentException raised while building the connection parameters or
                // connecting is reported as a bad address or port.
                return Convert.ToInt16(MAERROR.BAD_IP_OR_PORT);
            }
        }

/// <summary>
/// Converts a MACI terminal status value to a short value.
/// </summary>
/// <param name="val"></param>
/// <param name="default_val"></param>
/// <returns></returns>
        short ConvertStatusValueToShort(StatusValue val, short default_val)
        {
            // Translates library status values into this component's MAERROR codes. Values not
            // listed fall back to default_val, which is ILVERROR in most callers and NO_CONNECTION
            // in GenericMaciCatchBlock. Several library values share a code: MA_INVALID_IN_PARAM
            // and MA_ILV_BADPARAMETER both give BADPARAM, MA_INVALID_FIELD and MA_UNDEFINED_FIELD
            // give FIELD_INVALID, and MA_NO_LICENSE and MA_INVALID_LICENSE give NO_LICENSE. Adding
            // a case changes what every caller reports for that status.
            switch (val)
            {
                case StatusValue.MA_INVALID_IN_PARAM:
                    return Convert.ToInt16(MAERROR.BADPARAM);

                case StatusValue.MA_INVALID_FIELD:
                    return Convert.ToInt16(MAERROR.FIELD_INVALID);

                case StatusValue.MA_INVALID_RESPONSE_TYPE:
                    return Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE);

                case StatusValue.MA_LOG_DISK_ERROR:
                    return Convert.ToInt16(MAERROR.LOG_DISK_ERROR);

                case StatusValue.MA_LOG_FILE_CREATION_ERROR:
                    return Convert.ToInt16(MAERROR.LOG_FILE_CREATION_ERROR);

                case StatusValue.MA_LOG_FILE_NOT_EXISTING:
                    return Convert.ToInt16(MAERROR.LOG_FILE_NOT_EXIST);

                case StatusValue.MA_LOG_FILE_FULL:
                    return Convert.ToInt16(MAERROR.LOG_FILE_IS_FULL);

                case StatusValue.MA_LOG_FILE_WRITE_ERROR:
                    return Convert.ToInt16(MAERROR.LOG_FILE_WRITE_ERROR);

                case StatusValue.MA_ILV_ERROR:
                    return Convert.ToInt16(MAERROR.ILVERROR);

                case StatusValue.MA_ILV_BADPARAMETER:
                    return Convert.ToInt16(MAERROR.BADPARAM);

                case StatusValue.MA_INVALID_PK:
                    return Convert.ToInt16(MAERROR.INVALID_PK);

                case StatusValue.MA_INVALID_USER_ID:
                    return Convert.ToInt16(MAERROR.INVALID_USER_ID);

                case StatusValue.MA_TIMEOUT:
                    return Convert.ToInt16(MAERROR.TIMEOUT);

                case StatusValue.MA_ENRTMPL_ALREADY_IN_DB:
                    return Convert.ToInt16(MAERROR.ALREADY_ENR);

                case StatusValue.MA_UNDEFINED_DB:
                    return Convert.ToInt16(MAERROR.BASE_NOT_FOUND);

                case StatusValue.MA_DATABASE_EXISTS:
                    return Convert.ToInt16(MAERROR.BASE_ALREADY_EXISTS);

                case StatusValue.MA_BIO_ALREADY_RUNNING:
                    return Convert.ToInt16(MAERROR.BIO_PROGRESS);

                case StatusValue.MA_ALREADY_RUNNING:
                    return Convert.ToInt16(MAERROR.CMD_PROGRESS);

                case StatusValue.MA_NO_SPACE_LEFT:
                    return Convert.ToInt16(MAERROR.NO_SPACE_LEFT);

                case StatusValue.MA_CARD_PROBLEM:
                    return Convert.ToInt16(MAERROR.CARD_PB);

                case StatusValue.MA_INDEX_OUT_OF_LIST:
                    return Convert.ToInt16(MAERROR.OUT_OF_FIELD);

                case StatusValue.MA_UNDEFINED_FIELD:
                    return Convert.ToInt16(MAERROR.FIELD_INVALID);

                // Missing data is reported to callers as a user that was not found.
                case StatusValue.MA_NO_DATA_AVAILABLE:
                    return Convert.ToInt16(MAERROR.USER_NOT_FOUND);

                case StatusValue.MA_SAME_FINGER:
                    return Convert.ToInt16(MAERROR.SAME_FINGER);

                case StatusValue.MA_NO_SUCH_KEY:
                    return Convert.ToInt16(MAERROR.NO_SUCH_KEY);

                case StatusValue.MA_NO_LICENSE:
                    return Convert.ToInt16(MAERROR.NO_LICENSE);

                case StatusValue.MA_FUNCTION_NOT_SUPPORTED:
                    return Convert.ToInt16(MAERROR.ILVERR_OPERATION_NOT_SUPPORTED);

                case StatusValue.MA_INVALID_LICENSE:
                    return Convert.ToInt16(MAERROR.NO_LICENSE);

                default:
                    return default_val;
            }
        }

/// <summary>
/// Creates an empty database in the MorphoAccess terminal.
/// </summary>
/// <param name="DataBase"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code.</returns>
        public short CreateDB(IMADB DataBase, int TimeOut)
        {
            return GenericMaciCatchBlock(() => doCreateDB(DataBase, TimeOut), 0);
        }

        /// <summary>
        /// Creates an empty database from the IMADB's id, capacity and format. It connects first
        /// and reads the three parameters afterwards.
        /// </summary>
        short doCreateDB(IMADB DataBase, int TimeOut)
        {
            if ((null == DataBase) || (0 > TimeOut))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            
            byte BaseId;
            DatabaseFormat dbFormat;
            uint max_records;
            short STATUS = Connect();
            if (Convert.ToInt16(MAERROR.ILVOK) != STATUS)
            {
                return STATUS;
            }

            try
            {
                // NBRECORDS becomes the maximum record count, and DATABASEFORMAT must hold a
                // library DatabaseFormat. Any read or conversion failure, such as an id above 255,
                // is reported as E_INVALIDARG.
                object objectRetrieved = 0;

                DataBase.GetParam("DBID", ref objectRetrieved);
                BaseId = Convert.ToByte(objectRetrieved);

                DataBase.GetParam("NBRECORDS", ref objectRetrieved);
                max_records = Convert.ToUInt32(objectRetrieved);

                DataBase.GetParam("DATABASEFORMAT", ref objectRetrieved);
                dbFormat = (DatabaseFormat)objectRetrieved;
            }
            catch (Exception)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            try
            {
                // The byte id widens to the proxy's uint id. A database that already exists comes
                // back as MA_DATABASE_EXISTS and so as BASE_ALREADY_EXISTS.
                mTerminal.CreateDatabaseProxy(BaseId).CreateDatabase(dbFormat, max_records);
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (DatabaseException dbException)
            {
                StatusValue status = dbException.GetErrorCode();
                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }
        }

/// <summary>
/// Creates a log file m the Morpho Terminal.
/// </summary>
/// <param name="i_bstrFileName"></param>
/// <param name="i_nFileSize"></param>
/// <param name="i_nTimeOut"></param>
/// <returns>Error code</returns>
        public short CreateLogFile(string i_bstrFileName, uint i_nFileSize, int i_nTimeOut)
        {
            return GenericMaciCatchBlock(() => doCreateLogFile(i_bstrFileName, i_nFileSize, i_nTimeOut), 0);
        }

        short doCreateLogFile(string i_bstrFileName, uint i_nFileSize, int i_nTimeOut)
        {
            // The file size must be a multiple of 512 and at most 2097152 bytes: 1024 passes, 1000
            // fails, and 0 passes both tests. The name must be non-null and at most 12 characters,
            // the same limit as in the other log file methods.
            if ((null == i_bstrFileName) || (2097152 < i_nFileSize) || ((i_nFileSize % 512) != 0)
            || (0 > i_nTimeOut) || 12 < i_bstrFileName.Length)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)i_nTimeOut);
            short CONNECTION_STATUS = Connect();
            if (CONNECTION_STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return CONNECTION_STATUS;
            }

            try
            {
                // Creates the named log file with the given size. An existing file is reported as
                // LOG_FILE_EXIST rather than through the status table.
                UserLogProxy userLogProxy = mTerminal.CreateUserLogProxy(i_bstrFileName);
                userLogProxy.CreateLogFile(i_nFileSize);

                return CONNECTION_STATUS;
            }
            catch (FileAlreadyExistsException)
            {
                return Convert.ToInt16(MAERROR.LOG_FILE_EXIST);
            }
        }

/// <summary>
///  This function sends a line of data language to the reader displayed through LDS.
/// </summary>
/// <param name="line_1"></param>
/// <param name="Timeout"></param>
/// <returns>Error code</returns>
        public short DataSend(object line_1, int Timeout)
        {
            return GenericMaciCatchBlock(() => doDataSend(line_1, Timeout), 0);
        }

        short doDataSend(object line_1, int Timeout)
        {
            // Only the timeout is checked here. line_1 is cast to string below, so a non-string
            // VARIANT fails the cast and ends as E_FAIL, while a null string fails in GetBytes
            // with an ArgumentNullException that GenericMaciCatchBlock rethrows.
            if (0 > Timeout)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)Timeout);
           
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }
    
            ExternalLinks extLinks = mTerminal.CreateExternalLinks();
            
           
            // The text is sent as ISO-8859-1 bytes, one per character.
            byte[] lineBuffer = Encoding.GetEncoding("iso-8859-1").GetBytes((string)line_1);
            // Success is reported when SendData returns without throwing.
            extLinks.SendData(new ByteVector(lineBuffer));
            
            
            return STATUS;
        }

/// <summary>
/// This function makes all initializations such as default MorphACeess Parameters, default MorphoAccess Database with no user, default MorphoAccess users and backup.
/// </summary>
/// <param name="TimeOut"></param>
/// <param name="KeepSettings"></param>
/// <returns>Error code</returns>
        public short DefaultInit(int TimeOut, int KeepSettings)
        {
            return GenericMaciCatchBlock(() => doDefaultInit(TimeOut, KeepSettings), 0);
        }

        short doDefaultInit(int TimeOut, int KeepSettings)
        {
            if ((0 > TimeOut))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
    
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // Logs are reset in every case. Each other setting is reset when its bit in
            // KeepSettings is clear and kept when the bit is set: 0x01 access language, 0x02
            // biometric threshold, 0x40 access message, 0x80 parameter values. The test
            // (KeepSettings & ~bit) == KeepSettings is true exactly when the bit is clear. For
            // KeepSettings 0x41 the language and message are kept, and the logs, threshold and
            // parameter values are reset.
            IList<FactoryResetSettings> settings = new List<FactoryResetSettings>() { FactoryResetSettings.RESET_LOGS };
            if ((KeepSettings & (~0x01)) == KeepSettings)
            {
                settings.Add(FactoryResetSettings.RESET_ACCESS_LANGUAGE);
            }
            if ((KeepSettings & (~0x02)) == KeepSettings)
            {
                settings.Add(FactoryResetSettings.RESET_BIOMETRIC_THRESHOLD);
            }
            if ((KeepSettings & ~0x40) == KeepSettings)
            {
                settings.Add(FactoryResetSettings.RESET_ACCESS_MESSAGE);
            }
            if ((KeepSettings & ~0x80) == KeepSettings)
            {
                settings.Add(FactoryResetSettings.RESET_PARAMETER_VALUES);
            }
                        
            ((ITerminal)mTerminal).FactoryReset(settings.ToArray());
            // The reset runs through the ITerminal interface; success means it returned without
            // throwing.
            return Convert.ToInt16(MAERROR.ILVOK);
        }

/// <summary>
/// This function deletes all log files.
/// </summary>
/// <param name="i_bstrFileNames"></param>
/// <param name="i_nTimeOut"></param>
/// <returns>Error code</returns>
        public short DeleteLogFiles(string[] i_bstrFileNames, int i_nTimeOut)
        {
            return GenericMaciCatchBlock(() => doDeleteLogFiles(i_bstrFileNames, i_nTimeOut), 0);
        }

        short doDeleteLogFiles(string[] i_bstrFileNames, int i_nTimeOut)
        {
            if ((null == i_bstrFileNames) || (0 > i_nTimeOut))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)i_nTimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                // Files are deleted in array order, and the loop stops at the first missing file,
                // returning LOG_FILE_NOT_EXIST; files earlier in the array are already gone by
                // then. An empty array deletes nothing and returns ILVOK.
                for (uint I = 0; I < i_bstrFileNames.GetLength(0); I++)
                {
                    mTerminal.CreateUserLogProxy(i_bstrFileNames[I]).DeleteLogFile();
                }

                return STATUS;
            }
            catch (MaciFileNotFoundException)
            {
                return Convert.ToInt16(MAERROR.LOG_FILE_NOT_EXIST);
            }
        }

/// <summary>
/// This function deletes a record in a database.
/// </summary>
/// <param name="i_pnDBid"></param>
/// <param name="i_pbstrUserID"></param>
/// <param name="i_nTimeOut"></param>
/// <returns>Error code</returns>
        public short DelSeveralRecords(short[] i_pnDBid, string[] i_pbstrUserID, int i_nTimeOut)
        {
            return GenericMaciCatchBlock(() => doDelSeveralRecords(i_pnDBid, i_pbstrUserID, i_nTimeOut), 0);
        }

        short doDelSeveralRecords(short[] i_pnDBid, string[] i_pbstrUserID, int i_nTimeOut)
        {
            // Only the timeout is checked here; the array checks happen in the command builder.
            if (0 > i_nTimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)i_nTimeOut);

            ByteVector command = null;
            // The command is built before connecting, so invalid ids or arrays are reported
            // without opening a connection.
            short connectionStatus = checkParametersAndCreateILVforHandleSeveralRecords(DEL_RECORD, i_pnDBid, i_pbstrUserID, ref command);

            if (Convert.ToInt16(MAERROR.ILVOK) != connectionStatus)
            {
                return connectionStatus;
            }

            connectionStatus = Connect();
            if (connectionStatus != Convert.ToInt16(MAERROR.ILVOK))
            {
                return connectionStatus;
            }

            // The session is opened only around this command, and closed even if SendCommand
            // throws.
            mTerminal.OpenDistantSession();
            ByteVector response;
            try
            {
                response = mTerminal.SendCommand(command);
            }
            finally
            {
                mTerminal.CloseDistantSession();
            }

            // Reply layout: HANDLE_SEVERAL_RECORD, a 2- or 6-byte length, a global status byte,
            // then the sub-replies. Each sub-reply starts with its sub-command byte and a two-byte
            // length, followed by its status.
            byte[] response_array = response.ToArray();

            // Four bytes is the smallest reply that can hold an identifier, a short length and a
            // status.
            if (response_array.Length < 4)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            if (response_array[0] != HANDLE_SEVERAL_RECORD)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE);
            }

            // The 0xFF 0xFF marker signals the long length form, which moves the global status
            // from index 3 to index 7.
            int valueLength = ((response_array[1] == 0xff) && (response_array[2] == 0xff)) ? 6 : 2;

            // In the long form, reading the status at index 7 needs at least eight bytes.
            if ((valueLength == 6) && (response_array.Length < 8))
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            // A nonzero global status is returned as a signed byte; for example 0xFE becomes -2.
            if (response_array[1 + valueLength] != Convert.ToInt16(MAERROR.ILVOK))
            {
                return Convert.ToInt16((sbyte)response_array[valueLength + 1]);
            }


            // With the short form this requires 8 bytes: identifier, 2 length bytes, global
            // status, sub-command, 2 sub-length bytes, and the sub-status at index 7. The long
            // form needs 12.
            if (response_array.Length < 1 + valueLength + 1 + 1 + 2 + 1)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            // The first sub-reply must answer the delete sub-command.
            if (response_array[1 + valueLength + 1] != DEL_RECORD)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE);
            }

            // Returns the first sub-reply's status as a signed byte; the sub-replies for any
            // further records are not read.
            return Convert.ToInt16((sbyte)response_array[1 + valueLength + 1 + 1 + 2]);
        }

/// <summary>
/// This function displays a message on the LCD our of a left top corner of the COD window.
/// </summary>
/// <param name="i_nXPosition"></param>
/// <param name="i_nYPosition"></param>
/// <param name="i_nDelay"></param>
/// <param name="i_bstrMessage"></param>
/// <param name="i_nTimeOut"></param>
/// <returns>Error code</returns>
        public short DisplayScreen(short i_nXPosition, short i_nYPosition, short i_nDelay, string i_bstrMessage, int i_nTimeOut)
        {
            return GenericMaciCatchBlock(() => doDisplayScreen(i_nXPosition, i_nYPosition, i_nDelay, i_bstrMessage, i_nTimeOut), 0);
        }

        short doDisplayScreen(short i_nXPosition, short i_nYPosition, short i_nDelay, string i_bstrMessage, int i_nTimeOut)
        {
            // The message must be non-null, X may be at most 136, and Y at most 34. The positions
            // and the delay are then passed on as unsigned values.
            if ((null == i_bstrMessage) || (136 < i_nXPosition) || (34 < i_nYPosition) || (0 > i_nTimeOut))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)i_nTimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // Success is reported when DisplayScreen returns without throwing.
            mTerminal.CreateUserInterface().DisplayScreen((uint)i_nXPosition, (uint)i_nYPosition, (uint)i_nDelay, i_bstrMessage);
           
            return STATUS;
        }

        /// <summary>
        /// Stop goes through a local like the other ref wrappers, and it ends up 0 after a full
        /// download.
        /// </summary>
        public short DownloadDB(IMADB Database, short NbRetry, ref int Stop, int TimeOut)
		{
            int stop = Stop;
            short result = GenericMaciCatchBlock(() => doDownloadDB(Database, NbRetry, ref stop, TimeOut), 0);
            Stop = stop;
            return result;
		}


        short doDownloadDB(IMADB Database, short NbRetry, ref int Stop, int TimeOut)
        {         
            // Replaces a whole database. It checks the timeout and retry count, connects, and
            // reads the id, capacity, format and records from the IMADB. It then destroys any
            // existing database with that id, creates it again and adds every record in one call.
            if ((0 > TimeOut) || (0 > NbRetry))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short STATUS = Connect();
            int retryCount = 0;

            if (Convert.ToInt16(MAERROR.ILVOK) != STATUS)
            {
                return STATUS; 
            }

            // The terminal type decides below whether a failed creation is retried with a stripped
            // format.
            short terminalType = Convert.ToInt16(mTerminal.GetTerminalType());

            bool downloadSucessful = false;

            RecordSet recordSetToAdd = new RecordSet();

            // Retrieve the DB ID, number of records and format parameters.
            uint dbId, maxRecords;
            DatabaseFormat dbFormat;

            try
            {
                // All four parameters are read in one block, so any missing or wrongly typed
                // parameter is reported as E_INVALIDARG. Records are copied with
                // duplicate-template detection turned off, as in AddSeveralRecords.
                object objectRetrieved = null;

                Database.GetParam("DBID", ref objectRetrieved);
                dbId = Convert.ToUInt32(objectRetrieved);

                Database.GetParam("NBRECORDS", ref objectRetrieved);
                maxRecords = Convert.ToUInt32(objectRetrieved);

                Database.GetParam("DATABASEFORMAT", ref objectRetrieved);
                dbFormat = (DatabaseFormat)objectRetrieved;

                Database.GetParam("RECORDSET", ref objectRetrieved);
                RecordSetIterator iterator = ((RecordSet)objectRetrieved).Iterator();

                while (iterator.HasNext())
                {
                    Record fullRecord = iterator.Next();
                    fullRecord.SetNoCheckOnTemplate(DuplicateTemplateDetection.DUPLICATE_TEMPLATE_DETECTION_NO);
                    recordSetToAdd.Add(fullRecord);
                }
            }
            catch (Exception )
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            // Destroy the database if it already exists
            DatabaseProxy dbProxy;
            try
            {
                dbProxy = mTerminal.CreateDatabaseProxy(dbId);
                // Only an existing, valid database is destroyed. From this point on, a failure
                // leaves the terminal without the previous database, because nothing restores it.
                if (dbProxy.IsValid())
                {
                    dbProxy.DestroyDatabase();
                }
            }
            catch (DatabaseException dbException)
            {
                StatusValue status = dbException.GetErrorCode();
                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }

            // First try, with written format
            try
            {
                // The first attempt uses the format as given.
                dbProxy.CreateDatabase(dbFormat, maxRecords);
                downloadSucessful = true;
            }
            catch (DatabaseException dbException)
            {
                // Terminal types 500 to 599 return the first creation error at once; other
                // terminal types fall through to a second attempt.
                if (isMA5xx(terminalType))
                {
                    StatusValue status = dbException.GetErrorCode();
                    return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
                }
            }

            // Second try, after removing fields
            if (!downloadSucessful)
            {
                // Removes fields from the front until none are left, so the second attempt creates
                // a database with no user fields, and the records are then added against that
                // format.
                while (dbFormat.GetFieldsCount() > 0)
                {
                    dbFormat.RemoveField(0);
                }

                try
                {
                    dbProxy.CreateDatabase(dbFormat, maxRecords);
                    downloadSucessful = true;
                }
                catch (DatabaseException dbException)
                {
                    StatusValue status = dbException.GetErrorCode();
                    return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
                }
            }

            // Add the users to database
            try
            {
                StatusSet statusSetAddUsers = dbProxy.AddUsers(recordSetToAdd);

                if (statusSetAddUsers.GetGlobalStatus() == StatusValue.MA_KO)
                {
                    StatusSetIterator setIterator = statusSetAddUsers.ErrorsIterator();

                    while (setIterator.HasNext() && STATUS == Convert.ToInt16(MAERROR.ILVOK))
                    {
                        StatusValue statusAddUsers = setIterator.Next().GetValue();                      

                        STATUS = ConvertStatusValueToShort(statusAddUsers, Convert.ToInt16(MAERROR.ILVERROR));
                    }
                }

                // retryCount is still 0 here, so Stop becomes 0 on success.
                if (STATUS == Convert.ToInt16(MAERROR.ILVOK))
                {
                    Stop = retryCount;
                }
                return STATUS;
            }
            catch (ArgumentOutOfRangeException)
            {
                return Convert.ToInt16(MAERROR.NO_SENT);
            }
            catch (System.ArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
            catch (MaciArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
            catch (DatabaseException dbException)
            {
                StatusValue statusDBException = dbException.GetErrorCode();
                return ConvertStatusValueToShort(statusDBException, Convert.ToInt16(MAERROR.ILVERROR));
            }
        }

/// <summary>
/// This function performs a biometric enrollment.
/// </summary>
/// <param name="IRec"></param>
/// <param name="DBId"></param>
/// <param name="EnrolType"></param>
/// <param name="nbfinger"></param>
/// <param name="SaveRec"></param>
/// <param name="ExportPK"></param>
/// <param name="EnrolStatus"></param>
/// <param name="UserDBIndex"></param>
/// <param name="TimeOut"></param>
/// <param name="ConnectionTimeOut"></param>
/// <returns>Error code.</returns>
        public short Enrol(IMARecord IRec, short DBId, int EnrolType, short nbfinger, int SaveRec, short ExportPK, ref short EnrolStatus, ref int UserDBIndex, int TimeOut, int ConnectionTimeOut)
        {
            short enrolStatus = EnrolStatus;
            int userDBIndex = UserDBIndex;
            short result = GenericMaciCatchBlock(() => doEnrol(IRec, DBId, EnrolType, nbfinger, SaveRec, ExportPK, ref enrolStatus, ref userDBIndex, TimeOut, ConnectionTimeOut), 0);
            EnrolStatus = enrolStatus;
            UserDBIndex = userDBIndex;
            return result;
        }

        short doEnrol(IMARecord IRec, short DBId, int EnrolType, short nbfinger, int SaveRec, short ExportPK, ref short EnrolStatus, ref int UserDBIndex, int TimeOut, int ConnectionTimeOut)
		{
            // SaveRec must be 0 or 1 and is checked first. Out-of-range values return BADPARAM
            // directly instead of going through E_INVALIDARG.
            if ((SaveRec < 0) || (SaveRec > 1))
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }

            // Database id 0 to MAX_DBID, enrolment type 0 to 3, and one or two fingers.
            if ((DBId < 0) || (DBId > MAX_DBID) || (EnrolType < 0) || (EnrolType > 3)|| (nbfinger < 1) || (nbfinger > 2))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // The biometric timeout may be at most 60000 ms, which becomes 60 seconds after the
            // conversion below.
            if ((0 > TimeOut) || (TimeOut > 60000))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // ExportPK may be 0 (no export), 1, or 170 to 255: 2 and 169 are rejected, 170 and 255
            // are accepted, and 256 is rejected.
            if (((ExportPK != 0) && (ExportPK != 1) && (ExportPK < 170)) || (255 < ExportPK))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            BiometricStatus bioStatus;
            AcquisitionResult acquisitionResult;
            DatabaseFormat format;
            EnrollmentResult enrollmentResult;
            uint nbBioData;
            short index;
            Record fullRecord;
            BioData currentBioData;


            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // Same rounding as in doAuthenticate: 60000 gives 60, 500 gives 1, and 0 stays 0.
            uint timeOutInSeconds = Convert.ToUInt32(TimeOut);
            timeOutInSeconds /= 1000;
            if ((TimeOut != 0) && (timeOutInSeconds == 0))
            {
                timeOutInSeconds = 1;
            }

            // Templates only by default. On a terminal with a finger-vein sensor, the export
            // format includes the PK, and the wake-up LED bit is added when mWakeupLedOnAtEnroll
            // is set. Otherwise the base mode value 0x10 is used.
            BioDataFormat ExportPKFormat = BioDataFormat.BIO_TEMPLATE;
            uint presenceDetectionMode = 0x10;

            if (isMAVP())
            {
                ExportPKFormat = BioDataFormat.BIO_TEMPLATE_AND_PK;
                //by default we don't want to see the LED, which can report information.
                if (mWakeupLedOnAtEnroll)
                {
                    presenceDetectionMode |= 0x40;
                }
            }

            // Placeholder record. It is replaced by the COM record's FULLRECORD when saving and by
            // the acquired record when not.
            fullRecord = new Record();

            // SaveRec 1 enrols into the terminal database through Enroll; SaveRec 0 only acquires
            // biometric data through Acquire and stores nothing in the database.
            if (0 != SaveRec)
            {
                try
                {
                    object objectRetrieved = null;
                    // The record to enrol comes from IRec; a null IRec or a non-Record value is
                    // reported as E_INVALIDARG.
                    IRec.GetParam("FULLRECORD", ref objectRetrieved);
                    fullRecord = (Record)objectRetrieved;
                }
                catch (Exception)
                {
                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                    return 0;
                }

                try
                {
                    // The target database's format is read from the terminal so that the record is
                    // enrolled with matching fields; an undefined database gives BASE_NOT_FOUND.
                    format = mTerminal.CreateDatabaseProxy((uint)DBId).GetFormat();
                }
                catch (DatabaseException dbException)
                {
                    StatusValue status = dbException.GetErrorCode();
                    return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
                }

                try
                {
                    BioManager bioMgr = mTerminal.CreateBioManager();
                    // The presence detection mode is set on the same bio manager just before the
                    // enrolment.
                    bioMgr.SetBioPresenceDetectionMode(presenceDetectionMode);

                    // Enroll receives the record, the database format, the export format,
                    // ExportPK, the finger count, the database id and the timeout in seconds.
                    enrollmentResult = bioMgr.Enroll(fullRecord, format, ExportPKFormat, Convert.ToUInt32(ExportPK), Convert.ToUInt32(nbfinger), Convert.ToUInt32(DBId), timeOutInSeconds);
                }
                catch (MaciArgumentException)
                {
                    return Convert.ToInt16(MAERROR.BADPARAM);
                }
                catch (OperationTimeoutException)
                {
                    return Convert.ToInt16(MAERROR.TIMEOUT);
                }
                catch (BiometricException bioException)
                {
                    StatusValue status = bioException.GetErrorCode();
                    return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
                }

                // On success, the terminal's index for the new user and the status are returned.
                // Then every biometric data item in the export format is copied from the record
                // into IRec at consecutive indexes 0, 1 and so on. With two fingers exported this
                // gives indexes 0 and 1, which EnrolAndExport reads back as PK0 and PK1.
                bioStatus = enrollmentResult.GetStatus();
                if (bioStatus == BiometricStatus.SUCCESS)
                {
                    UserDBIndex = Convert.ToInt32(enrollmentResult.GetUserDbIndex());
                    EnrolStatus = Convert.ToInt16(bioStatus);

                    if ((bioStatus == BiometricStatus.SUCCESS) && (ExportPK != 0))
                    {
                        nbBioData = fullRecord.GetBioDataListSize();

                        index = 0;
                        for (uint i = 0; i < nbBioData; i++)
                        {
                            currentBioData = fullRecord.GetBioData(i);
                            if (currentBioData.GetFormat() == ExportPKFormat)
                            {
                                IRec.AddBiometricData(currentBioData.GetData().ToArray(), index, Convert.ToInt32(ExportPKFormat));
                                index += 1;
                            }
                        }
                    }
                    return Convert.ToInt16(MAERROR.ILVOK);
                }

                // Any other biometric status, such as a failed capture, is reported in EnrolStatus
                // while the call itself returns ILVOK, so callers must check both.
                EnrolStatus = Convert.ToInt16(bioStatus);
                if ((bioStatus == BiometricStatus.SUCCESS) && (ExportPK != 0))
                {
                    nbBioData = fullRecord.GetBioDataListSize();

                    index = 0;
                    for (uint i = 0; i < nbBioData; i++)
                    {
                        currentBioData = fullRecord.GetBioData(i);
                        if (currentBioData.GetFormat() == ExportPKFormat)
                        {
                            IRec.AddBiometricData(currentBioData.GetData().ToArray(), index, Convert.ToInt32(ExportPKFormat));
                            index += 1;
                        }
                    }
                }
                return Convert.ToInt16(MAERROR.ILVOK);
            }

            // EnrolType 1 asks for acquisition with information; 0, 2 and 3 all map to the type
            // without information.
            EnrollmentType enrollmentType = EnrollmentType.WITHOUT_INFORMATION;

            if (EnrolType == 1)
            {
                enrollmentType = EnrollmentType.WITH_INFORMATION;
            }


            try
            {
                BioManager bioMgr = mTerminal.CreateBioManager();
                bioMgr.SetBioPresenceDetectionMode(presenceDetectionMode);
                // Acquire returns the captured record without writing it to a database, and no
                // database id is passed here.
                acquisitionResult = bioMgr.Acquire(ExportPKFormat, Convert.ToUInt32(ExportPK), Convert.ToUInt32(nbfinger), enrollmentType, timeOutInSeconds);
            }
            catch (MaciArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
            catch (OperationTimeoutException)
            {
                return Convert.ToInt16(MAERROR.TIMEOUT);
            }
            catch (BiometricException bioException)
            {
                StatusValue status = bioException.GetErrorCode();
                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }

            bioStatus = acquisitionResult.GetStatus();
            if (bioStatus == BiometricStatus.SUCCESS)
            {
                // The acquired record replaces the placeholder so that its data can be exported
                // into IRec.
                fullRecord = acquisitionResult.GetRecord();
                EnrolStatus = Convert.ToInt16(bioStatus);
                if ((bioStatus == BiometricStatus.SUCCESS) && (ExportPK != 0))
                {
                    nbBioData = fullRecord.GetBioDataListSize();

                    index = 0;
                    for (uint i = 0; i < nbBioData; i++)
                    {
                        currentBioData = fullRecord.GetBioData(i);
                        if (currentBioData.GetFormat() == ExportPKFormat)
                        {
                            IRec.AddBiometricData(currentBioData.GetData().ToArray(), index, Convert.ToInt32(ExportPKFormat));
                            index += 1;
                        }
                    }
                }
                return Convert.ToInt16(MAERROR.ILVOK);
            }

            // As in the save path, a non-success status is reported only through EnrolStatus.
            EnrolStatus = Convert.ToInt16(bioStatus);
            if ((bioStatus == BiometricStatus.SUCCESS) && (ExportPK != 0))
            {
                nbBioData = fullRecord.GetBioDataListSize();

                index = 0;
                for (uint i = 0; i < nbBioData; i++)
                {
                    currentBioData = fullRecord.GetBioData(i);
                    if (currentBioData.GetFormat() == ExportPKFormat)
                    {
                        IRec.AddBiometricData(currentBioData.GetData().ToArray(), index, Convert.ToInt32(ExportPKFormat));
                        index += 1;
                    }
                }
            }
            return Convert.ToInt16(MAERROR.ILVOK);
		}

/// <summary>
/// This function performs a biometric Enrolment.
/// </summary>
/// <param name="IRec"></param>
/// <param name="DBId"></param>
/// <param name="EnrolType"></param>
/// <param name="nbfinger"></param>
/// <param name="SaveRec"></param>
/// <param name="ExportPK"></param>
/// <param name="EnrolStatus"></param>
/// <param name="UserDBIndex"></param>
/// <param name="o__pnPk1Length"></param>
/// <param name="o__pnPk2Length"></param>
/// <param name="TimeOut"></param>
/// <param name="ConnectionTimeOut"></param>
/// <returns> Error code</returns>
        public short EnrolAndExport(IMARecord IRec, short DBId, int EnrolType, short nbfinger, int SaveRec, short ExportPK, ref short EnrolStatus, ref int UserDBIndex, ref short o__pnPk1Length, ref short o__pnPk2Length, int TimeOut, int ConnectionTimeOut)
        {
            // call to Enrol function
            short error_code = Enrol(IRec, DBId, EnrolType, nbfinger, SaveRec, ExportPK, ref EnrolStatus, ref UserDBIndex, TimeOut, ConnectionTimeOut);
            // get the PK length
            if (error_code == Convert.ToInt16(MAERROR.ILVOK) && EnrolStatus == Convert.ToInt16(BiometricStatus.SUCCESS) && ExportPK != 0)
            {
                // Runs only after Enrol returned ILVOK with SUCCESS and ExportPK was nonzero. PK0
                // from IRec must be a byte array, and its length is the first PK length; the
                // second length is read from PK1 only when two fingers were enrolled. This method
                // has no GenericMaciCatchBlock of its own, so a missing PK or a non-array value
                // raises its exception straight to the COM caller.
                object pk0 = null;
                IRec.GetParam("PK0", ref pk0);
                o__pnPk1Length = Convert.ToInt16(((byte[])pk0).Length);

                if (nbfinger > 1)
                {
                    IRec.GetParam("PK1", ref pk0);
                    o__pnPk2Length = Convert.ToInt16(((byte[])pk0).Length);
                }
            }
            return error_code;
        }

/// <summary>
/// This function erases all the databases of the MorphoAccess terminal.
/// </summary>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short EraseAllDBs(int TimeOut)
        {
            return GenericMaciCatchBlock(() => doEraseAllDBs(TimeOut), 0);
        }

        short doEraseAllDBs(int TimeOut)
        {
            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // Raw four-byte command: an identifier, a two-byte length of 1 stored low byte first,
            // and a value byte of 0.
            ByteVector command = new ByteVector(new byte[] { 0x33, 0x01, 0x00, 0x00 });

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // The reply must be exactly four bytes and echo the identifier; its last byte is the
            // status, read as signed.
            byte[] response_array = mTerminal.SendCommand(command).ToArray();

            if (response_array.Length != 4)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            if (response_array[0] != 0x33)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE);
            }

            return Convert.ToInt16((sbyte)response_array[3]);
        }

        public short EraseAllKeys(int timeout, ref short response)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

/// <summary>
/// This function erases the card contents.
/// </summary>
/// <param name="CardData"></param>
/// <param name="Level"></param>
/// <param name="Timeout"></param>
/// <returns>Error code</returns>
        public short EraseCard(IMACardData CardData, int Level, int Timeout)
        {
            return GenericMaciCatchBlock(() => doEraseCard(CardData, Level, Timeout), 0);
        }

        short doEraseCard(IMACardData CardData, int Level, int Timeout)
        {
            // CardData must be non-null. The timeout serves both as the card wait and, with a
            // margin added, as the transport timeout.
            if ((0 > Timeout) || (null == CardData))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // The transport timeout gets the extra CARD_OPERATION_ADDITIONNAL_TREATMENT_TIME_MS so
            // that the card wait can end on the terminal first. Timeout 3000 gives 8000 ms here
            // and a 3-second card wait below; Timeout 0 gives 5000 ms and a 0-second wait.
            mTerminal.SetTimeoutInMs((uint)Timeout + CARD_OPERATION_ADDITIONNAL_TREATMENT_TIME_MS);

            IMACardProfile ordiprofile;
            int nbProfile;
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // Whole seconds by truncation, with positive values under 1000 rounded up to 1 second.
            uint waitingTimeInSeconds = (uint)(Timeout / 1000);
            if (waitingTimeInSeconds == 0 && Timeout > 0)
            {
                waitingTimeInSeconds = 1;
            }

            Morpho.MorphoAccess.Maci.Encoder cardEncoder = mTerminal.CreateCardEncoder(waitingTimeInSeconds);

            CardProfileSet cardProfile = new CardProfileSet();
            // Every profile of CardData is converted to a library DESFire profile. A profile that
            // is not a DESFire profile, or that fails to convert, is reported as E_INVALIDARG
            // before anything is sent.
            CardData.GetProfileCount(out nbProfile);					// get the profile number

            for (int i = 0; i < nbProfile; i++)
            {
                CardData.GetProfile(i, out ordiprofile);

                try
                {
                    cardProfile.Add((DesfireProfile)CompareTool.ToDesfireProfile(ordiprofile as IMADESFireProfile));
                }
                catch
                {
                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                }
            }

            // All profiles are sent in one erase request; success is reported when it returns
            // without throwing.
            cardEncoder.EraseCard(cardProfile);

            return STATUS;
        }

/// <summary>
/// This function erases all the records of a database.
/// </summary>
/// <param name="Database"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short EraseDB(IMADB Database, int TimeOut)
        {
            return GenericMaciCatchBlock(() => doEraseDB(Database, TimeOut), 0);
        }

        short doEraseDB(IMADB Database, int TimeOut)
        {
            // The database and timeout are checked first; the database id is read after
            // connecting.
            if ((null == Database) || (0 > TimeOut))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);

            byte BaseId;
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                // An id outside 0 to 255, or a parameter that cannot be read, is reported as
                // E_INVALIDARG.
                object objectRetrieved = 0;
                Database.GetParam("DBID", ref objectRetrieved);
                BaseId = Convert.ToByte(objectRetrieved);
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            try
            {
                // Erases the records of the database, unlike DownloadDB, which destroys the
                // database and creates it again.
                mTerminal.CreateDatabaseProxy((uint)BaseId).EraseDatabase();
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (DatabaseException dbException)
            {
                StatusValue status = dbException.GetErrorCode();
                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }
        }

        public short EraseKey(short KeyNumber, short KeyVersion, int TimeOut, ref short response)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

/// <summary>
/// This function erases a language file from the MorphoAccess terminal.
/// </summary>
/// <param name="line_1"></param>
/// <param name="listIndex"></param>
/// <param name="Timeout"></param>
/// <returns>Error code</returns>
        public short EraseLanguageFile(object line_1, int listIndex, int Timeout)
        {
            return GenericMaciCatchBlock(() => doEraseLanguageFile(line_1, listIndex, Timeout), 0);
        }

        short doEraseLanguageFile(object line_1, int listIndex, int Timeout)
        {
            if (0 > Timeout)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)Timeout);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // line_1 must be a string naming the language file to erase; a non-string fails the
            // cast and ends as E_FAIL.
            mTerminal.CreateUserInterface().EraseLanguageFile((string)line_1);
            return STATUS;
        }

/// <summary>
/// This function erases the logs of the MorphoAccess terminal.
/// </summary>
/// <param name="DBID"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short EraseLogs(short DBID, int TimeOut)
        {
            return GenericMaciCatchBlock(() => doEraseLogs(DBID, TimeOut), 0);
        }

        short doEraseLogs(short DBID, int TimeOut)
        {
            // DBID must be 0 to 15 here, a wider range than MAX_DBID. The legacy erase call below
            // takes no database id.
            if ((0 > TimeOut) || (0 > DBID) || (15 < DBID))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            mTerminal.CreateLogProxy().EraseLogLegacy();
            return STATUS;
        }

/// <summary>
/// This function looks for a user in a database and returns its index.
/// </summary>
/// <param name="DBID"></param>
/// <param name="FieldIndex"></param>
/// <param name="RecOffset"></param>
/// <param name="UserData"></param>
/// <param name="RecIndex"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short FindUser(short DBID, int FieldIndex, int RecOffset, object UserData, ref int RecIndex, int TimeOut)
        {
            int recIndex = RecIndex;
            short result = GenericMaciCatchBlock(() => doFindUser(DBID, FieldIndex, RecOffset, UserData, ref recIndex, TimeOut), 0);
            RecIndex = recIndex;
            return result;
        }

        short doFindUser(short DBID, int FieldIndex, int RecOffset, object UserData, ref int RecIndex, int TimeOut)
        {
            // Only the timeout is checked; DBID, FieldIndex and RecOffset are written into the
            // command as given.
            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            byte[] userDataBuffer;
            try
            {
                // UserData is converted to text and encoded as ISO-8859-1 before connecting; a
                // conversion failure is reported as E_INVALIDARG.
                userDataBuffer = Encoding.GetEncoding("iso-8859-1").GetBytes(Convert.ToString(UserData));
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // The value length is 12 fixed bytes (database id, 4-byte field index, 4-byte record
            // offset, data tag, 2-byte data length) plus the data. For "AB" it is 14, and the
            // whole command is 17 bytes: the identifier, 2 length bytes and the 14-byte value.
            int valueLength = 12 + userDataBuffer.Length;
            byte[] command_array = new byte[3 + valueLength];
            command_array[0] = 0x38;
            command_array[1] = (byte)(valueLength);
            command_array[2] = (byte)(valueLength >> 8);
            command_array[3] = (byte)(DBID);
            // Multi-byte numbers are written low byte first; for example FieldIndex 258 becomes
            // 0x02, 0x01, 0x00, 0x00.
            command_array[4] = (byte)(FieldIndex);
            command_array[5] = (byte)(FieldIndex >> 8);
            command_array[6] = (byte)(FieldIndex >> 16);
            command_array[7] = (byte)(FieldIndex >> 24);
            command_array[8] = (byte)(RecOffset);
            command_array[9] = (byte)(RecOffset >> 8);
            command_array[10] = (byte)(RecOffset >> 16);
            command_array[11] = (byte)(RecOffset >> 24);
            command_array[12] = 0x14;
            command_array[13] = (byte)(userDataBuffer.Length);
            command_array[14] = (byte)(userDataBuffer.Length >> 8);
            userDataBuffer.CopyTo(command_array, 15);

            ByteVector command = new ByteVector(command_array);
            ByteVector response = mTerminal.SendCommand(command);

            // The identifier is checked before the size, so a wrong reply of any non-zero length
            // gives BAD_RESPONSE_TYPE, while an empty reply falls through to BAD_RESPONSE_SIZE.
            if (response.Count > 0 && response[0] != 0x38)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE);
            }

            // A valid reply is 8 bytes: the identifier, 2 length bytes, the status and a 4-byte
            // index.
            if (response.Count != 8)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            // A nonzero status is returned as a signed byte.
            if (response[3] != Convert.ToByte(MAERROR.ILVOK))
            {
                return Convert.ToInt16((sbyte)response[3]);
            }

            // The index is read low byte first: bytes 05 01 00 00 give 261.
            RecIndex = response[4] | (response[5] << 8) | (response[6] << 16) | (response[7] << 24);
            return Convert.ToInt16(MAERROR.ILVOK);
        }

        public short GarbageCollector(int TimeOut, short DbId)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

        /// <summary>
        /// This maps MACI exceptions to legacy error codes. Connection failures become
        /// NO_CONNECTION and make the next call connect again, transport timeouts become
        /// BAD_RESPONSE_SIZE, and other terminal errors go through ConvertStatusValueToShort with
        /// NO_CONNECTION as the default.
        /// </summary>
        short GenericMaciCatchBlock(Func<short> action, short defaultValue)
        {
            try
            {
                // The action is invoked once. The do-method returns its own code for expected
                // failures, and only exceptions reach the handlers below.
                return action.Invoke();
            }
            catch (LicenceException)
            {
                // A licence failure is reported as E_FAIL; defaultValue is returned only if
                // control comes back from the factory.
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_FAIL.HResultCode, "");
                return defaultValue;
            }
            catch (NotConnectedException)
            {
                // Clearing the flag makes the next Connect build a new connection instead of
                // reusing one that has failed.
                mIsConnected = false;
                return Convert.ToInt16(MAERROR.NO_CONNECTION);
            }
            catch (ConnectionFailedException)
            {
                mIsConnected = false;
                return Convert.ToInt16(MAERROR.NO_CONNECTION);
            }
            catch (CommunicationTimeoutException)
            {
                // A transport timeout leaves mIsConnected as it is and is reported as
                // BAD_RESPONSE_SIZE, the same code used for a zero timeout.
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }
            catch (TerminalException terminalException)
            {
                // Other terminal errors are translated with NO_CONNECTION as the fallback for
                // statuses not in the table.
                StatusValue terminalError = terminalException.GetErrorCode();
                return ConvertStatusValueToShort(terminalError, Convert.ToInt16(MAERROR.NO_CONNECTION));
            }
            catch (Exception ex)
            {
                // Argument, not-implemented, out-of-memory and COM exceptions are rethrown
                // unchanged, so COM callers get their own HRESULTs. Everything else, such as a
                // NullReferenceException from a null argument, becomes E_FAIL.
                if ((ex is ArgumentException) || (ex is NotImplementedException) || (ex is OutOfMemoryException) || (ex is COMException))
                {
                    throw;
                }
                else
                {
                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_FAIL.HResultCode, "");
                    return defaultValue;
                }
            }
        }

/// <summary>
///  This function gets a record from a database
/// </summary>
/// <param name="i_pnDBid"></param>
/// <param name="i_pbstrUserID"></param>
/// <param name="o_pvReturnData"></param>
/// <param name="i_nTimeOut"></param>
/// <returns>Error code</returns>
        public short GetBaseRecord(ref short i_pnDBid, ref string i_pbstrUserID, ref object o_pvReturnData, int i_nTimeOut)
        {
            // The three ref values go through locals for the lambda. Only o_pvReturnData is
            // written by doGetBaseRecord, so the id and user id come back as passed.
            short dbId = i_pnDBid;
            string userId = i_pbstrUserID;
            object returnData = o_pvReturnData;
            short result = GenericMaciCatchBlock(() => doGetBaseRecord(ref dbId, ref userId, ref returnData, i_nTimeOut), 0);
            i_pnDBid = dbId;
            i_pbstrUserID = userId;
            o_pvReturnData = returnData;
            return result;
        }

        short doGetBaseRecord(ref short i_pnDBid, ref string i_pbstrUserID, ref object o_pvReturnData, int i_nTimeOut)
        {
            if (0 > i_nTimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)i_nTimeOut);

            ByteVector command = null;
            // The single id and user id are wrapped in one-element arrays so that the
            // several-records builder can be reused with GET_DB_RECORD.
            short[] i_pnDBids = { i_pnDBid };
            string[] i_pbstrUserIDs = { i_pbstrUserID };
            
            short connectionStatus = checkParametersAndCreateILVforHandleSeveralRecords(GET_DB_RECORD, i_pnDBids, i_pbstrUserIDs, ref command);
            if (Convert.ToInt16(MAERROR.ILVOK) != connectionStatus)
            {
                return connectionStatus;
            }

            connectionStatus = Connect();

            if (connectionStatus != Convert.ToInt16(MAERROR.ILVOK))
            {
                return connectionStatus;
            }

            // The command runs inside a distant session, which is closed in a finally block even
            // if SendCommand throws.
            mTerminal.OpenDistantSession();
            ByteVector response;
            try
            {
                response = mTerminal.SendCommand(command);
            }
            finally
            {
                mTerminal.CloseDistantSession();
            }

            // The reply is read at fixed offsets that assume the short length form: identifier at
            // 0, length at 1 and 2, global status at 3, sub-command at 4, sub-length at 5 and 6,
            // sub-status at 7, and record bytes from index 8.
            byte[] response_array = response.ToArray();

            if (response_array.Length < 4)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            if (response_array[0] != HANDLE_SEVERAL_RECORD)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE);
            }

            // A nonzero global status is returned as a signed byte.
            if (response_array[3] != Convert.ToInt16(MAERROR.ILVOK))
            {
                return Convert.ToInt16((sbyte)response_array[3]);
            }


            if (response_array.Length < 8)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            if (response_array[4] != GET_DB_RECORD)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE);
            }

            // The sub-length counts the sub-status byte, so the record is one byte shorter: a
            // sub-length of 16 means 15 record bytes at indexes 8 to 22.
            int recordLength = ((response_array[5] | (response_array[6] << 8)) - 1);

            if (response_array[7] != Convert.ToInt16(MAERROR.ILVOK))
            {
                return Convert.ToInt16((sbyte)response_array[7]);
            }

            // The reply must hold the whole record; any bytes after it, such as further
            // sub-replies, are ignored.
            if (response_array.Length < 8 + recordLength)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            byte[] ret = new byte[recordLength];
            Array.Copy(response_array, 8, ret, 0, recordLength);
            
            // The raw record bytes go back to the caller as a byte array.
            o_pvReturnData = ret;

            return Convert.ToInt16(MAERROR.ILVOK);
        }

        /// <summary>
        /// Reports the shared mode's numeric value, which reflects the last setComMode or
        /// successful initSSL made by any instance.
        /// </summary>
        public int getComMode()
        {
            return Convert.ToInt32(g_ComMode);
        }

/// <summary>
/// This function gets a cryptographic object.
/// </summary>
/// <param name="ICryObj"></param>
/// <param name="IDCryObj"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short GetCryptoObject(IMACryptoObject ICryObj, string IDCryObj, int TimeOut)
        {
            return GenericMaciCatchBlock(() => doGetCryptoObject(ICryObj, IDCryObj, TimeOut), 0);
        }

        short doGetCryptoObject(IMACryptoObject ICryObj, string IDCryObj, int i_i_TimeOut)
        {
            // A crypto object, an identifier and a non-negative timeout are required.
            if ((0 > i_i_TimeOut) || (ICryObj == null) || (null == IDCryObj))
            {
				MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)i_i_TimeOut);
			short STATUS = Connect();
			if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
			{
				return STATUS;
			}

            uint cryptoObjectIdentifier;
            try
            {
                // The identifier must be exactly 8 hex digits, i.e. 4 bytes, combined high byte
                // first: "0000010A" gives 0x0000010A, which is 266. An odd length, non-hex text or
                // any other length is reported as E_INVALIDARG.
                byte[] TempIDCryObj = HexStringToByteArray(IDCryObj);
                if (TempIDCryObj.Length != 4)
                {
                    throw new System.ArgumentException();
                }
                cryptoObjectIdentifier = ((uint)(TempIDCryObj[0]) << 24) | ((uint)(TempIDCryObj[1]) << 16) | ((uint)(TempIDCryObj[2]) << 8) | (TempIDCryObj[3]);
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

			try
			{
                // Reads the object from the terminal's key management system and stores its data
                // in ICryObj as an uppercase hex string, the same form that SetSeveralCryptoObject
                // parses.
                ICryptoObject crypto = mTerminal.CreateKeyManagementSystem().RetrieveCryptoObject(cryptoObjectIdentifier);

                try
                {
                    ICryObj.SetParam("DATA", ByteArrayToHexString(crypto.GetData()));
                }
                catch
                {
                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                }
                return Convert.ToInt16(MAERROR.ILVOK);
            }
			catch (TerminalException protocolException)
			{
                StatusValue status = protocolException.GetErrorCode();
                // Secure-module statuses have dedicated codes here; all other statuses use the
                // common table.
                switch (status)
                {
                    // Code error returned by som4_error
                    case StatusValue.MA_SOM4_ERR:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR);
                    case StatusValue.MA_SOM4_ERR_FS:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_FS);
                    case StatusValue.MA_SOM4_ERR_MEM:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_MEM);
                    case StatusValue.MA_SOM4_KEY_VERSION_INVALID:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_KEY_VERSION_INVALID);
                    case StatusValue.MA_SOM4_INVALID_PARAMETER:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_INVALID_PARAMETER);
                    case StatusValue.MA_SOM4_KEY_NOT_FOUND:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_KEY_NOT_FOUND);
                    case StatusValue.MA_SOM4_ERR_INTERNAL:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_INTERNAL);
                    case StatusValue.MA_SOM4_NOT_OPENED:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_NOT_OPENED);
                    case StatusValue.MA_SOM4_ERR_ACCESS_DENIED:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_ACCESS_DENIED);
                    case StatusValue.MA_SOM4_ERR_FILE_DOES_NOT_EXIST:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_FILE_DOES_NOT_EXIST);
                    case StatusValue.MA_SOM4_ERR_KEY_DOES_NOT_EXIST:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_KEY_DOES_NOT_EXIST);
                    case StatusValue.MA_SOM4_ERR_ACCESS_FILE_DOES_NOT_EXIST:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_ACCESS_FILE_DOES_NOT_EXIST);
                    case StatusValue.MA_SOM4_ERR_CAN_NOT_OPEN_ACCESS_FILE:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_CAN_NOT_OPEN_ACCESS_FILE);
                    case StatusValue.MA_SOM4_ERR_CAN_NOT_WRITE_ACCESS_FILE:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_CAN_NOT_WRITE_ACCESS_FILE);
                    case StatusValue.MA_SOM4_ERR_CAN_NOT_READ_ACCESS_FILE:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_CAN_NOT_READ_ACCESS_FILE);
                    case StatusValue.MA_SOM4_ERR_BAD_SIGNATURE:
                        return Convert.ToInt16(MAERROR.ILVERR_SOM_ERR_BAD_SIGNATURE);
                    default:
                        return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
                }
            }
        }

/// <summary>
/// This function retrieves a public data field from the MorphoAccess terminal.
/// </summary>
/// <param name="DBID"></param>
/// <param name="FieldIndex"></param>
/// <param name="UserID"></param>
/// <param name="ReturnData"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short GetData(short DBID, int FieldIndex, object UserID, ref object ReturnData, int TimeOut)
        {
            object returnData = ReturnData;
            short result = GenericMaciCatchBlock(() => doGetData(DBID, FieldIndex, UserID, ref returnData, TimeOut), 0);
            ReturnData = returnData;
            return result;
        }

        short doGetData(short DBID, int FieldIndex, object UserID, ref object ReturnData, int TimeOut)
        {
            string recordId;
            // UserID is converted to text first so that its length can be checked against
            // MADB.MAX_USERID_SIZE together with the id, field index and timeout.
            try
            {
                recordId = Convert.ToString(UserID);
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            if ((DBID < 0) || (DBID > MAX_DBID) || (FieldIndex < 0) || (TimeOut < 0) || (recordId.Length > MADB.MAX_USERID_SIZE))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            DatabaseProxy dbProxy = mTerminal.CreateDatabaseProxy((uint)DBID);

            try
            {
                // Reads one public field of the user with this record id; the bytes are decoded as
                // ISO-8859-1 and returned as a string.
                ByteVector retrieved = dbProxy.RetrievePublicFieldByUserId(recordId, (uint)FieldIndex);
                byte[] retrievedUTFArray = new byte[retrieved.Count];
                retrieved.CopyTo(retrievedUTFArray);
                ReturnData = Encoding.GetEncoding("iso-8859-1").GetString(retrievedUTFArray);
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (DatabaseException dbException)
            {
                StatusValue status = dbException.GetErrorCode();
                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }
        }

        public void GetLicenseStatus(ref int o_hLicenseStatus)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
        }

/// <summary>
/// This function retrieves log entries from a log file.
/// </summary>
/// <param name="i_bstrFileName"></param>
/// <param name="i_pLogsFile"></param>
/// <param name="o_pvReturnData"></param>
/// <param name="i_nTimeOut"></param>
/// <returns>Error code.</returns>
        public short GetLogsInFile(string i_bstrFileName, IMALogsFile[] i_pLogsFile, ref object o_pvReturnData, int i_nTimeOut)
        {
            object returnData = o_pvReturnData;
            short result = GenericMaciCatchBlock(() => doGetLogsInFile(i_bstrFileName, i_pLogsFile, ref returnData, i_nTimeOut), 0);
            o_pvReturnData = returnData;
            return result;
        }

        public short doGetLogsInFile(string i_bstrFileName, IMALogsFile[] i_pLogsFile, ref object o_pvReturnData, int i_nTimeOut)
        {
            // The log list must be non-null and the file name at most 12 characters; a null file
            // name fails on Length and ends as E_FAIL.
            if ((null == i_pLogsFile) || (0 > i_nTimeOut) || 12 < i_bstrFileName.Length)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)i_nTimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            ArrayList logsInFile = new ArrayList();
            ByteVector LogLinesData;

            try
            {
                UserLogProxy userLogProxy = mTerminal.CreateUserLogProxy(i_bstrFileName);

                // Each IMALogsFile supplies an offset, a maximum count and a byte pattern for one
                // query, and the matching entries of all queries are appended in order to a single
                // list.
                for (int i = 0; i < i_pLogsFile.GetLength(0); i++)
                {
                    // CheckMALogsFile runs first. The object must then be a MALogsFile, because
                    // only that class exposes the getters used below.
                    i_pLogsFile[i].CheckMALogsFile();
                    MALogsFile currentlog = i_pLogsFile[i] as MALogsFile;
                    
                    ByteVector pattern = new ByteVector(currentlog.getPattern());

                    UserLogIterator LogsIterator = userLogProxy.RetrieveLogEntries(currentlog.getOffset(), currentlog.getMaxNumOfLogs(), pattern);

                    while (LogsIterator.HasNext())
                    {
                        LogLinesData = LogsIterator.Next();
                        byte[] byteArray = VectorTools.ToArray(LogLinesData);
                        logsInFile.Add(byteArray);
                    }
                }
                // Returns an ArrayList with one byte array per entry; a missing file gives
                // LOG_FILE_NOT_EXIST and returns no data.
                o_pvReturnData = logsInFile;
                return STATUS;

            }
            catch (MaciFileNotFoundException)
            {
                return Convert.ToInt16(MAERROR.LOG_FILE_NOT_EXIST);
            }
        }

/// <summary>
/// This function gets the number of log entries matching with a log pattern.
/// </summary>
/// <param name="i_bstrFileName"></param>
/// <param name="i_nPatternSize"></param>
/// <param name="i_pvPattern"></param>
/// <param name="i_nTimeOut"></param>
/// <param name="o_nCount"></param>
/// <returns>Error code</returns>
        public short GetNumberOfLogsInFile(string i_bstrFileName, uint i_nPatternSize, ref object i_pvPattern, int i_nTimeOut, ref uint o_nCount)
        {
            uint count = o_nCount;
            object pattern = i_pvPattern;
            short result = GenericMaciCatchBlock(() => doGetNumberOfLogsInFile(i_bstrFileName, i_nPatternSize, ref pattern, i_nTimeOut, ref count), 0);
            o_nCount = count;
            i_pvPattern = pattern;
            return result;
        }

        short doGetNumberOfLogsInFile(string i_bstrFileName, uint i_nPatternSize, ref object i_pvPattern, int i_nTimeOut, ref uint o_nCount)
        {

            // The pattern must be present. i_nPatternSize is only range-checked against 32767; the
            // pattern sent is the whole array.
            if ((i_bstrFileName == null) || (null == i_pvPattern) || (32767 < i_nPatternSize) || (0 > i_nTimeOut) || 12 < i_bstrFileName.Length)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }
            mTerminal.SetTimeoutInMs((uint)i_nTimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                UserLogProxy userLogProxy = mTerminal.CreateUserLogProxy(i_bstrFileName);

                // The VARIANT must hold a byte array; any other type fails the cast and is
                // reported as E_INVALIDARG through the InvalidCastException clause.
                ByteVector pattern = new ByteVector((byte[])i_pvPattern);

                // Counts the entries in the file that match the pattern.
                o_nCount = userLogProxy.RetrieveNumberOfLogEntries(pattern);
            }
            catch (MaciFileNotFoundException)
            {
                return Convert.ToInt16(MAERROR.LOG_FILE_NOT_EXIST);
            }
            catch (System.InvalidCastException)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            return STATUS;
        }



/// <summary>
///  This function obtains a characteristic of the Component Object.
/// </summary>
/// <param name="ParamName"></param>
/// <param name="Value"></param>
        public void GetParam(string ParamName, ref object Value)
        {
            // Parameter names are matched case-sensitively and spelled as here, for example
            // IPADRESS. Address, port, DHCP mode, host name and the LED flag come from this
            // object; the other values are read from mTerminal. Any failure, including an unknown
            // descriptor, is reported as E_INVALIDARG. This method is not wrapped by
            // GenericMaciCatchBlock and does not call Connect.
            try
            {
                switch (ParamName)
                {
                    case "IPADRESS":
                        Value = mIpAddress;
                        break;

                    case "PORTNUMBER":
                        // The port is returned as an unsigned 16-bit value; a negative stored port
                        // fails here and is reported as E_INVALIDARG.
                        Value = Convert.ToUInt16(mPortNumber);
                        break;

                    case "MATYPE":
                        Value = Convert.ToInt16(mTerminal.GetTerminalType());
                        break;

                    case "SERIALNUM":
                        Value = Convert.ToString(mTerminal.GetSerialNumber());
                        break;

                    case "MINORVERSION":
                        Value = Convert.ToByte(mTerminal.GetMinorFirmwareVersion());
                        break;

                    case "MAJORVERSION":
                        Value = Convert.ToInt16(mTerminal.GetMajorFirmwareVersion());
                        break;

                    case "NBDB":
                        // The database count is returned as a char whose code equals the count, so
                        // a count of 2 becomes the character with code 2.
                        Value = Convert.ToChar(mTerminal.GetDatabaseCount());
                        break;

                    case "NBUSERDB":
                        Value = Convert.ToInt16(mTerminal.GetMaxNumberOfUsersPerBase());
                        break;

                    case "DHCPMODE":
                        Value = Convert.ToInt16(mDhcpMode);
                        break;

                    case "MANAME":
                        Value = mMAHostName;
                        break;

                    case "PLATFORMTYPE":
                        Value = Convert.ToByte(mTerminal.GetPlatformType());
                        break;

                    case "TERMINALSERIALNB":
                        Value = Convert.ToString(mTerminal.GetExtendedSerialNumber());
                        break;

                    case "EMBEDDEDMACIVERSION":
                        Value = Convert.ToString(mTerminal.GetEmbeddedMaciVersion());
                        break;

                    case "RECBUFFSIZE":
                        Value = Convert.ToInt16(mTerminal.GetReceiptBufferSize());
                        break;

                    case "SENDBUFFSIZE":
                        Value = Convert.ToInt16(mTerminal.GetSendBufferSize());
                        break;

                    case "READERTYPE":
                        Value = Convert.ToByte(mTerminal.GetReaderType());
                        break;

                    case "CONTACTLESSVERSION":
                        Value = Convert.ToString(mTerminal.GetContactlessVersion());
                        break;

                    case "KEYBOARDTYPE":
                        Value = Convert.ToByte(mTerminal.GetKeyboardType());
                        break;

                    case "SCREENTYPE":
                        Value = Convert.ToByte(mTerminal.GetScreenType());
                        break;

                    case "BUZZERTYPE":
                        Value = Convert.ToByte(mTerminal.GetBuzzerType());
                        break;

                    case "PRODUCTINFO":
                        Value = Convert.ToString(mTerminal.GetBioSensorProductInfo());
                        break;

                    case "SENSORINFO":
                        Value = Convert.ToString(mTerminal.GetBioSensorSensorInfo());
                        break;

                    case "SOFTINFO":
                        Value = Convert.ToString(mTerminal.GetBioSensorSoftwareInfo());
                        break;

                    case "SOFTVERSION":
                        Value = Convert.ToString(mTerminal.GetBioSensorVersionInfo());
                        break;

                    case "APPNAME":
                        Value = Convert.ToString(mTerminal.GetBioApplicationName());
                        break;

                    case "APPVERSION":
                        Value = Convert.ToString(mTerminal.GetBioApplicationVersion());
                        break;

                    case "APPCOMMENT":
                        Value = Convert.ToString(mTerminal.GetBioApplicationComment());
                        break;

                    case "WakeupLedOnAtEnroll":
                        Value = mWakeupLedOnAtEnroll;
                        break;

                    case "DESCRIPTORS":
                        IEnumerable<string> descriptors = mTerminal.GetDescriptors();
                        // Descriptors are joined with ';', for example A;B;C. An empty list makes
                        // Aggregate throw InvalidOperationException, which is reported as
                        // E_INVALIDARG.
                        Value = descriptors.Aggregate((current, next) => current + ";" + next);
                        break;

                    default:
                        // Names not listed above are looked up as terminal descriptors and
                        // returned as strings.
                        try
                        {
                            Value = Convert.ToString(mTerminal.GetDescriptorValue(ParamName));
                        }
                        catch
                        {                            
                            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                        }
                        break;
                }
            }
            catch
            {                
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }
        }

/// <summary>
/// This function gets a field from the public data.
/// </summary>
/// <param name="DBID"></param>
/// <param name="FieldIndex"></param>
/// <param name="ReturnData"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short GetPublicField(short DBID, int FieldIndex, int[] ReturnData, int TimeOut)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

/// <summary>
/// This function gets a list of public data field.
/// </summary>
/// <param name="DBID"></param>
/// <param name="FieldIndex"></param>
/// <param name="ReturnData"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short GetPublicFields(short DBID, int FieldIndex, ref object ReturnData, int TimeOut)
        {
            object returnData = ReturnData;
            short result = GenericMaciCatchBlock(() => doGetPublicFields(DBID, FieldIndex, ref returnData, TimeOut), 0);
            ReturnData = returnData;
            return result;
        }

        short doGetPublicFields(short DBID, int FieldIndex, ref object ReturnData, int TimeOut)
        {
            // Database id 0 to MAX_DBID, and a non-negative field index and timeout.
            if ((DBID < 0) || (DBID > MAX_DBID) || (FieldIndex < 0) || (TimeOut < 0))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                DatabaseProxy dbProxy = mTerminal.CreateDatabaseProxy((uint)DBID);
                // Fetches the requested field for every record of the database in one call.
                RecordSet requestedData = dbProxy.RetrieveAllPublicFields((uint)FieldIndex);

                string fieldName = "";
                // Field index 0 returns record ids. Index n returns the field at position n-1 of
                // the database format, so FieldIndex 2 reads the second field by its name.
                if (FieldIndex > 0)
                {
                    fieldName = dbProxy.GetFormat().GetField((uint)FieldIndex - 1).GetName();
                }

                RecordSetIterator iterator = requestedData.Iterator();

                List<string> dataArray = new List<string>();
                while (iterator.HasNext())
                {
                    Record record = iterator.Next();
                    if (FieldIndex <= 0)
                    {
                        dataArray.Add(record.GetRecordId());
                    }
                    else
                    {
                        ByteVector retrieved = record.GetUserDataField(fieldName);
                        byte[] retrievedArray = new byte[retrieved.Count];
                        retrieved.CopyTo(retrievedArray);
                        dataArray.Add(Encoding.GetEncoding("iso-8859-1").GetString(retrievedArray));
                    }
                }

                // Results are returned as a string array with one value per record, in iterator
                // order.
                ReturnData = dataArray.ToArray();
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (DatabaseException dbException)
            {
                StatusValue status = dbException.GetErrorCode();
                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }
            catch (MaciArgumentOutOfRangeException)
            {
                // A field index beyond the format is reported as FIELD_NOT_FOUND, whichever of the
                // two out-of-range exceptions is raised.
                return Convert.ToInt16(MAERROR.FIELD_NOT_FOUND);
            }
            catch (ArgumentOutOfRangeException)
            {
                return Convert.ToInt16(MAERROR.FIELD_NOT_FOUND);
            }
        }

/// <summary>
/// This function retrieves a sequence of records from the MorphoAccess terminal, while checking that all precondition is respected
/// </summary>
/// <param name="i_pnDBid"></param>
/// <param name="i_pbstrUserID"></param>
/// <param name="o_pvReturnData"></param>
/// <param name="i_nTimeOut"></param>
/// <returns>Error code</returns>
        public short GetSeveralRecords(short[] i_pnDBid, string[] i_pbstrUserID, ref object o_pvReturnData, int i_nTimeOut)
        {
            object returnData = o_pvReturnData;
            short result = GenericMaciCatchBlock(() => doGetSeveralRecords(i_pnDBid, i_pbstrUserID, ref returnData, i_nTimeOut), 0);
            o_pvReturnData = returnData;
            return result;
        }

        short doGetSeveralRecords(short[] i_pnDBid, string[] i_pbstrUserID, ref object o_pvReturnData, int i_nTimeOut)
        {
            if (0 > i_nTimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)i_nTimeOut);
            
            ByteVector command = null;
            // Same builder and session handling as in DelSeveralRecords, with GET_DB_RECORD as the
            // sub-command.
            short connectionStatus = checkParametersAndCreateILVforHandleSeveralRecords(GET_DB_RECORD, i_pnDBid, i_pbstrUserID, ref command);

            if (Convert.ToInt16(MAERROR.ILVOK) != connectionStatus)
            {
                return connectionStatus;
            }

            connectionStatus = Connect();
            if (connectionStatus != Convert.ToInt16(MAERROR.ILVOK))
            {
                return connectionStatus;
            }

            mTerminal.OpenDistantSession();
            ByteVector response;
            try
            {
                response = mTerminal.SendCommand(command);
            }
            finally
            {
                mTerminal.CloseDistantSession();
            }
            
            byte[] response_array = response.ToArray();

            if (response_array.Length < 4)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            if (response_array[0] != HANDLE_SEVERAL_RECORD)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE);
            }

            int valueLength = ((response_array[1] == 0xff) && (response_array[2] == 0xff)) ? 6 : 2;

            int responseLength;

            if ((valueLength == 6) && (response_array.Length < 8))
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            // The declared payload length is read from the short or the long length form, low byte
            // first.
            responseLength = (valueLength == 2) ? response_array[1] | (response_array[2] << 8) :
                response_array[3] | (response_array[4] << 8) | (response_array[5] << 16) | (response_array[6] << 24);

            if (response_array[1 + valueLength] != Convert.ToInt16(MAERROR.ILVOK))
            {
                return Convert.ToInt16((sbyte)response_array[valueLength + 1]);
            }


            // Same minimum size as in DelSeveralRecords, so that the first sub-reply's header and
            // status can be read.
            if (response_array.Length < 1 + valueLength + 1 + 1 + 2 + 1)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            if (response_array[1 + valueLength + 1] != GET_DB_RECORD)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_TYPE);
            }

            // A nonzero status in the first sub-reply is returned as a signed byte.
            if (response_array[1 + valueLength + 1 + 1 + 2] != Convert.ToInt16(MAERROR.ILVOK))
            {
                return Convert.ToInt16((sbyte)response_array[1 + valueLength + 1 + 1 + 2]);
            }

            // The total size must equal the identifier plus the length bytes plus the declared
            // length exactly; a reply that is too short or padded gives BAD_RESPONSE_SIZE.
            if (response_array.Length != 1 + valueLength + responseLength)
            {
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            // Returns the payload without the global status. With the short form and a declared
            // length of 20, the reply is 23 bytes and indexes 4 to 22 (19 bytes) are copied,
            // starting with the first sub-reply's sub-command byte, so the caller receives every
            // sub-reply.
            byte[] ret = new byte[responseLength - 1];
            Array.Copy(response_array, 1 + valueLength + 1, ret, 0, responseLength - 1);
            
            try
            {
                o_pvReturnData = ret;
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            return Convert.ToInt16(MAERROR.ILVOK);
        }

/// <summary>
/// In 1-to-N biometric authentification, identificates a user out of the records in the MorphoAccess terminal.
/// </summary>
/// <param name="DbId"></param>
/// <param name="MatchThreshold"></param>
/// <param name="TimeOut"></param>
/// <param name="result"></param>
/// <param name="UserIndex"></param>
/// <param name="UserId"></param>
/// <param name="ConnectionTimeOut"></param>
/// <returns>Error code</returns>
        public short Identify(short DbId, short MatchThreshold, int TimeOut, ref short result, ref int UserIndex, ref string UserId, int ConnectionTimeOut)
        {
            short identifyStatus = result;
            int userIndex = UserIndex;
            string userId = UserId;
            short status = GenericMaciCatchBlock(() => doIdentify(DbId, MatchThreshold, TimeOut, ref identifyStatus, ref userIndex, ref userId, ConnectionTimeOut), 0);
            result = identifyStatus;
            UserIndex = userIndex;
            UserId = userId;
            return status;
        }

        short doIdentify(short DbId, short MatchThreshold, int TimeOut, ref short result, ref int UserIndex, ref string UserId, int ConnectionTimeOut)
        {
            // MatchThreshold must be 0 to 10 and the database id 0 to MAX_DBID.
            if ((TimeOut < 0) || (DbId < 0) || (MAX_DBID < DbId) || (MatchThreshold < 0) || (MatchThreshold > 10))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short STATUS = Connect();

            if (Convert.ToInt16(MAERROR.ILVOK) != STATUS)
            {
                return STATUS;
            }

            try
            {
                // Same seconds rounding as in doAuthenticate.
                uint timeoutInSeconds = Convert.ToUInt32(TimeOut);
                timeoutInSeconds /= 1000;
                if ((TimeOut != 0) && (timeoutInSeconds == 0))
                {
                    timeoutInSeconds = 1;
                }

                // Identification runs against the given database with an empty format and without
                // a matching score.
                IdentificationResult identifyResult = mTerminal.CreateBioManager().Identify(Convert.ToUInt32(DbId), new DatabaseFormat(), Convert.ToUInt32(MatchThreshold), ReturnMatchingScore.DO_NOT_RETURN_MATCHING_SCORE, timeoutInSeconds);

                BiometricStatus status = identifyResult.GetStatus();

                // Result carries the biometric status. The user index and id are set only on
                // SUCCESS, and ILVOK is returned for any status once identification has run.
                result = Convert.ToInt16(status);

                if (status == BiometricStatus.SUCCESS)
                {
                    UserIndex = Convert.ToInt32(identifyResult.GetUserDbIndex());
                    UserId = identifyResult.GetRecord().GetRecordId();
                }

                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (MaciArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
            catch (OperationTimeoutException)
            {
                return Convert.ToInt16(MAERROR.TIMEOUT);
            }
            catch (BiometricException bioException)
            {
                StatusValue status = bioException.GetErrorCode();

                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }
        }

        /// <summary>
        /// Type codes 100 to 199 count as this family: 150 does, 200 does not.
        /// </summary>
        internal static bool isMA1xx(short MAType)
        {
            return (MAType >= 100) && (MAType <= 199);
        }

        /// <summary>
        /// Type codes 500 to 599; doDownloadDB uses this to skip its second creation attempt, so a
        /// terminal of type 520 gets the first error back.
        /// </summary>
        internal static bool isMA5xx(short MAType)
        {
            return (MAType >= 500) && (MAType <= 599);
        }

        /// <summary>
        /// True when the terminal lists a finger-vein sensor among its peripherals; doEnrol uses
        /// this to choose the PK export format and the LED bit.
        /// </summary>
        internal bool isMAVP()
        {
            return ((ITerminal)mTerminal).GetPeripherals().Contains(TerminalPeripheral.FINGER_VEIN_SENSOR);
        }

/// <summary>
/// This function load a language file into the MorphoAccess terminal.
/// </summary>
/// <param name="fileName"></param>
/// <param name="nbRetry"></param>
/// <param name="Timeout"></param>
/// <returns>Error code</returns>
        public short LoadLanguageFile(object fileName, int nbRetry, int Timeout)
        {
            return GenericMaciCatchBlock(() => doLoadLanguageFile(fileName, nbRetry, Timeout), 0);
        }

        short doLoadLanguageFile(object fileName, int nbRetry, int Timeout)
        {
            if ((Timeout < 0) || (nbRetry < 0))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            string file = string.Empty;

            byte[] buffer = null;
            try
            {
                // fileName must be a string holding a local file path; any other type fails the
                // cast and is reported as E_INVALIDARG.
                file = (string)fileName;
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)Timeout);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }
         
            UserInterface userInterface = mTerminal.CreateUserInterface();

            try
            {
                // The whole local file is read and uploaded in one request. Any failure here, in
                // reading the file or in uploading it, becomes FILE_ERROR. Connection errors in
                // this step therefore do not reach GenericMaciCatchBlock, and mIsConnected is not
                // cleared.
                buffer = System.IO.File.ReadAllBytes(file);
                userInterface.UploadLanguageFile(new ByteVector(buffer));
                return STATUS;
            }
            catch
            {
                return Convert.ToInt16(MAERROR.FILE_ERROR);
            }
        }

/// <summary>
/// This function opens a Distant Session on the MorphoAccess Terminal.
/// </summary>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
		public short OpenDistantSession(int TimeOut)
		{
            return GenericMaciCatchBlock(() => doOpenDistantSession(TimeOut), 0);
		}

        short doOpenDistantSession(int TimeOut)
		{
            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                mTerminal.OpenDistantSession();
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (DistantSessionException distSessionException)
            {
                StatusValue status = distSessionException.GetErrorCode();

                // Opening a session that is already open is reported as BAD_IP_OR_PORT; other
                // session errors go through the common table.
                if (status == StatusValue.MA_SESSION_ALREADY_OPEN)
                {
                    return Convert.ToInt16(MAERROR.BAD_IP_OR_PORT);
                }
                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }
		}

/// <summary>
/// This function sends command to the MA Device allowing to check connection status.
/// </summary>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short Ping(int TimeOut)
        {
            return GenericMaciCatchBlock(() => doPing(TimeOut), 0);
        }

        short doPing(int TimeOut)
        {
            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // A zero timeout gives NO_CONNECTION before connecting, whereas in most methods
            // doConnect answers a zero timeout with BAD_RESPONSE_SIZE.
            if (0 == TimeOut)
            {
                return Convert.ToInt16(MAERROR.NO_CONNECTION);
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);

            short STATUS = Connect();
            
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // Pings with an empty payload; success means no exception was thrown.
            mTerminal.Ping(new ByteVector());
            return Convert.ToInt16(MAERROR.ILVOK);
        }


/// <summary>
/// This function displays a message and waits until if timeout or if a key is pressed.
/// </summary>
/// <param name="PositionX"></param>
/// <param name="PositionY"></param>
/// <param name="Message"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code.</returns>
        public short PrintScreen(short PositionX, short PositionY, string Message, int TimeOut)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

       

/// <summary>
/// This funtion reads the card contents.
/// </summary>
/// <param name="CardData"></param>
/// <param name="Timeout"></param>
/// <returns>Error code</returns>
        public short ReadCard(IMACardData CardData, int Timeout)
        {
            return GenericMaciCatchBlock(() => doReadCard(CardData, Timeout), 0);
        }

        short doReadCard(IMACardData CardData, int Timeout)
        {
            if ((Timeout < 0) || (CardData == null))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // Same timeout margin and seconds rounding as in doEraseCard.
            mTerminal.SetTimeoutInMs((uint)Timeout + CARD_OPERATION_ADDITIONNAL_TREATMENT_TIME_MS);

            IMACardProfile ordiprofile;
            int nb_profile;
            string fileName;
            int fileId;
            int fileSize;
            object fileAccess;

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            uint waitingTimeInSeconds = (uint)(Timeout / 1000);
            if (waitingTimeInSeconds == 0 && Timeout > 0)
            {
                waitingTimeInSeconds = 1;
            }

            Morpho.MorphoAccess.Maci.Encoder cardEncoder = mTerminal.CreateCardEncoder(waitingTimeInSeconds);
            CardProfileSet cardProfile = new CardProfileSet();
            // Every profile of CardData is converted into a DESFire profile for the read request;
            // a conversion failure is reported as E_INVALIDARG.
            CardData.GetProfileCount(out nb_profile);                               // get the profile number
            for (int i = 0; i < nb_profile; i++)
            {
                CardData.GetProfile(i, out ordiprofile);
                try
                {
                    cardProfile.Add((DesfireProfile)CompareTool.ToDesfireProfile(ordiprofile as IMADESFireProfile));
                }
                catch
                {
                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                }
            }
            
            // The returned card profile is treated as a DESFire profile, and only its first
            // application's files are copied back.
            CardProfile card = cardEncoder.ReadCard(cardProfile);

            IDesfireApplication[] desfireApplications = (card as IDesfireProfile).GetApplications();

            // If the card has no application, nothing is copied and ILVOK is returned.
            if (desfireApplications.Count() > 0)
            {
                DesfireFile[] desfireFiles = desfireApplications[0].GetFiles();

                int i = 0;
                // Finds the first caller profile that equals the card profile. If that profile's
                // file count differs from the card's, the loop stops without copying. Otherwise
                // card file j is written back under the name, id and size of the caller's file j.
                while (i < nb_profile)
                {
                    CardData.GetProfile(i, out ordiprofile);

                    if (!CompareTool.IsEqual(ordiprofile,card))
                    {
                        i++;
                        continue;
                    }

                    IMADESFireProfile profile = ordiprofile as IMADESFireProfile;
                    int fileCount = 0;
                    profile.GetFileCount(out fileCount);
                    if (fileCount != desfireFiles.Count())
                    {
                        break;
                    }

                    for (int j = 0; j < fileCount; j++)
                    {
                        byte[] data = VectorTools.ToArray(desfireFiles[j].GetData());
                        profile.GetFile(j, out fileName, out fileId, out fileSize, out fileAccess);
                        // AddFile is called with the existing file's name, id and size together
                        // with the card data, in file order.
                        profile.AddFile(fileName, fileId, fileSize, data);
                    }
                    break;
                }
            }
            return STATUS;
        }

/// <summary>
/// This function reads the contactless card identifier in the MA Reader.
/// </summary>
/// <param name="Ident"></param>
/// <param name="Timeout"></param>
/// <returns>Error code</returns>
		public short ReadCardIdentifier(out string Ident, int Timeout)
        {
            // Ident starts empty, so callers get "" when the read fails.
            string identifier = "";
            short result = GenericMaciCatchBlock(() => doReadCardIdentifier(out identifier, Timeout), 0);
            Ident = identifier;
            return result;
        }

        short doReadCardIdentifier(out string Ident, int Timeout)
        {
            if (0 > Timeout)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            Ident = "";

            mTerminal.SetTimeoutInMs((uint)Timeout + CARD_OPERATION_ADDITIONNAL_TREATMENT_TIME_MS);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            uint waitingTimeInSeconds = (uint)(Timeout / 1000);
            if (waitingTimeInSeconds == 0 && Timeout > 0)
            {
                waitingTimeInSeconds = 1;
            }

           

            // Reads the contactless card information as ISO 14443 information and takes the bytes
            // of its serial number.
            byte[] serial_number = ((IIso14443CardInformation)mTerminal.CreateCardEncoder(waitingTimeInSeconds).RetrieveCardInformation()).GetSerialNumber();

            // The serial bytes are decoded with Encoding.Default rather than converted to hex, so
            // each raw byte becomes a character of the identifier.
            Ident = Encoding.Default.GetString(serial_number);
            
            return STATUS;
		}


/// <summary>
/// This function reads the user terminal keyboard.
/// </summary>
/// <param name="InputTime"></param>
/// <param name="Prompt"></param>
/// <param name="Rep"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short ReadFromKeyBoard(int InputTime, string Prompt, ref string Rep, int TimeOut)
        {
            string rep = Rep;
            short result = GenericMaciCatchBlock(() => doReadFromKeyBoard(InputTime, Prompt, ref rep, TimeOut), 0);
            Rep = rep;
            return result;
        }

        short doReadFromKeyBoard(int InputTime, string Prompt, ref string Rep, int TimeOut)
        {
            // Prompt may be at most 29 characters; a null prompt fails on Length and ends as
            // E_FAIL.
            if ((0 > InputTime) || (0 > TimeOut) || (Prompt.Length > 29))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                UserInterface user_interface = mTerminal.CreateUserInterface();
                // The key that was read is returned as a string; an argument the library rejects
                // is reported as E_INVALIDARG.
                Rep = user_interface.ReadKey(Prompt, Convert.ToUInt32(InputTime));
            }
            catch (MaciArgumentException)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }
            return STATUS;
        }

        public short ReadInput(ref object o_inputContent, short cmdId, short maxInputChar,
            short imageId, short attrib_1, object line_1, short lineId, int Timeout)
		{
            string prompt_1;
            string rep_1 = "";

            // Only command 1 is accepted, and Timeout is in seconds from 1 to 255. It serves both
            // as the keyboard input time and, multiplied by 1000, as the transport timeout: 30
            // gives 30 and 30000 ms.
            if ((cmdId != 0x01) || (Timeout < 1) || (Timeout > 255))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            try
            {
                // line_1 may be a string, or a byte array decoded as ISO-8859-1; any other type
                // fails the cast.
                if (Convert.GetTypeCode(line_1) == TypeCode.String)
                {
                    prompt_1 = Convert.ToString(line_1);
                }
                else
                {
                    byte[] promptBuffer = (byte[])line_1;

                    prompt_1 = Encoding.GetEncoding("iso-8859-1").GetString(promptBuffer);
                }

                // Calls doReadFromKeyBoard inside a GenericMaciCatchBlock of its own. ReadInput
                // itself is not wrapped, so the outer catch turns any exception that escapes,
                // including a rethrown ArgumentException, into E_INVALIDARG.
                short RES = GenericMaciCatchBlock(() => doReadFromKeyBoard(Timeout, prompt_1, ref rep_1, Timeout * 1000), 0);

                o_inputContent = rep_1;

                return RES;
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }
		}

/// <summary>
/// This function reboots the MorphoAccess terminal.
/// </summary>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short Reboot(int TimeOut)
        {
            return GenericMaciCatchBlock(() => doReboot(TimeOut), 0);
        }

        short doReboot(int TimeOut)
        {
            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);

            short STATUS = Connect();
            
            if(STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // ILVOK is returned once the reboot request returns; mIsConnected is left unchanged.
            mTerminal.Reboot();
            return Convert.ToInt16(MAERROR.ILVOK);
        }

/// <summary>
/// This function removes a record into a database.
/// </summary>
/// <param name="DataBase"></param>
/// <param name="record"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
		public short RemoveRecord(IMADB DataBase, IMARecord record, int TimeOut)
		{
            return GenericMaciCatchBlock(() => doRemoveRecord(DataBase, record, TimeOut), 0);
		}

        short doRemoveRecord(IMADB DataBase, IMARecord record, int TimeOut)
		{
            if ((null == DataBase) || (null == record) || (0 > TimeOut))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            byte dbId;
            string recordId;

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                // DBID and RECORDID are read after connecting; an id above 255 or a value that
                // cannot be read is reported as E_INVALIDARG.
                object objectRetrieved = 0;

                DataBase.GetParam("DBID", ref objectRetrieved);
                dbId = Convert.ToByte(objectRetrieved);

                record.GetParam("RECORDID", ref objectRetrieved);
                recordId = Convert.ToString(objectRetrieved);
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }            

			try
			{
                DatabaseProxy dbProxy = mTerminal.CreateDatabaseProxy((uint)dbId);

                // Removes one user by record id; per-record errors are reported as in doAddRecord,
                // first error only.
                StringVector recordIDs = new StringVector() {recordId};

                StatusSet setStatus = dbProxy.RemoveUsers(recordIDs);

                if (setStatus.GetGlobalStatus() == StatusValue.MA_KO)
                {
                    StatusSetIterator setIterator = setStatus.ErrorsIterator();

                    while (setIterator.HasNext() && STATUS == Convert.ToInt16(MAERROR.ILVOK))
                    {
                        StatusValue status = setIterator.Next().GetValue();

						STATUS = ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
                    }
                }
                return STATUS;
			}
			catch (ArgumentException)
			{
				// An ArgumentException from the removal is reported as BADPARAM.
				return Convert.ToInt16(MAERROR.BADPARAM);
			}
			catch (DatabaseException dbException)
			{
                StatusValue status = dbException.GetErrorCode();

				return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
			}
		}


/// <summary>
/// This function resets all the passwords, logs, databases and all MorphoAccess parameters to factory preset mode.
/// </summary>
/// <param name="Timeout"></param>
/// <returns>Error code</returns>
		public short ResetAllPasswords(int Timeout)
		{
            return GenericMaciCatchBlock(() => doResetAllPasswords(Timeout), 0);
		}

        short doResetAllPasswords(int Timeout)
		{
            if (Timeout < 0)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)Timeout);

            short STATUS = Connect();

            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // Resets the logs, the parameter values and the access message, and keeps the access
            // language and the biometric threshold; this matches DefaultInit with KeepSettings
            // 0x03.
            FactoryResetSettings[] settings = { FactoryResetSettings.RESET_LOGS, FactoryResetSettings.RESET_PARAMETER_VALUES, FactoryResetSettings.RESET_ACCESS_MESSAGE };
            ((ITerminal)mTerminal).FactoryReset(settings);
            return STATUS;
		}

/// <summary>
/// Retrieves all defined DB reports.
/// </summary>
/// <param name="TabDBReport"></param>
/// <param name="NbBase"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short RetrieveAllDBReports(IMADBReport[] TabDBReport, ref short NbBase, int TimeOut)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

        public short RetrieveKeyVersion(short KeyNumber, short KeyStatus, int TimeOut, ref short response, ref short KeyVersion, ref string OperationDate, ref short KeyPeriod)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

        short doRetrieveLogConfig(short dbId, IMALogReport LogConfig, int TimeOut, short NbRetry)
        {
            // Database id 0 to 15, a non-null report object, and a non-negative timeout and retry
            // count.
            if ((dbId < 0) || (15 < dbId) || (null == LogConfig) || (0 > TimeOut) || (0 > NbRetry))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // Reads log information with default criteria. Only the MA2G_JCL503 information type
            // is copied into LogConfig; for any other type the report is left untouched and ILVOK
            // is still returned.
            LogInformation currentLog = mTerminal.CreateLogProxy().RetrieveLogInformation(new Criteria());
            if (currentLog.GetLogInformationType() == TerminalClass.MA2G_JCL503)
            {
                Ma2gLogInformation currentLog2g = currentLog as Ma2gLogInformation;

                // Each value is stored under the report's parameter name; the cast to
                // Ma2gLogInformation matches the type check above.
                LogConfig.SetParam("CURRENTLINE", currentLog2g.GetCurrentLineIndex());
                LogConfig.SetParam("LINESIZE", currentLog2g.GetLineSize());
                LogConfig.SetParam("NBRLINES", currentLog2g.GetMaxNumberOfLines());
                LogConfig.SetParam("LOGVERSION", currentLog2g.GetVersion());
                LogConfig.SetParam("LOGENABLED", currentLog2g.GetIsLogEnabled());
                LogConfig.SetParam("LOGDBSTATE", currentLog2g.GetBaseState());
            }

            return Convert.ToInt16(MAERROR.ILVOK);
        }

/// <summary>
/// Gets LogConfig
/// </summary>
/// <param name="dbId"></param>
/// <param name="LogConfig"></param>
/// <param name="TimeOut"></param>
/// <param name="NbRetry"></param>
/// <returns></returns>
        public short RetrieveLogConfig(short dbId, IMALogReport LogConfig, int TimeOut, short NbRetry)
        {
            return GenericMaciCatchBlock(() => doRetrieveLogConfig(dbId, LogConfig, TimeOut, NbRetry), 0);
        }

        short doRetrieveLogs(short dbId, IMALogs Logs, int TimeOut, short NbRetry)
        {
            if ((dbId < 0) || (15 < dbId) || (null == Logs) || (0 > TimeOut) || (0 > NbRetry))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // A zero timeout gives NO_CONNECTION before connecting, as in Ping.
            if (TimeOut == 0)
            {
                return Convert.ToInt16(MAERROR.NO_CONNECTION);
            }

			mTerminal.SetTimeoutInMs((uint)TimeOut);
			short STATUS = Connect();
			if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
			{
				return STATUS;
			}

            LogProxy logProxy =mTerminal.CreateLogProxy();
            ILogProxy log = logProxy;
            Criteria crit = new Criteria();
            
            // Line offset 0 first asks for the log information, which includes the index of the
            // current line.
            crit.SetAccessLineOffset(0);
            // The information must be Ma2gLogInformation; any other type leaves currentLog null,
            // the next line then fails, and the call ends as E_FAIL.
            Ma2gLogInformation currentLog = logProxy.RetrieveLogInformation(crit) as Ma2gLogInformation;

            if (currentLog.GetCurrentLineIndex() > 0)
            {
                crit.SetAccessLineOffset(0);
                crit.SetAccessNbLine((int)currentLog.GetCurrentLineIndex());
                string[] eventFilter = new string[0];
                LogInterpreter newLog = log.RetrieveLogs(crit, eventFilter);
                // The interpreter object itself is handed to Logs, which decodes the lines.
                Logs.SetParam("LOGINTERPRETER", newLog);
            }

			return STATUS;
		}

/// <summary>
/// Gets Logs
/// </summary>
/// <param name="dbId"></param>
/// <param name="Logs"></param>
/// <param name="TimeOut"></param>
/// <param name="NbRetry"></param>
/// <returns></returns>
        public short RetrieveLogs(short dbId, IMALogs Logs, int TimeOut, short NbRetry)
        {
            return GenericMaciCatchBlock(() => doRetrieveLogs(dbId, Logs, TimeOut, NbRetry), 0);
        }

/// <summary>
/// Gets MA Terminal configuration
/// </summary>
/// <param name="MAOpt"></param>
/// <param name="TimeOut"></param>
/// <param name="WiegandOrDC"></param>
/// <returns></returns>
        public short RetrieveMAConfig(IMAOptions MAOpt, int TimeOut, int WiegandOrDC)
        {
            return GenericMaciCatchBlock(() => doRetrieveMAConfig(MAOpt, TimeOut, WiegandOrDC), 0);
        }

        short doRetrieveMAConfig(IMAOptions MAOpt, int TimeOut, int WiegandOrDC)
        {

            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                ConfigProxy MaConfig = mTerminal.CreateConfigProxy();
                ParameterSet paramSet = new ParameterSet();
                // Asks only for the date-time parameter; the library fills its value into
                // paramSet.
                paramSet.Add(new Parameter(DATE_TIME_ID));
                
                StatusSet statusSet = MaConfig.RetrieveParameterSet(paramSet);

                StatusValue requestStatus = statusSet.GetGlobalStatus();
                // On a global MA_KO the first error is translated. Any other non-OK status returns
                // STATUS, which is still ILVOK here, without touching MAOpt.
                if (requestStatus != StatusValue.MA_OK)
                {
                    if (requestStatus == StatusValue.MA_KO)   // Some of the parameters we asked didn't received any sattisfying answer
                    {
                        StatusSetIterator setIterator = statusSet.ErrorsIterator();

                        while (setIterator.HasNext() && STATUS == Convert.ToInt16(MAERROR.ILVOK))
                        {
                            StatusValue currentStatus = setIterator.Next().GetValue();

                            STATUS = ConvertStatusValueToShort(currentStatus, Convert.ToInt16(MAERROR.ILVERROR));
                        }
                    }
                    return STATUS;
                }

                // The retrieved date-time string is handed to the options object.
                MAOpt.SetDateTimeConf(paramSet.GetParameter(DATE_TIME_ID));
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (ArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
        }

/// <summary>
///  Retrieves database record.
/// </summary>
/// <param name="DBID"></param>
/// <param name="Ireport"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short RetrieveMADBReport(short DBID, IMADBReport Ireport, int TimeOut)
        {
            return GenericMaciCatchBlock(() => doRetrieveMADBReport(DBID, Ireport, TimeOut), 0);
        }

        short doRetrieveMADBReport(short DBID, IMADBReport Ireport, int TimeOut)
        {
            // Database id 0 to MAX_DBID, a non-negative timeout and a non-null report object.
            if ((DBID < 0) || (DBID > MAX_DBID) || (TimeOut < 0) || (null == Ireport))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                DatabaseProxy dbProxy = mTerminal.CreateDatabaseProxy((uint)DBID);
                // Fills each report parameter from the database proxy, using the names the report
                // object expects.
                Ireport.SetParam("BASENUM", dbProxy.GetDatabaseId());
                Ireport.SetParam("BASEVALID", dbProxy.IsValid());
                Ireport.SetParam("NBFINGER", dbProxy.GetMaxBioDataCount());
                Ireport.SetParam("MAXREC", dbProxy.GetMaxRecords());
                Ireport.SetParam("CURRENTREC", dbProxy.GetUsedRecords());
                Ireport.SetParam("FREEREC", dbProxy.GetFreeRecords());
                Ireport.SetParam("NBFIELDS", dbProxy.GetFieldCount());
                Ireport.SetParam("TIMESTAMP",dbProxy.GetTimestamp());

                return Convert.ToInt16(MAERROR.ILVOK);
            }

            catch (ArgumentException)
            {
                // Rethrown so that GenericMaciCatchBlock passes it on to the COM caller unchanged.
                throw;
            }
            catch (DatabaseException dbException)
            {
                StatusValue status = dbException.GetErrorCode();
                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }
        }

/// <summary>
/// Retrieve Registry Key's File
/// </summary>
/// <param name="RegPath"></param>
/// <param name="Timeout"></param>
/// <returns></returns>
        public short RetrieveRegistryFile(string RegPath, int Timeout)
        {
            return GenericMaciCatchBlock(() => doRetrieveRegistryFile(RegPath, Timeout), 0);
        }

        short doRetrieveRegistryFile(string RegPath, int Timeout)
        {         
            if (0 > Timeout)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)Timeout);
            
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                ConfigProxy MaConfig = mTerminal.CreateConfigProxy();
                IEnumerable<byte> fileBytes;

                // A path ending in .dsc fetches the description of the path without that suffix.
                // Otherwise a trailing .cfg is removed and the file for the resulting path is
                // fetched, so for "a/b.cfg" the request is for "a/b".
                if (!RegPath.EndsWith(".dsc"))
                {
                    string dirPath = RegPath;
                    if (RegPath.EndsWith(".cfg"))
                    {
                        dirPath = RegPath.Remove(RegPath.LastIndexOf(".cfg"));
                    }

                    fileBytes = MaConfig.RetrieveRegistryFile(dirPath);
                 }
                else
                {
                    fileBytes = MaConfig.RetrieveRegistryFileDescription(RegPath.Remove(RegPath.LastIndexOf(".dsc")));
                }

                // The bytes are written as ASCII text to the local file named by RegPath itself,
                // overwriting it, so the result of "a/b.cfg" is saved as "a/b.cfg".
                var file = Encoding.ASCII.GetString(fileBytes.ToArray());
                using (System.IO.StreamWriter fs = new System.IO.StreamWriter(RegPath, false, Encoding.ASCII))
                {
                    fs.Write(file);
                    fs.Close();
                }
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (InvalidEntryException)
            {
                // An unknown registry entry is reported as NO_SUCH_KEY.
                return Convert.ToInt16(MAERROR.NO_SUCH_KEY);
            }
        }

/// <summary>
/// Read registry value
/// </summary>
/// <param name="KeyName"></param>
/// <param name="KeyValue"></param>
/// <param name="TimeOut"></param>
/// <returns></returns>
        public short RetrieveRegistryKey(string KeyName, ref object KeyValue, int TimeOut)
        {
            object keyValue = KeyValue;
            short result = GenericMaciCatchBlock(() => doRetrieveRegistryKey(KeyName, ref keyValue, TimeOut), 0);
            KeyValue = keyValue;
            return result;
        }

        short doRetrieveRegistryKey(string KeyName, ref object KeyValue, int TimeOut)
        {
            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }
            
            mTerminal.SetTimeoutInMs((uint)TimeOut);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            ConfigProxy MaConfig = mTerminal.CreateConfigProxy();

            // A parameter with only a name asks the terminal for its value.
            Parameter param = new Parameter(KeyName);

            ParameterSet set_parameters = new ParameterSet();

            set_parameters.Add(param);
            
            StatusSet statusSet = MaConfig.RetrieveParameterSet(set_parameters);

            StatusValue requestStatus = statusSet.GetGlobalStatus();

            if (StatusValue.MA_OK == requestStatus)
            {
                // The result is the key and the value joined by one slash: "/cfg/x" with value "5"
                // gives "/cfg/x/5", and "/cfg/" gives "/cfg/5". SetMultipleRegistryKey splits
                // entries of this form at the last slash.
                string returnValue = set_parameters.GetParameter(KeyName);
                if (KeyName.EndsWith("/"))
                {
                    KeyValue = KeyName + returnValue;
                }
                else
                {
                    KeyValue = KeyName + "/" + returnValue;
                }
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            else if (StatusValue.MA_KO == requestStatus)   // Some of the parameters we asked didn't received any sattisfying answer
            {
                StatusSetIterator set_iterator = statusSet.ErrorsIterator();

                while (set_iterator.HasNext() && STATUS == Convert.ToInt16(MAERROR.ILVOK))
                {
                    StatusValue value_status = set_iterator.Next().GetValue();

                    // Let's format an intelligent error/warning message.
					if (value_status == StatusValue.MA_NO_SUCH_KEY)
					{
						// A missing key is reported as DOWNLOAD_STOP here, not as the NO_SUCH_KEY
						// that the table would give.
						STATUS = Convert.ToInt16(MAERROR.DOWNLOAD_STOP);
					}
					else
					{
						STATUS = ConvertStatusValueToShort(value_status, Convert.ToInt16(MAERROR.ILVERROR));
					}
                }
            }
            // A global status other than MA_OK or MA_KO returns ILVOK with KeyValue unchanged.
            return STATUS;
        }

/// <summary>
/// Sends the Retrieve MA Version(s) command and displays result
///  (see Protocol Specifications Command Reference for more
///   information about Maci Version/MAO Version)
/// </summary>
/// <param name="Timeout"></param>
/// <returns></returns>
		public short RetrieveVersion(int Timeout)
		{
            // Timeouts below 1 ms are reported as E_INVALIDARG before delegating. This method has
            // no GenericMaciCatchBlock of its own, so that error reaches the caller directly.
            if (Timeout < 1)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            return RetrieveVersionEtendue(Timeout);
		}

/// <summary>
/// This function retrieves extended version of MA VB.
/// </summary>
/// <param name="Timeout"></param>
/// <returns></returns>
        public short RetrieveVersionEtendue(int Timeout)
        {
            return GenericMaciCatchBlock(() => doRetrieveVersionEtendue(Timeout), 0);
        }

        short doRetrieveVersionEtendue(int Timeout)
        {
            if (0 > Timeout)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // A zero timeout gives NO_CONNECTION, as in Ping.
            if (0 == Timeout)
            {
                return Convert.ToInt16(MAERROR.NO_CONNECTION);
            }

            mTerminal.SetTimeoutInMs((uint)Timeout);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // Sends the version request; the caller gets ILVOK and no version data.
            mTerminal.RetrieveVersion();
            return Convert.ToInt16(MAERROR.ILVOK);
        }


/// <summary>
/// This function writes a custom command from the SDK user to the MorphoAccess terminal.
/// </summary>
/// <param name="i_cs_RequestString"></param>
/// <param name="o_cs_ReplyString"></param>
/// <param name="io_replyLength"></param>
/// <param name="i_i_TimeOut"></param>
/// <returns>Error code</returns>
        public short SendCustomCommand(string i_cs_RequestString, ref string o_cs_ReplyString, ref uint io_replyLength, int i_i_TimeOut)
        {
            string replyString = o_cs_ReplyString;
            uint replyLength = io_replyLength;
            short result = GenericMaciCatchBlock(() => doSendCustomCommand(i_cs_RequestString, ref replyString, ref replyLength, i_i_TimeOut), 0);
            o_cs_ReplyString = replyString;
            io_replyLength = replyLength;
            return result;
        }

        short doSendCustomCommand(string i_cs_RequestString, ref string o_cs_ReplyString, ref uint io_replyLength, int i_i_TimeOut)
        {
            if (0 > i_i_TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // io_replyLength is the caller's reply capacity in bytes and must be at least 3.
            if (io_replyLength < 3)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            // o_cs_ReplyString must be non-null on input even though it is overwritten.
            if ((null == i_cs_RequestString) || (null == o_cs_ReplyString))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)i_i_TimeOut);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            // The request is hex text, turned into raw bytes and sent as it is. An odd-length
            // request makes HexStringToByteArray throw ArgumentOutOfRangeException, which
            // GenericMaciCatchBlock rethrows as an ArgumentException.
            ByteVector command = new ByteVector(HexStringToByteArray(i_cs_RequestString));
            ByteVector response = mTerminal.SendCommand(command);
            byte[] response_buffer = response.ToArray();

            // A reply longer than the capacity sets io_replyLength to 0 and returns
            // BAD_RESPONSE_SIZE. Otherwise io_replyLength becomes the byte count and the reply
            // comes back as hex with twice as many characters: a capacity of 8 and a 4-byte reply
            // give 4 and an 8-character string.
            if ((uint)response_buffer.Length > io_replyLength)
            {
                io_replyLength = 0;
                return Convert.ToInt16(MAERROR.BAD_RESPONSE_SIZE);
            }

            io_replyLength = Convert.ToUInt32(response_buffer.Length);

            o_cs_ReplyString = ByteArrayToHexString(response_buffer);
            return Convert.ToInt16(MAERROR.ILVOK);
        }

/// <summary>
/// This function sends a command to the MA Device.
/// </summary>
/// <param name="ExtCmd"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short SendExtendedCommand(string ExtCmd, int TimeOut)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

/// <summary>
/// Sends MA Configuration
/// </summary>
/// <param name="MAOpt"></param>
/// <param name="TimeOut"></param>
/// <returns></returns>
        public short SendMAConfig(IMAOptions MAOpt, int TimeOut)
        {
            return GenericMaciCatchBlock(() => doSendMAConfig(MAOpt, TimeOut), 0);
        }

        short doSendMAConfig(IMAOptions MAOpt, int TimeOut)
        {
            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            try
            {
                object isValid = false;
                // When the options say the date-time is not valid there is nothing to send, so
                // ILVOK is returned without connecting; a flag that cannot be read is reported as
                // E_INVALIDARG.
                MAOpt.GetParam("DATETIME_VALID", ref isValid);
                
                if (!Convert.ToBoolean(isValid))
                {
                    return Convert.ToInt16(MAERROR.ILVOK);
                }
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
			{
				return STATUS;
			}

            try
            {
                object object_tmp = string.Empty;

                MAOpt.GetParam("DATETIME_ISO", ref object_tmp);
                String isoDateTime = Convert.ToString(object_tmp);

                ConfigProxy Maconfig = mTerminal.CreateConfigProxy();
                ParameterSet paramSet = new ParameterSet();
                // The ISO date-time text is written to the same path that RetrieveMAConfig reads.
                paramSet.Add(new Parameter(DATE_TIME_ID, isoDateTime));

                StatusSet statusSet = Maconfig.SendParameterSet(paramSet);

                StatusValue requestStatus = statusSet.GetGlobalStatus();

                // As in doRetrieveMAConfig, MA_KO returns the first translated error and other
                // non-OK statuses return ILVOK.
                if (requestStatus != StatusValue.MA_OK)
                {
                    if (requestStatus == StatusValue.MA_KO)   // Some of the parameters we asked didn't received any sattisfying answer
                    {
                        StatusSetIterator setIterator = statusSet.ErrorsIterator();

                        while (setIterator.HasNext() && STATUS == Convert.ToInt16(MAERROR.ILVOK))
                        {
                            StatusValue currentStatus = setIterator.Next().GetValue();

                            STATUS = ConvertStatusValueToShort(currentStatus, Convert.ToInt16(MAERROR.ILVERROR));
                        }
                    }
                    return STATUS;                   
                }

                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (ArgumentException)
            {
                return Convert.ToInt16(MAERROR.BADPARAM);
            }
        }


        public int setComMode(int i_e_comMode)
        {
            try
            {
                // Numeric modes from COM: 1 (SSL), 2 (TCP) and 4 (AUTO) are stored and give 1
                // (true); 3 and any other value store TCP and give 0 (false). The value is shared
                // by all instances and takes effect at the next new connection. SSL and AUTO still
                // need a successful initSSL before Connect.
                switch (i_e_comMode)
                {
                    case 1:     // eCOM_ALL_SSL
                        g_ComMode = eCOM_MODE.eCOM_ALL_SSL;
                        break;

                    case 2:     // eCOM_ALL_TCP
                        g_ComMode = eCOM_MODE.eCOM_ALL_TCP;
                        break;
                    case 3:
                        g_ComMode = eCOM_MODE.eCOM_ALL_TCP;
                        return Convert.ToInt32(false);
                    case 4:     // eCOM_AUTO
                        g_ComMode = eCOM_MODE.eCOM_AUTO;
                        break;
                    default:
                        g_ComMode = eCOM_MODE.eCOM_ALL_TCP;
                        return Convert.ToInt32(false);
                }
            }
            catch
            {
                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_FAIL.HResultCode, "");
            }
            return Convert.ToInt32(true);
        }

/// <summary>
/// This function sends a key for contactless application.
/// </summary>
/// <param name="TimeOut"></param>
/// <param name="KeyNumber"></param>
/// <param name="SectorNum"></param>
/// <param name="KeySector"></param>
/// <returns>Error code</returns>
        public short SetContactlessKey(int TimeOut, short KeyNumber, short SectorNum, object KeySector)
        {
            return GenericMaciCatchBlock(() => doSetContactlessKey(TimeOut, KeyNumber, SectorNum, KeySector), 0);
        }

        short doSetContactlessKey(int TimeOut, short KeyNumber, short SectorNum, object KeySector)
        {
            if (0 > TimeOut)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            byte[] KeyBuffer;
            try
            {
                // The key material must be a byte array; any other type is reported as
                // E_INVALIDARG.
                KeyBuffer = (byte[])KeySector;
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            // For terminals other than MA_VP_R110, the key number must be 1 or 2, the sector 0 to
            // 39, and the buffer 12 bytes. For MA_VP_R110 the buffer must be 8 bytes, and the key
            // number and sector are not checked.
            if (((mTerminal.GetTerminalType() != TerminalType.MA_VP_R110) && ((KeyNumber < 1) || (KeyNumber > 2) || (SectorNum < 0) || (SectorNum > 39)
                || (KeyBuffer.Length != 12))) || ((mTerminal.GetTerminalType() == TerminalType.MA_VP_R110) && (KeyBuffer.Length != 8)))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            try
            {
                KeyManagementSystem kms = mTerminal.CreateKeyManagementSystem();

                if (mTerminal.GetTerminalType() != TerminalType.MA_VP_R110)
                {
                    // The 12 bytes split into key A (bytes 0 to 5) and key B (bytes 6 to 11) for
                    // the given sector, and they are loaded as one entry with cipher type A.
                    byte[] keyA = new byte[6];
                    byte[] keyB = new byte[6];

                    System.Buffer.BlockCopy(KeyBuffer, 0, keyA, 0, 6);
                    System.Buffer.BlockCopy(KeyBuffer, 6, keyB, 0, 6);

                    ContactlessMifareKeyVector keyVector = new ContactlessMifareKeyVector();
                    ContactlessMifareKey key = new ContactlessMifareKey();

                    key.SetSectorNumber(Convert.ToUInt32(SectorNum));			
                    key.SetCipherAlgo(ContactlessCipherAlgo.CCA_TYPE_A);			
                    key.SetKeyA(new ByteVector(keyA));
                    key.SetKeyB(new ByteVector(keyB));

                    keyVector.Add(key);
                    kms.LoadMifareKeys(keyVector);
                }
                else
                {
                    ContactlessIclassKeyVector classVector = new ContactlessIclassKeyVector();
                    ContactlessIclassKey classKey = new ContactlessIclassKey();

                    // On MA_VP_R110 the 8 bytes are loaded whole as key 1 of an iClass key entry.
                    classKey.SetKey1(new ByteVector(KeyBuffer));

                    classVector.Add(classKey);
                    kms.LoadIclassKeys(classVector);
                }

                return Convert.ToInt16(MAERROR.ILVOK);
            }
            catch (TerminalException keyException)
            {
                StatusValue status = keyException.GetErrorCode();
                return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
            }
        }

/// <summary>
/// This function sends a single crypto object, such as key.
/// </summary>
/// <param name="CryObj"></param>
/// <param name="IDCryObj"></param>
/// <param name="i_i_TimeOut"></param>
/// <returns>Error code</returns>
        public short SetCryptoObject(IMACryptoObject CryObj, string IDCryObj, int i_i_TimeOut)
        {
            // SetCryptoObject is not wrapped in GenericMaciCatchBlock. It checks its arguments,
            // sets the timeout and connects, then hands one-element arrays to
            // SetSeveralCryptoObject, which sets the timeout and calls Connect again inside its
            // own wrapper.
            if ((0 > i_i_TimeOut) || (CryObj == null) || (IDCryObj == null))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)i_i_TimeOut);
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            IMACryptoObject[] cryptoObjects = new IMACryptoObject[1];
            string[] cryptoObjectIds = new string[1];
            cryptoObjects[0] = CryObj;
            cryptoObjectIds[0] = IDCryObj;
            return SetSeveralCryptoObject(cryptoObjects, cryptoObjectIds, i_i_TimeOut);
        }

        public short SetMIFAREKey(int TimeOut, short KeyNumber, short SectorNum, object KeySector)
        {
            // Behaves exactly like SetContactlessKey, to which it forwards.
            return SetContactlessKey(TimeOut, KeyNumber, SectorNum, KeySector);
        }

        public int SetMultipleRegistryKey(int i_i_numberOfKeys, string[] i_px_keys, int i_i_timeout)
        {
            return GenericMaciCatchBlock(() => doSetMultipleRegistryKey(i_i_numberOfKeys, i_px_keys, i_i_timeout), 0);
        }

        short doSetMultipleRegistryKey(int i_i_numberOfKeys, string[] i_px_keys, int i_i_timeout)
        {
            // The count must be at least 1, but the entries sent are all those in i_px_keys.
            if ((0 > i_i_timeout) || (1 > i_i_numberOfKeys))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)i_i_timeout);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            ParameterSet parameters = new ParameterSet();

            try
            {
                foreach (string entry in i_px_keys)
                {
                    // Each entry is "path/value", split at the last slash: "/a/b/7" gives path
                    // "/a/b" and value "7". An entry without a slash, or a null array or entry, is
                    // reported as E_INVALIDARG.
                    int lastSlashPosition = entry.LastIndexOf("/");
                    string keyPath = entry.Substring(0, lastSlashPosition);
                    string keyValue = entry.Substring(lastSlashPosition + 1);
                    parameters.Add(new Parameter(keyPath, keyValue));
                }
            }
			catch
			{
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
			}

            ConfigProxy MaConfig = mTerminal.CreateConfigProxy();
           
            // All keys are sent in one request; MA_KO returns the first translated error and other
            // non-OK statuses return ILVOK.
            StatusSet statusSet = MaConfig.SendParameterSet(parameters);

            StatusValue requestStatus = statusSet.GetGlobalStatus();
            if (requestStatus == StatusValue.MA_OK)
            {
                return Convert.ToInt16(MAERROR.ILVOK);
            }

            if (requestStatus == StatusValue.MA_KO)   // Some of the parameters we asked didn't received any sattisfying answer
            {
                StatusSetIterator setIterator = statusSet.ErrorsIterator();

                while (setIterator.HasNext() && STATUS == Convert.ToInt16(MAERROR.ILVOK))
                {
                    StatusValue currentStatus = setIterator.Next().GetValue();

                    STATUS = ConvertStatusValueToShort(currentStatus, Convert.ToInt16(MAERROR.ILVERROR));
                }
            }
            return STATUS;

        }

        public short SetRegistryKey(string KeyName, string KeyValue, int TimeOut)
        {
            return GenericMaciCatchBlock(() => doSetRegistryKey(KeyName, KeyValue, TimeOut), 0);
        }

        short doSetRegistryKey(string KeyName, string KeyValue, int TimeOut)
        {

            if (TimeOut < 0)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);

            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            ConfigProxy MaConfig = mTerminal.CreateConfigProxy();

            // The name and value are sent as a single parameter; status handling matches
            // doSetMultipleRegistryKey.
            Parameter param = new Parameter(KeyName, KeyValue);

            ParameterSet set_parameters = new ParameterSet();

            set_parameters.Add(param);

            StatusSet statusSet = MaConfig.SendParameterSet(set_parameters);

            StatusValue requestStatus = statusSet.GetGlobalStatus();

            if (StatusValue.MA_OK == requestStatus)
            {
                return Convert.ToInt16(MAERROR.ILVOK);
            }
            else if (StatusValue.MA_KO == requestStatus)   // Some of the parameters we asked didn't received any sattisfying answer
            {
                StatusSetIterator set_iterator = statusSet.ErrorsIterator();

                while (set_iterator.HasNext() && STATUS == Convert.ToInt16(MAERROR.ILVOK))
                {
                    StatusValue value_status = set_iterator.Next().GetValue();

                    // Let's format an intelligent error/warning message.
                    STATUS = ConvertStatusValueToShort(value_status, Convert.ToInt16(MAERROR.ILVERROR));
                }
            }
            return STATUS;
        }


/// <summary>
/// This function sends crypto objects, such as key.
/// </summary>
/// <param name="i_arrayCryObj"></param>
/// <param name="i_arrayIDCryObj"></param>
/// <param name="i_i_TimeOut"></param>
/// <returns>Error code</returns>
        public short SetSeveralCryptoObject(IMACryptoObject[] i_arrayCryObj, string[] i_arrayIDCryObj, int i_i_TimeOut)
        {
            return GenericMaciCatchBlock(() => doSetSeveralCryptoObject(i_arrayCryObj, i_arrayIDCryObj, i_i_TimeOut), 0);
        }

        short doSetSeveralCryptoObject(IMACryptoObject[] i_arrayCryObj, string[] i_arrayIDCryObj, int i_i_TimeOut)
        {
			if ((0 > i_i_TimeOut) || (i_arrayCryObj == null) || (i_arrayIDCryObj == null) || (i_arrayCryObj.Length != i_arrayIDCryObj.Length) || (i_arrayCryObj.Length == 0))
			{
				MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
			}

			mTerminal.SetTimeoutInMs((uint)i_i_TimeOut);
			short STATUS = Connect();
			if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
			{
				return STATUS;
			}

            CryptoObjectSet cryptoVector = new CryptoObjectSet();
            
			try
			{
				for (int I = 0; I < i_arrayCryObj.Length; I++)
				{
                    // Each object is readable and writable but not executable, with a validity
                    // duration of 0 and a version of 0; only the activation date, the data and the
                    // identifier come from the caller.
                    CryptoObject crypto = new CryptoObject();
                    crypto.SetReadAccessRight(true);
                    crypto.SetWriteAccessRight(true);
                    crypto.SetExecuteAccessRight(false);

                    object value = null;
                    // ACTIVATIONDATE must convert to UInt32, DATA must be a hex string, and the
                    // identifier must be exactly 8 hex digits combined high byte first. Any
                    // failure in the loop is reported as E_INVALIDARG, and nothing is sent.
                    i_arrayCryObj[I].GetParam("ACTIVATIONDATE", ref value);
                    crypto.SetActivationDate(Convert.ToUInt32(value));
                    crypto.SetValidityDuration(0);
                    crypto.SetVersion(0);
                    
                    value = null;
                    i_arrayCryObj[I].GetParam("DATA", ref value);
                    crypto.SetData(new ByteVector(HexStringToByteArray((string)value)));
                    
                    byte[] TempIDCryObj = HexStringToByteArray(i_arrayIDCryObj[I]);
                    if (TempIDCryObj.Length != 4)
                    {
                        throw new System.ArgumentException();
                    }
                    uint cryptoObjectIdentifier = ((uint)(TempIDCryObj[0]) << 24) | ((uint)(TempIDCryObj[1]) << 16) | ((uint)(TempIDCryObj[2]) << 8) | (TempIDCryObj[3]);
                    crypto.SetIdentifier(cryptoObjectIdentifier);
                    
					cryptoVector.Add(crypto);
				}
			}
			catch
			{
				MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
			}

			try
			{
                // All objects go in one request, and the first per-object status that is not ILVOK
                // decides the result.
                StatusSet set_crypto_object = mTerminal.CreateKeyManagementSystem().SendCryptoObjects(cryptoVector);

                StatusValue crypto_object_status = set_crypto_object.GetGlobalStatus();

                if (crypto_object_status != StatusValue.MA_OK)
                {
                    StatusSetIterator set_iterator = set_crypto_object.Iterator();

                    while (set_iterator.HasNext())
                    {
                        crypto_object_status = set_iterator.Next().GetValue();
                        if (Convert.ToInt16(MAERROR.ILVOK) != Convert.ToInt16(crypto_object_status))
                        {

                            // The check relies on StatusValue's numeric order: every value from
                            // MA_SOM4_ERR to MA_SOM4_ERR_BAD_SIGNATURE is treated as one range.
                            if ((crypto_object_status >= StatusValue.MA_SOM4_ERR) && (crypto_object_status <= StatusValue.MA_SOM4_ERR_BAD_SIGNATURE))
                            {
                                // return OK because the action performed despite the som4_error
                                STATUS = Convert.ToInt16(MAERROR.ILVOK);
                                return STATUS;
                            }
                            else
                            {
                                STATUS = ConvertStatusValueToShort(crypto_object_status, Convert.ToInt16(MAERROR.ILVERROR));
                                return STATUS;
                            }
                        }
                    }
                }

                // STATUS still holds ILVOK from Connect when every object was accepted.
                return STATUS;
            }
            catch (TerminalException securityobjectException)
            {
                StatusValue status = securityobjectException.GetErrorCode();
                STATUS = ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
                return STATUS;
            }
        }


        public short SetTerminalKey(string maKey, int Timeout)
        {
            return GenericMaciCatchBlock(() => doSetTerminalKey(maKey, Timeout), 0);
        }

        short doSetTerminalKey(string maKey, int Timeout)
        {
            if (Timeout < 0)
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            byte[] KeyArray;
            try
            {
                // The key must be exactly 32 hex digits, i.e. 16 bytes; anything else is reported
                // as E_INVALIDARG before connecting.
                KeyArray = HexStringToByteArray(maKey);
                if (KeyArray.Length != 16)
                {
                    throw new Exception();
                }
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                return 0;
            }

			mTerminal.SetTimeoutInMs((uint)Timeout);
			short STATUS = Connect();
			if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
			{
				return STATUS;
			}

			try
            {
                KeyManagementSystem kms = mTerminal.CreateKeyManagementSystem();
                // Failures from the key management system are translated through the common table.
                kms.SetTerminalKey(new ByteVector(KeyArray));
				return Convert.ToInt16(MAERROR.ILVOK);
			}
            catch (TerminalException keyException)
            {
                StatusValue status = keyException.GetErrorCode();
				return ConvertStatusValueToShort(status, Convert.ToInt16(MAERROR.ILVERROR));
			}
        }

        public short SignBuffer(int CipherAlgo, string IDCryObj, int HashAlgo, object BufferIn, ref object BufferOut, int Timeout)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

		public short WriteCard(IMACardData CardData, int Timeout)
        {
            return GenericMaciCatchBlock(() => doWriteCard(CardData, Timeout), 0);
        }

        short doWriteCard(IMACardData CardData, int Timeout)
        {
            if ((0 > Timeout) || (null == CardData))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

			mTerminal.SetTimeoutInMs((uint)Timeout + CARD_OPERATION_ADDITIONNAL_TREATMENT_TIME_MS);

            IMACardProfile ordiprofile;
            int nbProfile;
            short STATUS = Connect();
            if (STATUS != Convert.ToInt16(MAERROR.ILVOK))
            {
                return STATUS;
            }

            uint waitingTimeInSeconds = (uint)(Timeout / 1000);
            if (waitingTimeInSeconds == 0 && Timeout > 0)
            {
                waitingTimeInSeconds = 1;
            }

            Morpho.MorphoAccess.Maci.Encoder cardEncoder = mTerminal.CreateCardEncoder(waitingTimeInSeconds);

            CardProfileSet cardProfile = new CardProfileSet();
            CardData.GetProfileCount(out nbProfile);					// get the profile number

            for (int i = 0; i < nbProfile; i++)
            {
                CardData.GetProfile(i, out ordiprofile);

                try
                {
                    cardProfile.Add((DesfireProfile)CompareTool.ToDesfireProfile(ordiprofile as IMADESFireProfile));
                }
                catch
                {
                    MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                }
            }
                
            // Same checks, timeout margin and profile conversion as in doEraseCard; the profiles,
            // including their file data, are written in one request.
            cardEncoder.WriteCard(cardProfile);
                
			return STATUS;
		}


        public void SpecialRequest(int i_i_RequestType, ref object i_pv_DataIn, int i_i_DataInLength, ref object o_pv_DataOut, ref int i_pi_DataOutLength)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
        }

        public void SpecialRequestCom(int i_i_RequestType, ref object i_pv_DataIn, ref object o_pv_DataOut, ref int io_pi_DataOutLength)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
        }

        public short SynchroAcknowledge()
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

/// <summary>
/// This function upgrades the software.
/// </summary>
/// <param name="SoftPath"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short UpdateMASoftware(string SoftPath, int TimeOut)
        {
            // Not wrapped in GenericMaciCatchBlock, so argument errors here reach the caller
            // directly. The timeout must be at least 1, and the path must be longer than four
            // characters and end in .REC in any case: "fw.rec" passes, ".REC" is too short, and
            // "fw.zip" fails.
            if ((1 > TimeOut) || (4 >= SoftPath.Length))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            if (!SoftPath.ToUpperInvariant().EndsWith(".REC"))
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }

            mTerminal.SetTimeoutInMs((uint)TimeOut);
            short connectStatus = Connect();
            if (connectStatus != Convert.ToInt16(MAERROR.ILVOK))
            {
                return connectStatus;
            }

            byte[] buffer = null;

            try
            {
                // The whole file is read and sent in one request with MD5 verification on, and the
                // first per-item error is translated. Any exception in this block, including a
                // lost connection, becomes ILVERROR and does not clear mIsConnected.
                buffer = System.IO.File.ReadAllBytes(SoftPath);
                StatusSet statusSetUpdate = mTerminal.UpdateSoftware(new ByteVector(buffer), FirmwareFileFormat.FIRMWARE_FILES_ZIP_RESTORE_SETTINGS, true);
                StatusValue statusUpgrade = statusSetUpdate.GetGlobalStatus();
                if (statusUpgrade != StatusValue.MA_OK)
                {
                    StatusSetIterator setIterator = statusSetUpdate.Iterator();
                    while (setIterator.HasNext())
                    {
                        statusUpgrade = setIterator.Next().GetValue();
                        if (Convert.ToInt16(MAERROR.ILVOK) != Convert.ToInt16(statusUpgrade))
                        {
                            return ConvertStatusValueToShort(statusUpgrade, Convert.ToInt16(MAERROR.ILVERROR));
                        }
                    }
                }
                return connectStatus;
            }
            catch
            {
                return Convert.ToInt16(MAERROR.ILVERROR);
            }


        }

/// <summary>
/// This function updates the public data.
/// </summary>
/// <param name="BDID"></param>
/// <param name="ListOfField"></param>
/// <param name="TimeOut"></param>
/// <returns>Error code</returns>
        public short UpdatePublicData(short BDID, string[] ListOfField, int TimeOut)
        {
            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_NOTIMPL.HResultCode, "");
            return 0;
        }

        public int executeRequestFile(string i_cs_RECfilename, string i_cs_REPfilename, int i_i_timeout)
        {
            // The short code is widened to int for the COM signature.
            return GenericMaciCatchBlock(() => doExecuteRequestFile(i_cs_RECfilename, i_cs_REPfilename, i_i_timeout), 0);
        }

		short doExecuteRequestFile(string i_cs_RECfilename, string i_cs_REPfilename, int i_i_timeout)
		{
			if (0 > i_i_timeout)
			{
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
			}
			short connectStatus;
			int value_communication_timeout;
			byte[] reqStrArr = null;

			// The request file is read before connecting; a read failure returns ILVERROR without
			// any network activity.
			try
			{
				reqStrArr = File.ReadAllBytes(i_cs_RECfilename);
			}
			catch
			{
                connectStatus = Convert.ToInt16(MAERROR.ILVERROR);
                return connectStatus;
			}

            // The transport timeout is at least 5000 ms: 2000 becomes 5000 and 8000 stays 8000.
            value_communication_timeout = i_i_timeout < 5000 ? 5000 : i_i_timeout;
			mTerminal.SetTimeoutInMs((uint)value_communication_timeout);

			connectStatus = Connect();
			if(connectStatus != Convert.ToInt16(MAERROR.ILVOK))
			{
				return connectStatus;
			}

			bool verifyMD5=false;
			// Unlike UpdateMASoftware, the file is sent with MD5 verification off, and the
			// per-item statuses are not translated into the return code.
			StatusSet statusSetUpdate = mTerminal.UpdateSoftware(new ByteVector(reqStrArr), FirmwareFileFormat.FIRMWARE_FILES_ZIP_RESTORE_SETTINGS, verifyMD5);

			// When a reply file name is given, the identifier of every status is written to a
			// newly created file as ISO-8859-1 bytes, back to back with no separator; an empty
			// name skips this step.
			if (i_cs_REPfilename != string.Empty)
			{
				StatusSetIterator statusIterator = statusSetUpdate.Iterator();
				byte[] identifierBytes=null;
				string identifier=string.Empty;
			

				using (FileStream fs = File.Create(i_cs_REPfilename))
				{
					while (statusIterator.HasNext())
					{
						identifier = statusIterator.Next().GetIdentifier();
					
						 identifierBytes = Encoding.GetEncoding("iso-8859-1").GetBytes(identifier);

						fs.Write(identifierBytes, 0, identifierBytes.GetLength(0));
					}
						
				} 
			}

			// Returns ILVOK from Connect once the update request has returned without an
			// exception.
			return connectStatus;
		}

        /// <summary>
        ///  This function sets a characteristic of the Component Object.
        /// </summary>
        /// <param name="ParamName"></param>
        /// <param name="Value"></param>
        public void SetParam(string ParamName, object Value)
        {
            try
            {
                // Names are case-sensitive and spelled as in GetParam. Changing the address, port,
                // DHCP mode or host name clears mIsConnected so that the next operation connects
                // with the new settings; MATYPE and WakeupLedOnAtEnroll do not clear it. Any
                // failure, including a bad conversion, ends in the outer catch and is reported as
                // E_INVALIDARG.
                switch (ParamName)
                {
                    case "IPADRESS":
                        string IPaddr = Convert.ToString(Value);
                        if (IPaddr.Length > 16)
                        {
                            MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
                        }
                        mIpAddress = IPaddr;
                        mIsConnected = false;
                        break;

                    case "PORTNUMBER":
                        // Convert.ToInt16 overflows for ports above 32767, and the outer catch
                        // reports that as E_INVALIDARG.
                        mPortNumber = Convert.ToInt16(Value);
                        mIsConnected = false;
                        break;

                    case "MATYPE":
                        // This is an unboxing cast: the value must be boxed as MATYPES or as its
                        // underlying integer type, otherwise the InvalidCastException is reported
                        // as E_INVALIDARG.
                        mMaType = (MATYPES)Value;
                        break;                    

                    case "DHCPMODE":
                        mDhcpMode = Convert.ToBoolean(Value);
                        mIsConnected = false;
                        break;

                    case "MANAME":
                        mMAHostName = Convert.ToString(Value);
                        mIsConnected = false;
                        break;

                    case "WakeupLedOnAtEnroll":
                        mWakeupLedOnAtEnroll = Convert.ToBoolean(Value);
                        break;

					default:
                        // Unknown names are reported with the invalid-name message; if the factory
                        // raises an exception here, the outer catch replaces it with a plain
                        // E_INVALIDARG.
                        MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, MACIExceptionFactory.ERROR_MSG_INVALIDPARAMETERNAME);
                        break;
                }
            }
            catch
            {
                MACIExceptionFactory.ThrowMACIException(MaciErrors.HResult.E_INVALIDARG.HResultCode, "");
            }
        }
#region IDisposable Members

        /// <summary>
        /// Finaliser: drops the terminal reference through Dispose(false), then forces a full
        /// collection and waits for pending finalisers.
        /// </summary>
        ~MATerminal()
        {                       
            Dispose(false);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Drops the terminal reference and suppresses the finaliser for this object, then forces a
        /// collection and waits for pending finalisers. After this, any operation on the instance
        /// fails because mTerminal is null, and the wrapped methods report that as E_FAIL.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Both paths only set mTerminal to null; no disconnect call is made on it, and the shared
        /// static mode and SSL state are left as they are.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (mTerminal != null)
            {
                mTerminal = null;
            }
        }
#endregion
   }
}
