/*
 * Process-wide static slots that pass values between screens: three strings start empty and two
 * model references start null.
 */
using IxmeTra.Models;

namespace IxmeTra.Elements
{
    public static class DataStatic
    {
        public static string processBetween2Activity = "";


        public static string province = "";
        public static string placeCourts = "";


        public static RetCaseData retCaseData = null;
        public static RowReportHtml rowReportHtml=null;
    }
}
