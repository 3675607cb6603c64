/*
 * Opens each report screen in both orientations with DataStatic.rowReportHtml set. Each screen is
 * expected to show a loading dialog, fill one web view with the shown HTML and one with the print
 * HTML, and print the print HTML as a job named after TitlePrint. Orientation 1 gives A4 paper,
 * and 0 gives landscape. A second test calls ReportRetCaseData.setReport directly to check how
 * values are encoded.
 */
using Android.App;
using Android.Webkit;
using IxmeTra.Elements;
using IxmeTra.Models;
using IxmeTra.Report;
using StandIn;
using Xunit;

namespace IxmeTra.Tests;

public class ReportTests : AppTest
{
    [Theory]
    [InlineData(typeof(DisplayReport), 1, "dispaly_print_web1", "dispaly_print_web2", "dispaly_print_fab", "ISO_A4")]
    [InlineData(typeof(DisplayReport), 0, "dispaly_print_web1", "dispaly_print_web2", "dispaly_print_fab", "UNKNOWN_LANDSCAPE")]
    [InlineData(typeof(DisplayReportLandscape), 0, "webView", "webView1", "fab", "UNKNOWN_LANDSCAPE")]
    [InlineData(typeof(DisplayReportLandscape), 1, "webView", "webView1", "fab", "ISO_A4")]
    public void A_report_is_shown_then_its_print_copy_is_printed_on_the_paper_of_its_orientation(
        Type screen, int orientation, string shown, string printed, string fab, string paper)
    {
        Activity main = Launch();
        // Set before the screen starts, so the screen can find it when it loads.
        DataStatic.rowReportHtml = new RowReportHtml
        {
            Html = "<p>shown</p>", HtmlPrint = "<p>printed</p>", Title = "t", TitlePrint = "job 1", Orientation = orientation,
        };

        main.StartActivity(screen);
        // 200 ms in, the loading dialog is still up; RunUntilIdle then lets loading finish and the
        // dialog close.
        Host.RunFor(200);
        Assert.Equal("جاري تحميل الملف ...", Host.Dialogs.OfType<ProgressDialog>().Single().Message);
        Host.RunUntilIdle();

        Assert.IsType(screen, Host.Current);
        Assert.Empty(Host.Dialogs);
        Assert.Equal("<p>shown</p>", Host.Find<WebView>(shown).Data);
        Assert.Equal("<p>printed</p>", Host.Find<WebView>(printed).Data);
        // The print copy is loaded with the app's asset folder as its base address.
        Assert.Equal("file:///android_asset/", Host.Find<WebView>(printed).BaseUrl);

        Click(fab);
        var job = Host.PrintJobs.Single();
        Assert.Equal("job 1", job.Name);
        Assert.Equal(paper, job.Attributes.Size.Id);
        // The job's file holds exactly HtmlPrint.
        Assert.Equal("<p>printed</p>", File.ReadAllText(job.File));
    }

    [Fact]
    public void The_case_report_encodes_each_value_and_joins_kind_and_state_parts()
    {
        // The values include a newline, the characters < and &, and a null part, to test encoding.
        var row = new RetCaseData
        {
            Fld_CaseHandlyNo = "3 - 2022", Fld_OrderTypeName = "ابتدائية", Fld_KindCaseType = "مدني", Fld_KindCasePrimName = null,
            Fld_VictimFrom = "علي\nمحمد", Fld_VictimTo = "شركة <الأمل> & شركاه", Fld_CaseCrimes = "مطالبة", Fld_InfoDate = "03/15/2022",
            Fld_FirstSettingDate = "", Fld_CaseLastSeatDate = "", Fld_CaseNextSeatDate = "", Fld_CaseSeatCount = 4,
            Fld_AllStateName = "منظورة", Fld_StateName = "قيد المرافعة", Fld_EmployeeName = "القاضي", Fld_EmployeeName1 = "أمين",
        };

        string html = ReportRetCaseData.setReport(row);

        Assert.Contains("<b style=\"color:red;\">3 - 2022</b>", html);
        Assert.Contains("<b>شركة &lt;الأمل&gt; &amp; شركاه</b>", html);
        // A newline inside a value becomes <br>.
        Assert.Contains("<b>علي<br>محمد</b>", html);
        // The null prime name leaves the kind as "مدني - " with nothing after the separator.
        Assert.Contains("<b>مدني - </b>", html);
        Assert.Contains("<b>منظورة - قيد المرافعة</b>", html);
        Assert.Contains("<b>4</b>", html);
        Assert.EndsWith("</table>", html);

        row.Fld_CaseNextSeatDate = null;
        row.Fld_EmployeeName1 = null;
        // A null value becomes an empty bold cell.
        Assert.EndsWith("<b></b></td></tr></table>", ReportRetCaseData.setReport(row));
    }
}
