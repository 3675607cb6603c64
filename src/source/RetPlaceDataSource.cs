/*
 * Caches places in the RetPlace table, each under a side number and an import side number. add and
 * remove fill and empty the table. getList supplies sorted names for one side pair behind a
 * leading "الكل" entry. The getFld_PlaceNo overloads map a name back to its number (-1 if none,
 * the last row if several). The getFld_PlaceNo2 overloads return the matching rows as text. In the
 * three-argument overloads, the literal text NULL for a side number drops that filter, just as
 * getUrl sends NULL.
 */
using Android.Content;
using Android.Database.Sqlite;
using Android.Text;
using IxmeTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxmeTra.source
{
    /// <summary>
    /// العمليات على قاعدة البيانات Place
    /// </summary>
    class RetPlaceDataSource
    {
        private MySQLiteOpenHelper helper;
        private SQLiteDatabase db;
        private string tableName = "RetPlace";

        public RetPlaceDataSource(MySQLiteOpenHelper helper)
        {
            this.helper = helper;
            db = helper.WritableDatabase;
        }

        /// <summary>
        /// There is no try here, so an exception stops the loop and leaves the rows already
        /// inserted in the table. A duplicate key only makes Insert return -1.
        /// </summary>
        public void add(List<RetPlace> list)
        {
            foreach (RetPlace item in list)
            {
                ContentValues cv = new ContentValues();//Content Values
                cv.Put("Fld_SideNo", item.Fld_SideNo);
                cv.Put("Fld_SideImpNo", item.Fld_SideImpNo);
                cv.Put("Fld_PlaceNo", item.Fld_PlaceNo);
                cv.Put("Fld_PlaceName", item.Fld_PlaceName);
                db.Insert(tableName, null, cv);
            }
        }

        public void remove()
        {
            db.Delete(tableName, null, null);
        }

        //تعبئة قائمة معينه
        public List<string> getList(int Fld_SideNo, int Fld_SideImpNo)
        {
            List<string> retList = new List<string>();

            // Index 0 is this literal, not a place. Looking it up returns -1 unless some place
            // carries that name.
            retList.Add("الكل");

            string sql = "select Fld_PlaceName from " + tableName + " where Fld_SideNo = " + Fld_SideNo + " AND Fld_SideImpNo = " + Fld_SideImpNo + " ORDER BY Fld_PlaceName";

            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, null);
            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                retList.Add(c.GetString(0));
                c.MoveToNext();
            }

            c.Close();
            return retList;
        }


        //ارجاع الرقم للاسم
        public int getFld_PlaceNo(string Fld_PlaceName)
        {

            // Searches every side at once, so a name used under two sides returns whichever row is
            // read last.
            string sql = "select Fld_PlaceNo from " + tableName + " where Fld_PlaceName Like ?";

            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, new string[] { Fld_PlaceName ?? "" });

            int Fld_PlaceNo = -1;

            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                Fld_PlaceNo = c.GetInt(0);
                c.MoveToNext();
            }

            c.Close();
            return Fld_PlaceNo;
        }
        //ارجاع الرقم للاسم
        public int getFld_PlaceNo(string Fld_PlaceName, string Fld_SideNo, string Fld_SideImpNo)
        {

            List<string> args = new List<string>();
            // "1 = 1" lets each optional condition begin with AND.
            string sql = "select Fld_PlaceNo from " + tableName + " where 1 = 1";
            // The check is case-sensitive, so only "NULL" skips the filter. A null argument throws
            // NullReferenceException here.
            if (!(Fld_SideNo.Equals("NULL")))
            {
                sql = sql + " AND Fld_SideNo = ?";
                args.Add(Fld_SideNo);
            }

            if (!(Fld_SideImpNo.Equals("NULL")))
            {
                sql = sql + " AND Fld_SideImpNo = ?";
                args.Add(Fld_SideImpNo);
            }

            // Arguments bind by position, so they are added in the same order as their
            // placeholders. For example, ("X","2","NULL") gives "... where 1 = 1 AND Fld_SideNo =
            // ? AND Fld_PlaceName Like ?" with ["2","X"]. SQLite applies the column's INTEGER
            // affinity, so "2" matches 2.
            sql = sql + " AND Fld_PlaceName Like ?";
            args.Add(Fld_PlaceName ?? "");

            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, args.ToArray());

            int Fld_PlaceNo = -1;

            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                Fld_PlaceNo = c.GetInt(0);
                c.MoveToNext();
            }

            c.Close();
            return Fld_PlaceNo;
        }
        //ارجاع البيانات للاسم
        public string getFld_PlaceNo2(string Fld_PlaceName)
        {

            string sql = "select Fld_PlaceName, Fld_SideNo, Fld_SideImpNo, Fld_PlaceNo from " + tableName + " where Fld_PlaceName Like ?";

            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, new string[] { Fld_PlaceName ?? "" });

            // Stays "" when nothing matches.
            string retString = "";//Fld_PlaceNo

            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                // Each row adds a line that starts with a newline and has tab-separated fields.
                // For example, a row ("A",1,4,9) adds "\nFld_PlaceName = A\t\tFld_SideNo =
                // 1\t\tFld_SideImpNo = 4\t\tFld_PlaceNo = 9".
                retString = retString + "\nFld_PlaceName = " + c.GetString(0)
                    + "\t\tFld_SideNo = " + c.GetInt(1)
                    + "\t\tFld_SideImpNo = " + c.GetInt(2)
                    + "\t\tFld_PlaceNo = " + c.GetInt(3);
                c.MoveToNext();
            }

            c.Close();
            return retString;
        }
        //ارجاع البيانات للاسم
        public string getFld_PlaceNo2(string Fld_PlaceName, string Fld_SideNo, string Fld_SideImpNo)
        {

            List<string> args = new List<string>();
            // Filters exactly as the three-argument getFld_PlaceNo does, but returns the same text
            // form as the overload above.
            string sql = "select Fld_PlaceName, Fld_SideNo, Fld_SideImpNo, Fld_PlaceNo from " + tableName + " where 1 = 1";
            if (!(Fld_SideNo.Equals("NULL")))
            {
                sql = sql + " AND Fld_SideNo = ?";
                args.Add(Fld_SideNo);
            }

            if (!(Fld_SideImpNo.Equals("NULL")))
            {
                sql = sql + " AND Fld_SideImpNo = ?";
                args.Add(Fld_SideImpNo);
            }

            sql = sql + " AND Fld_PlaceName Like ?";
            args.Add(Fld_PlaceName ?? "");

            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, args.ToArray());

            string retString = "";//Fld_PlaceNo

            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                retString = retString + "\nFld_PlaceName = " + c.GetString(0)
                    + "\t\tFld_SideNo = " + c.GetInt(1)
                    + "\t\tFld_SideImpNo = " + c.GetInt(2)
                    + "\t\tFld_PlaceNo = " + c.GetInt(3);
                c.MoveToNext();
            }

            c.Close();
            return retString;
        }
    }
}
