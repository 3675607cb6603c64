using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using IxmeTra.Elements;
using System.Collections.Generic;

namespace IxmeTra
{
    /// <summary>
    /// The home screen: it loads what every other screen shares (typefaces, the click sound, the
    /// drawer's state), then opens the screens from its six buttons and the side drawer. It is not
    /// tracked in listActivityIsOpen, so it stays when a drawer choice closes the others.
    /// </summary>
    [Activity(Label = "@string/app_name", MainLauncher = true, Theme = "@style/AppTheme.NoActionBar")]
    public class MainActivity : Activity
    {
        ListDrawerMenu listDrawerMenu;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            myFonts.tfNotoKufiArabic_Bold = Typeface.CreateFromAsset(Assets, "fonts/NotoKufiArabic-Bold.ttf");
            myFonts.tfShahd_Font_Regular = Typeface.CreateFromAsset(Assets, "fonts/Shahd_Font_Regular.ttf");
            myFonts.tfSC_REHAN = Typeface.CreateFromAsset(Assets, "fonts/SC_REHAN.ttf");
            myFonts.tfNizarBBCKurdish_Bold = Typeface.CreateFromAsset(Assets, "fonts/NizarBBCKurdish-Bold.ttf");
            VibratorAndSound.soundID = VibratorAndSound.Pool.Load(this, Resource.Raw.click, 1);

            ListDrawerMenu.listActivityIsOpen = new List<Activity>();
            ListDrawerMenu.createListItem();
            ListView listView = FindViewById<ListView>(Resource.Id.listDrawer);
            listDrawerMenu = new ListDrawerMenu(this, listView);
            listView.ItemClick += (sender, e) =>
            {
                if (listDrawerMenu.type != null) StartActivity(listDrawerMenu.type);
            };

            int[] buttons = { Resource.Id.btnSearchListAmeens, Resource.Id.btnSearchListAmeens2, Resource.Id.btnSittings,
                Resource.Id.btnSearchCases, Resource.Id.btnTreatment, Resource.Id.btnInformation };
            foreach (int id in buttons)
            {
                Button button = FindViewById<Button>(id);
                button.fontButton();
                button.Click += (sender, e) =>
                {
                    new VibratorAndSound(this).click();
                    StartActivity(drawerMenu.menuClick(this, id));
                };
            }
        }
    }
}
