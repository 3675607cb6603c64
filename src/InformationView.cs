/*
 * Shows the app's name and version below the side drawer that the screens share. OnCreate inflates
 * the layout and adds the activity to ListDrawerMenu.listActivityIsOpen, which
 * MainActivity.OnCreate replaces with a new list. It then builds the drawer list, whose row clicks
 * start listDrawerMenu.type when that is not null. Last, it styles the two text views with
 * fontTitle and fontColumnDetails.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using IxmeTra.Elements;

namespace IxmeTra
{
    /// <summary>
    /// The app's name and version, from strings.xml.
    /// </summary>
    [Activity(Label = "", Theme = "@style/AppTheme.NoActionBar")]
    public class InformationView : Activity
    {
        ListDrawerMenu listDrawerMenu;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_information);
            ListDrawerMenu.listActivityIsOpen.Add(this);

            ListView listView = FindViewById<ListView>(Resource.Id.listDrawer);
            listDrawerMenu = new ListDrawerMenu(this, listView);
            listView.ItemClick += (sender, e) =>
            {
                if (listDrawerMenu.type != null) StartActivity(listDrawerMenu.type);
            };

            FindViewById<TextView>(Resource.Id.txtAppName).fontTitle();
            FindViewById<TextView>(Resource.Id.txtVersion).fontColumnDetails();
        }
    }
}
