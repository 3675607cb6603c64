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
        /// <summary>
        /// Holds the sub-authority list, each entry tied to a main authority by Fld_SideNo.
        /// </summary>
        private MySQLiteOpenHelper helper;
        private SQLiteDatabase db;
        private string tableName = "RetSideImp";

        public RetSideImpDataSource(MySQLiteOpenHelper helper)
        {
            this.helper = helper;
            db = helper.WritableDatabase;
        }

        /// <summary>
        /// Insert does not overwrite, so a repeated Fld_SideImpNo keeps the row already stored.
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

            // "الكل" is always item zero, ahead of the database rows.
            retList.Add("الكل");

            String[] cols = { "Fld_SideImpName" };

            // Fld_SideNo is an int, so joining it into the SQL text is harmless; -1 gives only
            // "الكل" back.
            string sql8 = "select Fld_SideImpName from " + tableName + " where Fld_SideNo = " + Fld_SideNo + "  ORDER BY Fld_SideImpName";

            SQLiteCursor c8 = (SQLiteCursor)db.RawQuery(sql8, null);
            c8.MoveToFirst();
            while (!c8.IsAfterLast)
            {
                retList.Add(c8.GetString(0));
                c8.MoveToNext();
            }

            c8.Close();
            return retList;
        }

        //ارجاع الرقم للاسم
        public int getFld_SideImpNo(string Fld_SideImpName)
        {
            String[] cols = { "Fld_SideImpNo" };

            string sql7 = "select Fld_SideImpNo from " + tableName + " where Fld_SideImpName Like ?";

            SQLiteCursor c7 = (SQLiteCursor)db.RawQuery(sql7, new string[] { Fld_SideImpName ?? "" });

            int Fld_SideImpNo = -1;

            c7.MoveToFirst();
            while (!c7.IsAfterLast)
            {
                Fld_SideImpNo = c7.GetInt(0);
                c7.MoveToNext();
            }

            c7.Close();
            return Fld_SideImpNo;
        }

        //ارجاع الرقم للاسم
        public int getFld_SideImpNo(string Fld_SideImpName, string Fld_SideNo)
        {
            String[] cols = { "Fld_SideImpNo" };

            List<string> args = new List<string>();
            string sql7 = "select Fld_SideImpNo from " + tableName + " where 1 = 1";
            // The text NULL drops the authority filter; a null argument throws instead of being
            // treated as no filter.
            if (!(Fld_SideNo.Equals("NULL")))
            {
                sql7 = sql7 + " AND Fld_SideNo = ?";
                args.Add(Fld_SideNo);
            }
            // The name placeholder comes last, matching the order in which args is filled.
            sql7 = sql7 + " AND Fld_SideImpName Like ?";
            args.Add(Fld_SideImpName ?? "");
            SQLiteCursor c7 = (SQLiteCursor)db.RawQuery(sql7, args.ToArray());

            int Fld_SideImpNo = -1;

            c7.MoveToFirst();
            while (!c7.IsAfterLast)
            {
                Fld_SideImpNo = c7.GetInt(0);
                c7.MoveToNext();
            }

            c7.Close();
            return Fld_SideImpNo;
        }
    }
}
