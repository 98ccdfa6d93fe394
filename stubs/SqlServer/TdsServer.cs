// Stand-in for the site's SQL Server: a TDS listener that SqlClient logs into (SQL authentication, no encryption) and sends its queries to.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
namespace SqlServer {
  public class TdsServer {
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly Database db;
    readonly List<TcpClient> clients = new List<TcpClient>();
    TcpListener listener;

    public int Port { get; private set; }

    public TdsServer(string dataFile = null) {
      db = new Database(dataFile ?? Path.Combine(Path.GetDirectoryName(typeof(TdsServer).Assembly.Location), "SiteData.txt"));
    }

    static void Main(string[] args) {
      var server = new TdsServer(args.Length > 1 ? args[1] : null);
      server.Start(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 1433);
      Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + server.Port);
      Thread.Sleep(Timeout.Infinite);
    }

    public void Start(IPAddress address, int port) {
      listener = new TcpListener(address, port);
      listener.Start();
      Port = ((IPEndPoint)listener.LocalEndpoint).Port;
      new Thread(() => {
        try {
          while (true) {
            TcpClient c = listener.AcceptTcpClient();
            lock (clients) clients.Add(c);
            new Thread(() => Serve(c)) { IsBackground = true }.Start();
          }
        }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
      }) { IsBackground = true }.Start();
    }

    public void Stop() {
      listener?.Stop();
      lock (clients) { clients.ForEach(c => c.Close()); clients.Clear(); }
    }

    void Serve(TcpClient c) {
      try {
        Stream s = c.GetStream();
        int packetSize = 4096;
        bool loggedIn = false;
        while (true) {
          byte[] m = Read(s, out byte type);
          if (m == null) return;
          var w = new BinaryWriter(new MemoryStream());
          if (type == 0x12) PreLogin(w);
          else if (type == 0x10) {
            loggedIn = Login(m, w, ref packetSize);
            if (!loggedIn) { Send(s, w, packetSize); return; }
          }
          else if (type == 0x06) Done(w, 0xFD, 0x20, 0);
          else if (!loggedIn || type != 0x01 && type != 0x03) return;
          else {
            var batch = new Batch(db);
            try {
              int pos = BitConverter.ToInt32(m, 0);   // ALL_HEADERS
              if (type == 0x01) batch.Run(Encoding.Unicode.GetString(m, pos, m.Length - pos), null, new (string, object)[0]);
              else Rpc(batch, m, pos);
              Results(w, batch.Results, type == 0x03);
            }
            catch (Exception e) {
              var err = e as SqlError ?? new SqlError(8016, "The incoming tabular data stream (TDS) protocol stream is incorrect.");
              // The writer is replaced, so any results from earlier statements of the batch are
              // dropped and only the error is sent; SQL Server sends those earlier results ahead
              // of the error.
              w = new BinaryWriter(new MemoryStream());
              // Every error goes out at severity 16, whatever its number.
              Error(w, err.Number, 16, err.Message);
              Done(w, 0xFD, 0x02, 0);
            }
          }
          Send(s, w, packetSize);
        }
      }
      catch (IOException) { }
      catch (ObjectDisposedException) { }
      finally { lock (clients) clients.Remove(c); c.Close(); }
    }

    static byte[] Read(Stream s, out byte type) {
      var m = new MemoryStream();
      byte[] h = new byte[8];
      type = 0;
      do {
        if (!ReadAll(s, h)) return null;
        type = h[0];
        byte[] body = new byte[((h[2] << 8) | h[3]) - 8];
        if (!ReadAll(s, body)) return null;
        m.Write(body, 0, body.Length);
      } while ((h[1] & 1) == 0);
      return m.ToArray();
    }

    static bool ReadAll(Stream s, byte[] b) {
      for (int n = 0, r; n < b.Length; n += r)
        if ((r = s.Read(b, n, b.Length - n)) <= 0) return false;
      return true;
    }

    static void Send(Stream s, BinaryWriter w, int packetSize) {
      byte[] data = ((MemoryStream)w.BaseStream).ToArray();
      int id = 1;
      for (int off = 0; off == 0 || off < data.Length; off += packetSize - 8) {
        int n = Math.Min(packetSize - 8, data.Length - off);
        var packet = new byte[n + 8];
        packet[0] = 0x04;
        packet[1] = (byte)(off + n >= data.Length ? 1 : 0);
        packet[2] = (byte)((n + 8) >> 8); packet[3] = (byte)(n + 8);
        packet[5] = 51; packet[6] = (byte)id++;
        Buffer.BlockCopy(data, off, packet, 8, n);
        s.Write(packet, 0, packet.Length);
      }
    }

    // Options VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off).
    static void PreLogin(BinaryWriter w) {
      byte[][] values = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
      byte[] ids = { 0, 1, 2, 4 };
      int off = values.Length * 5 + 1;
      for (int i = 0; i < values.Length; i++) {
        w.Write(ids[i]); w.Write((byte)(off >> 8)); w.Write((byte)off); w.Write((byte)0); w.Write((byte)values[i].Length);
        off += values[i].Length;
      }
      w.Write((byte)0xFF);
      foreach (byte[] v in values) w.Write(v);
    }

    bool Login(byte[] m, BinaryWriter w, ref int packetSize) {
      Func<int, string> field = at => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
      string user = field(40), database = field(68);
      byte[] pwd = new byte[BitConverter.ToUInt16(m, 46) * 2];
      for (int i = 0; i < pwd.Length; i++) {
        int b = m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5;
        pwd[i] = (byte)((b << 4 | b >> 4) & 0xFF);
      }
      string password = Encoding.Unicode.GetString(pwd);
      // Logins are matched against the rows of the data file's LOGINS table, not against server
      // logins as in SQL Server.
      if (!db.Tables["LOGINS"].Rows.Any(r => (string)r[0] == user && (string)r[1] == password)) {
        Error(w, 18456, 14, $"Login failed for user '{user}'.");
        Done(w, 0xFD, 0x02, 0);
        return false;
      }
      int size = packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
      // Any database name given at login is accepted and echoed back as the current database,
      // whereas SQL Server refuses a database that does not exist.
      Token(w, 0xE3, t => { t.Write((byte)1); BVarChar(t, database); BVarChar(t, "master"); });
      Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(Collation); t.Write((byte)0); });
      Token(w, 0xE3, t => { t.Write((byte)4); BVarChar(t, size.ToString()); BVarChar(t, "4096"); });
      uint version = BitConverter.ToUInt32(m, 4);
      Token(w, 0xAD, t => {
        t.Write((byte)1);
        t.Write(BitConverter.GetBytes(version).Reverse().ToArray());
        BVarChar(t, "Microsoft SQL Server");
        t.Write(new byte[] { 11, 0, 0x0B, 0xB8 });
      });
      Done(w, 0xFD, 0, 0);
      return true;
    }

    // RPC: sp_executesql (proc id 10) with the statement, the parameter declarations and the parameter values.
    static void Rpc(Batch batch, byte[] m, int pos) {
      int nameLength = BitConverter.ToUInt16(m, pos);
      string proc = nameLength == 0xFFFF ? (BitConverter.ToUInt16(m, pos + 2) == 10 ? "sp_executesql" : "#" + BitConverter.ToUInt16(m, pos + 2))
                                         : Encoding.Unicode.GetString(m, pos + 2, nameLength * 2);
      pos += (nameLength == 0xFFFF ? 4 : 2 + nameLength * 2) + 2;
      // Only sp_executesql is run; any other procedure gets error 2812, which SQL Server raises
      // only for a procedure that does not exist.
      if (!string.Equals(proc, "sp_executesql", StringComparison.OrdinalIgnoreCase)) throw new SqlError(2812, $"Could not find stored procedure '{proc}'.");
      var values = new List<(string Name, object Value)>();
      while (pos < m.Length && m[pos] != 0x80 && m[pos] != 0xFF) {
        string name = Encoding.Unicode.GetString(m, pos + 1, m[pos] * 2);
        pos += 1 + m[pos] * 2 + 1;
        byte type = m[pos++];
        if (type == 0x26) {
          int n = m[pos + 1];
          values.Add((name, n == 0 ? null : n == 4 ? BitConverter.ToInt32(m, pos + 2) : (object)BitConverter.ToInt64(m, pos + 2)));
          pos += 2 + n;
        }
        else if (type == 0xE7) {   // nvarchar(n): length (0xFFFF = NULL); nvarchar(max): total length, then chunks up to a zero one
          bool max = BitConverter.ToUInt16(m, pos) == 0xFFFF;
          bool isNull = max ? BitConverter.ToInt64(m, pos + 7) == -1 : BitConverter.ToUInt16(m, pos + 7) == 0xFFFF;
          var data = new MemoryStream();
          int n = isNull ? 0 : BitConverter.ToUInt16(m, pos + 7);
          if (!max) { data.Write(m, pos + 9, n); pos += 9 + n; }
          else for (pos += 15, n = 1; !isNull && n > 0; pos += 4 + n) { n = BitConverter.ToInt32(m, pos); data.Write(m, pos + 4, n); }
          values.Add((name, isNull ? null : Encoding.Unicode.GetString(data.ToArray())));
        }
        else if (type == 0x63) {   // ntext, sent for strings over 4000 characters
          int n = BitConverter.ToInt32(m, pos + 9);
          values.Add((name, n < 0 ? null : Encoding.Unicode.GetString(m, pos + 13, n)));
          pos += 13 + Math.Max(n, 0);
        }
        else throw new SqlError(8016, $"Parameter {name}: data type 0x{type:X2} is not supported.");
      }
      if (values.Count == 0 || !(values[0].Value is string sql)) throw new SqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
      batch.Run(sql, values.Count > 1 ? values[1].Value as string : null, values.Skip(2));
    }

    // Column types from the values: int, bigint, nvarchar(4000), varbinary(max); a column of NULLs is int.
    static void Results(BinaryWriter w, List<ResultSet> results, bool rpc) {
      foreach (ResultSet rs in results) {
        // Each column's type comes from its first non-NULL value rather than from a declared type
        // as in SQL Server, so the same query can report different column types for different
        // data.
        object[] sample = Enumerable.Range(0, rs.Names.Length).Select(i => rs.Rows.Select(r => r[i]).FirstOrDefault(v => v != null) ?? 0).ToArray();
        w.Write((byte)0x81); w.Write((ushort)rs.Names.Length);
        for (int i = 0; i < sample.Length; i++) {
          w.Write(0u); w.Write((ushort)1);
          if (sample[i] is int) { w.Write((byte)0x26); w.Write((byte)4); }
          else if (sample[i] is long) { w.Write((byte)0x26); w.Write((byte)8); }
          else if (sample[i] is string) { w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); }
          else if (sample[i] is byte[]) { w.Write((byte)0xA5); w.Write((ushort)0xFFFF); }
          else throw new SqlError(8016, $"Result column of type {sample[i].GetType().Name} is not supported.");
          BVarChar(w, rs.Names[i]);
        }
        foreach (object[] row in rs.Rows) {
          w.Write((byte)0xD1);
          for (int i = 0; i < row.Length; i++) {
            object v = row[i];
            if (sample[i] is byte[]) {
              if (v == null) { w.Write(ulong.MaxValue); continue; }
              byte[] b = (byte[])v;
              w.Write((ulong)b.Length);
              if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
              w.Write(0);
            }
            else if (sample[i] is string) {
              if (v == null) { w.Write((ushort)0xFFFF); continue; }
              byte[] b = Encoding.Unicode.GetBytes(Convert.ToString(v));
              w.Write((ushort)b.Length); w.Write(b);
            }
            else if (v == null) w.Write((byte)0);
            else if (sample[i] is int) { w.Write((byte)4); w.Write(Convert.ToInt32(v)); }
            else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); }
          }
        }
        Done(w, rpc ? 0xFF : 0xFD, 0x11, rs.Rows.Count);
      }
      if (rpc) { w.Write((byte)0x79); w.Write(0); }
      Done(w, rpc ? 0xFE : 0xFD, 0, 0);
    }

    static void Done(BinaryWriter w, int token, int status, long rows) {
      w.Write((byte)token); w.Write((ushort)status); w.Write((ushort)0xC1); w.Write(rows);
    }

    static void Error(BinaryWriter w, int number, byte severity, string message) {
      Token(w, 0xAA, t => {
        t.Write(number); t.Write((byte)1); t.Write(severity);
        t.Write((ushort)message.Length); t.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(t, "SITE"); BVarChar(t, ""); t.Write(1);
      });
    }

    static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body) {
      var t = new BinaryWriter(new MemoryStream());
      body(t);
      byte[] b = ((MemoryStream)t.BaseStream).ToArray();
      w.Write(token); w.Write((ushort)b.Length); w.Write(b);
    }

    static void BVarChar(BinaryWriter w, string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
  }
}
