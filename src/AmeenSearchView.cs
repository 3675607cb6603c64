/*
 * Builds the trustees search from three chained spinners filled from the SQLite cache and an
 * optional name, then downloads the matching rows and opens them as a landscape report. Choosing a
 * side refills the sub-sides using that side's number, and choosing a sub-side refills the places
 * using both numbers. Position 0 of each list stands for all and becomes the text NULL, which
 * number turns into -1 for the local lookups. The search reads every choice when the button is
 * clicked, before the download starts, and passes the side names to the report heading.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using IxmeTra.Elements;
using IxmeTra.Report;
using IxmeTra.source;
using IxmeTra.WebAPI;
using System;

namespace IxmeTra
{
    /// <summary>
    /// Lists the trustees of an area (side, sub-side and place, each "الكل" for all), optionally
    /// by part of a name, as the trustees report.
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme.NoActionBar")]
    public class AmeenSearchView : Activity
    {
        ListDrawerMenu listDrawerMenu;
        MySQLiteOpenHelper helper;
        Spinner spinnerSide;
        Spinner spinnerSideImp;
        Spinner spinnerPlace;
        EditText edtName;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_ameen_search);
            ListDrawerMenu.listActivityIsOpen.Add(this);

            ListView listView = FindViewById<ListView>(Resource.Id.listDrawer);
            listDrawerMenu = new ListDrawerMenu(this, listView);
            listView.ItemClick += (sender, e) =>
            {
                if (listDrawerMenu.type != null) StartActivity(listDrawerMenu.type);
            };

            // Uses the same database name and version that the settings screen fills when it
            // updates the basic data.
            helper = new MySQLiteOpenHelper(this, "IxmeTra.db", null, 1);
            spinnerSide = FindViewById<Spinner>(Resource.Id.spinnerSide);
            spinnerSideImp = FindViewById<Spinner>(Resource.Id.spinnerSideImp);
            spinnerPlace = FindViewById<Spinner>(Resource.Id.spinnerPlace);
            spinnerSide.Adapter = new SpinnerAdapter(this, new RetSideDataSource(helper).getList());
            // Only the side list is filled here. Android reports the spinner's first selection
            // once it is laid out, and that handler fills the sub-sides, whose own selection then
            // fills the places.
            spinnerSide.ItemSelected += SpinnerSide_ItemSelected;
            spinnerSideImp.ItemSelected += SpinnerSideImp_ItemSelected;
            spinnerPlace.ItemSelected += Spinner_ItemSelected;

            edtName = FindViewById<EditText>(Resource.Id.edtName);
            Button btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnSearch.Click += BtnSearch_Click;

            FindViewById<TextView>(Resource.Id.txtTitle).fontTitle();
            edtName.fontColumnDetails();
            btnSearch.fontButton();
        }

        void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ((SpinnerAdapter)((Spinner)sender).Adapter).setSelectedPosition(e.Position);
        }

        /// <summary>
        /// Builds a new sub-side adapter on every side choice, so the sub-side list never stays
        /// from an earlier side. With all chosen, the list is requested for side -1.
        /// </summary>
        void SpinnerSide_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner_ItemSelected(sender, e);
            spinnerSideImp.Adapter = new SpinnerAdapter(this, new RetSideImpDataSource(helper).getList(number(sideNo())));
        }

        void SpinnerSideImp_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner_ItemSelected(sender, e);
            spinnerPlace.Adapter = new SpinnerAdapter(this, new RetPlaceDataSource(helper).getList(number(sideNo()), number(sideImpNo())));
        }

        /// <summary>The chosen rows' numbers as the service takes them: NULL for "الكل", item 0.</summary>
        string sideNo()
        {
            if (spinnerSide.SelectedItemPosition <= 0) return "NULL";
            // Appending an empty string turns the number into text, the same kind of value that
            // all gives as NULL.
            return new RetSideDataSource(helper).getFld_SideNo(spinnerSide.SelectedItem.ToString()) + "";
        }

        string sideImpNo()
        {
            if (spinnerSideImp.SelectedItemPosition <= 0) return "NULL";
            // Looks up the sub-side's number by its name together with the chosen side's number
            // text.
            return new RetSideImpDataSource(helper).getFld_SideImpNo(spinnerSideImp.SelectedItem.ToString(), sideNo()) + "";
        }

        string placeNo()
        {
            if (spinnerPlace.SelectedItemPosition <= 0) return "NULL";
            return new RetPlaceDataSource(helper).getFld_PlaceNo(spinnerPlace.SelectedItem.ToString(), sideNo(), sideImpNo()) + "";
        }

        static int number(string value)
        {
            // For example, NULL gives -1 and 3 gives 3. Any other non-numeric text makes
            // Convert.ToInt32 throw FormatException.
            return value.Equals("NULL") ? -1 : Convert.ToInt32(value);
        }

        void BtnSearch_Click(object sender, EventArgs e)
        {
            new VibratorAndSound(this).click();
            string side = sideNo();
            string sideImp = sideImpNo();
            string place = placeNo();
            // A blank or whitespace-only name is sent as NULL, the same marker that an all choice
            // uses.
            string name = edtName.Text.Trim().Equals("") ? "NULL" : edtName.Text.Trim();
            // The names are captured as strings now, so the report callback never reads the
            // spinners later. An empty spinner gives an empty heading.
            string sideName = spinnerSide.SelectedItem?.ToString() ?? "";
            string sideImpName = spinnerSideImp.SelectedItem?.ToString() ?? "";
            ToastCustom.downloadRows(this, () =>
            {
                GetJson getJson = new GetJson();
                // The arguments go in the order side, place, sub-side, then the constant NULL and
                // the name, which is not the order of the spinners on screen.
                return getJson.listRetwardenData(getJson.getJson(getUrl.wardenDataByName(side, place, sideImp, "NULL", name)));
            }, rows =>
            {
                // The report data is set before the display activity starts, because that activity
                // is opened with no extras.
                ReportRetwardenData.setRowReportHtml(rows, sideName, sideImpName);
                StartActivity(typeof(DisplayReportLandscape));
            });
        }
    }
}
