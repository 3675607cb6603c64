/*
 * Shows a list of court-sitting records as rows in an Android list view. For each row, GetView
 * reuses the recycled row view, or inflates the CourtSittingsStyle1 layout when there is none. It
 * then copies the record's fields into the row's text views. Finally it passes each value view and
 * each label view (ids starting with ltxt) to one of three helpers on Elements.myFonts. The
 * adapter shares the caller's list rather than copying it, so Count, the indexer and GetView all
 * read whatever that list holds at the time.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.IO;
using IxmeTra.Models;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace IxmeTra
{
    class HomeScreenAdapter3 : BaseAdapter<RetCourtSittingsData>
    {
        /// <summary>
        /// This is the same list object the caller passed in, not a copy, so the caller's later
        /// edits show through here; a null list would make Count throw.
        /// </summary>
        List<RetCourtSittingsData> items;
        /// <summary>
        /// Used only for its LayoutInflater when a row view has to be created.
        /// </summary>
        Activity context;
        public HomeScreenAdapter3(Activity context, List<RetCourtSittingsData> items)
        {
            this.context = context;
            this.items = items;
        }
        /// <summary>
        /// The id is just the position, so an id follows the slot and not the record: after the
        /// list changes, id 3 may refer to a different record.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Uses List indexing directly, so a position outside 0 to Count - 1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override RetCourtSittingsData this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // convertView is a row that has scrolled off screen and is handed back for reuse, so
            // most calls skip inflation.
            View view = convertView;
            RetCourtSittingsData v = items[position];

            if (view == null) // otherwise create a new one
                view = context.LayoutInflater.Inflate(Resource.Layout.CourtSittingsStyle1, null);
            // Every text view is assigned on every call because a recycled row still shows the
            // previous record's text.
            view.FindViewById<TextView>(Resource.Id.txtCaseHandlyNo).Text = v.Fld_CaseHandlyNo;
            view.FindViewById<TextView>(Resource.Id.txtSideName).Text = v.Fld_SideName;
            view.FindViewById<TextView>(Resource.Id.txtSideImName).Text = v.Fld_SideImName;
            view.FindViewById<TextView>(Resource.Id.txtPlaceCourtsName).Text = v.Fld_PlaceCourtsName;
            view.FindViewById<TextView>(Resource.Id.txtOrderTypeName).Text = v.Fld_OrderTypeName;
            // Two fields are joined with " - ", for example "A" and "B" give "A - B"; C#
            // concatenation treats a null part as empty, so a null first part gives " - B".
            view.FindViewById<TextView>(Resource.Id.txtKindCasePrimName).Text = v.Fld_KindCaseType + " - " + v.Fld_KindCasePrimName;
            view.FindViewById<TextView>(Resource.Id.txtVictimFrom).Text = v.Fld_VictimFrom;
            view.FindViewById<TextView>(Resource.Id.txtVictimTo).Text = v.Fld_VictimTo;
            view.FindViewById<TextView>(Resource.Id.txtCaseCrimes).Text = v.Fld_CaseCrimes;
            view.FindViewById<TextView>(Resource.Id.txtInfoDate).Text = v.Fld_InfoDate;
            view.FindViewById<TextView>(Resource.Id.txtFirstSettingDate).Text = v.Fld_FirstSettingDate;
            view.FindViewById<TextView>(Resource.Id.txtCaseLastSeatDate).Text = v.Fld_CaseLastSeatDate;
            // This is the only value passed through ToString before display; every other value is
            // assigned as is.
            view.FindViewById<TextView>(Resource.Id.txtCaseSeatCount).Text = v.Fld_CaseSeatCount.ToString();
            // Joined the same way as the case-kind line above.
            view.FindViewById<TextView>(Resource.Id.txtStateName).Text = v.Fld_AllStateName + " - " + v.Fld_StateName;
            view.FindViewById<TextView>(Resource.Id.txtEmployeeName).Text = v.Fld_EmployeeName;
            view.FindViewById<TextView>(Resource.Id.txtEmployeeName1).Text = v.Fld_EmployeeName1;
            view.FindViewById<TextView>(Resource.Id.txtNumber).Text = v.Number;

            // Fonts are reapplied on every call, including for recycled rows. fontNumberOrDate is
            // used for the case number, the three dates, the seat count and Number, while the
            // other value views get fontColumnDetails.
            Elements.myFonts.fontNumberOrDate(view.FindViewById<TextView>(Resource.Id.txtCaseHandlyNo));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtSideName));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtSideImName));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtPlaceCourtsName));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtOrderTypeName));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtKindCasePrimName));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtVictimFrom));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtVictimTo));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtCaseCrimes));
            Elements.myFonts.fontNumberOrDate(view.FindViewById<TextView>(Resource.Id.txtInfoDate));
            Elements.myFonts.fontNumberOrDate(view.FindViewById<TextView>(Resource.Id.txtFirstSettingDate));
            Elements.myFonts.fontNumberOrDate(view.FindViewById<TextView>(Resource.Id.txtCaseLastSeatDate));
            Elements.myFonts.fontNumberOrDate(view.FindViewById<TextView>(Resource.Id.txtCaseSeatCount));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtStateName));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtEmployeeName));
            Elements.myFonts.fontColumnDetails(view.FindViewById<TextView>(Resource.Id.txtEmployeeName1));
            Elements.myFonts.fontNumberOrDate(view.FindViewById<TextView>(Resource.Id.txtNumber));

            // The ltxt label views get fontColumnTitle; their Text is never set here, so their
            // wording comes from the layout.
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtCaseHandlyNo));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtSideName));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtSideImName));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtKindCasePrimName));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtInfoDate));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtFirstSettingDate));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtCaseLastSeatDate));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtCaseSeatCount));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtPlaceCourtsName));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtStateName));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtOrderTypeName));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtCaseCrimes));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtEmployeeName));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtEmployeeName1));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtVictimFrom));
            Elements.myFonts.fontColumnTitle(view.FindViewById<TextView>(Resource.Id.ltxtVictimTo));

            // The same view is returned whether it was recycled or newly inflated.
            return view;
        }
    }
}
