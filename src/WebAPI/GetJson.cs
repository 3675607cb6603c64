/*
 * Fetches text from a web service over HTTP(S) and turns JSON arrays of records into typed model
 * lists. Creating an instance makes a blocking request with no token, then parses the reply with
 * getValueToken, which stores the token in ValueStatic. The token-bearing fetchers read that
 * stored token on every later call, so a GetJson must be constructed once before they can
 * authenticate. Each parser wraps the reply as the value of a "results" property, finds that array
 * through the depth-first AllChildren walk, and maps each object element field by field into a
 * model. Most parsers also rebuild the shared listString field with one display name per kept row.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using IxmeTra.Elements;
using IxmeTra.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Xamarin.Essentials;

namespace IxmeTra.WebAPI
{
    /// <summary>
    /// Every method runs synchronously on the calling thread. Each network call blocks until the
    /// server answers or the request fails.
    /// </summary>
    class GetJson
    {

        
       private string url = "http://203.0.113.10:8090/Service/WebService1.asmx";

        /// <summary>
        /// Each parser that resets this field assigns a new list rather than clearing the old one,
        /// so a reference taken earlier keeps the old names. listRetSittings, listInOutData and
        /// listRetwardenData never touch it, so after they run it still holds the names from the
        /// previous parser that did.
        /// </summary>
        public List<string> listString = new List<string>();

        /// <summary>
        /// The constructor does network I/O, so creating an instance blocks and can throw.
        /// </summary>
        public GetJson()
        {
            // This runs inside-out: getUrl.conn() supplies the address, getJsonNoToken fetches it
            // without an Authorization header, and getValueToken parses the reply into
            // ValueStatic. If the fetch fails, the returned "Error: ..." text is not JSON, so
            // JObject.Parse throws and the constructor fails with that exception.
            getValueToken(getJsonNoToken(getUrl.conn()));
        }
        /// <summary>
        /// Takes the same steps as getJson: a GET with the stored bearer token and the packaged
        /// client certificate. It returns the response body, or text starting with "Error: " when a
        /// WebException occurs.
        /// </summary>
        public string SendRequestWithClientCertificate(string url)
        {
            try
            {
                // Load the certificate from APK assets
                byte[] certificateBytes;
                // The certificate is read from the app package and decoded again on every call. An
                // exception here, such as a missing asset, is not a WebException, so it escapes
                // the method instead of becoming an "Error: " string.
                using (Stream inputStream = Application.Context.Assets.Open("certificate.pfx"))
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // The asset stream is copied into memory because the X509Certificate2
                    // constructor used below takes a byte array, not a stream.
                    inputStream.CopyTo(memoryStream);
                    certificateBytes = memoryStream.ToArray();
                }

                // Convert bytes to X509Certificate2 with password
                string certificatePassword = "CERTIFICATE_PASSWORD";
                // A wrong password or an unreadable PKCS#12 file throws CryptographicException
                // here, and the catch below does not handle it.
                X509Certificate2 certificate = new X509Certificate2(certificateBytes, certificatePassword);


                // ServicePointManager settings are process-wide, so after this line every later
                // request in the app is limited to TLS 1.2, not just this one.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;


                // Create HttpWebRequest
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                // The token is read from ValueStatic at call time. It is set by getValueToken,
                // which a GetJson constructor runs; if it is still null, the header is just
                // "Bearer " with nothing after it.
                httpWebRequest.Headers.Add("Authorization", "Bearer " + ValueStatic.token);

                // int.MaxValue milliseconds is about 24.8 days, so in practice the call waits
                // until the server or the connection gives up.
                httpWebRequest.Timeout = int.MaxValue;
                httpWebRequest.Method = "GET";

                // Add client certificate to the request
                httpWebRequest.ClientCertificates.Add(certificate);

                // Get the response
                using (WebResponse response = httpWebRequest.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // StreamReader decodes as UTF-8 unless a byte order mark in the body says
                    // otherwise. The whole body is held in memory as one string.
                    string responseFromServer = reader.ReadToEnd();

                    return responseFromServer;
                }
            }
            catch (WebException ex)
            {
                // GetResponse throws WebException both for connection failures and for non-success
                // HTTP statuses. All of them become text here, so callers must check for the
                // "Error: " prefix before parsing: that text is not JSON and makes every parser
                // below throw.
                string errorMessage = ex.Message;
                if (ex.InnerException != null)
                    errorMessage += "\n" + ex.InnerException.Message;

                return "Error: " + errorMessage;
            }
        }
        /// <summary>
        /// This sends the same token header as getJson, but with no client certificate, no TLS
        /// setting and no catch. A connection failure or an error status reaches the caller as a
        /// WebException.
        /// </summary>
        public string getJson_1(string url)
        {
            // WebRequest.Create picks the request type from the URL scheme and throws for a scheme
            // it does not support.
            WebRequest request = WebRequest.Create(url);
            request.Headers.Add("Authorization", "Bearer " + ValueStatic.token);
            request.Timeout = int.MaxValue;
            request.Method = "GET";
            using (WebResponse response = request.GetResponse())
            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
            {
                string result = sr.ReadToEnd();
                return result;
            }
        }

      




        /// <summary>
        /// This is the main fetcher for authenticated calls: client certificate from assets, TLS
        /// 1.2 and the bearer token from ValueStatic. Like its siblings, it returns the body as a
        /// string, or "Error: " plus the exception message when a WebException occurs.
        /// </summary>
        public string getJson(string url)
        {
            try
            {
                // Load the certificate from APK assets
                byte[] certificateBytes;
                // Each call reopens the asset and builds a new certificate object; nothing is
                // cached between calls.
                using (Stream inputStream = Application.Context.Assets.Open("certificate.pfx"))
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    inputStream.CopyTo(memoryStream);
                    certificateBytes = memoryStream.ToArray();
                }

                // Convert bytes to X509Certificate2 with password
                string certificatePassword = "CERTIFICATE_PASSWORD";
                X509Certificate2 certificate = new X509Certificate2(certificateBytes, certificatePassword);


                // This changes the process-wide protocol setting on every call, even when it
                // already holds this value.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;


                // Create HttpWebRequest
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                // Because the token is static, any GetJson instance's constructor supplies it, not
                // only this instance's.
                httpWebRequest.Headers.Add("Authorization", "Bearer " + ValueStatic.token);

                // About 24.8 days, so a stalled server holds the calling thread for the whole
                // wait.
                httpWebRequest.Timeout = int.MaxValue;
                httpWebRequest.Method = "GET";

                // Add client certificate to the request
                httpWebRequest.ClientCertificates.Add(certificate);

                // Get the response
                using (WebResponse response = httpWebRequest.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string responseFromServer = reader.ReadToEnd();

                    return responseFromServer;
                }
            }
            catch (WebException ex)
            {
                // When there is an inner exception, its message is appended after a newline, so
                // the returned text can span two lines.
                string errorMessage = ex.Message;
                if (ex.InnerException != null)
                    errorMessage += "\n" + ex.InnerException.Message;

                return "Error: " + errorMessage;
            }
        }
        /// <summary>
        /// A plain GET with no Authorization header, no client certificate and no catch. Any
        /// failure propagates as a WebException.
        /// </summary>
        public string getJsonNoToken_1(string url)
        {
            WebRequest request = WebRequest.Create(url);
            request.Timeout = int.MaxValue;
            request.Method = "GET";
            using (WebResponse response = request.GetResponse())
            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
            {
                string result = sr.ReadToEnd();
                return result;
            }
        }

        /// <summary>
        /// This is the fetcher the constructor uses before any token exists. It does the same as
        /// getJson except that it sends no Authorization header.
        /// </summary>
        public string getJsonNoToken(string url)
        {
            try
            {
                // Load the certificate from APK assets
                byte[] certificateBytes;
                using (Stream inputStream = Application.Context.Assets.Open("certificate.pfx"))
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    inputStream.CopyTo(memoryStream);
                    certificateBytes = memoryStream.ToArray();
                }

                // Convert bytes to X509Certificate2 with password
                string certificatePassword = "CERTIFICATE_PASSWORD";
                X509Certificate2 certificate = new X509Certificate2(certificateBytes, certificatePassword);


                // This sets the same process-wide TLS 1.2 limit as the other certificate fetchers.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // Create HttpWebRequest
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                // The request has no bearer header, so the server must accept this endpoint with
                // the client certificate alone.
                httpWebRequest.Timeout = int.MaxValue;
                httpWebRequest.Method = "GET";

                // Add client certificate to the request
                httpWebRequest.ClientCertificates.Add(certificate);

                // Get the response
                using (WebResponse response = httpWebRequest.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string responseFromServer = reader.ReadToEnd();

                    return responseFromServer;
                }
            }
            catch (WebException ex)
            {
                // The connection error or HTTP error status is flattened into "Error: " text, the
                // same format as getJson.
                string errorMessage = ex.Message;
                if (ex.InnerException != null)
                    errorMessage += "\n" + ex.InnerException.Message;

                return "Error: " + errorMessage;
            }
        }
        
        private void Main(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            // build string output
            string result = "";
            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                result += item["Fld_SideImName"].ToString() + "\n";
                foreach (Newtonsoft.Json.Linq.JProperty x in item.Properties())
                {

                }
            }
        }

        /// <summary>
        /// Reads the token records. With several records, each one overwrites ValueStatic, so the
        /// last record wins and is returned. With an empty array, nothing is written, null is
        /// returned and any earlier token stays in place.
        /// </summary>
        public ValueToken getValueToken(string json)
        {
            // Json.NET accepts the single-quoted property name, so a reply of
            // [{"Token":"t","TypeConncetion":"c"}] becomes
            // {'results':[{"Token":"t","TypeConncetion":"c"}]}. Every parser below wraps its input
            // the same way.
            string jsonDoc = "{'results':" + json + "}";
            // AllChildren yields the results property first, then its array value with Path
            // "results". The query is lazy, so First stops there after two tokens. If the reply is
            // an object instead of an array, First can pick a nested array whose path contains
            // "results", such as "results.x". If there is no array at all, First throws
            // InvalidOperationException.
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            ValueToken retValue = null;
            // The list is reset to empty here and nothing is added, so after a token parse
            // listString holds no names.
            listString = new List<string>();
         
            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                ValueToken ret = new ValueToken();
                // A missing key gives a null token, so ToString throws NullReferenceException. A
                // nested object or array fails the JValue cast. A JSON null becomes the empty
                // string.
                ret.Token = ((Newtonsoft.Json.Linq.JValue)item["Token"]).ToString() ;
                ret.TypeConncetion = ((Newtonsoft.Json.Linq.JValue)item["TypeConncetion"]).ToString();

                retValue = ret;

                // These are static fields, so from here on every fetch from any instance sends
                // this token.
                ValueStatic.valueToken = ret;
                ValueStatic.token = ret.Token;
               
             
            }

            return retValue;
        }



        /// <summary>
        /// The names go into listString in the same order with no leading entry, so listString[i]
        /// matches retl[i].
        /// </summary>
        public List<RetSideImport> listRetSideImport(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            // Children<JObject> keeps only object elements, so numbers or strings inside the array
            // are skipped silently.
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            List<RetSideImport> retl = new List<RetSideImport>();
            listString = new List<string>();
            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetSideImport ret = new RetSideImport();
                // Convert.ToInt32 throws FormatException for the empty text a JSON null produces,
                // or for text such as "3.5". The exception aborts the whole list, not just this
                // row.
                ret.fld_SideImNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["fld_SideImNo"]).ToString());
                ret.fld_SideImName = ((Newtonsoft.Json.Linq.JValue)item["fld_SideImName"]).ToString();
               
                retl.Add(ret);
                listString.Add(ret.fld_SideImName);
             
             
            }

            return retl;
        }

        /// <summary>
        /// listString starts with a fixed entry, so listString[i + 1] matches retl[i]. For example,
        /// a reply with two rows leaves retl.Count at 2 and listString.Count at 3.
        /// </summary>
        public List<RetSide> listRetSide(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            List<RetSide> retl = new List<RetSide>();
            listString = new List<string>();
            // The fixed entry is added before the loop, so it is present even when the reply array
            // is empty.
            listString.Add("الكل");
            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetSide ret = new RetSide();
                // Any missing or non-integer Fld_SideNo throws and discards the rows already read.
                ret.Fld_SideNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideNo"]).ToString());
                ret.Fld_SideName = ((Newtonsoft.Json.Linq.JValue)item["Fld_SideName"]).ToString();
               
                retl.Add(ret);
                listString.Add(ret.Fld_SideName);
               

            }

            return retl;
        }


        /// <summary>
        /// This is the tolerant parser: each field has its own fallback, so a bad field never
        /// aborts the list.
        /// </summary>
        public List<RetCourts> listRetCourts(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            List<RetCourts> retl = new List<RetCourts>();
            listString = new List<string>();
            
            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetCourts ret = new RetCourts();
                // Any failure here, whether a missing key, a JSON null or non-numeric text, stores
                // 0 for that field instead of throwing.
                try {  ret.fld_PlaceCourtsNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["fld_PlaceCourtsNo"]).ToString()); } catch { ret.fld_PlaceCourtsNo = 0; }
                try { ret.fld_SideImNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["fld_SideImNo"]).ToString()); } catch { ret.fld_SideImNo = 0; }
                try { ret.fld_CourtTypeNo= Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["fld_CourtTypeNo"]).ToString()) ; } catch { ret.fld_CourtTypeNo = 0 ; }
                // Because of this fallback, the name is never null, so the IndexOf call below
                // cannot throw.
                try { ret.fld_PlaceCourtsName = ((Newtonsoft.Json.Linq.JValue)item["fld_PlaceCourtsName"]).ToString() ; } catch { ret.fld_PlaceCourtsName = ""; }

                // Rows whose name contains the fixed substring are dropped from both lists. An
                // empty name is kept, since the substring is not found in it. IndexOf(string)
                // compares by the current culture. Because both lists skip the same rows and no
                // leading entry is added, listString[i] still matches retl[i].
                if (ret.fld_PlaceCourtsName.IndexOf("عسكري") == -1)
                {
                    retl.Add(ret);
                    listString.Add(ret.fld_PlaceCourtsName);
                }
              
            }

            return retl;
        }

        /// <summary>
        /// This is a strict parser: every field must be present and convertible, or the whole call
        /// throws. listString gets a fixed first entry, so employee i sits at listString[i + 1].
        /// </summary>
        public List<RetEmployee> listRetEmployee(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            List<RetEmployee> retl = new List<RetEmployee>();
            listString = new List<string>();

            listString.Add("الكل");
            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetEmployee ret = new RetEmployee();
                // A JSON integer comes back from JValue.ToString as its digits, so 12 round-trips
                // to 12. A JSON null gives empty text, and Convert.ToInt32 throws on it.
                ret.Fld_EmployeeNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_EmployeeNo"]).ToString());
                ret.Fld_EmployeeName = ((Newtonsoft.Json.Linq.JValue)item["Fld_EmployeeName"]).ToString();
                ret.Fld_SideNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideNo"]).ToString());
                ret.Fld_SideImNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideImNo"]).ToString());
                ret.Fld_PlaceCourtsNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_PlaceCourtsNo"]).ToString());
                ret.Fld_EmployeeStateNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_EmployeeStateNo"]).ToString());
                // JValue.ToString renders a JSON true as "True", which Convert.ToBoolean accepts.
                // Numeric text such as "1" throws FormatException instead.
                ret.Fld_EmpState = Convert.ToBoolean(((Newtonsoft.Json.Linq.JValue)item["Fld_EmpState"]).ToString());
                ret.Fld_EmpJusNo  = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_EmpJusNo"]).ToString());
                ret.Fld_JobTypeNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_JobTypeNo"]).ToString());
                retl.Add(ret);
                listString.Add(ret.Fld_EmployeeName);


            }

            return retl;
        }


        /// <summary>
        /// A strict parser with a leading fixed entry in listString. Each row keeps its own
        /// Fld_SideNo next to Fld_SideImpNo.
        /// </summary>
        public List<RetSideImp> listRetSideImp(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            List<RetSideImp> retl = new List<RetSideImp>();
            listString = new List<string>();
            // Index 0 is the fixed entry, so a selection at position p maps to retl[p - 1], and p
            // = 0 matches no row.
            listString.Add("الكل");
            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetSideImp ret = new RetSideImp();
               
                ret.Fld_SideNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideNo"]).ToString());
                ret.Fld_SideImpNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideImpNo"]).ToString());
                ret.Fld_SideImpName = ((Newtonsoft.Json.Linq.JValue)item["Fld_SideImpName"]).ToString();

                retl.Add(ret);
                listString.Add(ret.Fld_SideImpName);


            }

            return retl;
        }
        /// <summary>
        /// A strict parser that keeps all three numbers for each row. listString gets the same
        /// leading fixed entry as the other selection lists.
        /// </summary>
        public List<RetPlace> listRetPlace(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            List<RetPlace> retl = new List<RetPlace>();
            listString = new List<string>();
            listString.Add("الكل");
            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetPlace ret = new RetPlace();

                // All three numeric fields must be integral text; a failure on any row throws away
                // the whole list.
                ret.Fld_SideNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideNo"]).ToString());
                ret.Fld_SideImpNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideImpNo"]).ToString());
                ret.Fld_PlaceNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_PlaceNo"]).ToString());
                ret.Fld_PlaceName = ((Newtonsoft.Json.Linq.JValue)item["Fld_PlaceName"]).ToString();

                retl.Add(ret);
                listString.Add(ret.Fld_PlaceName);


            }



            return retl;
        }



        /// <summary>
        /// This parser leaves listString as it was, and it drops rows with no decision text.
        /// </summary>
        public List<RetSittingsData> listRetSittings(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            // Nothing is filtered before the loop; the only filter is the decision check at the
            // end of each row.
            List<RetSittingsData> retl = new List<RetSittingsData>();


            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetSittingsData ret = new RetSittingsData();

                ret.Fld_CaseMachineNo = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseMachineNo"]).ToString();
                ret.Fld_CaseHandlyNo = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseHandlyNo"]).ToString();
                // Fld_SeatNo is the only numeric field here. The rest are copied as the server's
                // text, dates included.
                ret.Fld_SeatNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SeatNo"]).ToString());
                ret.Fld_SeatDate = ((Newtonsoft.Json.Linq.JValue)item["Fld_SeatDate"]).ToString();
                ret.Fld_StateName = ((Newtonsoft.Json.Linq.JValue)item["Fld_StateName"]).ToString();
                ret.Fld_EmployeeName = ((Newtonsoft.Json.Linq.JValue)item["Fld_EmployeeName"]).ToString();
                ret.Fld_EmployeeName5 = ((Newtonsoft.Json.Linq.JValue)item["Fld_EmployeeName5"]).ToString();
                ret.Fld_SitDecisson = ((Newtonsoft.Json.Linq.JValue)item["Fld_SitDecisson"]).ToString();
                ret.Fld_NextSeatDate = ((Newtonsoft.Json.Linq.JValue)item["Fld_NextSeatDate"]).ToString();
                ret.Fld_SeatIndex = ((Newtonsoft.Json.Linq.JValue)item["Fld_SeatIndex"]).ToString();
                // A JSON null also becomes empty text through JValue.ToString, so rows with a null
                // or empty decision are skipped. Every other field of such a row is still read
                // first, so a bad field in a skipped row still throws.
                if (!ret.Fld_SitDecisson.Equals(""))
                {
                retl.Add(ret);
                }

              

            }



            return retl;
        }



        /// <summary>
        /// This resets listString to an empty list and adds nothing to it. Every row is kept, and
        /// all fields are required.
        /// </summary>
        public List<RetCaseData> listRetCaseData(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            List<RetCaseData> retl = new List<RetCaseData>();
            listString = new List<string>();



            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetCaseData ret = new RetCaseData();

                // Every integer field must hold integral text. A JSON null in any of them throws
                // FormatException for the whole reply.
                ret.Fld_AllStateNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_AllStateNo"]).ToString());
                ret.Fld_StateNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_StateNo"]).ToString());
                ret.Fld_AllStateName = ((Newtonsoft.Json.Linq.JValue)item["Fld_AllStateName"]).ToString();
                ret.Fld_StateName = ((Newtonsoft.Json.Linq.JValue)item["Fld_StateName"]).ToString();

                ret.Fld_CaseMachineNo = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseMachineNo"]).ToString();
                ret.Fld_CaseHandlyNo = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseHandlyNo"]).ToString();
                ret.Fld_CaseCrimes = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseCrimes"]).ToString();
                // Dates are kept here as the raw server text. listRetCourtSittingsData converts
                // the same fields into reordered text or DateTime values.
                ret.Fld_InfoDate = ((Newtonsoft.Json.Linq.JValue)item["Fld_InfoDate"]).ToString();
                ret.Fld_InfoRequst = ((Newtonsoft.Json.Linq.JValue)item["Fld_InfoRequst"]).ToString();

                ret.Fld_SideNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideNo"]).ToString());
                ret.Fld_SideImNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideImNo"]).ToString());
                ret.Fld_PlaceCourtsNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_PlaceCourtsNo"]).ToString());
                ret.Fld_KindCaseNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_KindCaseNo"]).ToString());
                ret.Fld_OrderType = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_OrderType"]).ToString());
                ret.Fld_VictimTo = ((Newtonsoft.Json.Linq.JValue)item["Fld_VictimTo"]).ToString();
                ret.Fld_VictimFrom = ((Newtonsoft.Json.Linq.JValue)item["Fld_VictimFrom"]).ToString();
                ret.Fld_ImportDate = ((Newtonsoft.Json.Linq.JValue)item["Fld_ImportDate"]).ToString();
                ret.Fld_CaseStateDate= ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseStateDate"]).ToString();
                ret.Fld_KindCasePrimNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_KindCasePrimNo"]).ToString());
                ret.Fld_ImportSideNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_ImportSideNo"]).ToString());
                ret.Fld_ImportPlaceCourtNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_ImportPlaceCourtNo"]).ToString());
                ret.Fld_AllCaseInfoEntry = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_AllCaseInfoEntry"]).ToString());
                ret.Fld_AllCaseDecideEntry = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_AllCaseDecideEntry"]).ToString());
                ret.Fld_CaseDecideEntry = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_CaseDecideEntry"]).ToString());
                ret.Fld_FirstImportDate = ((Newtonsoft.Json.Linq.JValue)item["Fld_FirstImportDate"]).ToString();
                ret.Fld_FirstSettingDate = ((Newtonsoft.Json.Linq.JValue)item["Fld_FirstSettingDate"]).ToString();
                ret.Fld_CaseNextSeatDate = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseNextSeatDate"]).ToString();
                ret.Fld_CaseLastSeatDate= ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseLastSeatDate"]).ToString();
                ret.Fld_CaseSeatCount = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_CaseSeatCount"]).ToString());
                ret.Fld_EmployeeName = ((Newtonsoft.Json.Linq.JValue)item["Fld_EmployeeName"]).ToString();
                ret.Fld_EmployeeName1 = ((Newtonsoft.Json.Linq.JValue)item["Fld_EmployeeName1"]).ToString();
                ret.Fld_CaseOverFlag = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_CaseOverFlag"]).ToString());

                ret.Fld_SideName = ((Newtonsoft.Json.Linq.JValue)item["Fld_SideName"]).ToString();
                ret.Fld_SideImName = ((Newtonsoft.Json.Linq.JValue)item["Fld_SideImName"]).ToString();
                ret.Fld_PlaceCourtsName= ((Newtonsoft.Json.Linq.JValue)item["Fld_PlaceCourtsName"]).ToString();
                ret.Fld_KindCaseType= ((Newtonsoft.Json.Linq.JValue)item["Fld_KindCaseType"]).ToString();
                ret.Fld_KindCasePrimName= ((Newtonsoft.Json.Linq.JValue)item["Fld_KindCasePrimName"]).ToString();
                ret.Fld_OrderTypeName= ((Newtonsoft.Json.Linq.JValue)item["Fld_OrderTypeName"]).ToString();
                ret.Fld_CaseIndex = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseIndex"]).ToString();
                retl.Add(ret);


            }

            return retl;
        }



        /// <summary>
        /// A strict parser that keeps every row and leaves listString untouched.
        /// </summary>
        public List<RetInOutData> listInOutData(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            List<RetInOutData> retl = new List<RetInOutData>();
          

            

            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetInOutData ret = new RetInOutData();

                ret.SideFromName= ((Newtonsoft.Json.Linq.JValue)item["SideFromName"]).ToString();
                ret.SideOutName = ((Newtonsoft.Json.Linq.JValue)item["SideOutName"]).ToString();
                ret.RecieveUserName = ((Newtonsoft.Json.Linq.JValue)item["RecieveUserName"]).ToString();
                ret.ReceiveDate = ((Newtonsoft.Json.Linq.JValue)item["ReceiveDate"]).ToString();
                ret.InOutSubject = ((Newtonsoft.Json.Linq.JValue)item["InOutSubject"]).ToString();
                ret.CustName = ((Newtonsoft.Json.Linq.JValue)item["CustName"]).ToString();
                ret.CustMobile1 = ((Newtonsoft.Json.Linq.JValue)item["CustMobile1"]).ToString();
                
                // fSideNo2 and datediff2 are the only integer fields. The rest, including mxdate,
                // stay as the server's text.
                ret.fSideNo2 = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["fSideNo2"]).ToString());
          
               
                ret.fSideOutName = ((Newtonsoft.Json.Linq.JValue)item["fSideOutName"]).ToString();
                ret.mxdate = ((Newtonsoft.Json.Linq.JValue)item["mxdate"]).ToString();


                // A fractional or empty datediff2 throws and aborts the list, so the server must
                // send a whole number here.
                ret.datediff2 = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["datediff2"]).ToString());
                ret.State1 = ((Newtonsoft.Json.Linq.JValue)item["State1"]).ToString();
              

                retl.Add(ret);
               



            }

            return retl;
        }




        /// <summary>
        /// Every field is read inside its own try, so a missing, null or malformed field leaves
        /// that property at whatever a new RetwardenData holds. Every row is added, whatever
        /// failed.
        /// </summary>
        public List<RetwardenData> listRetwardenData(string json)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            List<RetwardenData> retl = new List<RetwardenData>();



            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetwardenData ret = new RetwardenData();

                try
                {
                    // The empty catch also swallows a failed JValue cast, so a nested object in a
                    // field is skipped the same way a missing key is.
                    ret.wdname = ((Newtonsoft.Json.Linq.JValue)item["wdname"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_Birth_date = ((Newtonsoft.Json.Linq.JValue)item["Fld_Birth_date"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_Birth_place = ((Newtonsoft.Json.Linq.JValue)item["Fld_Birth_place"]).ToString();
                }
                catch { }
               
                
                try
                {
                    // A failed conversion leaves the number at the value RetwardenData starts
                    // with, so an unset number cannot be told apart from a real one.
                    ret.Fld_warant_No = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_warant_No"]).ToString());
                }
                catch { }
                try
                {
                    ret.Fld_warant_date = ((Newtonsoft.Json.Linq.JValue)item["Fld_warant_date"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_home_phone = ((Newtonsoft.Json.Linq.JValue)item["Fld_home_phone"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_Valage = ((Newtonsoft.Json.Linq.JValue)item["Fld_Valage"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_Addres = ((Newtonsoft.Json.Linq.JValue)item["Fld_Addres"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_StopDate = ((Newtonsoft.Json.Linq.JValue)item["Fld_StopDate"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_notes = ((Newtonsoft.Json.Linq.JValue)item["Fld_notes"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_AminStat = ((Newtonsoft.Json.Linq.JValue)item["Fld_AminStat"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_SideName = ((Newtonsoft.Json.Linq.JValue)item["Fld_SideName"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_SideImpName = ((Newtonsoft.Json.Linq.JValue)item["Fld_SideImpName"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_PlaceName = ((Newtonsoft.Json.Linq.JValue)item["Fld_PlaceName"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_ProvincesName = ((Newtonsoft.Json.Linq.JValue)item["Fld_ProvincesName"]).ToString();
                }
                catch { }

                try
                {
                    // The image field is copied as text, unchanged; any decoding is left to
                    // whoever reads wdImage.
                    ret.wdImage = ((Newtonsoft.Json.Linq.JValue)item["wdImage"]).ToString();
                }
                catch { }
                try
                {
                    ret.Fld_SideNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideNo"]).ToString());
                }
                catch { }
                try
                {
                    ret.Fld_PlaceNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_PlaceNo"]).ToString());
                }
                catch { }
                try
                {
                    ret.Fld_SideImpNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideImpNo"]).ToString());
                }
                catch { }
                try
                {
                    ret.Fld_ProvincesNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_ProvincesNo"]).ToString());
                }
                catch { }
                try
                {
                    ret.Fld_AminStatNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_AminStatNo"]).ToString());
                }
                catch { }
             
               
                




                // The row is added even if every field failed, so an element with none of the
                // expected keys still yields an entry.
                retl.Add(ret);
               


            }

            return retl;
        }




        /// <summary>
        /// Parses case rows, reformats several date fields, numbers the kept rows and optionally
        /// keeps only rows whose Fld_EmployeeName contains valueEmployeeName. listString is reset
        /// and stays empty.
        /// </summary>
        public List<RetCourtSittingsData> listRetCourtSittingsData(string json, string valueEmployeeName)
        {
            string jsonDoc = "{'results':" + json + "}";
            var names =
                from j in AllChildren(
                Newtonsoft.Json.Linq.JObject.Parse(jsonDoc))
                    .First(c => c.Type == Newtonsoft.Json.Linq.JTokenType.Array &&
                        c.Path.Contains("results"))
                    .Children<Newtonsoft.Json.Linq.JObject>()
                select j;

            List<RetCourtSittingsData> retl = new List<RetCourtSittingsData>();
            listString = new List<string>();
         
            

            foreach (Newtonsoft.Json.Linq.JObject item in names)
            {
                RetCourtSittingsData ret = new RetCourtSittingsData();

                ret.Fld_AllStateNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_AllStateNo"]).ToString());
                ret.Fld_StateNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_StateNo"]).ToString());
                ret.Fld_AllStateName = ((Newtonsoft.Json.Linq.JValue)item["Fld_AllStateName"]).ToString();
                ret.Fld_StateName = ((Newtonsoft.Json.Linq.JValue)item["Fld_StateName"]).ToString();

                ret.Fld_CaseMachineNo = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseMachineNo"]).ToString();
                ret.Fld_CaseHandlyNo = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseHandlyNo"]).ToString();
                ret.Fld_CaseCrimes = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseCrimes"]).ToString();
                // getDate swaps the first two slash-separated parts, so the stored text has a
                // different part order than the server sent.
                ret.Fld_InfoDate = getDate(((Newtonsoft.Json.Linq.JValue)item["Fld_InfoDate"]).ToString());
                ret.Fld_InfoRequst = ((Newtonsoft.Json.Linq.JValue)item["Fld_InfoRequst"]).ToString();

                ret.Fld_SideNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideNo"]).ToString());
                ret.Fld_SideImNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_SideImNo"]).ToString());
                ret.Fld_PlaceCourtsNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_PlaceCourtsNo"]).ToString());
                ret.Fld_KindCaseNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_KindCaseNo"]).ToString());
                ret.Fld_OrderType = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_OrderType"]).ToString());
                ret.Fld_VictimTo = ((Newtonsoft.Json.Linq.JValue)item["Fld_VictimTo"]).ToString();
                ret.Fld_VictimFrom = ((Newtonsoft.Json.Linq.JValue)item["Fld_VictimFrom"]).ToString();
                
                try
                {
                    // DateTime.Parse reads by the device's current culture, so the same text can
                    // give different values or fail on different devices. On failure,
                    // Fld_ImportDate keeps its initial value.
                    ret.Fld_ImportDate = DateTime.Parse(((Newtonsoft.Json.Linq.JValue)item["Fld_ImportDate"]).ToString());
                }
                catch
                {

                }
                try
                {

                    // ParseExact needs exactly four-digit year, two-digit month and two-digit day
                    // separated by "/", and nothing after them. A single-digit month, or a
                    // trailing time part, throws and is swallowed, leaving the field unset.
                    ret.Fld_CaseStateDate = DateTime.ParseExact(((Newtonsoft.Json.Linq.JValue)item["Fld_CaseStateDate"]).ToString(), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                }
                catch { }
                // Unlike the dates around it, these integer fields have no try, so one bad value
                // aborts the whole list.
                ret.Fld_KindCasePrimNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_KindCasePrimNo"]).ToString());
                ret.Fld_ImportSideNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_ImportSideNo"]).ToString());
                ret.Fld_ImportPlaceCourtNo = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_ImportPlaceCourtNo"]).ToString());
                ret.Fld_AllCaseInfoEntry = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_AllCaseInfoEntry"]).ToString());
                ret.Fld_AllCaseDecideEntry = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_AllCaseDecideEntry"]).ToString());
                ret.Fld_CaseDecideEntry = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_CaseDecideEntry"]).ToString());
                ret.Fld_FirstImportDate = ((Newtonsoft.Json.Linq.JValue)item["Fld_FirstImportDate"]).ToString();
                // The first setting date is reformatted by getDate, but Fld_FirstImportDate just
                // above stays as raw text.
                ret.Fld_FirstSettingDate = getDate(((Newtonsoft.Json.Linq.JValue)item["Fld_FirstSettingDate"]).ToString());
                try
                {
                    // This is parsed by the current culture like Fld_ImportDate. A failure leaves
                    // the initial value rather than aborting the row.
                    ret.Fld_CaseNextSeatDate = DateTime.Parse(((Newtonsoft.Json.Linq.JValue)item["Fld_CaseNextSeatDate"]).ToString());
                }
                catch { }
                // getDate throws IndexOutOfRangeException if this text has fewer than two slashes,
                // and nothing here catches that.
                ret.Fld_CaseLastSeatDate = getDate(((Newtonsoft.Json.Linq.JValue)item["Fld_CaseLastSeatDate"]).ToString());
                ret.Fld_CaseSeatCount = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_CaseSeatCount"]).ToString());
                ret.Fld_EmployeeName = ((Newtonsoft.Json.Linq.JValue)item["Fld_EmployeeName"]).ToString();
                ret.Fld_EmployeeName1 = ((Newtonsoft.Json.Linq.JValue)item["Fld_EmployeeName1"]).ToString();
                ret.Fld_CaseOverFlag = Convert.ToInt32(((Newtonsoft.Json.Linq.JValue)item["Fld_CaseOverFlag"]).ToString());

                ret.Fld_SideName = ((Newtonsoft.Json.Linq.JValue)item["Fld_SideName"]).ToString();
                ret.Fld_SideImName = ((Newtonsoft.Json.Linq.JValue)item["Fld_SideImName"]).ToString();
                ret.Fld_PlaceCourtsName = ((Newtonsoft.Json.Linq.JValue)item["Fld_PlaceCourtsName"]).ToString();
                ret.Fld_KindCaseType = ((Newtonsoft.Json.Linq.JValue)item["Fld_KindCaseType"]).ToString();
                ret.Fld_KindCasePrimName = ((Newtonsoft.Json.Linq.JValue)item["Fld_KindCasePrimName"]).ToString();
                ret.Fld_OrderTypeName = ((Newtonsoft.Json.Linq.JValue)item["Fld_OrderTypeName"]).ToString();
                ret.Fld_CaseIndex = ((Newtonsoft.Json.Linq.JValue)item["Fld_CaseIndex"]).ToString();
                // Numbered among the rows kept, so a judge's rows count from 1.
                ret.Number = (retl.Count + 1).ToString();
                // An empty filter keeps every row. A null filter throws NullReferenceException on
                // Equals.
                if (valueEmployeeName.Equals(""))
                {
                    retl.Add(ret);
                }
                else
                {
                    // This is a substring match by the current culture, not an exact name match.
                    // For example, filtering by "Ali" also keeps a row named "Alia".
                    if (ret.Fld_EmployeeName.IndexOf(valueEmployeeName) != -1)
                    {
                        retl.Add(ret);
                    }
                }


            }

            return retl;
        }

        /// <summary>
        /// Drops everything from the first space onward, then swaps the first two slash-separated
        /// parts. For example, "A/B/C hh:mm" becomes "B/A/C", and any parts after the third are
        /// discarded. Text with fewer than two slashes throws IndexOutOfRangeException.
        /// </summary>
        private string getDate(string value)
        {
            // Split(" ")[0] is the whole string when there is no space, so text with no time part
            // passes through unchanged here.
            value = value.Split(" ")[0];
            string text = value.Split("/")[1] + "/" + value.Split("/")[0] + "/" + value.Split("/")[2];
            return text;
        }

        /// <summary>
        /// Yields every descendant token in depth-first pre-order: a property comes before its
        /// value, and a container before its contents. The iterator is lazy and recursive, so
        /// callers that stop early, like First, visit only the tokens up to their match. Each level
        /// of nesting adds one nested iterator.
        /// </summary>
        private IEnumerable<Newtonsoft.Json.Linq.JToken> AllChildren(Newtonsoft.Json.Linq.JToken json)
        {
            foreach (var c in json.Children())
            {
                yield return c;
                // Recursing after yielding c puts each container ahead of its contents, which lets
                // the "results" array be found right after its property.
                foreach (var cc in AllChildren(c))
                {
                    yield return cc;
                }
            }
        }

       
   
    }
}
