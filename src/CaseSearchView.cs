/*
 * Looks up a case by its number within a chosen province and court; both are picked from lists
 * cached in SQLite and turned back into numbers by name. One download asks for the case and, only
 * when a case comes back, also for its sittings. The sittings reach the callback through a
 * captured local variable. The callback stores the case and the chosen names in DataStatic, and
 * showReport builds one HTML page from them and opens DisplayReport.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using IxmeTra.Elements;
using IxmeTra.Models;
using IxmeTra.Report;
using IxmeTra.source;
using IxmeTra.WebAPI;
using System;
using System.Collections.Generic;

namespace IxmeTra
{
    /// <summary>
    /// Finds a case by its number at a court, and shows it with its sittings as a printable report.
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme.NoActionBar")]
    public class CaseSearchView : Activity
    {
        ListDrawerMenu listDrawerMenu;
        MySQLiteOpenHelper helper;
        Spinner spinnerSideImport;
        Spinner spinnerCourts;
        EditText edtCaseNo;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_case_search);
            ListDrawerMenu.listActivityIsOpen.Add(this);

            ListView listView = FindViewById<ListView>(Resource.Id.listDrawer);
            listDrawerMenu = new ListDrawerMenu(this, listView);
            listView.ItemClick += (sender, e) =>
            {
                if (listDrawerMenu.type != null) StartActivity(listDrawerMenu.type);
            };

            helper = new MySQLiteOpenHelper(this, "IxmeTra.db", null, 1);
            spinnerSideImport = FindViewById<Spinner>(Resource.Id.spinnerSideImport);
            // Both spinners are filled once here. Unlike the trustees screen, the court list does
            // not depend on the chosen province.
            spinnerSideImport.Adapter = new SpinnerAdapter(this, new RetSideImportDataSource(helper).getList());
            spinnerSideImport.ItemSelected += Spinner_ItemSelected;
            spinnerCourts = FindViewById<Spinner>(Resource.Id.spinnerCourts);
            spinnerCourts.Adapter = new SpinnerAdapter(this, new RetCourtsDataSource(helper).getList());
            spinnerCourts.ItemSelected += Spinner_ItemSelected;

            edtCaseNo = FindViewById<EditText>(Resource.Id.edtCaseNo);
            Button btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnSearch.Click += BtnSearch_Click;

            FindViewById<TextView>(Resource.Id.txtTitle).fontTitle();
            edtCaseNo.fontNumberOrDate();
            btnSearch.fontButton();
        }

        void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ((SpinnerAdapter)((Spinner)sender).Adapter).setSelectedPosition(e.Position);
        }

        void BtnSearch_Click(object sender, EventArgs e)
        {
            new VibratorAndSound(this).click();
            // The text is trimmed, so a number made only of spaces counts as missing and no
            // request is made.
            string caseNo = edtCaseNo.Text.Trim();
            if (caseNo.Equals(""))
            {
                ToastCustom.toast(this, "الرجاء إدخال رقم القضية", false);
                return;
            }
            string province = spinnerSideImport.SelectedItem?.ToString() ?? "";
            string placeCourts = spinnerCourts.SelectedItem?.ToString() ?? "";
            // Names are turned into numbers on the UI thread before the download. The settings
            // tests show that a court name not in the cache gives -1.
            int sideImNo = new RetSideImportDataSource(helper).getFld_SideImNo(province);
            int placeCourtsNo = new RetCourtsDataSource(helper).getFld_PlaceCourtsNo(placeCourts);
            // The download function writes this and the callback reads it. It stays null when no
            // case is found, because the sittings request is then skipped.
            List<RetSittingsData> sittings = null;
            ToastCustom.downloadRows(this, () =>
            {
                GetJson getJson = new GetJson();
                // The same two trailing zeros are passed to the sittings request below.
                List<RetCaseData> cases = getJson.listRetCaseData(getJson.getJson(getUrl.caseData(caseNo, sideImNo, placeCourtsNo, 0, 0)));
                if (cases.Count > 0)
                {
                    sittings = getJson.listRetSittings(getJson.getJson(getUrl.sittingsData(caseNo, sideImNo, placeCourtsNo, 0, 0)));
                }
                return cases;
            }, cases =>
            {
                // Only the first matching case is kept. showReport reads it back from DataStatic,
                // so these assignments must come before the call.
                DataStatic.retCaseData = cases[0];
                DataStatic.province = province;
                DataStatic.placeCourts = placeCourts;
                showReport(sittings);
            });
        }

        /// <summary>
        /// The case of DataStatic.retCaseData under the letterhead, then its sittings, as the
        /// report that DisplayReport shows and prints on A4 (Orientation 1).
        /// </summary>
        void showReport(List<RetSittingsData> sittings)
        {
            RetCaseData row = DataStatic.retCaseData;
            string title = "بيانات القضية رقم " + row.Fld_CaseHandlyNo;
            // The page order is the letterhead with province, court and title, then the case
            // details and a blank line, then the sittings table with a six-column header row.
            string html = setReportHtml.setNoMargin_html()
                + setReportHtml.setTop_Table(DataStatic.province, DataStatic.placeCourts, title)
                + ReportRetCaseData.setReport(row)
                + setReportHtml.newLine()
                + setReportHtml.setS_Table()
                + setReportHtml.setRow(true, "رقم الجلسة", "تاريخ الجلسة", "الحالة", "القاضي", "القرار", "الجلسة القادمة");
            foreach (RetSittingsData sitting in sittings)
            {
                // Each sitting fills the six columns in the header's order. The seat number
                // becomes text by concatenation with an empty string.
                html += setReportHtml.setRow(false, sitting.Fld_SeatNo + "", sitting.Fld_SeatDate, sitting.Fld_StateName,
                    sitting.Fld_EmployeeName, sitting.Fld_SitDecisson, sitting.Fld_NextSeatDate);
            }
            html += setReportHtml.setE_Table() + setReportHtml.printTime() + setReportHtml.setE_html();

            // The screen copy and the print copy use the same HTML; only the print title is
            // shorter.
            DataStatic.rowReportHtml = new RowReportHtml
            {
                Html = html,
                HtmlPrint = html,
                Title = title,
                TitlePrint = "قضية " + row.Fld_CaseHandlyNo,
                Orientation = 1,
            };
            // DisplayReport gets no extras, so it depends on rowReportHtml being set first.
            StartActivity(typeof(DisplayReport));
        }
    }
}
