// Stand-in for the Visma ADK (AdkNet4Wrapper): the record store behind Api.
// Each ADK table (AdkTables.txt) is a table of the company's SQLite database, reached through
// unixODBC (driver SQLite3). A struct handle holds one record's fields; navigation reads the table
// in the order of the sort order's key field; add/update/delete write it; child rows are row
// blocks saved with their parent record.
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Linq;

namespace AdkNet4Wrapper
{
    internal static class AdkStore
    {
        internal enum Nav { First, Last, Next, Previous }
        internal const int VersionMajor = 2020, VersionMinor = 1;
        internal const string COMPANY_DB_FILE = "company.db";

        // Return codes AdkHelper reacts to, and the stand-in's own.
        const int OK = 0, NOT_OPEN = 1, BAD_HANDLE = 3, EXISTS = 107, BEGIN_OF_FILE = 78, END_OF_FILE = 79,
            NOT_FOUND = 115, NO_FIELD_NAME = 139, NO_FIELD = 488, BAD_ROW = 116;
        static readonly Dictionary<int, string> texts = new Dictionary<int, string> {
            { NOT_OPEN, "Företaget är inte öppnat eller kunde inte öppnas" }, { BAD_HANDLE, "Ogiltig datastruktur" },
            { EXISTS, "Posten finns redan" }, { BEGIN_OF_FILE, "Början av filen" }, { END_OF_FILE, "Slutet av filen" },
            { NOT_FOUND, "Posten hittades inte" }, { BAD_ROW, "Raden finns inte" }, { NO_FIELD_NAME, "Fältet saknar namn" },
            { NO_FIELD, "Fältet finns inte i tabellen" } };

        // Key field per sort order value, the same as AdkHelper.GetAdkKeyFieldIndex (-1: none).
        static readonly int[] keyFields = {
            0, 1, 0, 1, 2, 6, 58, 0, 8, 0, 8, 9, 0, 8, 0, 9, 0, 1, 3, 8, 4, 1, 2, 0, 1, 2, 31, 9, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 1, 0,
            0, 0, 1, 0, 14, 0, 8, 14, 15, 14, 0, 0, 8, 14, 15, 9, 0, 8, 14, 15, 9, 9, 14, 15, 0, 14, 8, 14, 0, 0, 8, 14, 15, 0, -1,
            0, 6, 1, 2, 9, 1, 6, 1, 2, 9, 6, 1, 2, 9, 6, 0, 16, 1, 2, 0, 1, 0, 1, 0, 0, 0, 0, 0, 2, 0, 1, 29, 0, 1, 2, 29, 0, 0, 0,
            0, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0, 1, 2, 6, 11, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 0, 1, 2, 0,
            0, 2, 11, -1, 0, 71, 67, 2, 0, 0, 0, 1, 0, 0, 2, 0, 0, 0, 0, 0, 5, 5, 5, 5, 121, 118, 14, 15, 0, 1, 2, 0, 1, 0, 0, 2,
            10, 5, 2, 10, 5, 3, 2, 10, 5, 4, 2, 10, 5, 2, 2, 3, 4, 1, 0, 1, 0, 1, 0, 1, 0, 0, 0, 1, 1, 1, 0, 0, 14, 0, -1, 0, 0, 0,
            1, 4, 0, 1, 0, 0, 1, 0, -1, 2, 0, 1, 2 };

        class Field { public int No; public string Column; public char Type; public int Length; }
        class Table
        {
            public int No; public string Name; public string[] ConstCols = new string[0], ConstVals = new string[0];
            public Dictionary<int, Field> Fields = new Dictionary<int, Field>();
            public List<Field> Key = new List<Field>();
            public int RowsTable = -1, RowsField = -1, CountField = -1, Parent = -1;
        }
        class Rec
        {
            public Table T; public Dictionary<int, object> V = new Dictionary<int, object>(); public HashSet<int> Modified = new HashSet<int>();
            public long RowId; public object CursorKey; public int Sort; public object[] LoadedKey;
            public Block Rows; public bool RowsLoaded; public Block Owner;
        }
        class Block { public int Table; public List<Rec> Rows = new List<Rec>(); public bool Dirty; }

        static readonly object sync = new object();
        static readonly Dictionary<int, Table> tables = LoadTables();
        static readonly Dictionary<int, object> handles = new Dictionary<int, object>();
        static int nextHandle = 1;
        static OdbcConnection db;

        static Dictionary<int, Table> LoadTables()
        {
            var res = new Dictionary<int, Table>();
            Table t = null;
            using (var s = typeof(AdkStore).Assembly.GetManifestResourceStream("AdkTables.txt"))
            using (var r = new StreamReader(s))
                for (string line; (line = r.ReadLine()) != null;)
                {
                    if (line.StartsWith("#") || line.Trim().Length == 0) continue;
                    var toks = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (!char.IsWhiteSpace(line[0]))
                    {
                        t = new Table { No = int.Parse(toks[0]), Name = toks[1] };
                        res[t.No] = t;
                        foreach (var kv in toks.Skip(2).Select(x => x.Split('=')))
                            if (kv[0] == "rows") { var n = kv[1].Split(':'); t.RowsTable = int.Parse(n[0]); t.RowsField = int.Parse(n[1]); t.CountField = int.Parse(n[2]); }
                            else if (kv[0] == "of") t.Parent = int.Parse(kv[1]);
                            else { t.ConstCols = t.ConstCols.Concat(new[] { kv[0] }).ToArray(); t.ConstVals = t.ConstVals.Concat(new[] { kv[1] }).ToArray(); }
                        continue;
                    }
                    foreach (var tok in toks)
                    {
                        var p = tok.Split(':');
                        var f = new Field { No = int.Parse(p[0]), Column = p[1], Type = p[2][0] };
                        var len = p[2].TrimEnd('*').Substring(1);
                        f.Length = len.Length > 0 ? int.Parse(len) : 0;
                        t.Fields[f.No] = f;
                        if (p[2].EndsWith("*")) t.Key.Add(f);
                    }
                }
            return res;
        }

        static Api.ADKERROR E(int rc, int table = 0, int field = 0) => new Api.ADKERROR { lRc = rc, lDbTable = table, lField = field };
        internal static string Pad(string s, int len) { s = s ?? ""; return s.Length >= len ? s.Substring(0, Math.Max(len, 0)) : s.PadRight(len); }
        internal static string ErrorText(int rc) { string t; return texts.TryGetValue(rc, out t) ? t : "ADK-fel " + rc; }

        // ---- session ----
        internal static Api.ADKERROR Open(string commonFiles, string companyPath, string user, string password)
        {
            lock (sync)
            {
                Close();
                var file = Path.Combine(companyPath ?? "", COMPANY_DB_FILE);
                if (!File.Exists(file)) return E(NOT_OPEN);
                try
                {
                    db = new OdbcConnection("Driver=SQLite3;Database=" + file + ";LoadExt=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libsqlserverfunc.so") + ";");
                    db.Open();
                }
                catch (OdbcException)
                {
                    db = null;
                    return E(NOT_OPEN);
                }
                return E(OK);
            }
        }

        internal static Api.ADKERROR Close()
        {
            lock (sync)
            {
                if (db != null) db.Dispose();
                db = null;
                handles.Clear();
                return E(OK);
            }
        }

        internal static Api.ADKERROR GetVariant(ref int variant, ref int outVariant, ref string text, int len)
        {
            if (db == null) return E(NOT_OPEN);
            variant = 0; outVariant = 0; text = Pad("Visma Administration", len);
            return E(OK);
        }

        // ---- structs and fields ----
        static int NewHandle(object o) { lock (sync) { int h = nextHandle++; handles[h] = o; return h; } }
        static Rec NewRec(Table t) => new Rec { T = t };

        internal static int CreateData(int table)
        {
            Table t;
            return tables.TryGetValue(table, out t) ? NewHandle(NewRec(t)) : 0;
        }

        internal static Api.ADKERROR DeleteStruct(int h)
        {
            lock (sync)
            {
                object o;
                if (handles.TryGetValue(h, out o) && o is Rec && ((Rec)o).Rows != null)
                    Forget(((Rec)o).Rows);
                handles.Remove(h);
                return E(OK);
            }
        }

        static void Forget(Block b)
        {
            foreach (var k in handles.Where(kv => kv.Value == b || b.Rows.Contains(kv.Value as Rec)).Select(kv => kv.Key).ToList())
                handles.Remove(k);
        }

        static Rec R(int h) { object o; lock (sync) return handles.TryGetValue(h, out o) ? o as Rec : null; }
        static int HandleOf(object o) { lock (sync) return handles.FirstOrDefault(kv => kv.Value == o).Key; }

        static Api.ADKERROR Lookup(int h, int no, out Rec r, out Field f)
        {
            r = R(h); f = null;
            if (r == null) return E(BAD_HANDLE);
            if (!r.T.Fields.TryGetValue(no, out f)) return E(NO_FIELD, r.T.No, no);
            return E(OK);
        }

        internal static Api.ADKERROR GetType(int h, int no, ref Api.ADK_FIELD_TYPE type)
        {
            Rec r; Field f; var e = Lookup(h, no, out r, out f);
            if (e.lRc != OK) return e;
            switch (f.Type)
            {
                case 'S': type = Api.ADK_FIELD_TYPE.ADK_STRING; break;
                case 'B': type = Api.ADK_FIELD_TYPE.ADK_BOOL; break;
                case 'T': type = Api.ADK_FIELD_TYPE.ADK_DATE; break;
                default: type = Api.ADK_FIELD_TYPE.ADK_DOUBLE; break;
            }
            return e;
        }

        internal static Api.ADKERROR GetLength(int h, int no, ref int len)
        {
            Rec r; Field f; var e = Lookup(h, no, out r, out f);
            if (e.lRc == OK) len = f.Length;
            return e;
        }

        internal static Api.ADKERROR GetFieldName(int table, int no, ref string name, int len)
        {
            Table t; Field f;
            if (!tables.TryGetValue(table, out t) || !t.Fields.TryGetValue(no, out f)) return E(NO_FIELD_NAME, table, no);
            name = Pad(f.Column, len);
            return E(OK);
        }

        internal static Api.ADKERROR GetTimestampField(int h, ref int no)
        {
            var r = R(h);
            if (r == null) return E(BAD_HANDLE);
            var f = r.T.Fields.Values.FirstOrDefault(x => x.Column == "timestamp");
            if (f == null) return E(NO_FIELD, r.T.No);
            no = f.No;
            return E(OK);
        }

        internal static bool IsReadWrite(int h, int no)
        {
            Rec r; Field f;
            return Lookup(h, no, out r, out f).lRc == OK && f.Type != 'N';
        }

        static object Value(Rec r, Field f)
        {
            object v;
            if (f.Type == 'R') { var b = RowsOf(r); return b == null ? 0d : (double)(HandleOf(b) is int k && k != 0 ? k : NewHandle(b)); }
            if (f.Type == 'N') { var b = RowsOf(r); if (b != null) return (double)b.Rows.Count; }
            if (r.V.TryGetValue(f.No, out v) && v != null) return v;
            switch (f.Type) { case 'S': return ""; case 'B': return false; case 'T': return 0; default: return 0d; }
        }

        internal static Api.ADKERROR GetStr(int h, int no, ref string value, int len)
        {
            Rec r; Field f; var e = Lookup(h, no, out r, out f);
            if (e.lRc == OK) { var s = Convert.ToString(Value(r, f), CultureInfo.CurrentCulture); value = s.Length > len ? s.Substring(0, len) : s; } // as stored, not padded: callers compare Type_of_row == ""
            return e;
        }

        internal static Api.ADKERROR GetDouble(int h, int no, ref double value)
        {
            Rec r; Field f; var e = Lookup(h, no, out r, out f);
            if (e.lRc == OK) value = Convert.ToDouble(Value(r, f));
            return e;
        }

        internal static Api.ADKERROR GetBool(int h, int no, ref int value)
        {
            Rec r; Field f; var e = Lookup(h, no, out r, out f);
            if (e.lRc == OK) value = Convert.ToBoolean(Value(r, f)) ? 1 : 0;
            return e;
        }

        internal static Api.ADKERROR GetDate(int h, int no, ref int value)
        {
            Rec r; Field f; var e = Lookup(h, no, out r, out f);
            if (e.lRc == OK) value = Convert.ToInt32(Value(r, f));
            return e;
        }

        internal static Api.ADKERROR Set(int h, int no, object value, Api.ADK_FIELD_TYPE type)
        {
            Rec r; Field f; var e = Lookup(h, no, out r, out f);
            if (e.lRc != OK) return e;
            if (f.Type == 'S') value = Convert.ToString(value, CultureInfo.CurrentCulture).TrimEnd();
            else if (f.Type == 'D' || f.Type == 'N') value = Convert.ToDouble(value);
            r.V[no] = value;
            r.Modified.Add(no);
            if (r.Owner != null) r.Owner.Dirty = true;
            return e;
        }

        // ---- child rows ----
        internal static int CreateDataRow(int table, int n)
        {
            Table t;
            if (!tables.TryGetValue(table, out t)) return 0;
            var b = new Block { Table = table, Dirty = true };
            for (int i = 0; i < n; i++) { var r = NewRec(t); r.Owner = b; b.Rows.Add(r); NewHandle(r); }
            return NewHandle(b);
        }

        static Block BlockOf(int h)
        {
            object o;
            lock (sync) if (!handles.TryGetValue(h, out o)) return null;
            var r = o as Rec;
            if (r == null) return o as Block;
            return r.Owner ?? RowsOf(r);
        }

        internal static int GetDataRow(int rows, int i)
        {
            var b = BlockOf(rows);
            return b != null && i >= 0 && i < b.Rows.Count ? HandleOf(b.Rows[i]) : 0;
        }

        internal static Api.ADKERROR GetData(int h, int no, int i, ref int row)
        {
            Rec r; Field f; var e = Lookup(h, no, out r, out f);
            if (e.lRc != OK) return e;
            var b = RowsOf(r);
            if (f.Type != 'R' || b == null || i < 0 || i >= b.Rows.Count) return E(BAD_ROW, r.T.No, no);
            row = HandleOf(b.Rows[i]);
            return e;
        }

        /// <summary>
        /// Attaches a row block. Rows of the new block that are still blank take over the content
        /// of the record's earlier rows at the same position, so a grown block keeps them.
        /// </summary>
        internal static Api.ADKERROR SetData(int h, int no, int rows)
        {
            Rec r; Field f; var e = Lookup(h, no, out r, out f);
            if (e.lRc != OK) return e;
            var b = BlockOf(rows);
            if (f.Type != 'R' || b == null) return E(BAD_ROW, r.T.No, no);
            var old = RowsOf(r);
            if (old != null && old != b)
                for (int i = 0; i < Math.Min(old.Rows.Count, b.Rows.Count); i++)
                    if (b.Rows[i].V.Count == 0)
                    {
                        b.Rows[i].V = new Dictionary<int, object>(old.Rows[i].V);
                        b.Rows[i].Modified = new HashSet<int>(old.Rows[i].Modified);
                    }
            r.Rows = b; r.RowsLoaded = true; b.Dirty = true;
            return e;
        }

        internal static Api.ADKERROR DeleteRow(int h, int i)
        {
            var r = R(h);
            if (r != null && r.Owner == null)
                lock (sync)
                {
                    // A document's own handle (found by its key): row i counted from 1, deleted
                    // from the stored document at once.
                    var e = Check(r); long id = e.lRc == OK ? Locate(r) : 0;
                    if (e.lRc != OK || id <= 0) return e.lRc != OK ? e : E(NOT_FOUND, r.T.No);
                    if (r.RowId <= 0) Load(r, First(r.T, "rowid = ?", new List<object> { id }, "rowid"));
                    var rows = RowsOf(r);
                    if (rows == null || i < 1 || i > rows.Rows.Count) return E(BAD_ROW, r.T.No);
                    rows.Rows.RemoveAt(i - 1); rows.Dirty = true;
                    Renumber(rows);
                    SaveRows(r, null);
                    return E(OK);
                }
            var b = BlockOf(h);
            if (b == null) return E(BAD_HANDLE);
            if (i < 0 || i >= b.Rows.Count) return E(BAD_ROW, b.Table);
            lock (sync) handles.Remove(HandleOf(b.Rows[i]));
            b.Rows.RemoveAt(i);
            b.Dirty = true;
            Renumber(b);
            return E(OK);
        }

        // A document's rows are numbered 1..n by position, after a delete too.
        static void Renumber(Block b)
        {
            for (int i = 0; i < b.Rows.Count; i++)
                foreach (var f in b.Rows[i].T.Fields.Values.Where(x => x.Column == "radnr" || x.Column == "rownumber")) b.Rows[i].V[f.No] = (double)(i + 1);
        }

        /// <summary>
        /// The record's row block; the rows of a record read from the database are loaded on first
        /// use.
        /// </summary>
        static Block RowsOf(Rec r)
        {
            if (r.T.RowsTable < 0) return null;
            if (!r.RowsLoaded && r.RowId > 0 && db != null)
            {
                var ct = tables[r.T.RowsTable];
                var b = new Block { Table = ct.No };
                string where; var args = ChildWhere(r, ct, r.LoadedKey, out where);
                foreach (var row in Query("select rowid, " + Cols(ct) + " from " + ct.Name + " where " + where + " order by rad", args))
                {
                    var cr = Load(NewRec(ct), row);
                    cr.Owner = b; b.Rows.Add(cr); NewHandle(cr);
                }
                r.Rows = b; r.RowsLoaded = true;
                NewHandle(b);
            }
            return r.Rows;
        }

        static List<object> ChildWhere(Rec parent, Table ct, object[] key, out string where)
        {
            var w = new List<string>(); var args = new List<object>();
            for (int i = 0; i < parent.T.Key.Count; i++) { w.Add(parent.T.Key[i].Column + " = ?"); args.Add(key[i]); }
            for (int i = 0; i < ct.ConstCols.Length; i++) { w.Add(ct.ConstCols[i] + " = ?"); args.Add(ct.ConstVals[i]); }
            where = string.Join(" and ", w);
            return args;
        }

        static void SaveRows(Rec r, object[] oldKey)
        {
            if (r.Rows == null || !r.Rows.Dirty) return;
            if (r.T.Name == "oof") Total(r);
            var ct = tables[r.T.RowsTable];
            string where; var args = ChildWhere(r, ct, oldKey ?? KeyOf(r), out where);
            Exec("delete from " + ct.Name + " where " + where, args);
            var key = KeyOf(r);
            for (int i = 0; i < r.Rows.Rows.Count; i++)
            {
                var row = r.Rows.Rows[i]; Stamp(row);
                foreach (var f in ct.Fields.Values.Where(x => (x.Column == "radnr" || x.Column == "rownumber") && Convert.ToDouble(Value(row, x)) == 0)) row.V[f.No] = (double)(i + 1); // the ADK numbers new rows
                var cols = r.T.Key.Select(k => k.Column).Concat(ct.ConstCols).Concat(new[] { "rad" }).ToList();
                var vals = key.Concat(ct.ConstVals).Concat(new object[] { i }).ToList();
                foreach (var f in Stored(ct)) { cols.Add(f.Column); vals.Add(ToDb(f, Value(row, f))); }
                Exec("insert into " + ct.Name + " (" + string.Join(", ", cols) + ") values (" + string.Join(", ", cols.Select(c => "?")) + ")", vals);
                row.Modified.Clear();
            }
            r.Rows.Dirty = false;
        }

        // A record's field by its column.
        static Field FieldOf(Rec r, string column) => r.T.Fields.Values.First(f => f.Column == column);

        // What the ADK keeps on an order, offer or invoice: each article row's amount (belopp:
        // quantity ordered × price, less the discount, an amount or a percentage) and the total (totalt:
        // the sum of its rows).
        static void Total(Rec r)
        {
            Func<Rec, string, double> d = (x, c) => Convert.ToDouble(Value(x, FieldOf(x, c)));
            foreach (var row in r.Rows.Rows.Where(x => Convert.ToString(Value(x, FieldOf(x, "radtyp"))).Trim().Length == 0))
            {
                double amount = d(row, "antal2") * d(row, "pris_st_i");
                row.V[FieldOf(row, "belopp").No] = Math.Round(amount - (Convert.ToBoolean(Value(row, FieldOf(row, "amount_discount_flag"))) ? d(row, "rabatt") : amount * d(row, "rabatt") / 100), 2);
            }
            var total = FieldOf(r, "totalt");
            r.V[total.No] = Math.Round(r.Rows.Rows.Sum(x => d(x, "belopp")), 2);
            Exec("update " + r.T.Name + " set " + total.Column + " = ? where rowid = ?", new List<object> { r.V[total.No], r.RowId });
        }

        // ---- navigation ----
        internal static Api.ADKERROR SetSortOrder(int h, int order)
        {
            var r = R(h);
            if (r == null) return E(BAD_HANDLE);
            r.Sort = order;
            return E(OK);
        }

        static Field KeyField(Rec r)
        {
            int no = r.Sort == 220 && r.T.No == 2 ? 137 : r.Sort >= 0 && r.Sort < keyFields.Length ? keyFields[r.Sort] : -1;
            Field f;
            return no >= 0 && r.T.Fields.TryGetValue(no, out f) && f.Type != 'R' && f.Type != 'N' ? f : (r.T.Key.FirstOrDefault() ?? r.T.Fields.Values.First());
        }

        static string KeyExpr(Field f) => f.Type == 'S' || f.Type == 'T' ? "coalesce(" + f.Column + ", '') collate nocase" : "coalesce(" + f.Column + ", 0)";

        static Api.ADKERROR Check(Rec r)
        {
            if (r == null) return E(BAD_HANDLE);
            if (db == null) return E(NOT_OPEN, r.T.No);
            if (r.T.Parent >= 0) return E(BAD_HANDLE, r.T.No);
            return E(OK);
        }

        static string ConstWhere(Table t, List<object> args)
        {
            var w = "1 = 1";
            for (int i = 0; i < t.ConstCols.Length; i++) { w += " and " + t.ConstCols[i] + " = ?"; args.Add(t.ConstVals[i]); }
            return w;
        }

        static Dictionary<string, object> First(Table t, string where, List<object> args, string order)
            => Query("select rowid, " + Cols(t) + " from " + t.Name + " where " + where + " order by " + order + " limit 1", args).FirstOrDefault();

        internal static Api.ADKERROR Move(int h, Nav nav)
        {
            lock (sync)
            {
                var r = R(h); var e = Check(r);
                if (e.lRc != OK) return e;
                var k = KeyField(r); var kx = KeyExpr(k);
                var args = new List<object>();
                var where = ConstWhere(r.T, args);
                bool back = nav == Nav.Last || nav == Nav.Previous;
                if ((nav == Nav.Next || nav == Nav.Previous) && r.RowId != 0)
                {
                    var op = back ? "<" : ">";
                    where += " and (" + kx + " " + op + " ? or (" + kx + " = ? and rowid " + op + " ?))";
                    args.Add(r.CursorKey); args.Add(r.CursorKey); args.Add(r.RowId);
                }
                var row = First(r.T, where, args, back ? kx + " desc, rowid desc" : kx + ", rowid");
                if (row == null) return E(nav == Nav.Next ? END_OF_FILE : BEGIN_OF_FILE, r.T.No);
                Load(r, row);
                return E(OK);
            }
        }

        /// <summary>
        /// Finds the record whose sort key (and every other field set since the last read) equals
        /// the struct's. With nearest, a miss lands on the next record by key and still succeeds;
        /// otherwise a miss gives 115 and only places the cursor before that record.
        /// </summary>
        internal static Api.ADKERROR Find(int h, bool nearest)
        {
            lock (sync)
            {
                var r = R(h); var e = Check(r);
                if (e.lRc != OK) return e;
                var k = KeyField(r); var kx = KeyExpr(k);
                var key = ToDb(k, Value(r, k)) ?? "";
                var args = new List<object>();
                var where = ConstWhere(r.T, args) + " and " + kx + " = ?";
                args.Add(key);
                foreach (var no in r.Modified.Where(n => n != k.No))
                {
                    var f = r.T.Fields[no];
                    if (f.Type == 'R' || f.Type == 'N') continue;
                    where += " and " + KeyExpr(f) + " = ?";
                    args.Add(ToDb(f, Value(r, f)) ?? "");
                }
                var row = First(r.T, where, args, "rowid");
                if (row != null) { Load(r, row); return E(OK); }

                args = new List<object>();
                row = First(r.T, ConstWhere(r.T, args) + " and " + kx + " >= ?", new List<object>(args) { key }, kx + ", rowid");
                if (row != null && nearest) { Load(r, row); return E(OK); }
                r.CursorKey = key; r.RowId = -1;
                return E(NOT_FOUND, r.T.No, k.No);
            }
        }

        // ---- writes ----
        static object[] KeyOf(Rec r) => r.T.Key.Select(f => ToDb(f, Value(r, f))).ToArray();

        static string KeyWhere(Rec r, List<object> args, object[] key)
        {
            var w = ConstWhere(r.T, args);
            for (int i = 0; i < r.T.Key.Count; i++) { w += " and " + KeyExpr(r.T.Key[i]) + " = ?"; args.Add(key[i] ?? ""); }
            return w;
        }

        static void Stamp(Rec r)
        {
            var ts = r.T.Fields.Values.FirstOrDefault(x => x.Column == "timestamp" && x.Type == 'T');
            if (ts != null) { r.V[ts.No] = ToLong(DateTime.Now, true); r.Modified.Add(ts.No); }
        }

        internal static Api.ADKERROR Add(int h)
        {
            lock (sync)
            {
                var r = R(h); var e = Check(r);
                if (e.lRc != OK) return e;
                RowsOf(r); // a record read from the database is added with its rows
                if (r.T.Key.Count > 0 && string.IsNullOrWhiteSpace(Convert.ToString(ToDb(r.T.Key[0], Value(r, r.T.Key[0])))) || (r.T.Key.Count == 1 && r.T.Key[0].Type == 'D' && Convert.ToDouble(Value(r, r.T.Key[0])) == 0))
                {
                    // A blank number gets the next free one, as the ADK does for new documents.
                    var kf = r.T.Key[0]; var a = new List<object>(); var w = ConstWhere(r.T, a);
                    foreach (var o in r.T.Key.Skip(1)) { w += " and " + KeyExpr(o) + " = ?"; a.Add(ToDb(o, Value(r, o)) ?? ""); } // kolli: numbered per order
                    var max = Query("select max(cast(" + kf.Column + " as real)) as m from " + r.T.Name + " where " + w, a).First()["m"];
                    double next = (max is DBNull ? 0 : Convert.ToDouble(max)) + 1;
                    r.V[kf.No] = kf.Type == 'D' ? (object)next : next.ToString(CultureInfo.InvariantCulture);
                }
                if (r.T.Name == "oof" || r.T.Name == "bst") Defaults(r, true);
                // A purchase order row added with its ordered quantity (antal1) awaits all of it: the remaining quantity (antal2) starts there.
                if (r.T.Name == "bst") foreach (var row in RowsOf(r)?.Rows ?? new List<Rec>()) if (Convert.ToDouble(Value(row, row.T.Fields[3])) == 0) row.V[3] = Value(row, row.T.Fields[2]);
                var args = new List<object>();
                if (r.T.Key.Count > 0 && First(r.T, KeyWhere(r, args, KeyOf(r)), args, "rowid") != null)
                    return r.T.No == 28 ? Update(h) : E(EXISTS, r.T.No, r.T.Key[0].No); // the inventory basis: a count added again for an article replaces it
                Stamp(r);
                var dated = r.T.Fields.Values.FirstOrDefault(f => f.Type == 'T' && documentDates.Contains(r.T.Name + "." + f.Column));
                if (dated != null && Convert.ToInt32(Value(r, dated)) == 0) r.V[dated.No] = ToLong(DateTime.Today, false); // added without its date: today's, as the ADK does
                var cols = r.T.ConstCols.ToList(); var vals = r.T.ConstVals.Cast<object>().ToList();
                foreach (var f in Stored(r.T)) { cols.Add(f.Column); vals.Add(ToDb(f, Value(r, f))); }
                Exec("insert into " + r.T.Name + " (" + string.Join(", ", cols) + ") values (" + string.Join(", ", cols.Select(c => "?")) + ")", vals);
                r.RowId = Convert.ToInt64(Query("select last_insert_rowid() as id", new List<object>()).First()["id"]);
                if (r.Rows != null) r.Rows.Dirty = true;
                SaveRows(r, null);
                Loaded(r);
                return E(OK);
            }
        }

        // The date of a document: order, offer or invoice, purchase order, delivery note, manual in/out delivery.
        static readonly string[] documentDates = { "oof.datum1", "bst.bestdat", "inlev.date", "maninlev.date", "manutlev.date" };

        // What the ADK fills in an order, offer or invoice added with it blank: the head from the
        // customer (document column=customer column where the names differ), each article row's
        // text and unit from the article and its price from the customer's price list; a row that
        // gets its article in an update is filled the same way. Order and purchase-order rows also
        // get the article's barcode.
        static readonly string[][] customerDefaults = ("namn postadr postadr2 postnr ort land landkod levnamn levadr levadr2 levpostnr levort levland " +
            "levlandkod ref saeljare levsaett speditor currency_code=valutakod language_code=spraakkod list_of_price_code=prisl " +
            "code_of_terms_of_payment=betvillk code_of_terms_of_delivery=levvillk").Split(' ').Select(x => x.Split('=')).ToArray();

        static void Defaults(Rec r, bool add)
        {
            Action<Rec, string, object> fill = (x, c, v) => { var f = FieldOf(x, c); if (!(v is DBNull) && Convert.ToString(Value(x, f)).Trim().Length == 0) x.V[f.No] = Convert.ToString(v); };
            bool order = r.T.Name == "oof";
            string customer = order ? Convert.ToString(Value(r, FieldOf(r, "kundnr"))).Trim() : "";
            var k = order && add ? Query("select * from kund where kundnr = ?", new List<object> { customer }).FirstOrDefault() : null;
            if (k != null) foreach (var d in customerDefaults) fill(r, d[0], k[d.Last()]);
            foreach (var row in (RowsOf(r)?.Rows ?? new List<Rec>()).Where(x => add || x.Modified.Contains(FieldOf(x, "artnr").No)))
            {
                string article = Convert.ToString(Value(row, FieldOf(row, "artnr"))).Trim();
                var a = article.Length == 0 ? null : Query("select benaemn, enhkod, streckkod from art where artnr = ?", new List<object> { article }).FirstOrDefault();
                if (a == null) continue;
                fill(row, "bar_code", a["streckkod"]);
                if (!order) continue;
                fill(row, "benaemn", a["benaemn"]); fill(row, "enhet", a["enhkod"]);
                var p = FieldOf(row, "pris_st_i"); double price = 0;
                if (Convert.ToDouble(Value(row, p)) == 0 && GetCustomerPrice(customer, article, Convert.ToDouble(Value(row, FieldOf(row, "antal2"))), ref price).lRc == OK) row.V[p.No] = price;
            }
        }

        /// <summary>
        /// Writes the fields set since the record was read. A struct that was never read names its
        /// record by its key fields.
        /// </summary>
        internal static Api.ADKERROR Update(int h)
        {
            lock (sync)
            {
                var r = R(h); var e = Check(r);
                if (e.lRc != OK) return e;
                long rowid = Locate(r);
                if (rowid <= 0) return E(NOT_FOUND, r.T.No, r.T.Key.Select(k => k.No).FirstOrDefault());
                var oldKey = r.LoadedKey ?? KeyOf(r);
                if (r.Rows != null && (r.T.Name == "oof" || r.T.Name == "bst")) Defaults(r, false);
                Stamp(r);
                var set = r.Modified.Select(n => r.T.Fields[n]).Where(f => f.Type != 'R' && f.Type != 'N').ToList();
                if (set.Count > 0)
                    Exec("update " + r.T.Name + " set " + string.Join(", ", set.Select(f => f.Column + " = ?")) + " where rowid = ?",
                        set.Select(f => ToDb(f, Value(r, f))).Concat(new object[] { rowid }).ToList());
                r.RowId = rowid;
                SaveRows(r, oldKey);
                Loaded(r);
                return E(OK);
            }
        }

        internal static Api.ADKERROR Delete(int h)
        {
            lock (sync)
            {
                var r = R(h); var e = Check(r);
                if (e.lRc != OK) return e;
                long rowid = Locate(r);
                if (rowid <= 0) return E(NOT_FOUND, r.T.No);
                if (r.T.RowsTable >= 0)
                {
                    var ct = tables[r.T.RowsTable];
                    string where; var args = ChildWhere(r, ct, r.LoadedKey ?? KeyOf(r), out where);
                    Exec("delete from " + ct.Name + " where " + where, args);
                }
                Exec("delete from " + r.T.Name + " where rowid = ?", new List<object> { rowid });
                r.RowId = 0; r.Modified.Clear();
                return E(OK);
            }
        }

        static long Locate(Rec r)
        {
            if (r.RowId > 0) return r.RowId;
            var args = new List<object>();
            var row = r.T.Key.Count > 0 ? First(r.T, KeyWhere(r, args, KeyOf(r)), args, "rowid") : null;
            return row == null ? 0 : Convert.ToInt64(row["rowid"]);
        }

        static void Loaded(Rec r)
        {
            r.Modified.Clear();
            r.LoadedKey = KeyOf(r);
            r.CursorKey = ToDb(KeyField(r), Value(r, KeyField(r))) ?? "";
        }

        // ---- database ----
        static IEnumerable<Field> Stored(Table t) => t.Fields.Values.Where(f => f.Type != 'R' && f.Type != 'N').OrderBy(f => f.No);
        static string Cols(Table t) => string.Join(", ", Stored(t).Select(f => f.Column));

        static Rec Load(Rec r, Dictionary<string, object> row)
        {
            r.V.Clear();
            foreach (var f in Stored(r.T))
            {
                var v = row[f.Column];
                if (v is DBNull) continue;
                switch (f.Type)
                {
                    case 'S': r.V[f.No] = Convert.ToString(v, CultureInfo.InvariantCulture); break;
                    case 'B': r.V[f.No] = Convert.ToDouble(v) != 0; break;
                    case 'T': int l = 0; DateToLong(Convert.ToString(v, CultureInfo.InvariantCulture), true, ref l); r.V[f.No] = l; break;
                    default: r.V[f.No] = Convert.ToDouble(v); break;
                }
            }
            r.RowId = Convert.ToInt64(row["rowid"]);
            if (r.Rows != null) Forget(r.Rows);
            r.Rows = null; r.RowsLoaded = false;
            Loaded(r);
            return r;
        }

        static object ToDb(Field f, object v)
        {
            switch (f.Type)
            {
                case 'B': return Convert.ToBoolean(v) ? 1 : 0;
                case 'T': var i = Convert.ToInt32(v); return i == 0 ? null : LongToDate(i, true);
                case 'S': return Convert.ToString(v, CultureInfo.InvariantCulture);
                default: return Convert.ToDouble(v);
            }
        }

        static OdbcCommand Command(string sql, List<object> args)
        {
            var c = new OdbcCommand(sql, db);
            foreach (var a in args) c.Parameters.Add(new OdbcParameter { Value = a ?? DBNull.Value });
            return c;
        }

        static void Exec(string sql, List<object> args) { using (var c = Command(sql, args)) c.ExecuteNonQuery(); }

        static List<Dictionary<string, object>> Query(string sql, List<object> args)
        {
            var res = new List<Dictionary<string, object>>();
            using (var c = Command(sql, args))
            using (var rd = c.ExecuteReader())
                while (rd.Read())
                {
                    var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < rd.FieldCount; i++) row[rd.GetName(i)] = rd.GetValue(i);
                    res.Add(row);
                }
            return res;
        }

        // ---- dates: a date is a day number from 1899-12-30, a time stamp seconds from 1970; stored as
        // text in SQL Server's datetime form (yyyy-MM-dd HH:mm:ss.fff), the form the ODBC driver gives a
        // DateTime parameter, so the given SQL compares a stored date with one as SQL Server does ----
        static readonly DateTime dayZero = new DateTime(1899, 12, 30), secondZero = new DateTime(1970, 1, 1);
        const int SECONDS_FROM = 10000000;

        static int ToLong(DateTime d, bool withTime)
            => withTime && d.TimeOfDay.Ticks != 0 ? (int)(d - secondZero).TotalSeconds : (int)(d.Date - dayZero).TotalDays;

        internal static Api.ADKERROR DateToLong(string date, bool withTime, ref int value)
        {
            DateTime d;
            if (!DateTime.TryParse((date ?? "").Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return E(NOT_FOUND);
            value = ToLong(d, withTime);
            return E(OK);
        }

        internal static string LongToDate(int value) => LongToDate(value, false);

        static string LongToDate(int value, bool stored)
        {
            if (stored) return (value >= SECONDS_FROM ? secondZero.AddSeconds(value) : dayZero.AddDays(value)).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (value >= SECONDS_FROM) return secondZero.AddSeconds(value).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            return dayZero.AddDays(value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        // ---- booking years and prices ----
        internal static Api.ADKERROR GetBookingYearId(int date, ref string id, int len)
        {
            lock (sync)
            {
                if (db == null) return E(NOT_OPEN);
                var d = LongToDate(date).Substring(0, 10) + " 00:00:00.000"; // the day, as stored
                var row = Query("select id from raekaar where start <= ? and slut >= ? order by start", new List<object> { d, d }).FirstOrDefault();
                id = Pad(row == null ? "" : Convert.ToString(row["id"]), len);
                return E(OK);
            }
        }

        /// <summary>
        /// The price of the article in the customer's price list for the largest quantity step not
        /// above the quantity asked for; 0 when the list has none.
        /// </summary>
        internal static Api.ADKERROR GetCustomerPrice(string customerNo, string articleNo, double quantity, ref double price)
        {
            lock (sync)
            {
                if (db == null) return E(NOT_OPEN);
                var cust = Query("select prisl from kund where kundnr = ?", new List<object> { (customerNo ?? "").Trim() }).FirstOrDefault();
                if (cust == null) return E(NOT_FOUND, 0, 0);
                if (!Query("select artnr from art where artnr = ?", new List<object> { (articleNo ?? "").Trim() }).Any()) return E(NOT_FOUND, 1, 0);
                var row = Query("select pris from pris where prisl = ? and artnr = ? and antal <= ? order by antal desc limit 1",
                    new List<object> { Convert.ToString(cust["prisl"]), (articleNo ?? "").Trim(), quantity }).FirstOrDefault();
                price = row == null ? 0 : Convert.ToDouble(row["pris"]);
                return E(OK);
            }
        }
    }
}
