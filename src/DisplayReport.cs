/*
 * Shows a report's prepared HTML in an on-screen WebView and sends a separate print version to the
 * Android print service. OnCreate shows a progress dialog, starts getAllData on a background task,
 * and then binds the views. getAllData reads the shared DataStatic.rowReportHtml and posts both
 * HTML loads back to the UI thread. Tapping the floating button runs Fab_Click, which prints the
 * second WebView using the report's title and orientation.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Print;
using Android.Webkit;
using Android.Widget;
using Google.Android.Material.FloatingActionButton;
using IxmeTra.Elements;
using IxmeTra.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IxmeTra
{
    [Activity(Label = "", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DisplayReport : Activity
    {
        private WebView webView;
        private WebView webViewPrint;
        private ProgressDialog   progressDownload;
        RowReportHtml rowReportHtml;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.dispaly_print);

            progressDownload = ToastCustom.progressSpinner(this);
            progressDownload.SetMessage("جاري تحميل الملف ...");
            progressDownload.Show();
            // The task may start before setElementsView runs. Its RunOnUiThread callbacks are
            // posted to the UI thread, so they run only after OnCreate returns, when both WebView
            // fields are assigned.
            Task.Factory.StartNew(() => getAllData());

            setElementsView();

        }

        private void getAllData()
        {
            rowReportHtml = DataStatic.rowReportHtml;

            // Using the asset base URL lets relative paths in the HTML resolve against the app's
            // bundled assets. Html fills the visible view and HtmlPrint fills the view used for
            // printing.
            RunOnUiThread(() =>
            {
                webView .LoadDataWithBaseURL("file:///android_asset/", rowReportHtml.Html, "text/html", "UTF-8", null);
                webViewPrint.LoadDataWithBaseURL("file:///android_asset/", rowReportHtml.HtmlPrint, "text/html", "UTF-8", null);
            });

            // The dialog closes a fixed 700 ms after the loads are queued, not when the pages
            // finish loading.
            Thread.Sleep(700);
            RunOnUiThread(() =>
            {
                progressDownload.Cancel();
            });
        }


        /// <summary>
        /// Plays the click feedback first and then starts printing, so each tap opens a new print
        /// job.
        /// </summary>
        private void Fab_Click(object sender, EventArgs e)
        {

            new VibratorAndSound(this).click();

            createWebPrintJob();
        }

        /// <summary>
        /// Prints from webViewPrint, so the print copy only holds content after getAllData's UI
        /// callback has loaded HtmlPrint.
        /// </summary>
        private void createWebPrintJob()
        {
            PrintManager printManager = (PrintManager)this.GetSystemService(Android.Content.Context.PrintService);

            string jobName = rowReportHtml.TitlePrint;

            PrintDocumentAdapter printAdapter = webViewPrint.CreatePrintDocumentAdapter(jobName);

            PrintAttributes.Builder builder = new PrintAttributes.Builder();

            // An Orientation of 1 selects ISO A4 portrait; any other value, such as 0 or 2,
            // selects a landscape page of unspecified size.
            if(rowReportHtml.Orientation==1)
                 builder.SetMediaSize(PrintAttributes.MediaSize.IsoA4);
            else
                builder.SetMediaSize(PrintAttributes.MediaSize.UnknownLandscape);

            // Android then shows its print dialog, and the attributes built here serve as starting
            // values the user can change there.
            printManager.Print(jobName, printAdapter, builder.Build());
        }

        void setElementsView()
        {
            // Both WebViews get identical settings: JavaScript, DOM storage, file and content
            // access, zoom without on-screen controls, and a wide viewport with overview mode so
            // wide report pages first fit the screen width.
            webView = FindViewById<WebView>(Resource.Id.dispaly_print_web1);
            webView.SetWebChromeClient(new WebChromeClient());
            webView.Settings.JavaScriptEnabled = true;

            webView.Settings.DomStorageEnabled = true;
            webView.Settings.AllowFileAccess = true;
            webView.Settings.JavaScriptCanOpenWindowsAutomatically = true;
            webView.Settings.SetSupportMultipleWindows(true);
            webView.Settings.SetSupportZoom(true);
            webView.Settings.BuiltInZoomControls = true;
            webView.Settings.LoadWithOverviewMode = true;
            webView.Settings.DisplayZoomControls = false;
            webView.Settings.AllowContentAccess = true;
            webView.Settings.DefaultTextEncodingName = "utf-8";
            webView.Settings.SafeBrowsingEnabled = true;
            webView.Settings.UseWideViewPort = true;

            webViewPrint = FindViewById<WebView>(Resource.Id.dispaly_print_web2);
            webViewPrint.SetWebChromeClient(new WebChromeClient());
            webViewPrint.Settings.JavaScriptEnabled = true;

            webViewPrint.Settings.DomStorageEnabled = true;
            webViewPrint.Settings.AllowFileAccess = true;
            webViewPrint.Settings.JavaScriptCanOpenWindowsAutomatically = true;
            webViewPrint.Settings.SetSupportMultipleWindows(true);
            webViewPrint.Settings.SetSupportZoom(true);
            webViewPrint.Settings.BuiltInZoomControls = true;
            webViewPrint.Settings.LoadWithOverviewMode = true;
            webViewPrint.Settings.DisplayZoomControls = false;
            webViewPrint.Settings.AllowContentAccess = true;
            webViewPrint.Settings.DefaultTextEncodingName = "utf-8";
            webViewPrint.Settings.SafeBrowsingEnabled = true;
            webViewPrint.Settings.UseWideViewPort = true;

            FloatingActionButton fab = FindViewById<FloatingActionButton>(Resource.Id.dispaly_print_fab);
            fab.Click += Fab_Click;

        }


    }
}
