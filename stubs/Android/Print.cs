// Stand-in for Android.Webkit and Android.Print (Mono.Android): a web view that holds the HTML
// it was given, and a print manager that writes each job's HTML to the app's data folder.
using Android.Content;
using Android.Print;
using Android.Views;
using StandIn;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Webkit
{
    public class WebChromeClient { }

    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool DisplayZoomControls { get; set; }
        public bool AllowContentAccess { get; set; }
        public string DefaultTextEncodingName { get; set; }
        public bool SafeBrowsingEnabled { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool SupportMultipleWindows { get; private set; }
        public bool SupportZoom { get; private set; }

        public void SetSupportMultipleWindows(bool support) => SupportMultipleWindows = support;

        public void SetSupportZoom(bool support) => SupportZoom = support;
    }

    public class WebView : View
    {
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public WebChromeClient WebChromeClient { get; private set; }
        public string Data { get; private set; }
        public string BaseUrl { get; private set; }

        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;

        /// <summary>
        /// Only the base URL and data are kept. The MIME type, encoding and history URL are
        /// ignored, and nothing is loaded or rendered, whereas Android loads the page
        /// asynchronously.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            BaseUrl = baseUrl;
            Data = data;
        }

        public PrintDocumentAdapter CreatePrintDocumentAdapter(string documentName)
        {
            // The adapter takes the HTML held at this call, whereas Android's adapter lays out the
            // rendered page when the print framework asks for it.
            return new PrintDocumentAdapter(documentName, Data);
        }

        /// <summary>The page's text without its markup.</summary>
        public override string Describe()
        {
            string text = WebUtility.HtmlDecode(Regex.Replace(Data ?? "", "<[^>]*>", " "));
            return "page: " + Regex.Replace(text, @"\s+", " ").Trim();
        }
    }
}

namespace Android.Print
{
    public class PrintDocumentAdapter
    {
        internal PrintDocumentAdapter(string documentName, string html)
        {
            DocumentName = documentName;
            Html = html;
        }

        public string DocumentName { get; }
        public string Html { get; }
    }

    public class PrintAttributes
    {
        public MediaSize Size { get; private set; }

        public class MediaSize
        {
            MediaSize(string id)
            {
                Id = id;
            }

            public string Id { get; }
            public static MediaSize IsoA4 { get; } = new MediaSize("ISO_A4");
            public static MediaSize UnknownLandscape { get; } = new MediaSize("UNKNOWN_LANDSCAPE");

            public override string ToString() => Id;
        }

        public class Builder
        {
            readonly PrintAttributes attributes = new PrintAttributes();

            public Builder SetMediaSize(MediaSize mediaSize)
            {
                attributes.Size = mediaSize;
                return this;
            }

            public PrintAttributes Build() => attributes;
        }
    }

    public class PrintJob
    {
        public string Name { get; internal set; }
        public PrintAttributes Attributes { get; internal set; }
        /// <summary>The file in the app's data folder that holds the printed HTML.</summary>
        public string File { get; internal set; }
    }

    public class PrintManager
    {
        /// <summary>Writes the adapter's HTML to print/&lt;job name&gt;.html in the app's data folder.</summary>
        public PrintJob Print(string printJobName, PrintDocumentAdapter documentAdapter, PrintAttributes attributes)
        {
            // Android hands the adapter to the system print dialog; here no dialog shows and the
            // HTML is written at once.
            string name = string.Concat(printJobName.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
            string file = Path.Combine(Host.DataDir, "print", name + ".html");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            System.IO.File.WriteAllText(file, documentAdapter.Html ?? "");
            PrintJob job = new PrintJob { Name = printJobName, Attributes = attributes, File = file };
            Host.PrintJobs.Add(job);
            Host.Record("print: " + printJobName + " (" + attributes.Size + ") -> " + file);
            return job;
        }
    }
}
