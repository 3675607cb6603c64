/*
 * Caches the court list in the RetCourts table. The constructor takes the shared helper and opens
 * the writable database once, and every method uses that handle. add copies rows from a list of
 * RetCourts models, remove empties the table, and getList returns court names sorted by name,
 * either all of them or those for one import side and court type. getFld_PlaceCourtsNo maps a
 * chosen name back to its number, giving -1 when nothing matches. This class changes rows only
 * through add and remove.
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
    ///  العمليات على قاعدة بيانات المحاكم
    /// </summary>
    class RetCourtsDataSource
    {
        private MySQLiteOpenHelper helper;
        private SQLiteDatabase db;
        private string tableName = "RetCourts";

        public RetCourtsDataSource(MySQLiteOpenHelper helper)
        {
            this.helper = helper;
            // The handle is kept for the object's lifetime and is shared by every method.
            db = helper.WritableDatabase;
        }

        //add
        public void add(List<RetCourts> list)
        {
            foreach (RetCourts item in list)
            {
                // Each row has its own try. A failed row is dropped and the loop moves on to the
                // next one.
                try
                {
                    ContentValues cv = new ContentValues();//Content Values
                    cv.Put("Fld_PlaceCourtsNo", item.fld_PlaceCourtsNo);
                    cv.Put("Fld_SideImNo", item.fld_SideImNo);
                    cv.Put("Fld_CourtTypeNo", item.fld_CourtTypeNo);
                    cv.Put("Fld_PlaceCourtsName", item.fld_PlaceCourtsName);
                    // On a duplicate Fld_PlaceCourtsNo, Insert returns -1 rather than throwing, so
                    // that row is skipped without notice.
                    db.Insert(tableName, null, cv);
                }
                catch (Exception)
                {

                }
            }
        }

        //remove
        public void remove()
        {
            // A null where clause deletes every row in the table.
            db.Delete(tableName, null, null);
        }

        //getList
        public List<string> getList(int Fld_SideImNo, int Fld_CourtTypeNo)
        {
            List<string> retList = new List<string>();

            // The two ints are concatenated into the SQL, so they can add only digits and a minus
            // sign. This list has no leading "الكل" entry.
            string sql = "select Fld_PlaceCourtsName from " + tableName
                + " where Fld_SideImNo = " + Fld_SideImNo + " AND Fld_CourtTypeNo = " + Fld_CourtTypeNo
                + " ORDER BY Fld_PlaceCourtsName";

            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, null);
            // On an empty result, IsAfterLast is already true, so the loop is skipped and an empty
            // list is returned.
            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                retList.Add(c.GetString(0));
                c.MoveToNext();
            }
            c.Close();
            return retList;
        }

        //تعبئة قائمة المحاكم
        public List<string> getList()
        {
            List<string> retList = new List<string>();

            string sql = "select Fld_PlaceCourtsName from " + tableName
                + " ORDER BY Fld_PlaceCourtsName";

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
        //get Primary Key
        public int getFld_PlaceCourtsNo(string Fld_PlaceCourtsName)
        {
            // Returns -1 if no name matches; if several match, the last row read wins.
            // LIKE makes the match ignore ASCII case, and a '%' or '_' in the name acts as a
            // wildcard.
            string sql = "select Fld_PlaceCourtsNo from " + tableName + " where Fld_PlaceCourtsName Like ?";

            // A null name is bound as "", which matches only rows whose name is empty.
            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, new string[] { Fld_PlaceCourtsName ?? "" });

            int Fld_PlaceCourtsNo = -1;

            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                Fld_PlaceCourtsNo = c.GetInt(0);
                c.MoveToNext();
            }
            c.Close();
            return Fld_PlaceCourtsNo;
        }
    }
}
