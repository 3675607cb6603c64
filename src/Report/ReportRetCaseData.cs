/*
 * Renders one RetCaseData as a right-to-left HTML table fragment and offers small helpers that
 * wrap text in tags. setReport emits a fixed sequence of label/value rows, each with a constant
 * Arabic label in a 15% tinted cell and the record's value in an 85% cell. Each record value goes
 * through encode first and a wrapping helper second. The helpers turn "\n" into "<br>" but escape
 * nothing themselves, so other callers must escape text before passing it.
 */
using System.Net;
using IxmeTra.Models;

namespace IxmeTra.Report
{
    public static class ReportRetCaseData
    {
        /// <summary>
        /// Builds the string with repeated +=, one row per statement, in a fixed field order; rows
        /// are emitted even when a field is null, since encode turns null into empty text.
        /// </summary>
        public static string setReport(RetCaseData row) {
            // Every element carries id "tableBorder", and the table is dir="rtl", so each row's
            // first cell, the label, appears on the right.
            string html = "<table id=\"tableBorder\" style=\"font-size:12px; overflow-x:auto;\" width=\"100%\" dir=\"rtl\" border=\"1\"><tr id=\"tableBorder\">";
            // The case number is wrapped with valueBoldRed, as is the case subject further down;
            // all other values use valueBold.
            html +="<td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">"
            + valueBold("رقم القضية")+ 
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" + valueBoldRed(encode(row.Fld_CaseHandlyNo)) +"</td>";
            html+= "</tr>";
            html+= "<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">"
            +valueBold("نوع المحكمة") +
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">"+valueBold(encode(row.Fld_OrderTypeName)) +"</td></tr>";
            // Two fields are joined with " - " before encoding, and a null side concatenates as
            // empty; a missing Fld_KindCasePrimName with type "T" gives "T - " rather than an
            // exception.
            html+="<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">" +
            valueBold("نوع القضية") +
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" +valueBold(encode(row.Fld_KindCaseType+" - "+row.Fld_KindCasePrimName)) +"</td></tr>";
            html+="<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">"
            +valueBold("المدعي")+
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" +valueBold(encode(row.Fld_VictimFrom))+"</td></tr>";
            html+="<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">"+
            valueBold("المدعى عليه") +
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" + valueBold(encode(row.Fld_VictimTo)) +"</td></tr>";
            // Order matters: "A & B", a newline, "C" is encoded to "A &amp; B\nC" and then wrapped
            // to "<b style="color:red;">A &amp; B<br>C</b>". Wrapping first would escape the
            // inserted <br> into visible text.
            html+="<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">"
            + valueBold("موضوع القضية")+
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">"
            +valueBoldRed(encode(row.Fld_CaseCrimes)) + "</td></tr>";


            // Dates are printed as the stored strings, with no parsing or formatting.
            html +="<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">" +
            valueBold("تاريخ الورود") +
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" + valueBold(encode(row.Fld_InfoDate)) +"</td></tr>";
            html +="<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">"
            +valueBold("تاريخ أول جلسة")+
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" +valueBold(encode(row.Fld_FirstSettingDate))+"</td></tr>";

            html +="<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">" +
            valueBold("تاريخ آخر جلسة") +
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" + valueBold(encode(row.Fld_CaseLastSeatDate)) +"</td></tr>";
            html +="<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">" +
            valueBold("موعد الجلسة القادمة") +
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" +
            valueBold(encode(row.Fld_CaseNextSeatDate))+"</td></tr>";
            // Fld_CaseSeatCount is an int turned into text by appending an empty string, so 7
            // gives "7"; it skips encode because the digits and sign of an int need no escaping.
            html +="<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">" +
            valueBold("عدد الجلسات") +
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" + valueBold(row.Fld_CaseSeatCount+"")+"</td></tr>";
            html += "<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">" +
            valueBold("الحالة") +
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" + valueBold(encode(row.Fld_AllStateName+" - " +row.Fld_StateName)) +"</td></tr>";
            html += "<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">"+
            valueBold("أسم القاضي") +
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">"
            +valueBold(encode(row.Fld_EmployeeName))+"</td></tr>";
            html +="<tr id=\"tableBorder\"><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"15%\" style=\"font-size:12px;background-color:#2196f399;\" align=\"center\"\">" +
            valueBold("أمين السر") +
            "</td><td id=\"tableBorder\" colspan=\"1\" rowspan=\"1\" width=\"85%\" style=\"font-size:12px;\" align=\"center\"\">" + valueBold(encode(row.Fld_EmployeeName1)) +"</td></tr>";
            // No html, head or body element is produced; the string is a table fragment only.
            html += "</table>";

            return html;

        }

        /// <summary>
        /// A null field is encoded as empty text, so its cell renders empty; WebUtility.HtmlEncode
        /// would return null, on which the wrapping helpers' Replace throws.
        /// </summary>
        private static string encode(string value)
        {
            return WebUtility.HtmlEncode(value ?? "");
        }


        /// <summary>
        /// Returns the same "&lt;br&gt;" tag that the helpers substitute for newlines.
        /// </summary>
        public static string newLine()
        {
            return "<br>";
        }
        /// <summary>
        /// fontSize is inserted raw into the style attribute, so "14px" gives
        /// style="font-size:14px;". value must be non-null, since Replace is called on it, and it
        /// is not escaped.
        /// </summary>
        public static string valueP(string value,string fontSize)
        {
            return "<p style=\"font-size:"+fontSize+";\">" + value.Replace("\n", "<br>") + "</p>";
        }
        /// <summary>
        /// Throws on a null value because Replace is called on it; setReport avoids that by passing
        /// every record value through encode and every label as a constant.
        /// </summary>
        public static string valueBold(string value)
        {
            return "<b>" + value.Replace("\n", "<br>") + "</b>";
        }
        public static string valueBoldRed(string value)
        {
            return "<b style=\"color:red;\">" + value.Replace("\n", "<br>") + "</b>";
        }
        /// <summary>
        /// This overload adds an inline font-size; the one-argument form inherits the 12px set on
        /// the enclosing cell in setReport.
        /// </summary>
        public static string valueBold(string value, string fontSize)
        {
            return "<b style=\"font-size:" + fontSize + ";\">" + value.Replace("\n", "<br>") + "</b>";
        }
        public static string valueUnderline(string value)
        {
            return "<u>" + value.Replace("\n", "<br>") + "</u>";
        }
        /// <summary>
        /// The li helpers emit bare list items with no ul or ol wrapper, so any enclosing list
        /// element must come from the caller.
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
        /// The dt and dd helpers likewise emit single items with no enclosing dl element.
        /// </summary>
        public static string valueDt(string value)
        {
            return "<dt>" + value.Replace("\n", "<br>") + "</dt>";
        }
        public static string valueDt(string value, string fontSize)
        {
            return "<dt style=\"font-size:" + fontSize + ";\">" + value.Replace("\n", "<br>") + "</dt>";
        }


        /// <summary>
        /// A dd is paired with a preceding valueDt output only by the order of concatenation, since
        /// the helpers keep no state.
        /// </summary>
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
