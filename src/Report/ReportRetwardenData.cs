using System.Collections.Generic;
using IxmeTra.Elements;
using IxmeTra.Models;

namespace IxmeTra.Report
{
    /// <summary>
    /// The trustees report: one table with a head row, then a row a trustee, each value
    /// HTML-encoded.
    /// </summary>
    static class ReportRetwardenData
    {
        public static string setReport(List<RetwardenData> rows)
        {
            string html = setReportHtml.setS_Table()
                + setReportHtml.setRow(true, "الاسم", "رقم الترخيص", "تاريخ الترخيص", "تاريخ الميلاد", "مكان الميلاد", "الهاتف",
                    "العنوان", "الجهة", "المديرية", "المنطقة", "المحافظة", "الحالة", "تاريخ الإيقاف", "ملاحظات");
            foreach (RetwardenData row in rows)
            {
                html += setReportHtml.setRow(false, row.wdname, row.Fld_warant_No + "", row.Fld_warant_date, row.Fld_Birth_date,
                    row.Fld_Birth_place, row.Fld_home_phone, row.Fld_Addres, row.Fld_SideName, row.Fld_SideImpName,
                    row.Fld_PlaceName, row.Fld_ProvincesName, row.Fld_AminStat, row.Fld_StopDate, row.Fld_notes);
            }
            return html + setReportHtml.setE_Table();
        }

        /// <summary>
        /// The whole page, with the two lines on the letterhead, as the report that
        /// DisplayReportLandscape shows and prints on landscape paper (Orientation 0).
        /// </summary>
        public static void setRowReportHtml(List<RetwardenData> rows, string line1, string line2)
        {
            string title = "الأمناء الشرعيين";
            string html = setReportHtml.setNoMargin_html()
                + setReportHtml.setTop_Table(line1, line2, title)
                + setReport(rows)
                + setReportHtml.printTime()
                + setReportHtml.setE_html();
            DataStatic.rowReportHtml = new RowReportHtml
            {
                Html = html,
                HtmlPrint = html,
                Title = title,
                TitlePrint = title + " - " + line2,
                Orientation = 0,
            };
        }
    }
}
