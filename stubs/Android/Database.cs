// Stand-in for Android.Database and Android.Database.Sqlite (Mono.Android) on real SQLite
// through Microsoft.Data.Sqlite: one database file a name in the app's data folder.
using Android.Content;
using Microsoft.Data.Sqlite;
using StandIn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Android.Database
{
    public interface ICursor
    {
        bool IsAfterLast { get; }
        bool MoveToFirst();
        bool MoveToNext();
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
    }
}

namespace Android.Database.Sqlite
{
    public abstract class SQLiteOpenHelper
    {
        readonly string name;
        readonly int version;
        SQLiteDatabase database;

        protected SQLiteOpenHelper(Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
        {
            // The context and cursor factory are not kept; every query returns a SQLiteCursor.
            this.name = name;
            this.version = version;
        }

        public abstract void OnCreate(SQLiteDatabase db);
        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);

        /// <summary>
        /// Opens databases/&lt;name&gt; once; as on Android, a new file gets OnCreate and a lower
        /// version OnUpgrade, in one transaction that then stores the version.
        /// </summary>
        public SQLiteDatabase WritableDatabase
        {
            get
            {
                if (database != null) return database;
                string file = Path.Combine(Host.DataDir, "databases", name);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                SQLiteDatabase db = new SQLiteDatabase(file);
                int current = Convert.ToInt32(db.Scalar("PRAGMA user_version"));
                // Android's default OnDowngrade throws SQLiteException with this message; here it
                // is InvalidOperationException, and there is no OnDowngrade to override.
                if (current > version) throw new InvalidOperationException("Can't downgrade database from version " + current + " to " + version);
                if (current != version)
                {
                    db.ExecSQL("BEGIN");
                    if (current == 0) OnCreate(db);
                    else OnUpgrade(db, current, version);
                    db.ExecSQL("PRAGMA user_version = " + version);
                    db.ExecSQL("COMMIT");
                }
                return database = db;
            }
        }
    }

    public class SQLiteDatabase
    {
        public interface ICursorFactory { }

        readonly SqliteConnection connection;

        internal SQLiteDatabase(string file)
        {
            connection = new SqliteConnection("Data Source=" + file);
            connection.Open();
        }

        /// <summary>Android's '?' placeholders become '?1', '?2' … bound to the arguments as text.</summary>
        SqliteCommand Command(string sql, IReadOnlyList<object> args)
        {
            StringBuilder text = new StringBuilder();
            bool quoted = false;
            int n = 0;
            foreach (char c in sql)
            {
                if (c == '\'') quoted = !quoted;
                text.Append(c);
                if (c == '?' && !quoted) text.Append(++n);
            }
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = text.ToString();
            for (int i = 0; i < (args?.Count ?? 0); i++) command.Parameters.AddWithValue("?" + (i + 1), args[i] ?? DBNull.Value);
            return command;
        }

        internal object Scalar(string sql) => Command(sql, null).ExecuteScalar();

        public void ExecSQL(string sql) => Command(sql, null).ExecuteNonQuery();

        /// <summary>As on Android, a row that breaks a constraint is not stored and -1 comes back.</summary>
        public long Insert(string table, string nullColumnHack, ContentValues values)
        {
            List<string> keys = values.Values.Keys.ToList();
            // nullColumnHack is ignored: empty values build an empty column list, which SQLite
            // rejects, so -1 comes back, where Android, given a nullColumnHack, inserts a row with
            // NULL in that column.
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", keys) + ") VALUES ("
                + string.Join(", ", keys.Select(k => "?")) + ")";
            try
            {
                Command(sql, keys.Select(k => values.Values[k]).ToList()).ExecuteNonQuery();
                return Convert.ToInt64(Scalar("SELECT last_insert_rowid()"));
            }
            catch (SqliteException)
            {
                return -1;
            }
        }

        public int Delete(string table, string whereClause, string[] whereArgs)
        {
            string sql = "DELETE FROM " + table + (string.IsNullOrEmpty(whereClause) ? "" : " WHERE " + whereClause);
            return Command(sql, whereArgs).ExecuteNonQuery();
        }

        public ICursor RawQuery(string sql, string[] selectionArgs)
        {
            using SqliteDataReader reader = Command(sql, selectionArgs).ExecuteReader();
            // Every row is read into memory before the cursor returns, and the cursor keeps no
            // link to the connection; Android's cursor fills a window as it moves.
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            return new SQLiteCursor(rows);
        }

        public ICursor Query(string table, string[] columns, string selection, string[] selectionArgs,
            string groupBy, string having, string orderBy, string limit)
        {
            string sql = "SELECT " + (columns == null ? "*" : string.Join(", ", columns)) + " FROM " + table
                + (string.IsNullOrEmpty(selection) ? "" : " WHERE " + selection)
                + (string.IsNullOrEmpty(groupBy) ? "" : " GROUP BY " + groupBy)
                + (string.IsNullOrEmpty(having) ? "" : " HAVING " + having)
                + (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy)
                + (string.IsNullOrEmpty(limit) ? "" : " LIMIT " + limit);
            return RawQuery(sql, selectionArgs);
        }
    }

    /// <summary>The rows of a query; it starts before the first row, as Android's cursor does.</summary>
    public class SQLiteCursor : Android.Database.ICursor
    {
        readonly List<object[]> rows;
        int position = -1;

        internal SQLiteCursor(List<object[]> rows)
        {
            this.rows = rows;
        }

        public int Count => rows.Count;
        public bool IsAfterLast => Count == 0 || position >= Count;

        public bool MoveToFirst()
        {
            position = Count == 0 ? Count : 0;
            return Count > 0;
        }

        public bool MoveToNext()
        {
            if (position < Count) position++;
            return position < Count;
        }

        object Value(int columnIndex)
        {
            // Android throws CursorIndexOutOfBoundsException with this message; here it is
            // IndexOutOfRangeException.
            if (position < 0 || position >= Count) throw new IndexOutOfRangeException("Index " + position + " requested, with a size of " + Count);
            return rows[position][columnIndex];
        }

        public string GetString(int columnIndex) => Value(columnIndex) is DBNull ? null : Convert.ToString(Value(columnIndex), System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>As on Android, NULL reads as 0.</summary>
        public int GetInt(int columnIndex) => Value(columnIndex) is DBNull ? 0 : Convert.ToInt32(Value(columnIndex));

        /// <summary>Releases the rows, as Android's cursor frees its window.</summary>
        public void Close() => rows.Clear();
    }
}
