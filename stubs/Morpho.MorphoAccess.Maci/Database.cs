// Stand-in for the databases and the finger sensor of the access terminal (SDK database and biometric classes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
namespace Morpho.MorphoAccess.Maci {
  public class DatabaseField {
    readonly string mName; readonly uint mSize; internal readonly bool IsPrivate;
    public DatabaseField(string name, uint size, bool isPrivate) { mName = name; mSize = size; IsPrivate = isPrivate; }
    public string GetName() => mName; public uint GetSize() => mSize;
  }
  public class DatabaseFormat {
    internal List<DatabaseField> Fields = new List<DatabaseField>();
    internal uint MaxBio, MinBio, IdMax = 24;
    public void AddField(DatabaseField f) {
      if (Fields.Any(x => x.GetName() == f.GetName())) throw new MaciArgumentException(StatusValue.MA_INVALID_FIELD);
      Fields.Add(f);
    }
    public uint GetFieldsCount() => (uint)Fields.Count;
    public DatabaseField GetField(uint i) => i < Fields.Count ? Fields[(int)i] : throw new MaciArgumentOutOfRangeException(StatusValue.MA_INDEX_OUT_OF_LIST);
    public void RemoveField(uint i) { GetField(i); Fields.RemoveAt((int)i); }
    public uint GetBioDataMaxCount() => MaxBio; public void SetBioDataMaxCount(uint n) { MaxBio = n; }
    public void SetBioDataMinCount(uint n) { MinBio = n; } public void SetRecordIdMaxSize(uint n) { IdMax = n; }
    internal DatabaseFormat Copy() { var c = (DatabaseFormat)MemberwiseClone(); c.Fields = new List<DatabaseField>(Fields); return c; }
  }
  public class BioData {
    readonly ByteVector mData; readonly BioDataFormat mFormat;
    public BioData(ByteVector data, BioDataType t, BioDataFormat f) { mData = data; mFormat = f; }
    public BioDataFormat GetFormat() => mFormat; public ByteVector GetData() => mData;
  }
  public class Record {
    readonly string mId = "";
    internal DuplicateTemplateDetection Duplicates;
    internal readonly List<BioData> Bio = new List<BioData>();
    readonly Dictionary<string, ByteVector> mData = new Dictionary<string, ByteVector>();
    public Record() {}
    public Record(string id, DuplicateTemplateDetection d) { mId = id ?? ""; Duplicates = d; }
    public string GetRecordId() => mId; public void SetNoCheckOnTemplate(DuplicateTemplateDetection d) { Duplicates = d; }
    public void AddBioData(BioData b) { Bio.Add(b); } public uint GetBioDataListSize() => (uint)Bio.Count;
    public BioData GetBioData(uint i) => i < Bio.Count ? Bio[(int)i] : throw new MaciArgumentOutOfRangeException(StatusValue.MA_INDEX_OUT_OF_LIST);
    public void SetUserDataField(string name, ByteVector v) { mData[name] = v; }
    public ByteVector GetUserDataField(string name) { ByteVector v; return mData.TryGetValue(name, out v) ? v : new ByteVector(); }
    internal bool Matches(IEnumerable<ByteVector> templates) => Bio.Any(b => templates.Any(t => t.SequenceEqual(b.GetData())));
  }
  public class RecordSetIterator {
    readonly Queue<Record> mQueue; internal RecordSetIterator(IEnumerable<Record> r) { mQueue = new Queue<Record>(r); }
    public bool HasNext() => mQueue.Count > 0; public Record Next() => mQueue.Dequeue();
  }
  public class RecordSet {
    internal readonly List<Record> Items = new List<Record>();
    public RecordSet() {} public void Add(Record r) { Items.Add(r); } public RecordSetIterator Iterator() => new RecordSetIterator(Items);
  }

  // One database of the terminal. Field 0 of a record is its id, field n its user field n-1.
  internal class Database {
    internal DatabaseFormat Format; internal uint Max, Timestamp;
    internal readonly List<Record> Records = new List<Record>();
    internal void Touch() { Timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
    internal int IndexOf(string id) => Records.FindIndex(r => r.GetRecordId() == id);
    internal byte[] Field(Record r, uint n) => (n == 0 ? new ByteVector(TerminalState.Latin1.GetBytes(r.GetRecordId())) : r.GetUserDataField(Format.GetField(n - 1).GetName())).ToArray();
    internal StatusValue Add(Record r) {
      string id = r.GetRecordId();
      if (id == "" || id.Length > Format.IdMax || IndexOf(id) >= 0) return StatusValue.MA_INVALID_USER_ID;
      if (Records.Count >= Max) return StatusValue.MA_NO_SPACE_LEFT;
      if (r.Bio.Count < Format.MinBio || Format.MaxBio > 0 && r.Bio.Count > Format.MaxBio) return StatusValue.MA_INVALID_PK;
      if (Format.Fields.Any(f => r.GetUserDataField(f.GetName()).Count > f.GetSize())) return StatusValue.MA_INVALID_FIELD;
      if (r.Duplicates == DuplicateTemplateDetection.DUPLICATE_TEMPLATE_DETECTION_ACTIVE && Records.Any(x => x.Matches(r.Bio.Select(b => b.GetData())))) return StatusValue.MA_ENRTMPL_ALREADY_IN_DB;
      Records.Add(r); Touch();
      return StatusValue.MA_OK;
    }
    // Raw record: ILV 0x04 id, ILV 0x14 per field of the format, ILV 0x20 per template.
    internal IEnumerable<byte> Raw(Record r) =>
      Enumerable.Range(0, Format.Fields.Count + 1).SelectMany(n => TerminalState.Ilv(n == 0 ? (byte)0x04 : (byte)0x14, Field(r, (uint)n)))
        .Concat(r.Bio.SelectMany(b => TerminalState.Ilv(0x20, b.GetData())));
  }

  public class DatabaseProxy {
    readonly TerminalState s; readonly uint mId;
    internal DatabaseProxy(TerminalState state, uint id) { s = state; mId = id; }
    Database Db => s.Db(mId);
    public bool IsValid() => s.Dbs.ContainsKey(mId);
    public void CreateDatabase(DatabaseFormat f, uint maxRecords) {
      if (IsValid()) throw new DatabaseException(StatusValue.MA_DATABASE_EXISTS);
      if (maxRecords == 0 || maxRecords > uint.Parse(s.Descriptors["MAX_USERS_PER_BASE"])) throw new DatabaseException(StatusValue.MA_INVALID_IN_PARAM);
      if (f.Fields.Sum(x => x.GetSize()) > s.UserDataCapacity) throw new DatabaseException(StatusValue.MA_INVALID_FIELD);
      var d = new Database { Format = f.Copy(), Max = maxRecords };
      d.Touch();
      s.Dbs[mId] = d;
    }
    public void DestroyDatabase() { s.Db(mId); s.Dbs.Remove(mId); }
    public void EraseDatabase() { Db.Records.Clear(); Db.Touch(); }
    public StatusSet AddUsers(RecordSet rs) {
      var d = Db; var set = new StatusSet();
      foreach (var r in rs.Items) {
        var st = d.Add(r);
        if (st == StatusValue.MA_OK) s.AccessLog("ADD", r.GetRecordId());
        set.Add(r.GetRecordId(), st);
      }
      return set;
    }
    public StatusSet RemoveUsers(StringVector ids) {
      var d = Db; var set = new StatusSet();
      foreach (var id in ids) {
        int i = d.IndexOf(id);
        if (i >= 0) { d.Records.RemoveAt(i); d.Touch(); s.AccessLog("REMOVE", id); }
        set.Add(id, i >= 0 ? StatusValue.MA_OK : StatusValue.MA_NO_DATA_AVAILABLE);
      }
      return set;
    }
    uint PublicField(uint n) {
      if (n > 0 && Db.Format.GetField(n - 1).IsPrivate) throw new DatabaseException(StatusValue.MA_INVALID_FIELD);
      return n;
    }
    public ByteVector RetrievePublicFieldByUserId(string id, uint fieldIndex) {
      var d = Db; int i = d.IndexOf(id);
      if (i < 0) throw new DatabaseException(StatusValue.MA_NO_DATA_AVAILABLE);
      if (fieldIndex > d.Format.GetFieldsCount()) throw new DatabaseException(StatusValue.MA_UNDEFINED_FIELD);
      return new ByteVector(d.Field(d.Records[i], PublicField(fieldIndex)));
    }
    public RecordSet RetrieveAllPublicFields(uint fieldIndex) {
      var d = Db; var rs = new RecordSet();
      PublicField(fieldIndex);
      foreach (var r in d.Records) {
        var c = new Record(r.GetRecordId(), DuplicateTemplateDetection.DUPLICATE_TEMPLATE_DETECTION_NO);
        if (fieldIndex > 0) c.SetUserDataField(d.Format.GetField(fieldIndex - 1).GetName(), new ByteVector(d.Field(r, fieldIndex)));
        rs.Add(c);
      }
      return rs;
    }
    public DatabaseFormat GetFormat() => Db.Format.Copy();
    public uint GetDatabaseId() => mId; public uint GetMaxBioDataCount() => Db.Format.MaxBio; public uint GetMaxRecords() => Db.Max;
    public uint GetUsedRecords() => (uint)Db.Records.Count; public uint GetFreeRecords() => Db.Max - (uint)Db.Records.Count;
    public uint GetFieldCount() => Db.Format.GetFieldsCount(); public uint GetTimestamp() => Db.Timestamp;
  }

  // ---- biometrics ----
  public class BioResult {
    internal BiometricStatus Status; internal uint Index; internal Record Rec;
    public BiometricStatus GetStatus() => Status;
  }
  public class VerificationResult : BioResult {}
  public class EnrollmentResult : BioResult { public uint GetUserDbIndex() => Index; }
  public class AcquisitionResult : BioResult { public Record GetRecord() => Rec; }
  public class IdentificationResult : BioResult { public uint GetUserDbIndex() => Index; public Record GetRecord() => Rec; }

  // No sensor: a finger is the SHA-256 of "record id#finger number"; the fingers last enrolled or acquired stay on the sensor for Identify and Verify.
  public class BioManager {
    readonly TerminalState s;
    internal BioManager(TerminalState state) { s = state; }
    public void SetBioPresenceDetectionMode(uint mode) {}
    static ByteVector Finger(string id, uint n) { using (var sha = SHA256.Create()) return new ByteVector(sha.ComputeHash(TerminalState.Latin1.GetBytes(id + "#" + n))); }
    List<ByteVector> Place(string id, uint nbFinger) {
      if (nbFinger < 1 || nbFinger > 2) throw new MaciArgumentException(StatusValue.MA_INVALID_IN_PARAM);
      return s.Sensor = Enumerable.Range(0, (int)nbFinger).Select(n => Finger(id, (uint)n)).ToList();
    }
    List<ByteVector> Presented() => s.Sensor.Count > 0 ? s.Sensor : throw new OperationTimeoutException(StatusValue.MA_TIMEOUT);
    public VerificationResult Verify(Record r, uint threshold, ReturnMatchingScore score, uint timeoutSec) {
      bool ok = r.Matches(Presented());
      s.AccessLog(ok ? "AUTHENTICATE" : "REJECT", r.GetRecordId());
      return new VerificationResult { Status = ok ? BiometricStatus.SUCCESS : BiometricStatus.NO_HIT };
    }
    public IdentificationResult Identify(uint dbId, DatabaseFormat f, uint threshold, ReturnMatchingScore score, uint timeoutSec) {
      var d = s.Db(dbId); var t = Presented();
      int i = d.Records.FindIndex(r => r.Matches(t));
      if (i < 0) { s.AccessLog("REJECT", null); return new IdentificationResult { Status = BiometricStatus.NO_HIT }; }
      var rec = new Record(d.Records[i].GetRecordId(), DuplicateTemplateDetection.DUPLICATE_TEMPLATE_DETECTION_NO);
      foreach (var field in f.Fields) rec.SetUserDataField(field.GetName(), d.Records[i].GetUserDataField(field.GetName()));
      s.AccessLog("IDENTIFY", rec.GetRecordId());
      return new IdentificationResult { Index = (uint)i, Rec = rec };
    }
    public EnrollmentResult Enroll(Record r, DatabaseFormat f, BioDataFormat fmt, uint exportPk, uint nbFinger, uint dbId, uint timeoutSec) {
      var d = s.Db(dbId);
      foreach (var t in Place(r.GetRecordId(), nbFinger)) r.AddBioData(new BioData(t, BioDataType.BIO_DATA_TYPE_MINUTIAE, fmt));
      var st = d.Add(r);
      if (st != StatusValue.MA_OK) throw new BiometricException(st);
      s.AccessLog("ENROL", r.GetRecordId());
      return new EnrollmentResult { Index = (uint)d.IndexOf(r.GetRecordId()) };
    }
    public AcquisitionResult Acquire(BioDataFormat fmt, uint exportPk, uint nbFinger, EnrollmentType t, uint timeoutSec) {
      var r = new Record();
      foreach (var b in Place("acquisition " + ++s.Acquisitions, nbFinger)) r.AddBioData(new BioData(b, BioDataType.BIO_DATA_TYPE_MINUTIAE, fmt));
      return new AcquisitionResult { Rec = r };
    }
  }
}
