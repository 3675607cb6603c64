/*
 * Creates and upgrades the local SQLite file that caches five lookup tables. The data source
 * classes each open it through WritableDatabase. The Android base class calls OnCreate when the
 * file has no tables yet, and calls OnUpgrade when the version passed in is higher than the one
 * stored in the file. Each table uses its number column as INTEGER PRIMARY KEY, and the tables
 * declare no links to one another.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace IxmeTra.source
{
    /// <summary>
    /// إنشاء قاعدة البيانات
    /// </summary>
    class MySQLiteOpenHelper : SQLiteOpenHelper
    {
        /// <summary>
        /// The name and version pass straight to the base class. Raising version makes the next
        /// open run OnUpgrade, which wipes the cache.
        /// </summary>
        public MySQLiteOpenHelper(Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
            : base(context, name, factory, version)
        {
        }


        public override void OnCreate(SQLiteDatabase db)
        {
            // Because the key is INTEGER PRIMARY KEY, it becomes the row id. A second row with the
            // same number is rejected.
            string create = "CREATE TABLE if not exists RetSide ( \n"
            + "    Fld_SideNo INTEGER PRIMARY KEY,\n"
            + "    Fld_SideName TEXT \n"
            + ");";
            string create2 = "CREATE TABLE if not exists RetSideImp ( \n"
                + "    Fld_SideNo       INTEGER,\n"
                + "    Fld_SideImpNo    INTEGER PRIMARY KEY,\n"
                + "    Fld_SideImpName  TEXT \n"
                + ");";
            string create3 = "CREATE TABLE if not exists RetPlace ( \n"
                + "    Fld_SideNo    INTEGER,\n"
                + "    Fld_SideImpNo INTEGER,\n"
                + "    Fld_PlaceNo   INTEGER PRIMARY KEY,\n"
                + "    Fld_PlaceName TEXT \n"
                + ");";
            string create4 = "CREATE TABLE if not exists RetSideImport ( \n"
                + "    Fld_SideImNo   INTEGER PRIMARY KEY,\n"
                + "    Fld_SideImName TEXT \n"
                + ");";

            string create5 = "CREATE TABLE if not exists RetCourts ( \n"
                + "    Fld_PlaceCourtsNo   INTEGER PRIMARY KEY,\n"
                + "    Fld_SideImNo        INTEGER,\n"
                + "    Fld_CourtTypeNo     INTEGER,\n"
                + "    Fld_PlaceCourtsName TEXT \n"
                + ");";


            // The tables reference no one another, so the order of creation does not matter.
            db.ExecSQL(create);
            db.ExecSQL(create2);
            db.ExecSQL(create3);
            db.ExecSQL(create4);
            db.ExecSQL(create5);
        }
        /// <summary>
        /// Drops every cached table and creates them again empty, so after a version bump the
        /// cached rows are lost until the basic data is updated.
        /// </summary>
        public override void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion)
        {
            string drop = "drop table if exists RetSide";
            string drop2 = "drop table if exists RetSideImp";
            string drop3 = "drop table if exists RetPlace";
            string drop4 = "drop table if exists RetSideImport";

            string drop5 = "drop table if exists RetCourts";

            db.ExecSQL(drop);
            db.ExecSQL(drop2);
            db.ExecSQL(drop3);
            db.ExecSQL(drop4);
            db.ExecSQL(drop5);
            // Reusing OnCreate keeps both paths on one schema. A new table must be added both to
            // OnCreate and to the drop list above.
            OnCreate(db);

        }
    }
}
