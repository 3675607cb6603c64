/*
 * Follows a transaction: the voucher number and year must both be whole numbers, and the mobile is
 * optional. The matching rows are downloaded and shown in the list on this screen.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using IxmeTra.Elements;
using IxmeTra.WebAPI;
using System;

namespace IxmeTra
{
    /// <summary>
    /// Follows a transaction by its voucher number and year, and the customer's mobile if given.
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme.NoActionBar")]
    public class TreatmentView : Activity
    {
        ListDrawerMenu listDrawerMenu;
        EditText edtVchNo;
        EditText edtYearNo;
        EditText edtCustMobile;
        ListView listTreatment;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_treatment);
            ListDrawerMenu.listActivityIsOpen.Add(this);

            ListView listView = FindViewById<ListView>(Resource.Id.listDrawer);
            listDrawerMenu = new ListDrawerMenu(this, listView);
            listView.ItemClick += (sender, e) =>
            {
                if (listDrawerMenu.type != null) StartActivity(listDrawerMenu.type);
            };

            edtVchNo = FindViewById<EditText>(Resource.Id.edtVchNo);
            edtYearNo = FindViewById<EditText>(Resource.Id.edtYearNo);
            edtCustMobile = FindViewById<EditText>(Resource.Id.edtCustMobile);
            listTreatment = FindViewById<ListView>(Resource.Id.listTreatment);
            Button btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnSearch.Click += BtnSearch_Click;

            FindViewById<TextView>(Resource.Id.txtTitle).fontTitle();
            edtVchNo.fontColumnDetails();
            edtYearNo.fontColumnDetails();
            edtCustMobile.fontColumnDetails();
            btnSearch.fontButton();
        }

        void BtnSearch_Click(object sender, EventArgs e)
        {
            new VibratorAndSound(this).click();
            // Both fields go through int.TryParse, so empty text, letters or a value beyond int
            // range show the prompt and nothing is sent. Because || stops at the first failure,
            // the year is parsed only when the voucher number parsed.
            if (!int.TryParse(edtVchNo.Text.Trim(), out int vchNo) || !int.TryParse(edtYearNo.Text.Trim(), out int yearNo))
            {
                ToastCustom.toast(this, "الرجاء إدخال رقم السند والسنة", false);
                return;
            }
            // The mobile is trimmed but may be empty. It is passed on as it is, with no NULL
            // marker as on the trustees screen.
            string mobile = edtCustMobile.Text.Trim();
            // Each search sets a new adapter, so earlier results are replaced rather than added
            // to.
            ToastCustom.downloadRows(this, () =>
            {
                GetJson getJson = new GetJson();
                // The parsed values go into the request instead of the raw text, so leading zeros
                // are dropped: 007 becomes 7.
                return getJson.listInOutData(getJson.getJson(getUrl.inOutData(vchNo, yearNo, mobile)));
            }, rows => listTreatment.Adapter = new HomeScreenAdapter2(this, rows));
        }
    }
}
