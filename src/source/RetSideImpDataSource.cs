/*
 * Caches import sides in the RetSideImp table, each under a parent side number. add and remove
 * fill and empty it. getList gives the sorted names for one side after a leading "الكل". The
 * getFld_SideImpNo overloads map a name back to its number: the one-argument form searches every
 * side, and the two-argument form can limit the search to one side. Both return -1 when nothing
 * matches and the last row read when several do.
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
    /// العمليات على قاعدة بيانات الجهات المستوردة
    /// </summary>
    class RetSideImpDataSource
    {
        private MySQLiteOpenHelper helper;
        private SQLiteDatabase db;
        private string tableName = "RetSideImp";

        public RetSideImpDataSource(MySQLiteOpenHelper helper)
        {
            this.helper = helper;
            db = helper.WritableDatabase;
        }

        /// <summary>
        /// There is no try around Insert. A duplicate Fld_SideImpNo returns -1 and is skipped, but
        /// an exception ends the loop.
        /// </summary>
        public void add(List<RetSideImp> list)
        {
            foreach (RetSideImp item in list)
            {
                ContentValues cv = new ContentValues();//Content Values
                cv.Put("Fld_SideNo", item.Fld_SideNo);
                cv.Put("Fld_SideImpNo", item.Fld_SideImpNo);
                cv.Put("Fld_SideImpName", item.Fld_SideImpName);
                db.Insert(tableName, null, cv);
            }
        }

        public void remove()
        {
            db.Delete(tableName, null, null);
        }

        //تعبئة قائمة معينه
        public List<string> getList(int Fld_SideNo)
        {
            List<string> retList = new List<string>();

            retList.Add("الكل");

            // Fld_SideNo is an int, so concatenating it can add only digits and a minus sign to
            // the SQL.
            string sql = "select Fld_SideImpName from " + tableName + " where Fld_SideNo = " + Fld_SideNo + "  ORDER BY Fld_SideImpName";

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
        public int getFld_SideImpNo(string Fld_SideImpName)
        {

            // Names are matched across every side, so the same name under two sides returns the
            // later row.
            string sql = "select Fld_SideImpNo from " + tableName + " where Fld_SideImpName Like ?";

            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, new string[] { Fld_SideImpName ?? "" });

            int Fld_SideImpNo = -1;

            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                Fld_SideImpNo = c.GetInt(0);
                c.MoveToNext();
            }

            c.Close();
            return Fld_SideImpNo;
        }

        //ارجاع الرقم للاسم
        public int getFld_SideImpNo(string Fld_SideImpName, string Fld_SideNo)
        {

            List<string> args = new List<string>();
            string sql = "select Fld_SideImpNo from " + tableName + " where 1 = 1";
            // As in RetPlaceDataSource, the case-sensitive text "NULL" drops the side filter, and
            // a null argument throws. For example, ("B","3") binds ["3","B"] in the order of the
            // placeholders.
            if (!(Fld_SideNo.Equals("NULL")))
            {
                sql = sql + " AND Fld_SideNo = ?";
                args.Add(Fld_SideNo);
            }
            sql = sql + " AND Fld_SideImpName Like ?";
            args.Add(Fld_SideImpName ?? "");
            SQLiteCursor c = (SQLiteCursor)db.RawQuery(sql, args.ToArray());

            int Fld_SideImpNo = -1;

            c.MoveToFirst();
            while (!c.IsAfterLast)
            {
                Fld_SideImpNo = c.GetInt(0);
                c.MoveToNext();
            }

            c.Close();
            return Fld_SideImpNo;
        }
    }
}
