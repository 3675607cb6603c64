/*
 * Each test launches the app and updates the basic data from settings, so the spinners hold the
 * API replacement's lookup rows. It then opens one search screen from the drawer. Each screen is
 * checked three ways: missing input gives a toast and no request, a match gives result rows or a
 * report, and an unknown value gives the not-found dialog. Drawer positions 1, 2 and 3 open the
 * sittings, case and transaction screens; once the first group is open, positions 1 and 2 are its
 * trustee screens.
 */
using Android.Webkit;
using StandIn;
using Xunit;

namespace IxmeTra.Tests;

/// <summary>The search screens against the API replacement, after the basic data is updated.</summary>
public class SearchTests : AppTest
{
    public SearchTests()
    {
        // Every test has a new data folder, so the basic data must be downloaded again.
        Launch();
        UpdateBasicData();
    }

    [Fact]
    public void Sittings_of_a_court_on_a_day_are_listed_and_narrowed_to_a_judge()
    {
        Item("listDrawer", 1);
        // The date field starts with today's date, written yyyy/MM/dd in the invariant culture.
        Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), Text("edtDate"));
        Type("edtDate", "");
        Click("btnSearch");
        // An empty date stops the search with a toast, and no dialog opens.
        Assert.Equal("الرجاء إدخال التاريخ", Host.Toasts.Last());
        Assert.Empty(Host.Dialogs);

        Select("spinnerCourts", "محكمة غرب الأمانة الابتدائية");
        // The replacement keeps only sittings whose next date is this day.
        Type("edtDate", "2026/12/20");
        Click("btnSearch");
        string[] rows = Rows("listSittings");
        Assert.Equal(2, rows.Length);
        Assert.StartsWith("txtNumber \"1\" | ltxtCaseHandlyNo \"رقم القضية\" | txtCaseHandlyNo \"3 - 2022\"", rows[0]);
        Assert.Contains("txtInfoDate \"15/03/2022\"", rows[0]);
        // The last sitting date is shown day first.
        Assert.Contains("txtCaseLastSeatDate \"29/11/2026\"", rows[0]);
        Assert.Contains("txtEmployeeName \"فؤاد محمد العريقي\"", rows[1]);

        // Only the first case's judge name contains this text, and the other row's judge is
        // العريقي.
        Type("edtJudge", "الشامي");
        Click("btnSearch");
        Assert.Contains("txtCaseHandlyNo \"3 - 2022\"", Rows("listSittings").Single());

        Type("edtDate", "2026/12/22");
        Click("btnSearch");
        // No sitting matches this day, so the not-found dialog shows and no progress dialog is
        // left open.
        AssertNotFoundDialog();
    }

    [Fact]
    public void A_transaction_shows_its_rows_with_ten_columns()
    {
        Item("listDrawer", 3);
        Type("edtYearNo", "2024");
        Click("btnSearch");
        // A year without a voucher number is refused.
        Assert.Equal("الرجاء إدخال رقم السند والسنة", Host.Toasts.Last());

        Type("edtVchNo", "150");
        Click("btnSearch");
        string[] rows = Rows("listTreatment");
        Assert.Equal(2, rows.Length);
        // Each row shows ten header and value pairs.
        Assert.Equal("textViewColHead1 \"الجهة المرسلة\" | textViewColumn1 \"قسم الوارد\" | textViewColHead2 \"الجهة المحال إليها\" | "
            + "textViewColumn2 \"إدارة التوثيق\" | textViewColHead3 \"الموضوع\" | textViewColumn3 \"طلب توثيق عقد بيع\" | "
            + "textViewColHead4 \"الحالة\" | textViewColumn4 \"قيد الإنجاز\" | textViewColHead5 \"آخر جهة\" | textViewColumn5 \"إدارة التوثيق\" | "
            + "textViewColHead6 \"آخر تاريخ\" | textViewColumn6 \"2024/02/11\" | textViewColHead7 \"اسم المواطن\" | "
            + "textViewColumn7 \"يحيى عبده القدسي\" | textViewColHead8 \"هاتف المواطن\" | textViewColumn8 \"777123456\" | "
            + "textViewColHead9 \"المستلم\" | textViewColumn9 \"فاطمة علي\" | textViewColHead10 \"تاريخ الاستلام\" | textViewColumn10 \"2024/02/08\"", rows[0]);

        Type("edtVchNo", "999");
        Click("btnSearch");
        AssertNotFoundDialog();
    }

    [Fact]
    public void A_case_opens_its_report_with_its_sittings_and_prints_on_A4()
    {
        Item("listDrawer", 2);
        Select("spinnerCourts", "محكمة غرب الأمانة الابتدائية");
        Type("edtCaseNo", "3 - 2022");
        Click("btnSearch");

        Assert.IsType<DisplayReport>(Host.Current);
        string page = Host.Find<WebView>("dispaly_print_web1").Data;
        Assert.Contains("محاكم أمانة العاصمة", page);
        Assert.Contains("محكمة غرب الأمانة الابتدائية", page);
        Assert.Contains("بيانات القضية رقم 3 - 2022", page);
        Assert.Contains("شركة &lt;الأمل&gt; &amp; شركاه", page);
        Assert.Contains("<b>تأجيل لإعلان المدعى عليه</b>", page);
        Assert.Contains("<b>تأجيل لتقديم المستندات</b>", page);
        // Each of the two sittings adds one centred row to the page.
        Assert.Equal(2, page.Split("<tr><td align=\"center\"><b>").Length - 1);
        // The found case is kept in DataStatic.
        Assert.Equal("3 - 2022", IxmeTra.Elements.DataStatic.retCaseData.Fld_CaseHandlyNo);

        Click("dispaly_print_fab");
        var job = Host.PrintJobs.Single();
        Assert.Equal("قضية 3 - 2022", job.Name);
        Assert.Equal("ISO_A4", job.Attributes.Size.Id);
        // The printed file is the same HTML as the shown page.
        Assert.Equal(page, File.ReadAllText(job.File));
    }

    [Fact]
    public void An_unknown_case_shows_the_not_found_dialog_whose_button_finishes_the_screen()
    {
        Item("listDrawer", 2);
        Click("btnSearch");
        Assert.Equal("الرجاء إدخال رقم القضية", Host.Toasts.Last());

        Type("edtCaseNo", "99 - 2020");
        Click("btnSearch");
        AssertNotFoundDialog();
        // The dialog's left button finishes the search screen and returns to the main screen.
        Click("btn_item_left");
        Assert.IsType<MainActivity>(Host.Current);
    }

    [Fact]
    public void Trustees_of_an_area_are_reported_and_narrowed_by_part_of_a_name()
    {
        Item("listDrawer", 0);
        Item("listDrawer", 1);
        Select("spinnerSide", "أمانة العاصمة");
        Select("spinnerSideImp", "مديرية الصافية");
        // The star marks the selected item; places are limited to the chosen district.
        Assert.Equal("*0 الكل, 1 حي الزراعة, 2 حي الصافية", Host.Find("spinnerPlace").Describe());
        Click("btnSearch");

        Assert.IsType<DisplayReportLandscape>(Host.Current);
        string page = Host.Find<WebView>("webView").Data;
        Assert.Contains("محمد علي أحمد الصنعاني", page);
        Assert.Contains("عبدالله حسن محمد الأهدل", page);
        // This trustee is not in the chosen district.
        Assert.DoesNotContain("أحمد صالح عبده قاسم", page);
        Assert.Contains("ترخيص &lt;مجدد&gt; &amp; ساري", page);
        Assert.Contains("<b style=\"font-size:14px;\">مديرية الصافية</b>", page);
        Click("fab");
        // The trustee report prints on landscape paper.
        Assert.Equal("UNKNOWN_LANDSCAPE", Host.PrintJobs.Single().Attributes.Size.Id);

        // Finishing the report returns to the search screen, where the chosen items are kept.
        Host.Current.Finish();
        Select("spinnerPlace", "حي الزراعة");
        Click("btnSearch");
        Assert.Contains("عبدالله حسن محمد الأهدل", Host.Find<WebView>("webView").Data);
        Assert.DoesNotContain("محمد علي أحمد الصنعاني", Host.Find<WebView>("webView").Data);

        Host.Current.Finish();
        Select("spinnerPlace", "الكل");
        // Part of a name is enough to narrow the trustees.
        Type("edtName", "الصنعاني");
        Click("btnSearch");
        Assert.Contains("محمد علي أحمد الصنعاني", Host.Find<WebView>("webView").Data);
        Assert.DoesNotContain("عبدالله حسن محمد الأهدل", Host.Find<WebView>("webView").Data);
    }

    [Fact]
    public void A_trustee_is_found_by_licence_number_under_their_own_side()
    {
        Item("listDrawer", 0);
        Item("listDrawer", 2);
        Click("btnSearch");
        Assert.Equal("الرجاء إدخال رقم الترخيص", Host.Toasts.Last());

        Type("edtNumber", "2001");
        Click("btnSearch");
        string page = Host.Find<WebView>("webView").Data;
        Assert.Contains("سالم عمر باوزير", page);
        // The heading shows the trustee's own side, although no side was chosen on this screen.
        Assert.Contains("<b style=\"font-size:18px;\">محافظة عدن</b>", page);
        Assert.DoesNotContain("الصنعاني", page);

        Host.Current.Finish();
        Type("edtNumber", "9999");
        Click("btnSearch");
        // An unknown licence number gives the not-found dialog.
        AssertNotFoundDialog();
    }
}
