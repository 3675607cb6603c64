/*
 * Caches top-level sides in the RetSide table through the shared helper's writable database. add
 * inserts each model row, and remove deletes them all. getList returns the names sorted, after a
 * leading "الكل" entry. getFld_SideNo turns a chosen name back into its number, giving -1 when no
 * name matches and the last row read when several do.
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
    /// العمليات على قاعدة بيانات الجهات الاساسية
    /// </summary>
    class RetSideDataSource
    {
        private MySQLiteOpenHelper helper;
        private SQLiteDatabase db;
        private string tableName = "RetSide";

        public RetSideDataSource(MySQLiteOpenHelper helper)
        {
            this.helper = helper;
            db = helper.WritableDatabase;
        }

        /// <summary>
        /// There is no try, so the first exception ends the loop and keeps the earlier rows. A
        /// duplicate Fld_SideNo makes Insert return -1 and is skipped.
        /// </summary>
        public void add(List<RetSide> list)
        {
            foreach (RetSide item in list)
            {
                ContentValues cv = new ContentValues();//Content Values
                cv.Put("Fld_SideNo", item.Fld_SideNo);
                cv.Put("Fld_SideName", item.Fld_SideName);
                db.Insert(tableName, null, cv);
            }
        }

        public void remove()
        {
            db.Delete(tableName, null, null);
        }

        //تعبئة قائمة معينه
        public List<string> getList()
        {
            List<string> retList = new List<string>();

            // The list's index 0 is this literal, not a side.
            retList.Add("الكل");

            String[] cols = { "Fld_SideName" };

            // Only the column list and the orderBy argument are set, so every row is returned,
            // sorted by name.
            SQLiteCursor c = (SQLiteCursor)db.Query(tableName, cols, null, null,
                                            null, null, "Fld_SideName", null);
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
        public int getFld_SideNo(string Fld_SideName)
        {

            string sql = "select Fld_SideNo from " + tableName + " where Fld_SideName Like ?";

            // A null name is bound as "". Because LIKE is used, '%' and '_' in the name act as
            // wildcards.
            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, new string[] { Fld_SideName ?? "" });

            int Fld_SideNo = -1;

            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                Fld_SideNo = c.GetInt(0);
                c.MoveToNext();
            }

            c.Close();
            return Fld_SideNo;
        }
    }
}
