using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace AccessHelper
{
    /// <summary>
    /// One column name and the value written to it.
    /// </summary>
    public class AccessItem
    {
        public string name;
        public string val;
    }

    /// <summary>
    /// One search condition. A condition whose val is empty is left out.
    /// </summary>
    public class AccessMultItems
    {
        public string name;
        public string val;
        public bool fFuzzyQuery;
    }

    /// <summary>
    /// The Access (Jet/ACE) database files of the program, kept as SQLite files under the same
    /// paths, because Jet and ADOX exist only on Windows. psw is accepted and unused.
    /// Every call opens the file, works and closes it. All columns are TEXT and every value goes
    /// in as a parameter, so it reads back exactly as written; rows come back in insertion order
    /// and columns in the order they were created.
    /// </summary>
    public class AccessHelp
    {
        /// <summary>
        /// Creates the file when it is missing, and the table with these columns (all TEXT).
        /// Fails when the table already exists, as ADOX did.
        /// </summary>
        public void CreateAccessTab(string file, string psw, string table, ADOX.Column[] cols)
        {
            List<string> defs = new List<string>();
            foreach (ADOX.Column col in cols)
            {
                defs.Add(Quote(col.Name) + " TEXT");
            }
            using (SqliteConnection conn = Open(file, true))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "CREATE TABLE " + Quote(table) + " (" + string.Join(", ", defs) + ")";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts one row; true when it was written.
        /// </summary>
        public bool InsertNewVals(string file, string psw, string table, AccessItem[] items)
        {
            if (items == null || items.Length == 0)
            {
                return false;
            }
            using (SqliteConnection conn = Open(file, false))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                List<string> names = new List<string>();
                List<string> pars = new List<string>();
                for (int i = 0; i < items.Length; i++)
                {
                    names.Add(Quote(items[i].name));
                    pars.Add(AddParam(cmd, items[i].val));
                }
                cmd.CommandText = "INSERT INTO " + Quote(table) + " (" + string.Join(", ", names) +
                    ") VALUES (" + string.Join(", ", pars) + ")";
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        /// <summary>
        /// The value of col in the table's first row; "" when there is none or the file cannot
        /// be read (Form1_Load calls it unguarded).
        /// </summary>
        public string getFirstRowValue(string file, string psw, string table, string col)
        {
            try
            {
                using (SqliteConnection conn = Open(file, false))
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT " + Quote(col) + " FROM " + Quote(table) + " ORDER BY rowid LIMIT 1";
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// retCol of the first row whose whereCol equals whereVal; "" when there is none or the
        /// query fails (callers call it unguarded and treat "" as "not found").
        /// </summary>
        public string AccurateGetTabOneRecord(string file, string psw, string retCol, string table, string whereCol, string whereVal)
        {
            try
            {
                using (SqliteConnection conn = Open(file, false))
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT " + Quote(retCol) + " FROM " + Quote(table) + " WHERE " +
                        Quote(whereCol) + " = " + AddParam(cmd, whereVal) + " ORDER BY rowid LIMIT 1";
                    return Convert.ToString(cmd.ExecuteScalar());
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// All rows of the table, in one DataTable of string columns.
        /// </summary>
        public DataSet GetTabAllRecord(string file, string psw, string table)
        {
            return MultCondGetTabRecord(file, psw, table, null);
        }

        /// <summary>
        /// The rows meeting every condition whose val is not empty (fFuzzyQuery: the column
        /// contains val, else equals it); all rows when no condition is left.
        /// </summary>
        public DataSet MultCondGetTabRecord(string file, string psw, string table, AccessMultItems[] items)
        {
            using (SqliteConnection conn = Open(file, false))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM " + Quote(table) + Where(cmd, items) + " ORDER BY rowid";
                DataTable dt = new DataTable(table);
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        dt.Columns.Add(reader.GetName(i), typeof(string));
                    }
                    while (reader.Read())
                    {
                        object[] vals = new object[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            vals[i] = reader.IsDBNull(i) ? (object)DBNull.Value : Convert.ToString(reader.GetValue(i));
                        }
                        dt.Rows.Add(vals);
                    }
                }
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
        }

        /// <summary>
        /// True when some row has col equal to val.
        /// </summary>
        public bool MatchItemValue(string file, string psw, string table, string col, string val)
        {
            using (SqliteConnection conn = Open(file, false))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT 1 FROM " + Quote(table) + " WHERE " + Quote(col) + " = " +
                    AddParam(cmd, val) + " LIMIT 1";
                return cmd.ExecuteScalar() != null;
            }
        }

        /// <summary>
        /// Sets the items in every row whose keyCol equals keyVal; true when a row changed.
        /// </summary>
        public bool UpdateValue(string file, string psw, string table, string keyCol, string keyVal, AccessItem[] items)
        {
            if (items == null || items.Length == 0)
            {
                return false;
            }
            using (SqliteConnection conn = Open(file, false))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                List<string> sets = new List<string>();
                foreach (AccessItem item in items)
                {
                    sets.Add(Quote(item.name) + " = " + AddParam(cmd, item.val));
                }
                cmd.CommandText = "UPDATE " + Quote(table) + " SET " + string.Join(", ", sets) +
                    " WHERE " + Quote(keyCol) + " = " + AddParam(cmd, keyVal);
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        /// <summary>
        /// Deletes the rows meeting the conditions (as in MultCondGetTabRecord); true when a row
        /// went. With no condition left it deletes nothing and returns false.
        /// </summary>
        public bool MultCondDelTabRecord(string file, string psw, string table, AccessMultItems[] items)
        {
            using (SqliteConnection conn = Open(file, false))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                string where = Where(cmd, items);
                if (where.Length == 0)
                {
                    return false;
                }
                cmd.CommandText = "DELETE FROM " + Quote(table) + where;
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        // Opens the file; only CreateAccessTab may create it, the others fail on a missing file.
        private static SqliteConnection Open(string file, bool create)
        {
            // SQLite opens the path itself, so MONO_IOMAP does not map Windows separators for it.
            if (Path.DirectorySeparatorChar == '/')
            {
                file = file.Replace('\\', '/');
            }
            SqliteConnection conn = new SqliteConnection("Data Source=" + file + (create ? "" : ";FailIfMissing=True"));
            conn.Open();
            return conn;
        }

        // " WHERE ..." for the conditions whose val is not empty, or "" when there are none.
        private static string Where(SqliteCommand cmd, AccessMultItems[] items)
        {
            List<string> conds = new List<string>();
            if (items != null)
            {
                foreach (AccessMultItems item in items)
                {
                    if (item == null || string.IsNullOrEmpty(item.val))
                    {
                        continue;
                    }
                    if (item.fFuzzyQuery)
                    {
                        // % and _ in the value are matched literally.
                        string pattern = "%" + item.val.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "%";
                        conds.Add(Quote(item.name) + " LIKE " + AddParam(cmd, pattern) + " ESCAPE '\\'");
                    }
                    else
                    {
                        conds.Add(Quote(item.name) + " = " + AddParam(cmd, item.val));
                    }
                }
            }
            return conds.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conds);
        }

        // Adds a text parameter (null is stored as "") and returns its name.
        private static string AddParam(SqliteCommand cmd, string val)
        {
            string name = "@p" + cmd.Parameters.Count;
            SqliteParameter p = new SqliteParameter(name, DbType.String);
            p.Value = val ?? string.Empty;
            cmd.Parameters.Add(p);
            return name;
        }

        // Table and column names come from code; they are quoted, not passed as parameters.
        // [] always names a column ("" would turn an unknown name into a string literal).
        private static string Quote(string name)
        {
            if (name.IndexOf(']') >= 0)
            {
                throw new ArgumentException("Invalid table or column name: " + name);
            }
            return "[" + name + "]";
        }
    }
}
