/*
 * Lists one court's sittings for a date. Province and court come from the SQLite cache and are
 * turned into numbers, the date field starts at today, and the judge text is optional. The request
 * carries only court and date. The judge text goes to the JSON parser together with the response,
 * and the resulting rows are bound to the list below the form on this same screen.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using IxmeTra.Elements;
using IxmeTra.source;
using IxmeTra.WebAPI;
using System;
using System.Globalization;

namespace IxmeTra
{
    /// <summary>
    /// The sittings of one court on one day, optionally of one judge.
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme.NoActionBar")]
    public class SittingView : Activity
    {
        ListDrawerMenu listDrawerMenu;
        MySQLiteOpenHelper helper;
        Spinner spinnerSideImport;
        Spinner spinnerCourts;
        EditText edtDate;
        EditText edtJudge;
        ListView listSittings;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_sitting);
            ListDrawerMenu.listActivityIsOpen.Add(this);

            ListView listView = FindViewById<ListView>(Resource.Id.listDrawer);
            listDrawerMenu = new ListDrawerMenu(this, listView);
            listView.ItemClick += (sender, e) =>
            {
                if (listDrawerMenu.type != null) StartActivity(listDrawerMenu.type);
            };

            helper = new MySQLiteOpenHelper(this, "IxmeTra.db", null, 1);
            spinnerSideImport = FindViewById<Spinner>(Resource.Id.spinnerSideImport);
            spinnerSideImport.Adapter = new SpinnerAdapter(this, new RetSideImportDataSource(helper).getList());
            spinnerSideImport.ItemSelected += Spinner_ItemSelected;
            spinnerCourts = FindViewById<Spinner>(Resource.Id.spinnerCourts);
            spinnerCourts.Adapter = new SpinnerAdapter(this, new RetCourtsDataSource(helper).getList());
            spinnerCourts.ItemSelected += Spinner_ItemSelected;

            edtDate = FindViewById<EditText>(Resource.Id.edtDate);
            // The invariant culture keeps Western digits and the slash separator whatever the
            // phone's locale, so the field holds the yyyy/MM/dd form that is sent unless the user
            // edits it.
            edtDate.Text = DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            edtJudge = FindViewById<EditText>(Resource.Id.edtJudge);
            listSittings = FindViewById<ListView>(Resource.Id.listSittings);
            Button btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnSearch.Click += BtnSearch_Click;

            FindViewById<TextView>(Resource.Id.txtTitle).fontTitle();
            edtDate.fontNumberOrDate();
            edtJudge.fontColumnDetails();
            btnSearch.fontButton();
        }

        void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ((SpinnerAdapter)((Spinner)sender).Adapter).setSelectedPosition(e.Position);
        }

        void BtnSearch_Click(object sender, EventArgs e)
        {
            new VibratorAndSound(this).click();
            string date = edtDate.Text.Trim();
            // Only an empty date is refused. Any other text is sent as typed, without checking
            // that it is a date.
            if (date.Equals(""))
            {
                ToastCustom.toast(this, "الرجاء إدخال التاريخ", false);
                return;
            }
            // The ?. operator passes null instead of throwing when a spinner has no items.
            int sideImNo = new RetSideImportDataSource(helper).getFld_SideImNo(spinnerSideImport.SelectedItem?.ToString());
            int placeCourtsNo = new RetCourtsDataSource(helper).getFld_PlaceCourtsNo(spinnerCourts.SelectedItem?.ToString());
            string judge = edtJudge.Text.Trim();
            ToastCustom.downloadRows(this, () =>
            {
                GetJson getJson = new GetJson();
                // The judge text is given to the parser with the response, not to the service. An
                // empty string is passed when no judge was typed.
                return getJson.listRetCourtSittingsData(getJson.getJson(getUrl.caseSittingDataByDate(sideImNo, placeCourtsNo, date)), judge);
            }, rows => listSittings.Adapter = new HomeScreenAdapter3(this, rows));
        }
    }
}
