// Stand-in for the Morpho.MorphoAccess.Maci SDK and the access terminal it drives: an in-memory terminal, written from the calls 001_ACTIVEMACILib makes.
using System;
using System.Collections;
using System.Collections.Generic;
namespace Morpho.MorphoAccess.Maci {
  // ---- vectors ----
  public class ByteVector : IEnumerable<byte> {
    public ByteVector() {} public ByteVector(ICollection c) {}
    public int Count => 0; public int Capacity => 0;
    public byte this[int i] { get => 0; set {} }
    public void CopyTo(byte[] a) {}
    public IEnumerator<byte> GetEnumerator() => null; IEnumerator IEnumerable.GetEnumerator() => null;
  }
  public class ByteVectorVector {
    public ByteVectorVector() {} public void Add(ByteVector v) {} public int Count => 0;
    public ByteVector this[int i] => null; public void CopyTo(ByteVector[] a) {}
  }
  public class StringVector : IEnumerable<string> {
    public StringVector() {} public void Add(string s) {} public int Count => 0; public void CopyTo(string[] a) {}
    public IEnumerator<string> GetEnumerator() => null; IEnumerator IEnumerable.GetEnumerator() => null;
  }
  // ---- enums ----
  public enum StatusValue : short { MA_OK = 0, MA_KO, MA_INVALID_IN_PARAM, MA_INVALID_FIELD, MA_INVALID_RESPONSE_TYPE, MA_LOG_DISK_ERROR, MA_LOG_FILE_CREATION_ERROR, MA_LOG_FILE_NOT_EXISTING, MA_LOG_FILE_FULL, MA_LOG_FILE_WRITE_ERROR, MA_ILV_ERROR, MA_ILV_BADPARAMETER, MA_INVALID_PK, MA_INVALID_USER_ID, MA_TIMEOUT, MA_ENRTMPL_ALREADY_IN_DB, MA_UNDEFINED_DB, MA_DATABASE_EXISTS, MA_BIO_ALREADY_RUNNING, MA_ALREADY_RUNNING, MA_NO_SPACE_LEFT, MA_CARD_PROBLEM, MA_INDEX_OUT_OF_LIST, MA_UNDEFINED_FIELD, MA_NO_DATA_AVAILABLE, MA_SAME_FINGER, MA_NO_SUCH_KEY, MA_NO_LICENSE, MA_FUNCTION_NOT_SUPPORTED, MA_INVALID_LICENSE, MA_SESSION_NOT_OPEN, MA_SESSION_ALREADY_OPEN,
    MA_SOM4_ERR, MA_SOM4_ERR_FS, MA_SOM4_ERR_MEM, MA_SOM4_KEY_VERSION_INVALID, MA_SOM4_INVALID_PARAMETER, MA_SOM4_KEY_NOT_FOUND, MA_SOM4_ERR_INTERNAL, MA_SOM4_NOT_OPENED, MA_SOM4_ERR_ACCESS_DENIED, MA_SOM4_ERR_FILE_DOES_NOT_EXIST, MA_SOM4_ERR_KEY_DOES_NOT_EXIST, MA_SOM4_ERR_ACCESS_FILE_DOES_NOT_EXIST, MA_SOM4_ERR_CAN_NOT_OPEN_ACCESS_FILE, MA_SOM4_ERR_CAN_NOT_WRITE_ACCESS_FILE, MA_SOM4_ERR_CAN_NOT_READ_ACCESS_FILE, MA_SOM4_ERR_BAD_SIGNATURE }
  public enum ApplicationProtocol { MACI }
  public enum BioDataFormat { BIO_DATA_FORMAT_V2, BIO_DATA_FORMAT_V3, BIO_DATA_FORMAT_V4, BIO_TEMPLATE, BIO_TEMPLATE_AND_PK }
  public enum BioDataType { BIO_DATA_TYPE_MINUTIAE }
  public enum BiometricStatus { SUCCESS = 0 }
  public enum DuplicateTemplateDetection { DUPLICATE_TEMPLATE_DETECTION_NO, DUPLICATE_TEMPLATE_DETECTION_ACTIVE }
  public enum EnrollmentType { WITHOUT_INFORMATION, WITH_INFORMATION }
  public enum FactoryResetSettings { RESET_LOGS, RESET_ACCESS_LANGUAGE, RESET_BIOMETRIC_THRESHOLD, RESET_ACCESS_MESSAGE, RESET_PARAMETER_VALUES }
  public enum FirmwareFileFormat { FIRMWARE_FILES_ZIP_RESTORE_SETTINGS }
  public enum ReturnMatchingScore { DO_NOT_RETURN_MATCHING_SCORE }
  public enum TerminalClass { MA2G_JCL503 }
  public enum TerminalPeripheral { FINGER_VEIN_SENSOR }
  public enum TerminalType { MA_VP_R110 }
  public enum ContactlessCipherAlgo { CCA_TYPE_A, ContactlessDesfireCipher3Keys, ContactlessDesfireCipherAES }
  public enum ContactlessDesfireAppKeyNumber { ContactlessDesfireKeyNumberMaster = 0, ContactlessDesfireKeyNumberCrypto1 = 1 }
  public enum ContactlessDesfireFileAccessRightType { ContactlessDesfiteFileAccessRightRead, ContactlessDesfiteFileAccessRightWrite, ContactlessDesfiteFileAccessRightReadWrite, ContactlessDesfiteFileAccessRightChange }
  public enum ContactlessDesfireFileSecurity { ContactlessDesfireFileSecurityNone, ContactlessDesfireFileSecurityMac, ContactlessDesfireFileSecurityMacEncipher }
  public enum ContactlessDiversifyAlgo { ContactlessKeyDiversifyNone, ContactlessKeyDiversifyApplication }
  // ---- exceptions ----
  public class TerminalException : Exception { public StatusValue GetErrorCode() => 0; }
  public class LicenceException : TerminalException {}
  public class NotConnectedException : TerminalException {}
  public class ConnectionFailedException : TerminalException {}
  public class CommunicationTimeoutException : TerminalException {}
  public class DatabaseException : TerminalException {}
  public class BiometricException : TerminalException {}
  public class DistantSessionException : TerminalException {}
  public class OperationTimeoutException : TerminalException {}
  public class MaciArgumentException : TerminalException {}
  public class MaciArgumentOutOfRangeException : TerminalException {}
  public class MaciFileNotFoundException : TerminalException {}
  public class FileAlreadyExistsException : TerminalException {}
  public class InvalidEntryException : TerminalException {}
  // ---- connection / terminal ----
  public class TcpConnectionParameters { public TcpConnectionParameters(string address, ushort port) {} }
  public class SslConnectionParameters { public SslConnectionParameters(string address, ushort port, string certificatePath, string passphrase, string terminalCaPath) {} }
  public interface ITerminal { void FactoryReset(FactoryResetSettings[] settings); IEnumerable<TerminalPeripheral> GetPeripherals(); }
  public partial class Terminal : ITerminal {
    public Terminal() {}
    public void SetTimeoutInMs(uint ms) {} public uint GetTimeoutInMs() => 0;
    public void Connect(TcpConnectionParameters p, ApplicationProtocol a) {} public void Connect(SslConnectionParameters p, ApplicationProtocol a) {}
    public ByteVector SendCommand(ByteVector cmd) => null;
    public void Ping(ByteVector data) {} public void Reboot() {} public void RetrieveVersion() {}
    public void OpenDistantSession() {} public void CloseDistantSession() {}
    public StringVector GetDiskContent(string disk) => null;
    public StatusSet UpdateSoftware(ByteVector image, FirmwareFileFormat f, bool verifyDigest) => null;
    public DatabaseProxy CreateDatabaseProxy(uint dbId) => null;
    public BioManager CreateBioManager() => null;
    public TerminalType GetTerminalType() => 0;
    public string GetSerialNumber() => null; public uint GetMinorFirmwareVersion() => 0; public uint GetMajorFirmwareVersion() => 0;
    public uint GetDatabaseCount() => 0; public uint GetMaxNumberOfUsersPerBase() => 0; public uint GetPlatformType() => 0;
    public string GetExtendedSerialNumber() => null; public string GetEmbeddedMaciVersion() => null;
    public uint GetReceiptBufferSize() => 0; public uint GetSendBufferSize() => 0;
    public uint GetReaderType() => 0; public string GetContactlessVersion() => null; public uint GetKeyboardType() => 0; public uint GetScreenType() => 0; public uint GetBuzzerType() => 0;
    public string GetBioSensorProductInfo() => null; public string GetBioSensorSensorInfo() => null; public string GetBioSensorSoftwareInfo() => null; public string GetBioSensorVersionInfo() => null;
    public string GetBioApplicationName() => null; public string GetBioApplicationVersion() => null; public string GetBioApplicationComment() => null;
    public IEnumerable<string> GetDescriptors() => null; public string GetDescriptorValue(string name) => null;
    public void FactoryReset(FactoryResetSettings[] settings) {} public IEnumerable<TerminalPeripheral> GetPeripherals() => null;
  }
  // ---- status sets ----
  public class Status { public StatusValue GetValue() => 0; public string GetIdentifier() => null; }
  public class StatusSetIterator { public bool HasNext() => false; public Status Next() => null; }
  public class StatusSet { public StatusValue GetGlobalStatus() => 0; public StatusSetIterator Iterator() => null; public StatusSetIterator ErrorsIterator() => null; }
  // ---- database ----
  public class DatabaseField { public DatabaseField(string name, uint size, bool isPrivate) {} public string GetName() => null; public uint GetSize() => 0; }
  public class DatabaseFormat {
    public DatabaseFormat() {} public void AddField(DatabaseField f) {} public uint GetFieldsCount() => 0; public DatabaseField GetField(uint i) => null; public void RemoveField(uint i) {}
    public uint GetBioDataMaxCount() => 0; public void SetBioDataMaxCount(uint n) {} public void SetBioDataMinCount(uint n) {} public void SetRecordIdMaxSize(uint n) {}
  }
  public class BioData { public BioData(ByteVector data, BioDataType t, BioDataFormat f) {} public BioDataFormat GetFormat() => 0; public ByteVector GetData() => null; }
  public class Record {
    public Record() {} public Record(string id, DuplicateTemplateDetection d) {}
    public string GetRecordId() => null; public void SetNoCheckOnTemplate(DuplicateTemplateDetection d) {}
    public void AddBioData(BioData b) {} public uint GetBioDataListSize() => 0; public BioData GetBioData(uint i) => null;
    public void SetUserDataField(string name, ByteVector v) {} public ByteVector GetUserDataField(string name) => null;
  }
  public class RecordSetIterator { public bool HasNext() => false; public Record Next() => null; }
  public class RecordSet { public RecordSet() {} public void Add(Record r) {} public RecordSetIterator Iterator() => null; }
  public class DatabaseProxy {
    public bool IsValid() => false; public void CreateDatabase(DatabaseFormat f, uint maxRecords) {} public void DestroyDatabase() {} public void EraseDatabase() {}
    public StatusSet AddUsers(RecordSet rs) => null; public StatusSet RemoveUsers(StringVector ids) => null;
    public ByteVector RetrievePublicFieldByUserId(string id, uint fieldIndex) => null; public RecordSet RetrieveAllPublicFields(uint fieldIndex) => null;
    public DatabaseFormat GetFormat() => null;
    public uint GetDatabaseId() => 0; public uint GetMaxBioDataCount() => 0; public uint GetMaxRecords() => 0; public uint GetUsedRecords() => 0; public uint GetFreeRecords() => 0; public uint GetFieldCount() => 0; public uint GetTimestamp() => 0;
  }
  // ---- biometrics ----
  public class VerificationResult { public BiometricStatus GetStatus() => 0; }
  public class EnrollmentResult { public BiometricStatus GetStatus() => 0; public uint GetUserDbIndex() => 0; }
  public class AcquisitionResult { public BiometricStatus GetStatus() => 0; public Record GetRecord() => null; }
  public class IdentificationResult { public BiometricStatus GetStatus() => 0; public uint GetUserDbIndex() => 0; public Record GetRecord() => null; }
  public class BioManager {
    public void SetBioPresenceDetectionMode(uint mode) {}
    public VerificationResult Verify(Record r, uint threshold, ReturnMatchingScore s, uint timeoutSec) => null;
    public IdentificationResult Identify(uint dbId, DatabaseFormat f, uint threshold, ReturnMatchingScore s, uint timeoutSec) => null;
    public EnrollmentResult Enroll(Record r, DatabaseFormat f, BioDataFormat fmt, uint exportPk, uint nbFinger, uint dbId, uint timeoutSec) => null;
    public AcquisitionResult Acquire(BioDataFormat fmt, uint exportPk, uint nbFinger, EnrollmentType t, uint timeoutSec) => null;
  }
}
