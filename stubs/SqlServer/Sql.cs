// Stand-in for the site's SQL Server database engine: tables from a text file and a small T-SQL evaluator for the statements the collate screen sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
namespace SqlServer {
  class SqlError : Exception { public int Number; public SqlError(int number, string message) : base(message) { Number = number; } }

  class Table { public string Name; public string[] Cols, Types; public List<object[]> Rows = new List<object[]>(); }

  class ResultSet { public string[] Names; public List<object[]> Rows; }

  // Data file: "[TABLE]", a header "COL:type|..." (int, varchar, varbinary as hex, datetime), then rows "v|..."; NULL is null.
  class Database {
    public Dictionary<string, Table> Tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
    public Database(string file) {
      Table t = null;
      foreach (string raw in File.ReadAllLines(file)) {
        string line = raw.Trim();
        if (line.Length == 0 || line[0] == '#') continue;
        if (line[0] == '[') { t = new Table { Name = line.Trim('[', ']') }; Tables[t.Name] = t; continue; }
        string[] f = line.Split('|');
        if (t.Cols == null) { t.Cols = f.Select(c => c.Split(':')[0]).ToArray(); t.Types = f.Select(c => c.Split(':')[1]).ToArray(); }
        else t.Rows.Add(f.Select((v, i) => Parse(t.Types[i], v)).ToArray());
      }
    }
    static object Parse(string type, string v) {
      if (v == "NULL") return null;
      if (type == "int") return int.Parse(v, CultureInfo.InvariantCulture);
      if (type == "datetime") return DateTime.Parse(v, CultureInfo.InvariantCulture);
      if (type != "varbinary") return v;
      v = v.Replace(" ", "");
      return Enumerable.Range(0, v.Length / 2).Select(i => Convert.ToByte(v.Substring(i * 2, 2), 16)).ToArray();
    }
  }

  // One batch: parsed whole (syntax errors run nothing), then run; SELECTs without assignments fill Results.
  class Batch {
    delegate object Ex(Row r);
    class Row { public List<(string Alias, Table T, object[] V)> B = new List<(string, Table, object[])>(); public List<Row> Group; }
    class Tok { public char Kind; public string Text; public Tok(char k, string t) { Kind = k; Text = t; } }

    static readonly HashSet<string> Reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
      "SELECT", "FROM", "WHERE", "ORDER", "BY", "INNER", "JOIN", "ON", "WITH", "AS", "SET", "DECLARE", "IF", "ELSE", "BEGIN", "END",
      "AND", "OR", "NOT", "IS", "NULL", "IN", "CASE", "WHEN", "THEN", "TOP", "DISTINCT", "LEFT", "GROUP" };

    readonly Database db;
    readonly Dictionary<string, object> vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    public readonly List<ResultSet> Results = new List<ResultSet>();
    List<Tok> toks; int p; bool aggregate;

    public Batch(Database db) { this.db = db; }

    // sp_executesql: declare the parameters from their declaration list, give them the sent values, then run the statement.
    public void Run(string sql, string declarations, IEnumerable<(string Name, object Value)> values) {
      if (!string.IsNullOrWhiteSpace(declarations)) Parse("DECLARE " + declarations).ForEach(a => a());
      foreach (var v in values) Assign(v.Name, v.Value);
      Parse(sql).ForEach(a => a());
    }

    List<Action> Parse(string sql) {
      toks = Lex(sql); p = 0;
      var list = new List<Action>();
      while (Peek.Kind != 'E') { list.Add(Stmt()); Op(";"); }
      return list;
    }

    Action Stmt() {
      if (Kw("DECLARE")) {
        var l = new List<(string, string)>();
        do l.Add((Var(), TypeName())); while (Op(","));
        // Declaring a variable twice just resets it to null here, while SQL Server rejects the
        // second declaration with error 134.
        return () => { foreach (var (v, t) in l) { vars[v] = null; types[v] = t; } };
      }
      if (Kw("SET")) { string v = Var(); Expect("="); Ex e = Expr(); return () => Assign(v, e(null)); }
      if (Kw("IF")) {
        Ex c = Expr(); Action a = Stmt(), b = Kw("ELSE") ? Stmt() : null;
        return () => { if (True(c(null))) a(); else b?.Invoke(); };
      }
      if (Kw("BEGIN")) { var l = new List<Action>(); while (!Kw("END")) { l.Add(Stmt()); Op(";"); } return () => l.ForEach(a => a()); }
      if (Kw("SELECT")) return Select();
      throw Syntax(Peek);
    }

    Action Select() {
      bool distinct = Kw("DISTINCT");
      Ex top = Kw("TOP") ? Primary() : null;
      var items = new List<(string Var, Ex E, string Name)>();
      aggregate = false;
      do {
        if (Peek.Kind == 'V' && toks[p + 1].Text == "=") { string v = Next().Text; Next(); items.Add((v, Expr(), null)); continue; }
        int start = p; Ex e = Expr();
        bool column = (p - start == 1 || p - start == 3 && toks[start + 1].Text == ".") && (toks[p - 1].Kind == 'I' || toks[p - 1].Kind == 'Q');
        items.Add((null, e, Kw("AS") ? Next().Text : column ? toks[p - 1].Text : ""));
      } while (Op(","));
      bool agg = aggregate;
      var from = new List<(Table T, string Alias, Ex On)>();
      if (Kw("FROM")) {
        from.Add(TableRef(null));
        // LEFT is reserved but not joined: it ends the FROM list and then fails as a statement
        // with error 156, where SQL Server runs an outer join.
        while (Kw("INNER") || Peek.Text.ToUpperInvariant() == "JOIN") { ExpectKw("JOIN"); from.Add(TableRef(() => { ExpectKw("ON"); return Expr(); })); }
      }
      Ex where = Kw("WHERE") ? Expr() : null;
      var order = new List<(Ex E, bool Desc)>();
      if (Kw("ORDER")) { ExpectKw("BY"); do { Ex e = Expr(); bool d = Kw("DESC"); if (!d) Kw("ASC"); order.Add((e, d)); } while (Op(",")); }
      return () => {
        List<Row> rows = new List<Row> { new Row() };
        foreach (var f in from)
          rows = rows.SelectMany(r => f.T.Rows.Select(v => { var n = new Row(); n.B.AddRange(r.B); n.B.Add((f.Alias, f.T, v)); return n; }))
                     .Where(r => f.On == null || True(f.On(r))).ToList();
        if (where != null) rows = rows.Where(r => True(where(r))).ToList();
        var list = agg ? new List<(object[] Vals, object[] Keys)> { (items.Select(i => i.E(new Row { Group = rows })).ToArray(), new object[0]) }
                       : rows.Select(r => (Vals: items.Select(i => i.E(r)).ToArray(), Keys: order.Select(o => o.E(r)).ToArray())).ToList();
        if (order.Count > 0 && !agg)
          list = list.OrderBy(x => x.Keys, Comparer<object[]>.Create((a, b) => {
            for (int i = 0; i < a.Length; i++) { int c = OrderCmp(a[i], b[i]) * (order[i].Desc ? -1 : 1); if (c != 0) return c; }
            return 0; })).ToList();
        // Rows are keyed by exact text, so 'a' and 'A' stay distinct here, while SQL Server under
        // a case-insensitive collation merges them.
        if (distinct) list = list.GroupBy(x => string.Join("\u0001", x.Vals.Select(v => v is byte[] bytes ? BitConverter.ToString(bytes) : v == null ? "\u0000" : v.GetType().Name + v))).Select(g => g.First()).ToList();
        if (top != null) list = list.Take(ToInt(top(null))).ToList();
        if (items.Any(i => i.Var != null)) {
          foreach (var x in list) for (int i = 0; i < items.Count; i++) Assign(items[i].Var, x.Vals[i]);
        }
        else Results.Add(new ResultSet { Names = items.Select(i => i.Name).ToArray(), Rows = list.Select(x => x.Vals).ToList() });
      };
    }

    (Table, string, Ex) TableRef(Func<Ex> on) {
      Tok t = Next();
      if (t.Kind != 'I' && t.Kind != 'Q' || t.Kind == 'I' && Reserved.Contains(t.Text)) throw Syntax(t);
      if (!db.Tables.TryGetValue(t.Text, out Table table)) throw new SqlError(208, $"Invalid object name '{t.Text}'.");
      string alias = Kw("AS") || Peek.Kind == 'Q' || Peek.Kind == 'I' && !Reserved.Contains(Peek.Text) ? Next().Text : table.Name;
      // Table hints are skipped without effect, while SQL Server applies them to locking and
      // access.
      if (Kw("WITH")) { Expect("("); while (!Op(")")) Next(); }
      return (table, alias, on?.Invoke());
    }

    // ---- expressions ----
    Ex Expr() {
      Ex l = And();
      while (Kw("OR")) { Ex a = l, b = And(); l = r => True(a(r)) || True(b(r)); }
      return l;
    }

    Ex And() {
      Ex l = Pred();
      while (Kw("AND")) { Ex a = l, b = Pred(); l = r => True(a(r)) && True(b(r)); }
      return l;
    }

    Ex Pred() {
      Ex l = Add();
      if (Kw("IS")) { bool not = Kw("NOT"); ExpectKw("NULL"); return r => (l(r) == null) != not; }
      if (Kw("IN")) {
        Expect("("); var list = new List<Ex>(); do list.Add(Add()); while (Op(",")); Expect(")");
        return r => { object v = l(r); return v == null ? null : (object)list.Any(x => Cmp(v, x(r)) == 0); };
      }
      foreach (string op in new[] { "=", "<>", "!=", "<=", ">=", "<", ">" })
        if (Op(op)) {
          Ex b = Add();
          return r => {
            int? c = Cmp(l(r), b(r));
            if (c == null) return null;
            return op == "=" ? c == 0 : op == "<" ? c < 0 : op == ">" ? c > 0 : op == "<=" ? c <= 0 : op == ">=" ? c >= 0 : (object)(c != 0);
          };
        }
      return l;
    }

    Ex Add() {
      Ex l = Primary();
      // Only + is a binary operator here; -, *, / or % after an operand fails with error 102,
      // while SQL Server evaluates them.
      while (Op("+")) { Ex a = l, b = Primary(); l = r => Plus(a(r), b(r)); }
      return l;
    }

    Ex Primary() {
      Tok t = Next();
      // Integers beyond int become long here, where SQL Server types them as numeric; a decimal
      // point is not read as part of a number.
      if (t.Kind == 'N') { object v = int.TryParse(t.Text, out int i) ? i : (object)long.Parse(t.Text); return r => v; }
      if (t.Kind == 'S') return r => t.Text;
      if (t.Kind == 'V') return r => vars.TryGetValue(t.Text, out object v) ? v : throw Undeclared(t.Text);
      if (t.Text == "(" && t.Kind == 'O') { Ex e = Expr(); Expect(")"); return e; }
      if (t.Text == "-" && t.Kind == 'O') { Ex e = Primary(); return r => { object v = e(r); return v == null ? null : v is int i ? -i : (object)(-ToLong(v)); }; }
      if (t.Kind != 'I' && t.Kind != 'Q') throw Syntax(t);
      string word = t.Text.ToUpperInvariant();
      if (t.Kind == 'I' && word == "CASE") {
        var whens = new List<(Ex When, Ex Then)>();
        while (Kw("WHEN")) { Ex c = Expr(); ExpectKw("THEN"); whens.Add((c, Expr())); }
        Ex other = Kw("ELSE") ? Expr() : null;
        ExpectKw("END");
        return r => { foreach (var w in whens) if (True(w.When(r))) return w.Then(r); return other?.Invoke(r); };
      }
      if (t.Kind == 'I' && word == "CAST") { Expect("("); Ex e = Expr(); ExpectKw("AS"); string type = TypeName(); Expect(")"); return r => Coerce(type, e(r)); }
      if (t.Kind == 'I' && word == "NULL") return r => null;
      if (t.Kind == 'I' && Reserved.Contains(word)) throw Syntax(t);
      if (t.Kind == 'I' && Op("(")) {
        var args = new List<Ex>();
        if (!Op(")")) { do args.Add(Expr()); while (Op(",")); Expect(")"); }
        return Function(word, args);
      }
      string table = null, col = t.Text;
      if (Op(".")) { table = col; col = Next().Text; }
      return r => Column(r, table, col);
    }

    Ex Function(string name, List<Ex> a) {
      switch (name) {
        case "ISNULL": return r => a[0](r) ?? a[1](r);
        case "DATALENGTH": return r => { object v = a[0](r); return v == null ? null : v is byte[] b ? (long)b.Length : v is string s ? s.Length : v is long ? 8 : (object)4; };
        case "LTRIM": return r => a[0](r) is object v ? Convert.ToString(v, CultureInfo.InvariantCulture).TrimStart(' ') : null;
        case "RTRIM": return r => a[0](r) is object v ? Convert.ToString(v, CultureInfo.InvariantCulture).TrimEnd(' ') : null;
        // double.TryParse accepts 'NaN' and rejects '$', so ISNUMERIC gives 1 and 0 for them here,
        // the reverse of SQL Server.
        case "ISNUMERIC": return r => a[0](r) is object v && double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _) ? 1 : 0;
        case "GETDATE": return r => DateTime.Now;
        case "MAX":
          aggregate = true;
          return r => r?.Group == null ? throw new SqlError(147, "An aggregate may not appear here.")
                      : r.Group.Select(g => a[0](g)).Where(v => v != null).Aggregate((object)null, (m, v) => m == null || Cmp(v, m) > 0 ? v : m);
      }
      throw new SqlError(195, $"'{name}' is not a recognized built-in function name.");
    }

    object Column(Row r, string table, string col) {
      var hits = (r?.B ?? new List<(string Alias, Table T, object[] V)>())
        .Where(b => table == null || string.Equals(b.Alias, table, StringComparison.OrdinalIgnoreCase))
        .Select(b => (b.V, I: Array.FindIndex(b.T.Cols, c => string.Equals(c, col, StringComparison.OrdinalIgnoreCase)))).Where(x => x.I >= 0).ToList();
      // Columns are resolved only while a row is evaluated, so an unknown or ambiguous name over
      // an empty table passes here, while SQL Server rejects it without reading rows.
      if (hits.Count == 0) throw new SqlError(207, $"Invalid column name '{col}'.");
      if (hits.Count > 1) throw new SqlError(209, $"Ambiguous column name '{col}'.");
      return hits[0].V[hits[0].I];
    }

    // ---- values ----
    void Assign(string v, object value) {
      if (!types.TryGetValue(v, out string type)) throw Undeclared(v);
      vars[v] = Coerce(type, value);
    }

    static object Coerce(string type, object v) {
      if (v == null) return null;
      if (type == "int") return ToInt(v);
      if (type == "bigint") return ToLong(v);
      // TypeName drops the length, so CAST('abcd' AS varchar(2)) gives 'abcd' here and 'ab' in SQL
      // Server; types other than int, bigint and character ones pass through unconverted, while
      // SQL Server converts them.
      if (type.EndsWith("char")) return Convert.ToString(v, CultureInfo.InvariantCulture);
      return v;
    }

    static long ToLong(object v) {
      if (!(v is string s)) return Convert.ToInt64(v);
      if (s.Trim().Length == 0) return 0;
      if (long.TryParse(s.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long l)) return l;
      throw new SqlError(245, $"Conversion failed when converting the varchar value '{s}' to data type int.");
    }

    static int ToInt(object v) { long l = ToLong(v); return l >= int.MinValue && l <= int.MaxValue ? (int)l : throw new SqlError(8115, "Arithmetic overflow error converting expression to data type int."); }

    static bool True(object v) => v is bool b && b;

    static object Plus(object a, object b) {
      if (a == null || b == null) return null;
      if (a is string sa && b is string sb) return sa + sb;
      // The long sum is unchecked, so bigint overflow wraps around here, while SQL Server raises
      // error 8115.
      long sum = ToLong(a) + ToLong(b);
      return a is long || b is long ? sum : (object)ToInt(sum);
    }

    static int? Cmp(object a, object b) {
      if (a == null || b == null) return null;
      if (a is string sa && b is string sb) return string.Compare(sa.TrimEnd(' '), sb.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
      if (a is DateTime da && b is DateTime db) return da.CompareTo(db);
      // A datetime compared with a string reaches Convert.ToInt64 and throws InvalidCastException,
      // while SQL Server converts the string to datetime.
      return ToLong(a).CompareTo(ToLong(b));
    }

    static int OrderCmp(object a, object b) => a == null ? (b == null ? 0 : -1) : b == null ? 1 : Cmp(a, b).Value;

    // ---- tokens ----
    Tok Peek => toks[p];
    Tok Next() => toks[p].Kind == 'E' ? throw Syntax(toks[p]) : toks[p++];
    bool Kw(string w) { if (Peek.Kind == 'I' && string.Equals(Peek.Text, w, StringComparison.OrdinalIgnoreCase)) { p++; return true; } return false; }
    bool Op(string o) { if (Peek.Kind == 'O' && Peek.Text == o) { p++; return true; } return false; }
    void Expect(string o) { if (!Op(o)) throw Syntax(Peek); }
    void ExpectKw(string w) { if (!Kw(w)) throw Syntax(Peek); }
    string Var() => Peek.Kind == 'V' ? Next().Text : throw Syntax(Peek);

    string TypeName() {
      Tok t = Next();
      if (t.Kind != 'I') throw Syntax(t);
      if (Op("(")) { while (!Op(")")) Next(); }
      return t.Text.ToLowerInvariant();
    }

    static SqlError Undeclared(string v) => new SqlError(137, $"Must declare the scalar variable \"{v}\".");

    static SqlError Syntax(Tok t) => t.Kind == 'E' ? new SqlError(102, "Incorrect syntax near the end of the batch.")
      : t.Kind == 'I' && Reserved.Contains(t.Text) ? new SqlError(156, $"Incorrect syntax near the keyword '{t.Text}'.") : new SqlError(102, $"Incorrect syntax near '{t.Text}'.");

    static List<Tok> Lex(string s) {
      var l = new List<Tok>();
      int i = 0;
      while (i < s.Length) {
        char c = s[i]; int start = i;
        if (char.IsWhiteSpace(c)) i++;
        else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; }
        else if (c == '[') {
          i = s.IndexOf(']', i);
          if (i < 0) throw new SqlError(105, "Unclosed quotation mark after the character string.");
          l.Add(new Tok('Q', s.Substring(start + 1, i++ - start - 1)));
        }
        else if (c == '\'') {
          var sb = new StringBuilder();
          for (i++; ; i++) {
            if (i >= s.Length) throw new SqlError(105, "Unclosed quotation mark after the character string.");
            if (s[i] == '\'' && (i + 1 >= s.Length || s[i + 1] != '\'')) break;
            if (s[i] == '\'') i++;
            sb.Append(s[i]);
          }
          i++;
          l.Add(new Tok('S', sb.ToString()));
        }
        else if (char.IsLetter(c) || c == '_' || c == '@') {
          while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@')) i++;
          l.Add(new Tok(c == '@' ? 'V' : 'I', s.Substring(start, i - start)));
        }
        else if (char.IsDigit(c)) { while (i < s.Length && char.IsDigit(s[i])) i++; l.Add(new Tok('N', s.Substring(start, i - start))); }
        else {
          string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
          string op = two == "<=" || two == ">=" || two == "<>" || two == "!=" ? two : c.ToString();
          i += op.Length;
          l.Add(new Tok('O', op));
        }
      }
      l.Add(new Tok('E', ""));
      return l;
    }
  }
}
