/*
 * Shows a list of RetInOutData records in an Android list view, one row per record. Each row comes
 * from a single layout, its ten text columns are filled from one record's fields, and font helpers
 * are applied to those columns and to the matching headings. The adapter keeps references to the
 * caller's activity and list and reads them on every call, so Count, the indexer and GetView all
 * follow whatever the list holds at that moment.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using IxmeTra.Elements;
using IxmeTra.Models;

namespace IxmeTra
{
    class HomeScreenAdapter2 : BaseAdapter<RetInOutData>
    {

        /// <summary>
        /// The constructor stores the caller's list reference, so later changes to that list appear
        /// at the next refresh of the list view.
        /// </summary>
        List<RetInOutData> items;
        /// <summary>
        /// Supplies the LayoutInflater that builds new rows.
        /// </summary>
        Activity context;
        public HomeScreenAdapter2(Activity context, List<RetInOutData> items) : base()
        {
            this.context = context;
            this.items = items;
        }
        public override long GetItemId(int position)
        {

            // The id follows the row's place, not the record, so after an insert at index 0 every
            // later record gets a new id.
            return position;
        }
        public override RetInOutData this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            // Position must lie in 0..Count-1, otherwise the List indexer throws
            // ArgumentOutOfRangeException.
            RetInOutData item = items[position];


            // A reused row still shows its previous record, so all ten columns below must be
            // overwritten.
            View view = convertView;


            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.HomeScreenLayout2, null);

            // Column N is the data cell under heading N.
            view.FindViewById<TextView>(Resource.Id.textViewColumn1).Text = item.SideFromName;
            view.FindViewById<TextView>(Resource.Id.textViewColumn2).Text = item.SideOutName;
            view.FindViewById<TextView>(Resource.Id.textViewColumn3).Text = item.InOutSubject;
            view.FindViewById<TextView>(Resource.Id.textViewColumn4).Text = item.State1;
            view.FindViewById<TextView>(Resource.Id.textViewColumn5).Text = item.fSideOutName;
            view.FindViewById<TextView>(Resource.Id.textViewColumn6).Text = item.mxdate;
            view.FindViewById<TextView>(Resource.Id.textViewColumn7).Text = item.CustName;
            view.FindViewById<TextView>(Resource.Id.textViewColumn8).Text = item.CustMobile1;
            view.FindViewById<TextView>(Resource.Id.textViewColumn9).Text = item.RecieveUserName;
            view.FindViewById<TextView>(Resource.Id.textViewColumn10).Text = item.ReceiveDate;


            // Styling runs again for reused rows as well; columns 6, 8 and 10 use fontNumberOrDate
            // and the rest use fontColumnDetails.
            myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.textViewColumn1));
            myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.textViewColumn2));
            myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.textViewColumn3));
            myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.textViewColumn4));
            myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.textViewColumn5));
            myFonts.fontNumberOrDate(view.FindViewById<TextView>(Resource.Id.textViewColumn6));
            myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.textViewColumn7));
            myFonts.fontNumberOrDate(view.FindViewById<TextView>(Resource.Id.textViewColumn8));
            myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.textViewColumn9));
            myFonts.fontNumberOrDate(view.FindViewById<TextView>(Resource.Id.textViewColumn10));
            // The headings are found inside each row view, so every inflated row carries its own
            // ten headings, each set to the title style.
            myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.textViewColHead1));
            myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.textViewColHead2));
            myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.textViewColHead3));
            myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.textViewColHead4));
            myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.textViewColHead5));
            myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.textViewColHead6));
            myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.textViewColHead7));
            myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.textViewColHead8));
            myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.textViewColHead9));

            myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.textViewColHead10));





            return view;
        }
    }
}
