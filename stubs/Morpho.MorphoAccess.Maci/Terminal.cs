// Stand-in for the Morpho.MorphoAccess.Maci SDK and the access terminal it drives: an in-memory terminal, written from the calls 001_ACTIVEMACILib makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
namespace Morpho.MorphoAccess.Maci {
  // ---- vectors ----
  public class ByteVector : IEnumerable<byte> {
    readonly List<byte> mList;
    public ByteVector() { mList = new List<byte>(); } public ByteVector(ICollection c) { mList = c.Cast<byte>().ToList(); }
    public int Count => mList.Count; public int Capacity => mList.Capacity;
    public byte this[int i] { get => mList[i]; set => mList[i] = value; }
    public void CopyTo(byte[] a) { mList.CopyTo(a); }
    public IEnumerator<byte> GetEnumerator() => mList.GetEnumerator(); IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
  public class ByteVectorVector {
    readonly List<ByteVector> mList = new List<ByteVector>();
    public ByteVectorVector() {} public void Add(ByteVector v) { mList.Add(v); } public int Count => mList.Count;
    public ByteVector this[int i] => mList[i]; public void CopyTo(ByteVector[] a) { mList.CopyTo(a); }
  }
  public class StringVector : IEnumerable<string> {
    readonly List<string> mList = new List<string>();
    public StringVector() {} public void Add(string s) { mList.Add(s); } public int Count => mList.Count; public void CopyTo(string[] a) { mList.CopyTo(a); }
    public IEnumerator<string> GetEnumerator() => mList.GetEnumerator(); IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
  // ---- enums ----
  public enum StatusValue : short { MA_OK = 0, MA_KO, MA_INVALID_IN_PARAM, MA_INVALID_FIELD, MA_INVALID_RESPONSE_TYPE, MA_LOG_DISK_ERROR, MA_LOG_FILE_CREATION_ERROR, MA_LOG_FILE_NOT_EXISTING, MA_LOG_FILE_FULL, MA_LOG_FILE_WRITE_ERROR, MA_ILV_ERROR, MA_ILV_BADPARAMETER, MA_INVALID_PK, MA_INVALID_USER_ID, MA_TIMEOUT, MA_ENRTMPL_ALREADY_IN_DB, MA_UNDEFINED_DB, MA_DATABASE_EXISTS, MA_BIO_ALREADY_RUNNING, MA_ALREADY_RUNNING, MA_NO_SPACE_LEFT, MA_CARD_PROBLEM, MA_INDEX_OUT_OF_LIST, MA_UNDEFINED_FIELD, MA_NO_DATA_AVAILABLE, MA_SAME_FINGER, MA_NO_SUCH_KEY, MA_NO_LICENSE, MA_FUNCTION_NOT_SUPPORTED, MA_INVALID_LICENSE, MA_SESSION_NOT_OPEN, MA_SESSION_ALREADY_OPEN,
    MA_SOM4_ERR, MA_SOM4_ERR_FS, MA_SOM4_ERR_MEM, MA_SOM4_KEY_VERSION_INVALID, MA_SOM4_INVALID_PARAMETER, MA_SOM4_KEY_NOT_FOUND, MA_SOM4_ERR_INTERNAL, MA_SOM4_NOT_OPENED, MA_SOM4_ERR_ACCESS_DENIED, MA_SOM4_ERR_FILE_DOES_NOT_EXIST, MA_SOM4_ERR_KEY_DOES_NOT_EXIST, MA_SOM4_ERR_ACCESS_FILE_DOES_NOT_EXIST, MA_SOM4_ERR_CAN_NOT_OPEN_ACCESS_FILE, MA_SOM4_ERR_CAN_NOT_WRITE_ACCESS_FILE, MA_SOM4_ERR_CAN_NOT_READ_ACCESS_FILE, MA_SOM4_ERR_BAD_SIGNATURE }
  public enum ApplicationProtocol { MACI }
  public enum BioDataFormat { BIO_DATA_FORMAT_V2, BIO_DATA_FORMAT_V3, BIO_DATA_FORMAT_V4, BIO_TEMPLATE, BIO_TEMPLATE_AND_PK }
  public enum BioDataType { BIO_DATA_TYPE_MINUTIAE }
  public enum BiometricStatus { SUCCESS = 0, NO_HIT = 1 }
  public enum DuplicateTemplateDetection { DUPLICATE_TEMPLATE_DETECTION_NO, DUPLICATE_TEMPLATE_DETECTION_ACTIVE }
  public enum EnrollmentType { WITHOUT_INFORMATION, WITH_INFORMATION }
  public enum FactoryResetSettings { RESET_LOGS, RESET_ACCESS_LANGUAGE, RESET_BIOMETRIC_THRESHOLD, RESET_ACCESS_MESSAGE, RESET_PARAMETER_VALUES }
  public enum FirmwareFileFormat { FIRMWARE_FILES_ZIP_RESTORE_SETTINGS }
  public enum ReturnMatchingScore { DO_NOT_RETURN_MATCHING_SCORE }
  public enum TerminalClass { MA2G_JCL503 }
  public enum TerminalPeripheral { FINGER_VEIN_SENSOR }
  public enum TerminalType { MA_VP_R110 = 1110 }
  public enum ContactlessCipherAlgo { CCA_TYPE_A, ContactlessDesfireCipher3Keys, ContactlessDesfireCipherAES }
  public enum ContactlessDesfireAppKeyNumber { ContactlessDesfireKeyNumberMaster = 0, ContactlessDesfireKeyNumberCrypto1 = 1 }
  public enum ContactlessDesfireFileAccessRightType { ContactlessDesfiteFileAccessRightRead, ContactlessDesfiteFileAccessRightWrite, ContactlessDesfiteFileAccessRightReadWrite, ContactlessDesfiteFileAccessRightChange }
  public enum ContactlessDesfireFileSecurity { ContactlessDesfireFileSecurityNone, ContactlessDesfireFileSecurityMac, ContactlessDesfireFileSecurityMacEncipher }
  public enum ContactlessDiversifyAlgo { ContactlessKeyDiversifyNone, ContactlessKeyDiversifyApplication }
  // ---- exceptions ----
  public class TerminalException : Exception {
    readonly StatusValue mCode;
    public TerminalException(StatusValue code = StatusValue.MA_KO) : base(code.ToString()) { mCode = code; }
    public StatusValue GetErrorCode() => mCode;
  }
  public class LicenceException : TerminalException { public LicenceException(StatusValue c = StatusValue.MA_NO_LICENSE) : base(c) {} }
  public class NotConnectedException : TerminalException { public NotConnectedException(StatusValue c = StatusValue.MA_KO) : base(c) {} }
  public class ConnectionFailedException : TerminalException { public ConnectionFailedException(StatusValue c = StatusValue.MA_KO) : base(c) {} }
  public class CommunicationTimeoutException : TerminalException { public CommunicationTimeoutException(StatusValue c = StatusValue.MA_TIMEOUT) : base(c) {} }
  public class DatabaseException : TerminalException { public DatabaseException(StatusValue c) : base(c) {} }
  public class BiometricException : TerminalException { public BiometricException(StatusValue c) : base(c) {} }
  public class DistantSessionException : TerminalException { public DistantSessionException(StatusValue c) : base(c) {} }
  public class OperationTimeoutException : TerminalException { public OperationTimeoutException(StatusValue c = StatusValue.MA_TIMEOUT) : base(c) {} }
  public class MaciArgumentException : TerminalException { public MaciArgumentException(StatusValue c = StatusValue.MA_INVALID_IN_PARAM) : base(c) {} }
  public class MaciArgumentOutOfRangeException : TerminalException { public MaciArgumentOutOfRangeException(StatusValue c = StatusValue.MA_INDEX_OUT_OF_LIST) : base(c) {} }
  public class MaciFileNotFoundException : TerminalException { public MaciFileNotFoundException(StatusValue c = StatusValue.MA_LOG_FILE_NOT_EXISTING) : base(c) {} }
  public class FileAlreadyExistsException : TerminalException { public FileAlreadyExistsException(StatusValue c = StatusValue.MA_KO) : base(c) {} }
  public class InvalidEntryException : TerminalException { public InvalidEntryException(StatusValue c = StatusValue.MA_NO_SUCH_KEY) : base(c) {} }
  // ---- connection / terminal ----
  public class TcpConnectionParameters {
    internal readonly string Address; internal readonly ushort Port;
    public TcpConnectionParameters(string address, ushort port) { Address = address; Port = port; }
  }
  public class SslConnectionParameters : TcpConnectionParameters {
    internal readonly string[] Files;
    public SslConnectionParameters(string address, ushort port, string certificatePath, string passphrase, string terminalCaPath) : base(address, port) { Files = new[] { certificatePath, terminalCaPath }; }
  }
  public interface ITerminal { void FactoryReset(FactoryResetSettings[] settings); IEnumerable<TerminalPeripheral> GetPeripherals(); }
  public partial class Terminal : ITerminal {
    uint mTimeout = 5000; // an SDK connection comes with a working default timeout
    IDictionary<string, string> mInfo; // identity read on Connect and RetrieveVersion
    internal TerminalState State;
    internal TerminalState Connected => State ?? throw new NotConnectedException();
    public Terminal() {}
    public void SetTimeoutInMs(uint ms) { mTimeout = ms; } public uint GetTimeoutInMs() => mTimeout;
    public void Connect(TcpConnectionParameters p, ApplicationProtocol a) {
      var s = TerminalState.Open(p.Address, p.Port);
      // TLS needs the client certificate and the terminal CA written by initSSL
      if (p is SslConnectionParameters && ((SslConnectionParameters)p).Files.Any(f => !File.Exists(f) || new FileInfo(f).Length == 0)) throw new ConnectionFailedException();
      State = s;
      RetrieveVersion();
    }
    public void Connect(SslConnectionParameters p, ApplicationProtocol a) { Connect((TcpConnectionParameters)p, a); }
    public ByteVector SendCommand(ByteVector cmd) {
      var s = Connected; byte[] c = cmd.ToArray();
      int at = c.Length >= 3 && c[1] == 0xFF && c[2] == 0xFF ? 7 : 3;
      long len = c.Length < at ? -1 : at == 3 ? c[1] | c[2] << 8 : BitConverter.ToUInt32(c, 3);
      return new ByteVector(TerminalState.Ilv(c.Length > 0 ? c[0] : (byte)0, len != c.Length - at ? new byte[] { 0xFF } : s.Command(c[0], c.Skip(at).ToArray())));
    }
    public void Ping(ByteVector data) { _ = Connected; }
    public void Reboot() {
      var s = Connected;
      s.SessionOpen = false; s.Sensor.Clear();
      s.Descriptors["BOOT_COUNT"] = (int.Parse(s.Descriptors["BOOT_COUNT"]) + 1).ToString();
      State = null; // the reboot ends the connection
    }
    public void RetrieveVersion() { mInfo = new Dictionary<string, string>(Connected.Descriptors); }
    public void OpenDistantSession() {
      var s = Connected;
      if (s.SessionOpen) throw new DistantSessionException(StatusValue.MA_SESSION_ALREADY_OPEN);
      s.SessionOpen = true;
    }
    public void CloseDistantSession() {
      var s = Connected;
      if (!s.SessionOpen) throw new DistantSessionException(StatusValue.MA_SESSION_NOT_OPEN);
      s.SessionOpen = false;
    }
    public StringVector GetDiskContent(string disk) {
      var v = new StringVector();
      foreach (var f in Connected.Files.Keys.Where(k => k.StartsWith(disk + "/"))) v.Add(f.Substring(disk.Length + 1));
      return v;
    }
    // The image is a zip of "disk/name" files; with verifyDigest each file needs a "name.md5" entry holding its MD5 in hex.
    // A "VERSION" entry ("major.minor") becomes the firmware version.
    public StatusSet UpdateSoftware(ByteVector image, FirmwareFileFormat f, bool verifyDigest) {
      var s = Connected; var set = new StatusSet();
      try {
        using (var zip = new ZipArchive(new MemoryStream(image.ToArray())))
        using (var md5 = MD5.Create()) {
          Func<ZipArchiveEntry, byte[]> read = e => { var m = new MemoryStream(); using (var z = e.Open()) z.CopyTo(m); return m.ToArray(); };
          foreach (var e in zip.Entries.Where(e => e.Name != "" && !e.FullName.EndsWith(".md5"))) {
            var data = read(e); var sum = zip.GetEntry(e.FullName + ".md5");
            bool ok = !verifyDigest || sum != null && TerminalState.Latin1.GetString(read(sum)).Trim().Equals(BitConverter.ToString(md5.ComputeHash(data)).Replace("-", ""), StringComparison.OrdinalIgnoreCase);
            if (ok && e.FullName == "VERSION") s.Descriptors["FIRMWARE_VERSION"] = TerminalState.Latin1.GetString(data).Trim();
            else if (ok) s.Files[e.FullName] = data;
            set.Add(e.FullName, ok ? StatusValue.MA_OK : StatusValue.MA_KO);
          }
        }
      } catch (InvalidDataException) { throw new MaciArgumentException(); }
      return set;
    }
    public DatabaseProxy CreateDatabaseProxy(uint dbId) => new DatabaseProxy(Connected, dbId);
    public BioManager CreateBioManager() => new BioManager(Connected);
    string Info(string name) { _ = Connected; return mInfo[name]; }
    uint Number(string name) => uint.Parse(Info(name));
    public TerminalType GetTerminalType() => (TerminalType)Number("TYPE");
    public string GetSerialNumber() => Info("SERIAL_NUMBER");
    public uint GetMinorFirmwareVersion() => uint.Parse(Info("FIRMWARE_VERSION").Split('.')[1]); public uint GetMajorFirmwareVersion() => uint.Parse(Info("FIRMWARE_VERSION").Split('.')[0]);
    public uint GetDatabaseCount() => (uint)Connected.Dbs.Count; public uint GetMaxNumberOfUsersPerBase() => Number("MAX_USERS_PER_BASE"); public uint GetPlatformType() => Number("PLATFORM_TYPE");
    public string GetExtendedSerialNumber() => Info("EXTENDED_SERIAL_NUMBER"); public string GetEmbeddedMaciVersion() => Info("MACI_VERSION");
    public uint GetReceiptBufferSize() => Number("RECEIPT_BUFFER_SIZE"); public uint GetSendBufferSize() => Number("SEND_BUFFER_SIZE");
    public uint GetReaderType() => Number("READER_TYPE"); public string GetContactlessVersion() => Info("CONTACTLESS_VERSION"); public uint GetKeyboardType() => Number("KEYBOARD_TYPE"); public uint GetScreenType() => Number("SCREEN_TYPE"); public uint GetBuzzerType() => Number("BUZZER_TYPE");
    public string GetBioSensorProductInfo() => Info("BIO_PRODUCT"); public string GetBioSensorSensorInfo() => Info("BIO_SENSOR"); public string GetBioSensorSoftwareInfo() => Info("BIO_SOFTWARE"); public string GetBioSensorVersionInfo() => Info("BIO_VERSION");
    public string GetBioApplicationName() => Info("BIO_APP_NAME"); public string GetBioApplicationVersion() => Info("BIO_APP_VERSION"); public string GetBioApplicationComment() => Info("BIO_APP_COMMENT");
    public IEnumerable<string> GetDescriptors() => Connected.Descriptors.Keys.ToList();
    public string GetDescriptorValue(string name) { string v; return Connected.Descriptors.TryGetValue(name, out v) ? v : throw new MaciArgumentException(); }
    public void FactoryReset(FactoryResetSettings[] settings) { var s = Connected; foreach (var x in settings) s.FactoryReset(x); }
    public IEnumerable<TerminalPeripheral> GetPeripherals() => Connected.Type == TerminalType.MA_VP_R110 ? new[] { TerminalPeripheral.FINGER_VEIN_SENSOR } : new TerminalPeripheral[0];
  }
  // ---- status sets ----
  public class Status {
    readonly string mId; readonly StatusValue mValue;
    internal Status(string id, StatusValue v) { mId = id; mValue = v; }
    public StatusValue GetValue() => mValue; public string GetIdentifier() => mId;
  }
  public class StatusSetIterator {
    readonly Queue<Status> mQueue; internal StatusSetIterator(IEnumerable<Status> s) { mQueue = new Queue<Status>(s); }
    public bool HasNext() => mQueue.Count > 0; public Status Next() => mQueue.Dequeue();
  }
  public class StatusSet {
    readonly List<Status> mList = new List<Status>();
    internal void Add(string id, StatusValue v) { mList.Add(new Status(id, v)); }
    public StatusValue GetGlobalStatus() => mList.All(x => x.GetValue() == StatusValue.MA_OK) ? StatusValue.MA_OK : StatusValue.MA_KO;
    public StatusSetIterator Iterator() => new StatusSetIterator(mList);
    public StatusSetIterator ErrorsIterator() => new StatusSetIterator(mList.Where(x => x.GetValue() != StatusValue.MA_OK));
  }
}
