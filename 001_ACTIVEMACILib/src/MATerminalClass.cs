/*
 * Declares the COM-visible surface of a library: one creatable class with a fixed CLSID and
 * ProgId, enums for status, serial-link, host and signal settings, and interfaces whose methods
 * carry explicit DispIds. The class body is empty and the interfaces only declare signatures, so
 * this code fixes a binary contract rather than behaviour. Every interface method returns void and
 * hands results back through out and ref parameters, with object parameters travelling as
 * VARIANTs. Several interfaces share a GetParam/SetParam pair keyed by a string name. Clients bind
 * either late through IDispatch by DispId or early through vtable order, so both the order and the
 * DispIds matter.
 */
namespace ACTIVE_MACILib
{
    /// <summary>
    /// The Guid becomes the class's CLSID and the ProgId its registry name, so changing either
    /// breaks clients already registered against them. ClassInterfaceType.None stops the runtime
    /// from generating a class interface, so COM clients reach the object only through interfaces
    /// it implements, not through members declared on the class itself.
    /// </summary>
    [System.Runtime.InteropServices.Guid("156DA2BE-968F-3CF1-9550-265525BE6B54"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ProgId("ACTIVE_MACILib.MATerminalClass")]
    public class MATerminalClass : MATerminal
    {
    }
}
namespace ACTIVE_MACILib
{
    /// <summary>
    /// Enum values are exported with explicit numbers, and COM clients compare against those
    /// integers, so renumbering a member changes its meaning for every existing caller.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A8A0E1E9-C208-39EE-A604-715AFA4BE92A")]
    public enum BIOSTATUS
    {
        /// <summary>
        /// Because this member is 0, an unassigned BIOSTATUS field or default(BIOSTATUS) reads as
        /// BIO_OK.
        /// </summary>
        BIO_OK = 0,
        BIO_NOT_OK = 1,
        LATENT_DETECTED = 2,
        /// <summary>
        /// The value 34 does not follow the 0, 1, 2 run, so a range test such as status &lt;= 2
        /// leaves this member out, while status &gt; 0 groups it with BIO_NOT_OK and
        /// LATENT_DETECTED.
        /// </summary>
        FAKE_FINGER_DETECTED = 34
    }
}
namespace ACTIVE_MACILib
{
    [System.Runtime.InteropServices.Guid("0A1B8E46-F5CF-3756-A4BD-AE3A8A7F5526")]
    public enum COMFLOWCTRL
    {
        FLOWCTRLNO = 0,
        FLOWCTRLRTSCTS = 1,
        FLOWCTRLXONOFF = 2
    }
}
namespace ACTIVE_MACILib
{
    [System.Runtime.InteropServices.Guid("E23FD0F9-BC3C-3905-AD72-3F584ACBDC38")]
    public enum COMPARITY
    {
        PARITYNO = 0,
        PARITYODD = 1,
        PARITYEVEN = 2
    }
}
namespace ACTIVE_MACILib
{
    /// <summary>
    /// Members are ordinal indices 0 to 8, not baud rates: _9600BDS is 3 and _115200BDS is 8, so
    /// casting a member to int yields the index, not the rate. The leading underscore is needed
    /// because a C# identifier cannot start with a digit.
    /// </summary>
    [System.Runtime.InteropServices.Guid("02656758-AA29-3E68-9043-F3FA2916D7F1")]
    public enum COMSPEED
    {
        _1200BDS = 0,
        _2400BDS = 1,
        _4800BDS = 2,
        _9600BDS = 3,
        _19200BDS = 4,
        _28800BDS = 5,
        _38400BDS = 6,
        _57600BDS = 7,
        _115200BDS = 8
    }
}
namespace ACTIVE_MACILib
{
    [System.Runtime.InteropServices.Guid("4C033DE9-FF7B-3DE1-8B19-A44225AA810C")]
    public enum ComFormat
    {
        ASCIIFORMAT = 0,
        BINFORMAT = 1,
        BCDFORMAT = 2
    }
}
namespace ACTIVE_MACILib
{
    /// <summary>
    /// Internal and without a Guid, this enum is not exported to COM clients. The byte backing
    /// stores each value in one byte, which covers the range 0 to 4 used here.
    /// </summary>
    internal enum ComMode : byte
    {
        COM_UNKNOWN = 0,
        COM_ALL_SSL = 1,
        COM_ALL_TCP = 2,
        COM_APPLI = 3,
        COM_AUTO = 4
    }
}
namespace ACTIVE_MACILib
{
    /// <summary>
    /// ALLINVERT's value 3 equals STROBEINVERT | DATAINVERT (1 | 2). The enum has no Flags
    /// attribute, however, so each value stays a distinct named member.
    /// </summary>
    [System.Runtime.InteropServices.Guid("1AFD2751-AE90-3F11-B1D3-045A9425B61E")]
    public enum DCLEVEL
    {
        DCLEVELNOINVERT = 0,
        DCLEVELSTROBEINVERT = 1,
        DCLEVELDATAINVERT = 2,
        DCLEVELALLINVERT = 3
    }
}
namespace ACTIVE_MACILib
{
    /// <summary>
    /// HC_STANDALONE is 0, so a default-initialised HOSTCOM field reads as standalone.
    /// </summary>
    [System.Runtime.InteropServices.Guid("573175BF-CD60-3BE8-B1EC-FF53980E9A5C")]
    public enum HOSTCOM
    {
        HC_STANDALONE = 0,
        HC_COM1 = 1,
        HC_COM2 = 2,
        HC_ETHERNET = 3
    }
}
namespace ACTIVE_MACILib
{
    /// <summary>
    /// No InterfaceType attribute is set, so the interface is exported as dual. Late-bound callers
    /// find methods by DispId, while early-bound callers use vtable slots, which follow declaration
    /// order. Reordering these declarations therefore shifts vtable slots even though the DispIds
    /// stay the same.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("04CF81E1-2BB1-4B53-972C-525D6489D340")]
    public interface IMACardData
    {
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void AddProfile(ACTIVE_MACILib.IMACardProfile Profile);
        /// <summary>
        /// The ILV passes through ref object, which marshals as a VARIANT that the callee may
        /// replace in the caller's variable. IMACardProfile declares the same create/process pair
        /// but without the Timeout argument.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(4)]
        void CreateILVRequest(int OperationType, ref object io_ILV, int Timeout);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(5)]
        void DestroyILV(ref object io_ILV);
        /// <summary>
        /// The error code comes back as a short out value, not as a thrown exception. Any .NET
        /// exception raised by an implementation still reaches COM clients as a failure HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(7)]
        void GetILVError(out short MAResp);
        /// <summary>
        /// Profiles are read one at a time by Position, alongside the count that GetProfileCount
        /// writes to its out parameter.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void GetProfile(int Position, out ACTIVE_MACILib.IMACardProfile Profile);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(3)]
        void GetProfileCount(out int Count);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(6)]
        void ProcessILVReply(int OperationType, ref object io_ILVReply);
    }
}
namespace ACTIVE_MACILib
{
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("57454069-6FAB-4DD4-8B60-CDAE6725C10B")]
    public interface IMACardProfile
    {
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void CreateILVRequest(int OperationType, ref object io_ILV);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(3)]
        void GetILVError(out short MAResp);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void ProcessILVReply(int OperationType, ref object io_ILVReply);
    }
}
namespace ACTIVE_MACILib
{
    /// <summary>
    /// Parameters are addressed by a name string and carried as VARIANTs. GetParam takes Value by
    /// ref, so the caller supplies a variable that the callee overwrites.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("933B71C9-6B0C-4BB4-AA1E-BB048FEF0C6E")]
    public interface IMACryptoObject
    {
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(3)]
        void Clean();
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void GetParam(string ParamName, ref object Value);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void SetParam(string ParamName, object Value);
    }
}
namespace ACTIVE_MACILib
{
    /// <summary>
    /// DispIds run from 1 to 11 but are not in declaration order, so a late-bound call such as Save
    /// uses 4, whatever its place in the list.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("09EC1A0D-110F-43F0-B239-D381239BF3EC")]
    public interface IMADB
    {
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void AddField(string FieldName, short FieldSize, int Private);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(6)]
        void AddRecord(ACTIVE_MACILib.IMARecord PersonRec);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void Create();
        /// <summary>
        /// FieldName and FieldSize are ref, so the callee writes the name and size of the field at
        /// FieldIndex into the caller's variables.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(7)]
        void GetDataBaseField(short FieldIndex, ref string FieldName, ref short FieldSize);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(11)]
        void GetMADB(uint o_MADB);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(5)]
        void GetParam(string ParamName, ref object Value);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(3)]
        void Reset();
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(4)]
        void Save();
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(9)]
        void SaveToFile(string MBBioPath);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(10)]
        void SaveToFileAndMA(string MBBioPath);
        /// <summary>
        /// All five settings go in one call, each typed short or int, so callers pass every value
        /// even when changing only one.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(8)]
        void SetAllParam(short DBID, short NBFinger, short MAType, int NBPersonInBase, int MAVersion);
    }
}
namespace ACTIVE_MACILib
{
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("E960E9B1-5CA8-4266-AFCD-4A508A461F5E")]
    public interface IMADBReport
    {
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void GetParam(string ParamName, ref object Value);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void SetParam(string ParamName, object Value);
    }
}
namespace ACTIVE_MACILib
{
    /// <summary>
    /// Access keys and files form two indexed lists: entries are added with AddAccessKey or
    /// AddFile, counted with GetAccessKeyCount or GetFileCount, and read back by Position.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("9F9F1EF6-E7BA-41E8-8645-8CCCE51921CB")]
    public interface IMADESFireProfile
    {
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(8)]
        void AddAccessKey(string IDCryObj);
        /// <summary>
        /// Data is a plain object, so any VARIANT content passes through untyped; GetFile returns
        /// it the same way through an out parameter.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(11)]
        void AddFile(string FileID, int CommSettings, int AccessRight, object Data);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(9)]
        void GetAccessKey(int Position, out string IDCryObj);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(10)]
        void GetAccessKeyCount(out int Count);
        /// <summary>
        /// Each getter mirrors its setter argument for argument, using out parameters, so a value
        /// written by SetApplicationParameters is read back in the same positions.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(4)]
        void GetApplicationParameters(out string ApplicationID, out string MasterKeyID, out int CipherAlgo, out int Settings);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(6)]
        void GetCardParameters(out string MasterKeyID, out int Settings);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(12)]
        void GetFile(int Position, out string FileID, out int CommSettings, out int AccessRight, out object Data);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(7)]
        void GetFileCount(out int Count);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void GetSpecialCommands(out int MASCommands);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(3)]
        void SetApplicationParameters(string ApplicationID, string MasterKeyID, int CipherAlgo, int Settings);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(5)]
        void SetCardParameters(string MasterKeyID, int Settings);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void SetSpecialCommands(int MASCommands);
    }
}
namespace ACTIVE_MACILib
{
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("BD2B4865-41B5-4F22-AEA3-25B492B66313")]
    public interface IMALogReport
    {
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void GetParam(string ParamName, ref object Value);
        /// <summary>
        /// The key argument here is named UserParamName, unlike the other SetParam methods. The
        /// name matters only to late-bound calls that use named arguments, not to calls by DispId
        /// or vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void SetParam(string UserParamName, object Value);
    }
}
namespace ACTIVE_MACILib
{
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("E5A8DA50-ED4A-4892-8183-4A2C31C12BCE")]
    public interface IMALogs
    {
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(3)]
        void GetParam(string ParamName, ref object Value);
        /// <summary>
        /// Both save methods take a target file name and an int Concat and return nothing, so a COM
        /// client learns of failure only through the call's HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void SaveBinaryLogs(string FileName, int Concat);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void SaveTextLogs(string FileName, int Concat);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(4)]
        void SetParam(string ParamName, object Value);
    }
}
namespace ACTIVE_MACILib
{
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("DA908FAE-7892-4078-83A4-F33CD139B6BA")]
    public interface IMALogsFile
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so its outcome reaches a COM client only as the
        /// call's HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void CheckMALogsFile();
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void GetMALogsFile(uint o_nMALogsFile);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(3)]
        void SetParam(string ParamName, object Value);
    }
}
namespace ACTIVE_MACILib
{
    /// <summary>
    /// Each Set...Conf method groups related settings into one call with short, int or string
    /// arguments. GetParam reads values back by name, and Reset takes no arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("486F39E1-E6E8-4A6C-AC2C-2C936FA58A7E")]
    public interface IMAOptions
    {
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(12)]
        void GetParam(string ParamName, ref object Value);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(11)]
        void Reset();
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void SetAppConf(short HostCom, short Mode, int LogFile, int AdminIdent, int TimeMask);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void SetCntlCardConf(short ReaderType, short B, short N, short C, short Mode);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(3)]
        void SetDateTimeConf(string DateTime);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(13)]
        void SetFFDConf(short LogEvents, short SendID, int Delay, short PresDetect, short WDCId, short SecureLevel);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(4)]
        void SetGUIConf(int ChangeLanguage, int DisplayHour, short WelcomeField1, short WelcomeField2, short IdleTime);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(5)]
        void SetLanguageConf(short Language);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(6)]
        void SetNetWorkConf(string IpAdress, string Subnet, string Gateway);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(7)]
        void SetRelayConf(int Mode, int TimeOut);
        /// <summary>
        /// Every argument is a plain short or int, so an enum value passed here needs an explicit
        /// cast: for example, (short)COMSPEED._9600BDS is 3 and (short)COMPARITY.PARITYEVEN is 2.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(8)]
        void SetSerialLinkConf(short IdPort, short speed, short databits, short stopbits, short parity, short flowcontrol, int send, short format);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(9)]
        void SetWiDCConf(short ID, int Send);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(10)]
        void SetWiDCOptionsConf(short FacilityCode, short DataClockLevel, int LedIn, int LedOutCardPresent);
    }
}
namespace ACTIVE_MACILib
{
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("72888AD7-0605-496D-9F8C-E7D79A3F8CEA")]
    public interface IMARecord
    {
        /// <summary>
        /// AddBiometricData and AddFinger both place object data at a short Position, and
        /// RemoveFinger takes only that Position.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(9)]
        void AddBiometricData(object BioData, short Position, int TemplateType);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(1)]
        void AddFinger(object PK, short Position);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(3)]
        void AddUserData(string FieldName, object Data);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(7)]
        void Clean();
        /// <summary>
        /// The converted result is returned through ref PKout, so the caller passes a variable that
        /// receives the output VARIANT while PKin is passed by value.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(8)]
        void ConvertToPKMat(object PKin, ref object PKout);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(4)]
        void GetParam(string ParamName, ref object Value);
        /// <summary>
        /// User data is read back by DataIndex, with the field name and value written into the
        /// caller's ref variables. AddUserData, by contrast, stores an entry keyed by field name.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(6)]
        void GetUserData(short DataIndex, ref string FieldName, ref object Value);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(2)]
        void RemoveFinger(short Position);
        [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.DispId(5)]
        void SetParam(string ParamName, object Value);
    }
}
