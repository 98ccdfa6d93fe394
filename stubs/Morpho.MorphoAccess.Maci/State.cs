// Stand-in for the memory of the access terminal: one TerminalState per "address:port", shared by every Terminal connected there.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
namespace Morpho.MorphoAccess.Maci {
  internal partial class TerminalState {
    static readonly Dictionary<string, TerminalState> sStore = new Dictionary<string, TerminalState>();
    internal static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
    internal readonly TerminalType Type;
    internal readonly SortedDictionary<string, string> Descriptors = new SortedDictionary<string, string>();
    internal readonly Dictionary<uint, Database> Dbs = new Dictionary<uint, Database>();
    internal readonly SortedDictionary<string, byte[]> Files = new SortedDictionary<string, byte[]>(); // "disk/name" -> content
    internal List<ByteVector> Sensor = new List<ByteVector>(); // templates of the finger last placed on the sensor
    internal bool SessionOpen;
    internal uint Acquisitions;

    // Only loopback is reachable: "localhost" or 127.0.0.0/8; its last byte picks the model (1: MA521, 2: MA120, 3: VP, 0: MA520).
    internal static TerminalState Open(string address, ushort port) {
      if (port == 0 || Uri.CheckHostName(address) == UriHostNameType.Unknown) throw new ArgumentException("bad address or port");
      IPAddress ip;
      if (address == "localhost") ip = IPAddress.Loopback;
      else if (!IPAddress.TryParse(address, out ip) || !IPAddress.IsLoopback(ip)) throw new ConnectionFailedException();
      lock (sStore) {
        string key = address + ":" + port;
        TerminalState s;
        if (!sStore.TryGetValue(key, out s)) sStore[key] = s = new TerminalState(key, ip.GetAddressBytes().Last());
        return s;
      }
    }

    TerminalState(string key, byte model) {
      uint seed = key.Aggregate(17u, (h, c) => h * 31 + c);
      Type = new[] { (TerminalType)520, (TerminalType)521, (TerminalType)120, TerminalType.MA_VP_R110 }[model % 4];
      bool big = (int)Type >= 500;
      string fw = (4 + seed % 3) + "." + seed / 3 % 10;
      foreach (var d in new Dictionary<string, object> {
        { "TYPE", (int)Type }, { "SERIAL_NUMBER", (seed % 100000000).ToString("D8") }, { "EXTENDED_SERIAL_NUMBER", (int)Type + "-" + seed },
        { "FIRMWARE_VERSION", fw }, { "MACI_VERSION", "1." + seed % 50 }, { "MAX_USERS_PER_BASE", big ? 30000 : 3000 },
        { "PLATFORM_TYPE", (int)Type / 100 }, { "READER_TYPE", seed % 4 }, { "KEYBOARD_TYPE", big ? 1 : 0 }, { "SCREEN_TYPE", big ? 1 : 0 },
        { "BUZZER_TYPE", 1 }, { "RECEIPT_BUFFER_SIZE", big ? 16384 : 4096 }, { "SEND_BUFFER_SIZE", big ? 16384 : 4096 },
        { "CONTACTLESS_VERSION", "CL" + seed % 10 + ".0" }, { "BIO_PRODUCT", Type == TerminalType.MA_VP_R110 ? "vein+print sensor" : "print sensor" },
        { "BIO_SENSOR", "sensor " + seed % 100000 }, { "BIO_SOFTWARE", "bio " + fw }, { "BIO_VERSION", fw }, { "BIO_APP_NAME", "access" },
        { "BIO_APP_VERSION", fw }, { "BIO_APP_COMMENT", "in-memory terminal " + key }, { "BOOT_COUNT", 0 } })
        Descriptors[d.Key] = d.Value.ToString();
    }

    internal uint UserDataCapacity => (int)Type >= 500 ? 512u : 64u;
    internal Database Db(uint id) { Database d; return Dbs.TryGetValue(id, out d) ? d : throw new DatabaseException(StatusValue.MA_UNDEFINED_DB); }

    // action: ENROL, ADD, REMOVE, IDENTIFY, AUTHENTICATE, or REJECT for a finger that matched no one (userId is then the claimed id or null).
    partial void OnAccessLog(string action, string userId);
    partial void OnFactoryReset(FactoryResetSettings setting);
    internal void AccessLog(string action, string userId) { OnAccessLog(action, userId); }
    internal void FactoryReset(FactoryResetSettings setting) { OnFactoryReset(setting); }

    // Raw ILV commands; returns the reply value (status byte first). Statuses are the terminal's ILV codes.
    const byte ILV_OK = 0, ILV_BADPARAM = 0xFE /* -2 */, ILV_BASE_NOT_FOUND = 0xF7 /* -9 */, ILV_FIELD_NOT_FOUND = 0xE9 /* -23 */, ILV_USER_NOT_FOUND = 0xE6 /* -26 */;
    internal byte[] Command(byte id, byte[] v) {
      switch (id) {
        case 0x56: // access granted light: 0 or 1
          return new[] { v.Length == 1 && v[0] <= 1 ? ILV_OK : ILV_BADPARAM };
        case 0x33: // erase all databases
          foreach (var d in Dbs.Values) d.Records.Clear();
          return new[] { ILV_OK };
        case 0x38: { // find user: db, field(4), offset(4), 0x14, len(2), data
          if (v.Length < 12 || v[9] != 0x14 || v.Length != 12 + (v[10] | v[11] << 8)) return new byte[] { ILV_BADPARAM, 0, 0, 0, 0 };
          Database d;
          if (!Dbs.TryGetValue(v[0], out d)) return new byte[] { ILV_BASE_NOT_FOUND, 0, 0, 0, 0 };
          uint field = BitConverter.ToUInt32(v, 1);
          if (field > d.Format.GetFieldsCount()) return new byte[] { ILV_FIELD_NOT_FOUND, 0, 0, 0, 0 };
          byte[] data = v.Skip(12).ToArray();
          int i = Math.Max(BitConverter.ToInt32(v, 5), 0);
          while (i < d.Records.Count && !d.Field(d.Records[i], field).SequenceEqual(data)) i++;
          return new[] { i < d.Records.Count ? ILV_OK : ILV_USER_NOT_FOUND }.Concat(BitConverter.GetBytes(i < d.Records.Count ? i : 0)).ToArray();
        }
        case 0x72: { // several records: entries sub, len(2), db, 0x04, idlen(2), id; sub 0x36 deletes, 0x68 reads
          var reply = new List<byte> { ILV_OK };
          for (int at = 0; at < v.Length; ) {
            int len = at + 3 <= v.Length ? v[at + 1] | v[at + 2] << 8 : -1;
            if (len < 4 || at + 3 + len > v.Length || v[at + 4] != 0x04 || (v[at + 5] | v[at + 6] << 8) != len - 4) return new[] { ILV_BADPARAM };
            byte sub = v[at];
            string user = Latin1.GetString(v, at + 7, len - 4);
            Database d;
            int i = Dbs.TryGetValue(v[at + 3], out d) ? d.IndexOf(user) : -1;
            byte status = d == null ? ILV_BASE_NOT_FOUND : i < 0 ? ILV_USER_NOT_FOUND : sub == 0x36 || sub == 0x68 ? ILV_OK : ILV_BADPARAM;
            IEnumerable<byte> payload = new byte[0];
            if (status == ILV_OK && sub == 0x36) { d.Records.RemoveAt(i); d.Touch(); AccessLog("REMOVE", user); }
            if (status == ILV_OK && sub == 0x68) payload = d.Raw(d.Records[i]);
            reply.AddRange(Ilv(sub, new[] { status }.Concat(payload)));
            at += 3 + len;
          }
          return reply.ToArray();
        }
        default: // unknown identifier: the value is echoed after an OK status
          return new[] { ILV_OK }.Concat(v).ToArray();
      }
    }

    // identifier, 2-byte little-endian length (FF FF then 4 bytes from 65535 on), value
    internal static byte[] Ilv(byte id, IEnumerable<byte> value) {
      byte[] v = value.ToArray();
      var head = v.Length < 0xFFFF ? new[] { id, (byte)v.Length, (byte)(v.Length >> 8) } : new byte[] { id, 0xFF, 0xFF }.Concat(BitConverter.GetBytes(v.Length));
      return head.Concat(v).ToArray();
    }
  }
}
