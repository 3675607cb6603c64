/*
 * Supplies drawer rows to a ListView and holds shared typefaces with extension methods that apply
 * them. The adapter keeps a reference to the list it is given and does not copy it. It picks a row
 * layout per item from the IsChild flag and styles each title through fontListMain, so the
 * typeface fields must be set before rows are drawn for the custom face to show.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace IxmeTra.Elements
{
    public class DrawerScreenAdapter : BaseAdapter<TableItem>
    {
        List<TableItem> items;
        Activity context;
        public DrawerScreenAdapter(Activity context, List<TableItem> items) : base()
        {
            this.context = context;
            this.items = items;
        }
        /// <summary>
        /// Returns the position itself, which ListDrawerMenu's click handler relies on to index
        /// back into this adapter.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override TableItem this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        /// <summary>
        /// A fresh view is inflated on every call and convertView is ignored, so no recycled row
        /// carries over a previous item's second icon.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            View view;
            if (item.IsChild)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.drawerScreen2, null);
            }
            else
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.drawerScreen, null);
            }
            TextView heading = view.FindViewById<TextView>(Resource.Id.txtDrawer);
            ImageView iconView = view.FindViewById<ImageView>(Resource.Id.imgDrawer);
            iconView.SetImageResource(item.Icon);
            heading.Text = item.TitleItem;
            myFonts.fontListMain(heading);
            // -1 means no second icon; the imgDrawer2 view then keeps whatever its layout defines.
            if (item.Icon2 != -1)
            {
                ImageView iconView2 = view.FindViewById<ImageView>(Resource.Id.imgDrawer2);
                iconView2.SetImageResource(item.Icon2);

            }

            return view;
        }

    }

    /// <summary>
    /// The static typefaces start null, and each extension method passes the field's current value
    /// to SetTypeface, so assignment must happen before use.
    /// </summary>
    public static class myFonts
    {

        public static Typeface tfNotoKufiArabic_Bold;
        public static Typeface tfSpbldrul;
        public static Typeface tfAraAqeeq_Bold;
        public static Typeface tfAraAqeeq_ExtraBold;
        public static Typeface tfNizarBBCKurdish_Bold;
        public static Typeface tfNizarBBCKurdish_Regular;
        public static Typeface tfShahd_Font_Regular;
        public static Typeface tfFrutigerLTArabic;
        public static Typeface tfSC_REHAN;




     

        public static void fontTitle(this TextView txtView)
        {
            txtView.SetTypeface(tfNotoKufiArabic_Bold, TypefaceStyle.Normal);

        }
        public static void fontButton(this Button button)
        {
            button.SetTypeface(tfNotoKufiArabic_Bold, TypefaceStyle.Normal);
        }

        /// <summary>
        /// fontColumnTitle and both fontColumnDetails overloads apply the same face and bold style,
        /// so changing one leaves the others as they are.
        /// </summary>
        public static void fontColumnTitle(this TextView txtView)
        {
            txtView.SetTypeface(tfShahd_Font_Regular, TypefaceStyle.Bold);

        }
        public static void fontColumnDetails(this TextView txtView)
        {
            txtView.SetTypeface(tfShahd_Font_Regular, TypefaceStyle.Bold);

        }
        public static void fontColumnDetails(this EditText editText)
        {
            editText.SetTypeface(tfShahd_Font_Regular, TypefaceStyle.Bold);
        }

        public static void fontNumberOrDate(this TextView txtView)
        {
            txtView.SetTypeface(tfSC_REHAN, TypefaceStyle.Bold);

        }
        public static void fontListMain(this TextView txtView)
        {
            txtView.SetTypeface(tfNizarBBCKurdish_Bold, TypefaceStyle.Bold);

        }


    }
}
