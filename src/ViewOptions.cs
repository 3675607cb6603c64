/*
 * Keeps the sound and vibration settings and refreshes the lookup tables that the search screens
 * read. Each switch's stored state is the drawable itself. A click gives feedback under the old
 * state, stores the flipped drawable, and redraws the image from the store. The update runs on a
 * background task: it downloads all five lists first, empties and refills each SQLite table, and
 * marks the data as updated. It then returns to the UI thread to close the progress dialog with
 * either a toast or the no-net dialog.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using IxmeTra.Elements;
using IxmeTra.Models;
using IxmeTra.source;
using IxmeTra.WebAPI;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxmeTra
{
    /// <summary>
    /// Settings: the sound and vibration switches, and the update of the basic data, the lookup
    /// lists cached in SQLite that the searches need.
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme.NoActionBar")]
    public class ViewOptions : Activity
    {
        ListDrawerMenu listDrawerMenu;
        VibratorAndSound vibratorAndSound;
        ImageView imgSound;
        ImageView imgVibrator;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_options);
            ListDrawerMenu.listActivityIsOpen.Add(this);

            ListView listView = FindViewById<ListView>(Resource.Id.listDrawer);
            listDrawerMenu = new ListDrawerMenu(this, listView);
            listView.ItemClick += (sender, e) =>
            {
                if (listDrawerMenu.type != null) StartActivity(listDrawerMenu.type);
            };

            vibratorAndSound = new VibratorAndSound(this);
            imgSound = FindViewById<ImageView>(Resource.Id.imgSound);
            // The stored value is a drawable id, and it is used directly as the image.
            imgSound.SetImageResource(vibratorAndSound.getSound());
            imgSound.Click += (sender, e) =>
            {
                // click() runs before the flip, so the feedback follows the state stored before
                // this click.
                vibratorAndSound.click();
                vibratorAndSound.setSound(flip(vibratorAndSound.getSound()));
                imgSound.SetImageResource(vibratorAndSound.getSound());
            };
            imgVibrator = FindViewById<ImageView>(Resource.Id.imgVibrator);
            imgVibrator.SetImageResource(vibratorAndSound.getVibrator());
            imgVibrator.Click += (sender, e) =>
            {
                vibratorAndSound.click();
                vibratorAndSound.setVibrator(flip(vibratorAndSound.getVibrator()));
                imgVibrator.SetImageResource(vibratorAndSound.getVibrator());
            };
            Button btnUpdateData = FindViewById<Button>(Resource.Id.btnUpdateData);
            btnUpdateData.Click += BtnUpdateData_Click;

            FindViewById<TextView>(Resource.Id.txtTitle).fontTitle();
            FindViewById<TextView>(Resource.Id.txtSound).fontColumnTitle();
            FindViewById<TextView>(Resource.Id.txtVibrator).fontColumnTitle();
            btnUpdateData.fontButton();
        }

        static int flip(int value)
        {
            // Off becomes on and on becomes off; any value other than the on drawable becomes on.
            return value == Resource.Drawable.btn_switch_on ? Resource.Drawable.btn_switch_off : Resource.Drawable.btn_switch_on;
        }

        /// <summary>
        /// Downloads the five lookup lists, then replaces each cached table; the cache and
        /// UpdateData stay as they were when any download fails.
        /// </summary>
        void BtnUpdateData_Click(object sender, EventArgs e)
        {
            vibratorAndSound.click();
            ProgressDialog progress = ToastCustom.progressSpinner(this);
            progress.Show();
            ToastCustom.runDownloadData(this, progress, 30);
            // The network and database work runs off the UI thread. Every later use of the dialog
            // or of toasts goes back through RunOnUiThread.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    GetJson getJson = new GetJson();
                    // All five downloads finish before any table is emptied. A failure while
                    // downloading therefore leaves every cached table and the update flag
                    // untouched.
                    List<RetSide> sides = getJson.listRetSide(getJson.getJson(getUrl.side()));
                    List<RetSideImp> sideImps = getJson.listRetSideImp(getJson.getJson(getUrl.sideImp()));
                    List<RetPlace> places = getJson.listRetPlace(getJson.getJson(getUrl.place()));
                    List<RetSideImport> sideImports = getJson.listRetSideImport(getJson.getJson(getUrl.sideImport()));
                    List<RetCourts> courts = getJson.listRetCourts(getJson.getJson(getUrl.courts("NULL", "NULL")));

                    // A new helper is opened on the task, for the same database file that the
                    // search screens read.
                    MySQLiteOpenHelper helper = new MySQLiteOpenHelper(this, "IxmeTra.db", null, 1);
                    RetSideDataSource sideDataSource = new RetSideDataSource(helper);
                    // Each table is emptied and then refilled with its list, so rows the service
                    // no longer returns do not remain.
                    sideDataSource.remove();
                    sideDataSource.add(sides);
                    RetSideImpDataSource sideImpDataSource = new RetSideImpDataSource(helper);
                    sideImpDataSource.remove();
                    sideImpDataSource.add(sideImps);
                    RetPlaceDataSource placeDataSource = new RetPlaceDataSource(helper);
                    placeDataSource.remove();
                    placeDataSource.add(places);
                    RetSideImportDataSource sideImportDataSource = new RetSideImportDataSource(helper);
                    sideImportDataSource.remove();
                    sideImportDataSource.add(sideImports);
                    RetCourtsDataSource courtsDataSource = new RetCourtsDataSource(helper);
                    courtsDataSource.remove();
                    courtsDataSource.add(courts);
                    // The flag is set only after all five tables are written, so it means every
                    // table holds downloaded data.
                    vibratorAndSound.setUpdateData(true);

                    RunOnUiThread(() =>
                    {
                        progress.Dismiss();
                        ToastCustom.toast(this, "تم تحديث البيانات الأساسية", false);
                    });
                }
                catch (Exception)
                {
                    // Any exception from the network, the parsing or the database ends here and
                    // shows the no-net dialog.
                    RunOnUiThread(() =>
                    {
                        progress.Dismiss();
                        ToastCustom.dialogNoNet(this);
                    });
                }
            });
        }
    }
}
