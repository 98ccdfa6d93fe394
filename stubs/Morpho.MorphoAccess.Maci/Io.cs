// Stand-in for the SDK classes of the access terminal's logs, user log files, configuration, screen/keypad/links, keys and contactless card, over the in-memory terminal.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Security.Tests")]
namespace Morpho.MorphoAccess.Maci {
  // What the terminal keeps for its logs, configuration, keys, the card in its field, its screen, keypad and links.
  internal partial class TerminalState {
    internal const int LogLineSize = 64, LogMaxLines = 1000, LogVersion = 2;
    internal readonly List<string> Log = new List<string>(); // "yyyyMMddHHmmss ACTION userId"
    internal readonly Dictionary<string, List<byte[]>> UserLogs = new Dictionary<string, List<byte[]>>();
    internal readonly Dictionary<string, uint> UserLogSizes = new Dictionary<string, uint>();
    internal readonly SortedDictionary<string, string> Registry = new SortedDictionary<string, string>(StringComparer.Ordinal);
    internal TimeSpan ClockOffset;
    internal readonly Dictionary<uint, CryptoObject> CryptoObjects = new Dictionary<uint, CryptoObject>();
    internal readonly Dictionary<uint, ContactlessMifareKey> MifareKeys = new Dictionary<uint, ContactlessMifareKey>();
    internal byte[] IclassKey, TerminalKey;
    internal readonly DesfireProfile Card = new DesfireProfile();
    internal readonly byte[] CardUid = NewUid();
    internal string Screen = "";
    internal readonly Queue<string> Keypad = new Queue<string>(); // keys typed, each entry one answer
    internal readonly List<byte[]> LinkData = new List<byte[]>();
    internal readonly Dictionary<string, byte[]> LanguageFiles = new Dictionary<string, byte[]>();
    internal DateTime Now => DateTime.Now + ClockOffset;

    partial void OnAccessLog(string action, string userId) {
      if (Log.Count == LogMaxLines) Log.RemoveAt(0);
      Log.Add(Now.ToString("yyyyMMddHHmmss") + " " + action + " " + userId);
    }
    partial void OnFactoryReset(FactoryResetSettings setting) {
      if (setting == FactoryResetSettings.RESET_LOGS) Log.Clear();
      if (setting == FactoryResetSettings.RESET_PARAMETER_VALUES) Registry.Clear();
      if (setting == FactoryResetSettings.RESET_ACCESS_LANGUAGE) LanguageFiles.Clear();
    }
    static byte[] NewUid() { var uid = new byte[7]; new Random().NextBytes(uid); uid[0] = 0x04; return uid; }
  }
  public partial class Terminal {
    public UserLogProxy CreateUserLogProxy(string fileName) => new UserLogProxy(Connected, fileName);
    public LogProxy CreateLogProxy() => new LogProxy(Connected);
    public ConfigProxy CreateConfigProxy() => new ConfigProxy(Connected);
    public UserInterface CreateUserInterface() => new UserInterface(Connected);
    public ExternalLinks CreateExternalLinks() => new ExternalLinks(Connected);
    public KeyManagementSystem CreateKeyManagementSystem() => new KeyManagementSystem(Connected);
    public Encoder CreateCardEncoder(uint waitSeconds) => new Encoder(Connected);
  }
  // ---- user log files ----
  public class UserLogIterator {
    readonly Queue<byte[]> mQueue; internal UserLogIterator(IEnumerable<byte[]> e) { mQueue = new Queue<byte[]>(e); }
    public bool HasNext() => mQueue.Count > 0; public ByteVector Next() => new ByteVector(mQueue.Dequeue());
  }
  // A file holds entries while their data plus a 2-byte length each fit in its size; an entry matches a pattern that it contains.
  public class UserLogProxy {
    readonly TerminalState s; readonly string mName;
    internal UserLogProxy(TerminalState state, string fileName) { s = state; mName = fileName; }
    List<byte[]> Entries { get { List<byte[]> e; return s.UserLogs.TryGetValue(mName, out e) ? e : throw new MaciFileNotFoundException(); } }
    public void CreateLogFile(uint size) {
      if (s.UserLogs.ContainsKey(mName)) throw new FileAlreadyExistsException(StatusValue.MA_LOG_FILE_CREATION_ERROR);
      s.UserLogs[mName] = new List<byte[]>(); s.UserLogSizes[mName] = size;
    }
    public void DeleteLogFile() { _ = Entries; s.UserLogs.Remove(mName); }
    public StatusSet AddLogEntries(ByteVectorVector entries) {
      var e = Entries; var set = new StatusSet();
      for (int i = 0; i < entries.Count; i++) {
        bool fits = e.Sum(x => x.Length + 2) + entries[i].Count + 2 <= s.UserLogSizes[mName];
        if (fits) e.Add(entries[i].ToArray());
        set.Add(i.ToString(), fits ? StatusValue.MA_OK : StatusValue.MA_LOG_FILE_FULL);
      }
      return set;
    }
    public UserLogIterator RetrieveLogEntries(uint offset, uint maxCount, ByteVector pattern) => new UserLogIterator(Matching(pattern).Skip((int)offset).Take((int)maxCount));
    public uint RetrieveNumberOfLogEntries(ByteVector pattern) => (uint)Matching(pattern).Count;
    List<byte[]> Matching(ByteVector pattern) {
      byte[] p = pattern.ToArray();
      return Entries.Where(e => Enumerable.Range(0, Math.Max(0, e.Length - p.Length + 1)).Any(i => e.Skip(i).Take(p.Length).SequenceEqual(p))).ToList();
    }
  }
  // ---- access log ----
  public class Criteria { internal int Offset, NbLine = int.MaxValue; public void SetAccessLineOffset(int o) { Offset = o; } public void SetAccessNbLine(int n) { NbLine = n; } }
  public class LogInformation { public TerminalClass GetLogInformationType() => TerminalClass.MA2G_JCL503; }
  public class Ma2gLogInformation : LogInformation {
    readonly uint mLines; internal Ma2gLogInformation(int lines) { mLines = (uint)lines; }
    public uint GetCurrentLineIndex() => mLines; public uint GetLineSize() => TerminalState.LogLineSize; public uint GetMaxNumberOfLines() => TerminalState.LogMaxLines;
    public uint GetVersion() => TerminalState.LogVersion; public bool GetIsLogEnabled() => true; public uint GetBaseState() => 0;
  }
  public class TextLogFormat {}
  // Raw lines are the ASCII line padded with zeros to LogLineSize bytes; text is one line per row.
  public class LogInterpreter {
    readonly List<string> mLines; internal LogInterpreter(List<string> lines) { mLines = lines; }
    public ByteVectorVector GetLogAsRawBinary() {
      var v = new ByteVectorVector();
      foreach (var l in mLines) v.Add(new ByteVector(Encoding.ASCII.GetBytes(l.PadRight(TerminalState.LogLineSize, '\0').Substring(0, TerminalState.LogLineSize))));
      return v;
    }
    public ByteVector SerializeAsText(TextLogFormat f) => new ByteVector(Encoding.ASCII.GetBytes(string.Concat(mLines.Select(l => l + "\r\n"))));
  }
  public interface ILogProxy { LogInterpreter RetrieveLogs(Criteria c, string[] eventFilter); }
  public class LogProxy : ILogProxy {
    readonly TerminalState s; internal LogProxy(TerminalState state) { s = state; }
    public LogInformation RetrieveLogInformation(Criteria c) => new Ma2gLogInformation(s.Log.Count);
    public void EraseLogLegacy() { s.Log.Clear(); }
    // an empty filter keeps every event, else only the listed actions
    public LogInterpreter RetrieveLogs(Criteria c, string[] eventFilter) =>
      new LogInterpreter(s.Log.Skip(c.Offset).Take(c.NbLine).Where(l => eventFilter.Length == 0 || eventFilter.Contains(l.Split(' ')[1])).ToList());
  }
  // ---- config ----
  public class Parameter { internal readonly string Name; internal string Value; public Parameter(string name) { Name = name; } public Parameter(string name, string value) { Name = name; Value = value; } }
  public class ParameterSet { internal readonly List<Parameter> Items = new List<Parameter>(); public void Add(Parameter p) { Items.Add(p); } public string GetParameter(string name) => Items.First(p => p.Name == name).Value; }
  // Registry keys are "path/name" strings, created when first sent; "//DATE_TIME" is the terminal clock as yyyyMMddTHHmmss.
  public class ConfigProxy {
    const string DateTimeKey = "//DATE_TIME", DateTimeFormat = "yyyyMMdd'T'HHmmss";
    readonly TerminalState s; internal ConfigProxy(TerminalState state) { s = state; }
    public StatusSet RetrieveParameterSet(ParameterSet set) {
      var st = new StatusSet();
      foreach (var p in set.Items) {
        string v = null;
        if (p.Name == DateTimeKey) v = s.Now.ToString(DateTimeFormat); else s.Registry.TryGetValue(p.Name, out v);
        if (v != null) p.Value = v;
        st.Add(p.Name, v != null ? StatusValue.MA_OK : StatusValue.MA_NO_SUCH_KEY);
      }
      return st;
    }
    public StatusSet SendParameterSet(ParameterSet set) {
      var st = new StatusSet();
      foreach (var p in set.Items) {
        DateTime t; bool ok = true;
        if (p.Name != DateTimeKey) s.Registry[p.Name] = p.Value;
        else if (ok = DateTime.TryParseExact(p.Value, DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)) s.ClockOffset = t - DateTime.Now;
        st.Add(p.Name, ok ? StatusValue.MA_OK : StatusValue.MA_INVALID_IN_PARAM);
      }
      return st;
    }
    // The file of a path lists "name=value" for each key under it, its description "name=number|text".
    public ByteVector RetrieveRegistryFile(string path) => RegistryFile(path, v => v);
    public ByteVector RetrieveRegistryFileDescription(string path) => RegistryFile(path, v => v != "" && v.All(char.IsDigit) ? "number" : "text");
    ByteVector RegistryFile(string path, Func<string, string> value) {
      var keys = s.Registry.Where(kv => kv.Key.StartsWith(path + "/")).ToList();
      if (keys.Count == 0) throw new InvalidEntryException();
      return new ByteVector(Encoding.ASCII.GetBytes(string.Concat(keys.Select(kv => kv.Key.Substring(path.Length + 1) + "=" + value(kv.Value) + "\r\n"))));
    }
  }
  // ---- UI / IO ----
  public class UserInterface {
    readonly TerminalState s; internal UserInterface(TerminalState state) { s = state; }
    public void DisplayScreen(uint x, uint y, uint delay, string msg) { s.Screen = x + "," + y + " " + delay + "s " + msg; }
    // a language file names itself on its first line
    public void UploadLanguageFile(ByteVector file) { byte[] b = file.ToArray(); s.LanguageFiles[TerminalState.Latin1.GetString(b).Split('\n')[0].Trim()] = b; }
    public void EraseLanguageFile(string name) { if (!s.LanguageFiles.Remove(name)) throw new MaciArgumentException(); }
    // shows the prompt and answers the keys typed; nobody typing runs out the input time
    public string ReadKey(string prompt, uint inputTime) { s.Screen = prompt; return s.Keypad.Count > 0 ? s.Keypad.Dequeue() : throw new OperationTimeoutException(); }
  }
  public class ExternalLinks { readonly TerminalState s; internal ExternalLinks(TerminalState state) { s = state; } public void SendData(ByteVector data) { s.LinkData.Add(data.ToArray()); } }
  // ---- keys / crypto ----
  public interface ICryptoObject { byte[] GetData(); }
  public class CryptoObject : ICryptoObject {
    internal bool Read, Write, Execute; internal uint ActivationDate, ValidityDuration, Version, Id; byte[] mData = new byte[0];
    public void SetReadAccessRight(bool b) { Read = b; } public void SetWriteAccessRight(bool b) { Write = b; } public void SetExecuteAccessRight(bool b) { Execute = b; }
    public void SetActivationDate(uint d) { ActivationDate = d; } public void SetValidityDuration(uint d) { ValidityDuration = d; } public void SetVersion(uint v) { Version = v; }
    public void SetData(ByteVector d) { mData = d.ToArray(); } public void SetIdentifier(uint id) { Id = id; }
    public byte[] GetData() => (byte[])mData.Clone();
  }
  public class CryptoObjectSet : List<CryptoObject> {}
  public class ContactlessMifareKey {
    internal uint Sector; internal ContactlessCipherAlgo Algo; internal byte[] KeyA, KeyB;
    public void SetSectorNumber(uint n) { Sector = n; } public void SetCipherAlgo(ContactlessCipherAlgo a) { Algo = a; } public void SetKeyA(ByteVector k) { KeyA = k.ToArray(); } public void SetKeyB(ByteVector k) { KeyB = k.ToArray(); }
  }
  public class ContactlessMifareKeyVector : List<ContactlessMifareKey> {}
  public class ContactlessIclassKey { internal byte[] Key1; public void SetKey1(ByteVector k) { Key1 = k.ToArray(); } }
  public class ContactlessIclassKeyVector : List<ContactlessIclassKey> {}
  public class KeyManagementSystem {
    readonly TerminalState s; internal KeyManagementSystem(TerminalState state) { s = state; }
    public void LoadMifareKeys(ContactlessMifareKeyVector v) { foreach (var k in v) s.MifareKeys[k.Sector] = k; }
    public void LoadIclassKeys(ContactlessIclassKeyVector v) { foreach (var k in v) s.IclassKey = k.Key1; }
    public void SetTerminalKey(ByteVector key) { s.TerminalKey = key.ToArray(); }
    public ICryptoObject RetrieveCryptoObject(uint id) { CryptoObject o; return s.CryptoObjects.TryGetValue(id, out o) ? o : throw new TerminalException(StatusValue.MA_SOM4_ERR_KEY_DOES_NOT_EXIST); }
    public StatusSet SendCryptoObjects(CryptoObjectSet set) {
      var st = new StatusSet();
      foreach (var o in set) { s.CryptoObjects[o.Id] = o; st.Add(o.Id.ToString("X8"), StatusValue.MA_OK); }
      return st;
    }
  }
  // ---- contactless card ----
  public class DesfireFile {
    readonly uint mId; readonly ContactlessDesfireFileSecurity mSecurity; readonly ContactlessDesfireAppKeyNumber[] mRights; readonly byte[] mData;
    public DesfireFile(uint id, ContactlessDesfireFileSecurity sec, ContactlessDesfireAppKeyNumber read, ContactlessDesfireAppKeyNumber write, ContactlessDesfireAppKeyNumber readWrite, ContactlessDesfireAppKeyNumber change, ByteVector data) {
      mId = id; mSecurity = sec; mRights = new[] { read, write, readWrite, change }; mData = data.ToArray();
    }
    public uint GetIdentifier() => mId; public ContactlessDesfireAppKeyNumber GetAccessRights(ContactlessDesfireFileAccessRightType t) => mRights[(int)t];
    public ContactlessDesfireFileSecurity GetCommunicationSettings() => mSecurity; public ByteVector GetData() => new ByteVector(mData);
  }
  public interface IDesfireApplication {
    uint GetApplicationId(); void SetApplicationKeySettings(uint s); uint GetApplicationKeySettings(); void SetCipherAlgo(ContactlessCipherAlgo a); ContactlessCipherAlgo GetCipherAlgo();
    void AddAccessKey(ContactlessDesfireAppKeyNumber n, uint cryptoObjectId); IEnumerable<KeyValuePair<ContactlessDesfireAppKeyNumber, uint>> GetAccessKeys();
    void AddFile(DesfireFile f); DesfireFile[] GetFiles();
  }
  public class DesfireApplication : IDesfireApplication {
    readonly uint mId; uint mSettings; ContactlessCipherAlgo mCipher = ContactlessCipherAlgo.ContactlessDesfireCipher3Keys;
    readonly List<KeyValuePair<ContactlessDesfireAppKeyNumber, uint>> mKeys = new List<KeyValuePair<ContactlessDesfireAppKeyNumber, uint>>();
    readonly List<DesfireFile> mFiles = new List<DesfireFile>();
    public DesfireApplication(uint applicationId) { mId = applicationId; }
    public uint GetApplicationId() => mId; public void SetApplicationKeySettings(uint s) { mSettings = s; } public uint GetApplicationKeySettings() => mSettings;
    public void SetCipherAlgo(ContactlessCipherAlgo a) { mCipher = a; } public ContactlessCipherAlgo GetCipherAlgo() => mCipher;
    public void AddAccessKey(ContactlessDesfireAppKeyNumber n, uint cryptoObjectId) { mKeys.Add(new KeyValuePair<ContactlessDesfireAppKeyNumber, uint>(n, cryptoObjectId)); }
    public IEnumerable<KeyValuePair<ContactlessDesfireAppKeyNumber, uint>> GetAccessKeys() => mKeys;
    public void AddFile(DesfireFile f) { mFiles.Add(f); } public DesfireFile[] GetFiles() => mFiles.ToArray();
  }
  public class CardProfile {}
  public interface IDesfireProfile {
    IDesfireApplication[] GetApplications(); void AddApplication(DesfireApplication a);
    void SetDiversifyAlgo(ContactlessDiversifyAlgo a); void SetSpecialParameters(uint p); uint GetSpecialParameters();
    void SetCardMasterKeyId(uint id); uint GetCardMasterKeyId(); void SetCardKeySettings(uint s); uint GetCardKeySettings();
  }
  public class DesfireProfile : CardProfile, IDesfireProfile {
    internal readonly List<IDesfireApplication> Applications = new List<IDesfireApplication>();
    internal ContactlessDiversifyAlgo Diversify; uint mSpecial, mMasterKey, mKeySettings;
    public IDesfireApplication[] GetApplications() => Applications.ToArray(); public void AddApplication(DesfireApplication a) { Applications.Add(a); }
    public void SetDiversifyAlgo(ContactlessDiversifyAlgo a) { Diversify = a; } public void SetSpecialParameters(uint p) { mSpecial = p; } public uint GetSpecialParameters() => mSpecial;
    public void SetCardMasterKeyId(uint id) { mMasterKey = id; } public uint GetCardMasterKeyId() => mMasterKey; public void SetCardKeySettings(uint s) { mKeySettings = s; } public uint GetCardKeySettings() => mKeySettings;
  }
  public class CardProfileSet : List<CardProfile> {}
  public interface ICardInformation {}
  public interface IIso14443CardInformation : ICardInformation { byte[] GetSerialNumber(); }
  // the serial number is the card's 7-byte UID written as ASCII hex text
  class CardInformation : IIso14443CardInformation {
    readonly byte[] mUid; internal CardInformation(byte[] uid) { mUid = uid; }
    public byte[] GetSerialNumber() => Encoding.ASCII.GetBytes(string.Concat(mUid.Select(b => b.ToString("X2"))));
  }
  // The one card in the field. Writing puts each profile's card settings and applications on it (replacing those with the
  // same id); reading gives what the card holds, whatever profiles were asked; erasing removes the profiles' applications.
  public class Encoder {
    readonly TerminalState s; internal Encoder(TerminalState state) { s = state; }
    public void WriteCard(CardProfileSet set) {
      foreach (DesfireProfile p in set) {
        Remove(p); s.Card.Applications.AddRange(p.Applications); s.Card.Diversify = p.Diversify;
        s.Card.SetSpecialParameters(p.GetSpecialParameters()); s.Card.SetCardMasterKeyId(p.GetCardMasterKeyId()); s.Card.SetCardKeySettings(p.GetCardKeySettings());
      }
    }
    public CardProfile ReadCard(CardProfileSet set) => s.Card;
    public void EraseCard(CardProfileSet set) { foreach (DesfireProfile p in set) Remove(p); }
    void Remove(DesfireProfile p) { s.Card.Applications.RemoveAll(a => p.Applications.Any(b => b.GetApplicationId() == a.GetApplicationId())); }
    public ICardInformation RetrieveCardInformation() => new CardInformation(s.CardUid);
  }
}
