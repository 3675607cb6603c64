/*
 * Caches import-side names in the RetSideImport table. add and remove fill and empty it. getList
 * returns the sorted names for display, with no "الكل" entry and with one name left out.
 * getFld_SideImNo maps a name back to its number, giving -1 when nothing matches and the last row
 * read when several do. All methods share the writable database that the constructor opens.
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
    /// العمليات على قاعدة بيانات جهة الاستيراد
    /// </summary>
    class RetSideImportDataSource
    {
        private MySQLiteOpenHelper helper;
        private SQLiteDatabase db;
        private string tableName = "RetSideImport";

        public RetSideImportDataSource(MySQLiteOpenHelper helper)
        {
            this.helper = helper;
            db = helper.WritableDatabase;
        }

        /// <summary>
        /// Has the same insert behavior as the other sources: a duplicate key is skipped, and an
        /// exception ends the loop with the earlier rows kept.
        /// </summary>
        public void add(List<RetSideImport> list)
        {
            foreach (RetSideImport item in list)
            {
                ContentValues cv = new ContentValues();//Content Values
                cv.Put("Fld_SideImNo", item.fld_SideImNo);
                cv.Put("Fld_SideImName", item.fld_SideImName);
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

            String[] cols = { "Fld_SideImName" };

            SQLiteCursor c = (SQLiteCursor)db.Query(tableName, cols, null, null,
                                            null, null, "Fld_SideImName", null);
            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                // This one name is left out of the list only. It stays in the table, so
                // getFld_SideImNo can still resolve it.
                if (!(c.GetString(0).Equals("ديوان عام الوزارة")))
                {
                    retList.Add(c.GetString(0));
                }
                c.MoveToNext();
            }

            c.Close();
            return retList;
        }

        //ارجاع الرقم للاسم
        public int getFld_SideImNo(string Fld_SideImName)
        {

            string sql = "select Fld_SideImNo from " + tableName + " where Fld_SideImName Like ?";

            // A null name becomes "". Like the other lookups, this uses LIKE, so '%' and '_' act
            // as wildcards.
            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, new string[] { Fld_SideImName ?? "" });

            int Fld_SideImNo = -1;

            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                Fld_SideImNo = c.GetInt(0);
                c.MoveToNext();
            }

            c.Close();
            return Fld_SideImNo;
        }
    }
}
