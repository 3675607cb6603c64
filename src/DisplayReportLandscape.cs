/*
 * A landscape-only screen that shows an HTML report, kept in the static DataStatic.rowReportHtml,
 * in two web views: a visible one and a second one that holds the print version. OnCreate shows a
 * spinner, starts getAllData on a worker thread, then sets up both views and the floating button
 * on the UI thread. getAllData hands the HTML loads back to the UI thread and closes the spinner
 * after a fixed delay. Tapping the button sends the print view to the system print service.
 */
using Android.App;
using Android.OS;
using Android.Webkit;
using Google.Android.Material.FloatingActionButton;
using IxmeTra.Elements;
using IxmeTra.Models;
using System;
using System.Threading;
using static IxmeTra.Elements.ToastCustom;

namespace IxmeTra
{
    [Activity(Label = "", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape)]
    public class DisplayReportLandscape : Activity
    {
        /// <summary>
        /// webView shows the report on screen; webViewPrint is found by the id webView1 in
        /// setElementsView.
        /// </summary>
        WebView webView;
        WebView webViewPrint;
        ProgressDialog progressDownload;
        /// <summary>
        /// Assigned on the worker thread in getAllData; createWebPrintJob reads its TitlePrint and
        /// Orientation, so it depends on this having been set first.
        /// </summary>
        RowReportHtml rowReportHtml;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_display_report_landscape);

            // progressSpinner comes from the static import of ToastCustom and returns the dialog
            // that getAllData later cancels.
            progressDownload = progressSpinner(this);
            progressDownload.SetMessage("جاري تحميل الملف ...");
            progressDownload.Show();
            // Runs on a worker thread, while setElementsView below runs on the UI thread; webView
            // and webViewPrint are only touched inside RunOnUiThread, which queues behind this
            // OnCreate, so both are assigned by then.
            System.Threading.Tasks.Task.Factory.StartNew(() => getAllData());

            setElementsView();
        }


        /// <summary>
        /// Only reads the report reference on the worker thread; every view call is posted through
        /// RunOnUiThread.
        /// </summary>
        void getAllData()
        {
            rowReportHtml = DataStatic.rowReportHtml;

            RunOnUiThread(() =>
            {
                webView.LoadDataWithBaseURL("file:///android_asset/", rowReportHtml.Html, "text/html", "UTF-8", null);
                // webViewPrint holds the print version of the report; the printing service always
                // reads from this view, never from the visible one.
                webViewPrint.LoadDataWithBaseURL("file:///android_asset/", rowReportHtml.HtmlPrint, "text/html", "UTF-8", null);
            });

            // The spinner closes after this fixed 700 ms wait, whether or not the pages have
            // finished loading.
            Thread.Sleep(700);
            RunOnUiThread(() =>
            {
                progressDownload.Cancel();
            });

        }

        /// <summary>
        /// Gives click feedback through VibratorAndSound before starting the print job.
        /// </summary>
        void Fab_Click(object sender, EventArgs e)
        {
            new VibratorAndSound(this).click();
            createWebPrintJob();
        }

        private void createWebPrintJob()
        {
            var printManager = (Android.Print.PrintManager)GetSystemService(Android.Content.Context.PrintService);

            var jobName = rowReportHtml.TitlePrint;
            // The adapter prints whatever webViewPrint has loaded when the button is tapped.
            var printAdapter = webViewPrint.CreatePrintDocumentAdapter(jobName);
            var builder = new Android.Print.PrintAttributes.Builder();
            // An Orientation of 1 selects ISO A4. Any other value, such as 0 or 2, selects
            // UnknownLandscape.
            if (rowReportHtml.Orientation == 1)
            {
                builder.SetMediaSize(Android.Print.PrintAttributes.MediaSize.IsoA4);
            }
            else {
                builder.SetMediaSize(Android.Print.PrintAttributes.MediaSize.UnknownLandscape);
            }
            
            // Passes the job to the system print service, which shows jobName for it.
            printManager.Print(jobName, printAdapter, builder.Build());
        }





        /// <summary>
        /// Runs on the UI thread inside OnCreate. Both views get the same settings, so a change to
        /// one view's settings must be repeated for the other to keep screen and print output
        /// alike.
        /// </summary>
        void setElementsView()
        {

            webView = FindViewById<WebView>(Resource.Id.webView);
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

            webViewPrint = FindViewById<WebView>(Resource.Id.webView1);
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

            // Fab_Click is the only path into printing.
            FloatingActionButton Fab = FindViewById<FloatingActionButton>(Resource.Id.fab);
            Fab.Click += Fab_Click;

        }


    }
}
