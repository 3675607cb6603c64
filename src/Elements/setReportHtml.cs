/*
 * Builds right-to-left HTML report pages as strings that callers concatenate in order. setS_html
 * or setNoMargin_html opens the page, and setTop_Table adds the letterhead and title. Tables are
 * opened by setS_Table, filled with setRow and closed by setE_Table, followed optionally by
 * printTime, and setE_html closes body and html. The value helpers wrap text in one tag and turn
 * each newline into a br. Only setRow HTML-encodes its text; the others insert it as given.
 */
using System;

namespace IxmeTra.Elements
{
    public static class setReportHtml
    {
        /// <summary>
        /// Opens html and body, then a full-width table whose first row and cell stay open for the
        /// content that follows.
        /// </summary>
        public static string setS_html()
        {
            // The stylesheet is loaded from the app's asset folder through the android_asset file
            // path.
            string value = "<html dir=\"rtl\" style=\"margin:80px;\">"
                    + "<head><link href=\"file:///android_asset/style.css \" rel=\"stylesheet\" /></head>"
                    + "<body>"
                    + "<table width=\"100%\" dir=\"rtl\">"
                    + "<tr>"
                    + "<td width=\"100%\">";

            return value;
        }

        /// <summary>
        /// Opens the page with a 7mm margin and a title, without the wrapper table.
        /// </summary>
        public static string setNoMargin_html()
        {
            string value = "<html dir=\"rtl\" style=\"margin:7mm;\">"
                   + "<head>"
                   + "<link href=\"file:///android_asset/style.css \" rel=\"stylesheet\" />"
                   + "<title>My new title</title>"
                   + "</head>"
                   + "<body>";
            return value;
        }

        public static string setE_html()
        {
            string value = "</body>" +
                    "</html>";

            return value;
        }

        public static string setS_Table()
        {
            // A bordered full-width table in 14px text; rows come from setRow.
            string value = "<table style=\"font-size:14px; overflow-x:auto;\" width=\"100%\" height=\"5%\" cellspacing=\"1\" dir=\"rtl\" border=\"1\">";
            return value;
        }

        public static string setE_Table()
        {
            return "</table>";
        }

        /// <summary>
        /// A three-cell letterhead. With rtl direction the first cell sits on the right and holds
        /// an image plus province in bold 18px and placeCourts in bold 14px. The middle holds two
        /// stacked images, and the last holds three labeled dotted lines to fill in by hand.
        /// province, placeCourts and title must be non-null, because valueBold calls Replace on
        /// them.
        /// </summary>
        public static string setTop_Table(string province, string placeCourts, string title)
        {
            string value ="<header id=\"header\" class=\"d - flex align - items - center fixed-top\" style=\"border - bottom:initial; border - block - color:cadetblue; border - bottom - style:groove;\">"+
                "<table style=\"font-size:12px; overflow-x:auto;\" width=\"100%\" dir=\"rtl\"><tr>"
               +"<td width=\"33%\" style=\"font-size:14px;\" colspan=\"4\" align=\"center\"\">"
               + "<img width=\"55%\" src=\"file:///android_asset/jomhuria02.png\" />"

               + setReportHtml.newLine()
               + setReportHtml.valueBold(province, "18px")
               + setReportHtml.newLine()
               + setReportHtml.valueBold(placeCourts, "14px")
               + "</td>"

               + "<td width=\"34%\" style=\"font-size:16px;\" colspan=\"4\" align=\"center\"\">"
               + "<img width=\"40%\" src=\"file:///android_asset/bism_illah.png\" />"
               + setReportHtml.newLine()
               + "<img width=\"40%\" src=\"file:///android_asset/republican_bird.png\" />"
               + "</td>"

               + "<td width=\"33%\" style=\"font-size:14px;padding-right:30px;\" colspan=\"4\" align=\"right\"\">"
               + setReportHtml.valueBold("الرقم : ") + setReportHtml.valueBold(" .......................................................... ", "8px")
               + setReportHtml.newLine()
               + setReportHtml.valueBold("التاريخ : ") + setReportHtml.valueBold(" ........................................................ ", "8px")
               + setReportHtml.newLine()
               + setReportHtml.valueBold("المرفقات : ") + setReportHtml.valueBold(" ................................................. ", "8px")
               + "</td>"

               + "</tr>"
               + "</table>"+ "</header>";

            // The centered title row goes directly under the letterhead.
            value += setReportHtml.setTitle(title);

            return value;
        }

        /// <summary>
        /// A single centered cell with the title in bold 16px.
        /// </summary>
        public static string setTitle(string title)
        {
            string value = "<table style=\"font-size:16px; overflow-x:auto;\" width=\"100%\" dir=\"rtl\">"
                + "<tr>"
                + "<td width=\"100%\" style=\"font-size:16px;\" align=\"center\"\">"
                + setReportHtml.valueBold(title, "16px")
                + "</td>"
                + "</tr>"
                + "</table>";
            return value;
        }

        public static string printTime()
        {
            DateTime dt = DateTime.Now;
            // hh with tt gives a 12-hour clock followed by the AM/PM designator.
            string value = "<table style=\"font-size:10px; overflow-x:auto;\" width=\"100%\" dir=\"rtl\" border=\"0\"><tr>"
             + "<td colspan=\"1\" rowspan=\"1\" width=\"100%\" style=\"font-size:10px;\" align=\"center\"\">"
             + setReportHtml.valueBold("وقت الطباعة : " + dt.ToString("yyyy/MM/dd hh:mm:ss tt"))
             + "</td>";


            value += "</tr>";
            value += "</table>";
            return value;
        }

        /// <summary>
        /// One table row, a cell a value: each value HTML-encoded and in bold, a null one as an
        /// empty cell; the head row is shaded as the case report's labels are.
        /// </summary>
        public static string setRow(bool head, params string[] values)
        {
            string value = "<tr>";
            foreach (string cell in values)
            {
                // Header cells get a semi-transparent blue background; body cells get none.
                value += "<td align=\"center\"" + (head ? " style=\"background-color:#2196f399;\"" : "") + ">"
                    + setReportHtml.valueBold(System.Net.WebUtility.HtmlEncode(cell ?? "")) + "</td>";
            }
            return value + "</tr>";
        }

        public static string newLine()
        {
           return "<br>";
        }

        /// <summary>
        /// fontSize is CSS text such as 14px, inserted as given.
        /// </summary>
        public static string valueP(string value, string fontSize)
        {
            return "<p style=\"font-size:" + fontSize + ";\">" + value.Replace("\n", "<br>") + "</p>";
        }

        /// <summary>
        /// For example x, newline, y becomes &lt;b&gt;x&lt;br&gt;y&lt;/b&gt;; a null value throws
        /// on Replace.
        /// </summary>
        public static string valueBold(string value)
        {
            return "<b>" + value.Replace("\n", "<br>") + "</b>";
        }

        public static string valueBoldRed(string value)
        {
            return "<b style=\"color:red;\">" + value.Replace("\n", "<br>") + "</b>";
        }

        public static string valueBold(string value, string fontSize)
        {
            return "<b style=\"font-size:" + fontSize + ";\">" + value.Replace("\n", "<br>") + "</b>";
        }

        public static string valueUnderline(string value)
        {
            return "<u>" + value.Replace("\n", "<br>") + "</u>";
        }

        /// <summary>
        /// A list item; the caller supplies the surrounding ul or ol.
        /// </summary>
        public static string valueLi(string value)
        {
            return "<li>" + value.Replace("\n", "<br>") + "</li>";
        }

        public static string valueLi(string value, string fontSize)
        {
            return "<li style=\"font-size:" + fontSize + ";\">" + value.Replace("\n", "<br>") + "</li>";
        }

        public static string valueLabel(string value)
        {
            return "<label>" + value.Replace("\n", "<br>") + "</label>";
        }

        public static string valueLabel(string value, string fontSize)
        {
            return "<label style=\"font-size:" + fontSize + ";\">" + value.Replace("\n", "<br>") + "</label>";
        }

        /// <summary>
        /// dt and dd items belong inside a dl supplied by the caller.
        /// </summary>
        public static string valueDt(string value)
        {
            return "<dt>" + value.Replace("\n", "<br>") + "</dt>";
        }

        public static string valueDt(string value, string fontSize)
        {
            return "<dt style=\"font-size:" + fontSize + ";\">" + value.Replace("\n", "<br>") + "</dt>";
        }

        public static string valueDd(string value)
        {
            return "<dd>" + value.Replace("\n", "<br>") + "</dd>";
        }

        public static string valueDd(string value, string fontSize)
        {
            return "<dd style=\"font-size:" + fontSize + ";\">" + value.Replace("\n", "<br>") + "</dd>";
        }
    }
}
