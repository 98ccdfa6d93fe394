// Stand-in for the Morpho.MorphoAccess.Maci SDK and the access terminal it drives: an in-memory terminal, written from the calls 001_ACTIVEMACILib makes.
using System;
using System.Collections;
using System.Collections.Generic;
namespace Morpho.MorphoAccess.Maci {
  public partial class Terminal {
    public UserLogProxy CreateUserLogProxy(string fileName) => null;
    public LogProxy CreateLogProxy() => null;
    public ConfigProxy CreateConfigProxy() => null;
    public UserInterface CreateUserInterface() => null;
    public ExternalLinks CreateExternalLinks() => null;
    public KeyManagementSystem CreateKeyManagementSystem() => null;
    public Encoder CreateCardEncoder(uint waitSeconds) => null;
  }
  // ---- logs ----
  public class UserLogIterator { public bool HasNext() => false; public ByteVector Next() => null; }
  public class UserLogProxy {
    public void CreateLogFile(uint size) {} public void DeleteLogFile() {}
    public StatusSet AddLogEntries(ByteVectorVector entries) => null;
    public UserLogIterator RetrieveLogEntries(uint offset, uint maxCount, ByteVector pattern) => null;
    public uint RetrieveNumberOfLogEntries(ByteVector pattern) => 0;
  }
  public class Criteria { public void SetAccessLineOffset(int o) {} public void SetAccessNbLine(int n) {} }
  public class LogInformation { public TerminalClass GetLogInformationType() => 0; }
  public class Ma2gLogInformation : LogInformation { public uint GetCurrentLineIndex() => 0; public uint GetLineSize() => 0; public uint GetMaxNumberOfLines() => 0; public uint GetVersion() => 0; public bool GetIsLogEnabled() => false; public uint GetBaseState() => 0; }
  public class TextLogFormat {}
  public class LogInterpreter { public ByteVectorVector GetLogAsRawBinary() => null; public ByteVector SerializeAsText(TextLogFormat f) => null; }
  public interface ILogProxy { LogInterpreter RetrieveLogs(Criteria c, string[] eventFilter); }
  public class LogProxy : ILogProxy { public LogInformation RetrieveLogInformation(Criteria c) => null; public void EraseLogLegacy() {} public LogInterpreter RetrieveLogs(Criteria c, string[] eventFilter) => null; }
  // ---- config ----
  public class Parameter { public Parameter(string name) {} public Parameter(string name, string value) {} }
  public class ParameterSet { public void Add(Parameter p) {} public string GetParameter(string name) => null; }
  public class ConfigProxy {
    public StatusSet RetrieveParameterSet(ParameterSet s) => null; public StatusSet SendParameterSet(ParameterSet s) => null;
    public ByteVector RetrieveRegistryFile(string path) => null; public ByteVector RetrieveRegistryFileDescription(string path) => null;
  }
  // ---- UI / IO ----
  public class UserInterface { public void DisplayScreen(uint x, uint y, uint delay, string msg) {} public void EraseLanguageFile(string name) {} public void UploadLanguageFile(ByteVector file) {} public string ReadKey(string prompt, uint inputTime) => null; }
  public class ExternalLinks { public void SendData(ByteVector data) {} }
  // ---- keys / crypto ----
  public interface ICryptoObject { byte[] GetData(); }
  public class CryptoObject : ICryptoObject {
    public void SetReadAccessRight(bool b) {} public void SetWriteAccessRight(bool b) {} public void SetExecuteAccessRight(bool b) {}
    public void SetActivationDate(uint d) {} public void SetValidityDuration(uint d) {} public void SetVersion(uint v) {} public void SetData(ByteVector d) {} public void SetIdentifier(uint id) {}
    public byte[] GetData() => null;
  }
  public class CryptoObjectSet { public void Add(CryptoObject o) {} }
  public class ContactlessMifareKey { public void SetSectorNumber(uint n) {} public void SetCipherAlgo(ContactlessCipherAlgo a) {} public void SetKeyA(ByteVector k) {} public void SetKeyB(ByteVector k) {} }
  public class ContactlessMifareKeyVector { public void Add(ContactlessMifareKey k) {} }
  public class ContactlessIclassKey { public void SetKey1(ByteVector k) {} }
  public class ContactlessIclassKeyVector { public void Add(ContactlessIclassKey k) {} }
  public class KeyManagementSystem {
    public void LoadMifareKeys(ContactlessMifareKeyVector v) {} public void LoadIclassKeys(ContactlessIclassKeyVector v) {} public void SetTerminalKey(ByteVector key) {}
    public ICryptoObject RetrieveCryptoObject(uint id) => null; public StatusSet SendCryptoObjects(CryptoObjectSet set) => null;
  }
  // ---- contactless card ----
  public class DesfireFile {
    public DesfireFile(uint id, ContactlessDesfireFileSecurity sec, ContactlessDesfireAppKeyNumber read, ContactlessDesfireAppKeyNumber write, ContactlessDesfireAppKeyNumber readWrite, ContactlessDesfireAppKeyNumber change, ByteVector data) {}
    public uint GetIdentifier() => 0; public ContactlessDesfireAppKeyNumber GetAccessRights(ContactlessDesfireFileAccessRightType t) => 0; public ContactlessDesfireFileSecurity GetCommunicationSettings() => 0; public ByteVector GetData() => null;
  }
  public interface IDesfireApplication {
    uint GetApplicationId(); void SetApplicationKeySettings(uint s); uint GetApplicationKeySettings(); void SetCipherAlgo(ContactlessCipherAlgo a); ContactlessCipherAlgo GetCipherAlgo();
    void AddAccessKey(ContactlessDesfireAppKeyNumber n, uint cryptoObjectId); IEnumerable<KeyValuePair<ContactlessDesfireAppKeyNumber, uint>> GetAccessKeys();
    void AddFile(DesfireFile f); DesfireFile[] GetFiles();
  }
  public class DesfireApplication : IDesfireApplication {
    public DesfireApplication(uint applicationId) {}
    public uint GetApplicationId() => 0; public void SetApplicationKeySettings(uint s) {} public uint GetApplicationKeySettings() => 0; public void SetCipherAlgo(ContactlessCipherAlgo a) {} public ContactlessCipherAlgo GetCipherAlgo() => 0;
    public void AddAccessKey(ContactlessDesfireAppKeyNumber n, uint cryptoObjectId) {} public IEnumerable<KeyValuePair<ContactlessDesfireAppKeyNumber, uint>> GetAccessKeys() => null;
    public void AddFile(DesfireFile f) {} public DesfireFile[] GetFiles() => null;
  }
  public class CardProfile {}
  public interface IDesfireProfile {
    IDesfireApplication[] GetApplications(); void AddApplication(DesfireApplication a);
    void SetDiversifyAlgo(ContactlessDiversifyAlgo a); void SetSpecialParameters(uint p); uint GetSpecialParameters();
    void SetCardMasterKeyId(uint id); uint GetCardMasterKeyId(); void SetCardKeySettings(uint s); uint GetCardKeySettings();
  }
  public class DesfireProfile : CardProfile, IDesfireProfile {
    public IDesfireApplication[] GetApplications() => null; public void AddApplication(DesfireApplication a) {}
    public void SetDiversifyAlgo(ContactlessDiversifyAlgo a) {} public void SetSpecialParameters(uint p) {} public uint GetSpecialParameters() => 0;
    public void SetCardMasterKeyId(uint id) {} public uint GetCardMasterKeyId() => 0; public void SetCardKeySettings(uint s) {} public uint GetCardKeySettings() => 0;
  }
  public class CardProfileSet { public void Add(CardProfile p) {} }
  public interface ICardInformation {}
  public interface IIso14443CardInformation : ICardInformation { byte[] GetSerialNumber(); }
  public class Encoder { public void WriteCard(CardProfileSet s) {} public CardProfile ReadCard(CardProfileSet s) => null; public void EraseCard(CardProfileSet s) {} public ICardInformation RetrieveCardInformation() => null; }
}
