/*
 * Builds the request addresses for the web API; no method sends a request. Each method joins the
 * base address from url, an endpoint path and a Yaho query parameter taken from
 * ValueStatic.getYaho(), then appends its own filter parameters in a fixed order. The class holds
 * no state, and url reads the environment variable again on every call. Parameterless overloads
 * put the literal text NULL in every filter they leave out. String arguments go in as given,
 * except CustMobile1, which is escaped; int arguments are formatted with string.Format.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IxmeTra.Elements;
using IxmeTra.Models;
using static Android.Provider.Settings;

namespace IxmeTra.WebAPI
{
    class getUrl
    {
        /// <summary>
        /// Every address starts with this base, so a change of host or port applies to all
        /// endpoints at once. IXMETRA_API_URL, when set, takes the place of the address in the code.
        /// </summary>
        static string url => System.Environment.GetEnvironmentVariable("IXMETRA_API_URL") ?? "https://api.justice-portal.example:8022";
        /// <summary>
        /// Returns the /Conn address, which carries only the Yaho parameter.
        /// </summary>
        public static string conn()
        {
            string url_ = url + "/Conn?Yaho="+ValueStatic.getYaho();
            return url_;
        }

        //side_Import
        public static string sideImport()
        {
            string url_ = url + "/GetJson8?Yaho=" + ValueStatic.getYaho();
            return url_;
        }

        //side
        public static string side()
        {
            string url_ = url + "/GetJson1?Yaho=" + ValueStatic.getYaho();

            return url_;
        }

        //GetJson9
        public static string courts(string sideImNo, string courtTypeNo)
        {
            // The two arguments are appended verbatim. Any text the caller passes, including NULL,
            // reaches the server unchanged.
            string url_ = url + "/GetJson9?Yaho=" + ValueStatic.getYaho()
                + "&Fld_SideImNo=" + sideImNo
                + "&Fld_CourtTypeNo=" + courtTypeNo;
            return url_;
        }
        /// <summary>
        /// Builds the same query as the string overload from numbers. For example, courts(3, 2)
        /// ends with "&amp;Fld_SideImNo=3&amp;Fld_CourtTypeNo=2".
        /// </summary>
        public static string courts(int sideImNo, int courtTypeNo)
        {
            string url_ = url + "/GetJson9?Yaho=" + ValueStatic.getYaho();
            url_ += string.Format("&Fld_SideImNo={0}", sideImNo);
            url_ += string.Format("&Fld_CourtTypeNo={0}", courtTypeNo);
            return url_;
        }

        //sideImp
        public static string sideImp(int Fld_SideNo)
        {
            string url_ = url + "/GetJson3?Yaho=" + ValueStatic.getYaho();
            url_ += string.Format("&Fld_SideNo={0}", Fld_SideNo);
            return url_;
        }
        /// <summary>
        /// Sends the literal text NULL where the other overload sends a number.
        /// </summary>
        public static string sideImp()
        {
            return url + "/GetJson3?Yaho=" + ValueStatic.getYaho() + "&Fld_SideNo=NULL";
        }

        //warden GetJson
        public static string wardenDataByName(string Fld_SideNo, string Fld_PlaceNo, string Fld_SideImpNo, string Fld_AminStat, string wdname)
        {
            // All six filters are always present and in this order. The name search always sends
            // Fld_warant_No=NULL, and wdname is not escaped.
            string url_ = url + "/GetJson?Yaho=" + ValueStatic.getYaho()
                + "&Fld_SideNo=" + Fld_SideNo
                + "&Fld_PlaceNo=" + Fld_PlaceNo
                + "&Fld_SideImpNo=" + Fld_SideImpNo
                + "&Fld_AminStat=" + Fld_AminStat
                + "&wdname=" + wdname
                + "&Fld_warant_No=NULL";

            return url_;
        }
        /// <summary>
        /// Every filter is the text NULL.
        /// </summary>
        public static string wardenDataByName()
        {
            string url_ = url + "/GetJson?Yaho=" + ValueStatic.getYaho()
                + "&Fld_SideNo=NULL"
                + "&Fld_PlaceNo=NULL"
                + "&Fld_SideImpNo=NULL"
                + "&Fld_AminStat=NULL"
                + "&wdname=NULL"
                + "&Fld_warant_No=NULL";

            return url_;
        }
        /// <summary>
        /// The mirror of the name search: only the warrant number is set, and the other five
        /// filters are NULL.
        /// </summary>
        public static string wardenDataByNumber(string Fld_warant_No)
        {
            string url_ = url + "/GetJson?Yaho=" + ValueStatic.getYaho()
                + "&Fld_SideNo=NULL"
                + "&Fld_PlaceNo=NULL"
                + "&Fld_SideImpNo=NULL"
                + "&Fld_AminStat=NULL"
                + "&wdname=NULL"
                + "&Fld_warant_No=" + Fld_warant_No;
            return url_;
        }

        //Place GetJson4
        public static string place(int Fld_SideNo, int Fld_SideImpNo)
        {
            string url_ = url + "/GetJson4?Yaho=" + ValueStatic.getYaho();
            // One Format call fills both values. For example, place(1, 4) appends
            // "&Fld_SideNo=1&Fld_SideImpNo=4".
            url_ += string.Format("&Fld_SideNo={0}&Fld_SideImpNo={1}", Fld_SideNo, Fld_SideImpNo);
            return url_;
        }
        public static string place()
        {
            string url_ = url + "/GetJson4?Yaho=" + ValueStatic.getYaho() + "&Fld_SideNo=NULL&Fld_SideImpNo=NULL";
            return url_;
        }

        //case GetJson6
        public static string caseData(string caseHandlyNo, int sideImNo, int placeCourtsNo, int kindCaseNo, int kindCasePrimNo)
        {
            string url_ = url + "/GetJson6?Yaho=" + ValueStatic.getYaho()
                + "&Fld_CaseHandlyNo=" + caseHandlyNo;// 3 - 2022
            // The key names differ from the parameter names. sideImNo is sent as Fld_SideImpNo,
            // and kindCasePrimNo below is sent as Fld_KindCasePrimeNo.
            url_ += string.Format("&Fld_SideImpNo={0}", sideImNo);
            url_ += string.Format("&Fld_PlaceCourtsNo={0}", placeCourtsNo);
            url_ += string.Format("&Fld_KindCaseNo={0}", kindCaseNo);
            url_ += string.Format("&Fld_KindCasePrimeNo={0}", kindCasePrimNo);
            return url_;
        }

        //case_Sittings GetJson7
        public static string sittingsData(string caseHandlyNo, int sideImNo, int placeCourtsNo, int kindCaseNo, int kindCasePrimNo)
        {
            // Builds the same query as caseData, with the same key names, but against GetJson7.
            string url_ = url + "/GetJson7?Yaho=" + ValueStatic.getYaho()
                + "&Fld_CaseHandlyNo=" + caseHandlyNo;
            url_ += string.Format("&Fld_SideImpNo={0}", sideImNo);
            url_ += string.Format("&Fld_PlaceCourtsNo={0}", placeCourtsNo);
            url_ += string.Format("&Fld_KindCaseNo={0}", kindCaseNo);
            url_ += string.Format("&Fld_KindCasePrimeNo={0}", kindCasePrimNo);
            return url_;
        }

        //inOut GetJson2
        public static string inOutData(int vchNo, int yearNo, string CustMobile1)
        {
            // The voucher and year numbers are formatted as plain integers.
            string url_ = url + "/GetJson2?Yaho=" + ValueStatic.getYaho();
            url_ += string.Format("&VchNo={0}", vchNo);
            url_ += string.Format("&YearNo={0}", yearNo);
            // CustMobile1 is escaped, so a leading '+' in a phone number reaches the server as '+'.
            url_ += "&CustMobile1=" + System.Uri.EscapeDataString(CustMobile1);
            return url_;
        }

        //caseSittingsDataByDate GetJson10
        public static string caseSittingDataByDate(int sideImNo, int placeCourtsNo, string SittingDate)
        {
            string url_ = url + "/GetJson10?Yaho=" + ValueStatic.getYaho();
            url_ += string.Format("&Fld_SideImNo={0}", sideImNo);
            url_ += string.Format("&Fld_PlaceCourtsNo={0}", placeCourtsNo);
            // The date goes in unescaped and in whatever format the caller passes.
            url_ += "&SittingDate=" + SittingDate;
            return url_;
        }

        //caseSittingData GetJson11
        public static string caseSittingData(int sideImNo, int placeCourtsNo)
        {
            // Takes the same two filters as caseSittingDataByDate but no date.
            string url_ = url + "/GetJson11?Yaho=" + ValueStatic.getYaho();
            url_ += string.Format("&Fld_SideImNo={0}", sideImNo);
            url_ += string.Format("&Fld_PlaceCourtsNo={0}", placeCourtsNo);
            return url_;
        }

        //employeeData GetJson12
        public static string employeeData(int sideImNo, int placeCourtsNo)
        {
            // Uses the same keys as caseSittingData, against GetJson12.
            string url_ = url + "/GetJson12?Yaho=" + ValueStatic.getYaho();
            url_ += string.Format("&Fld_SideImNo={0}", sideImNo);
            url_ += string.Format("&Fld_PlaceCourtsNo={0}", placeCourtsNo);
            return url_;
        }
    }
}
