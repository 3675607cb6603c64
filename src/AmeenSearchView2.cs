/*
 * Searches trustees by licence number alone. A blank number stops with a prompt toast and sends no
 * request; otherwise the rows downloaded for that number become the trustees report, shown in
 * landscape.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using IxmeTra.Elements;
using IxmeTra.Report;
using IxmeTra.WebAPI;
using System;

namespace IxmeTra
{
    /// <summary>
    /// Finds a trustee by licence number and shows the trustees report.
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme.NoActionBar")]
    public class AmeenSearchView2 : Activity
    {
        ListDrawerMenu listDrawerMenu;
        EditText edtNumber;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ameen_search2);
            ListDrawerMenu.listActivityIsOpen.Add(this);

            ListView listView = FindViewById<ListView>(Resource.Id.listDrawer);
            listDrawerMenu = new ListDrawerMenu(this, listView);
            listView.ItemClick += (sender, e) =>
            {
                if (listDrawerMenu.type != null) StartActivity(listDrawerMenu.type);
            };

            edtNumber = FindViewById<EditText>(Resource.Id.edtNumber);
            Button btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnSearch.Click += BtnSearch_Click;

            FindViewById<TextView>(Resource.Id.txtTitle).fontTitle();
            edtNumber.fontNumberOrDate();
            btnSearch.fontButton();
        }

        void BtnSearch_Click(object sender, EventArgs e)
        {
            new VibratorAndSound(this).click();
            // The text is trimmed, so spaces alone count as blank. Otherwise it is sent as typed,
            // and nothing checks that it holds digits.
            string number = edtNumber.Text.Trim();
            if (number.Equals(""))
            {
                ToastCustom.toast(this, "الرجاء إدخال رقم الترخيص", false);
                return;
            }
            ToastCustom.downloadRows(this, () =>
            {
                GetJson getJson = new GetJson();
                return getJson.listRetwardenData(getJson.getJson(getUrl.wardenDataByNumber(number)));
            }, rows =>
            {
                // This screen has no spinners, so the report heading takes the side and sub-side
                // names from the first returned row.
                ReportRetwardenData.setRowReportHtml(rows, rows[0].Fld_SideName, rows[0].Fld_SideImpName);
                StartActivity(typeof(DisplayReportLandscape));
            });
        }
    }
}
