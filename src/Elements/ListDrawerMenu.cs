/*
 * Builds the navigation drawer's entries and reacts to taps on them. The entry list and the
 * open-activity list are static, so every drawer instance shows and changes the same state.
 * createListItem must run before the constructor, which hands the static entry list to a new
 * DrawerScreenAdapter. A tap on the first entry rebuilds the list with its two child rows shown or
 * hidden. Other taps choose a view type, and when one is chosen every activity in
 * listActivityIsOpen is finished and that list is reset.
 */
using System;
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
    class ListDrawerMenu
    {
        /// <summary>
        /// Toggling the first entry replaces this list with a new one rather than editing it in
        /// place, so the expanded or collapsed state carries over to the next drawer built from it.
        /// </summary>
        public static List<TableItem> listItem;
        /// <summary>
        /// Must be non-null before the first tap that chooses a view type, since that tap reads its
        /// Count.
        /// </summary>
        public static List<Activity> listActivityIsOpen;
        private ListView listDrawer;
        private Activity context;

        /// <summary>
        /// Builds the collapsed six-entry list only while listItem is null, so later calls keep the
        /// stored list whether it is expanded or not.
        /// </summary>
        public  static void createListItem()
        {
            if (ListDrawerMenu.listItem == null)
            {
                ListDrawerMenu.listItem = new List<TableItem>();
                ListDrawerMenu.listItem.Add(new TableItem("الأمناء الشرعيين", Resource.Drawable.newAmeen, false, Resource.Drawable.arrow));
                ListDrawerMenu.listItem.Add(new TableItem("الجلسات اليومية", Resource.Drawable.sittingBar, false, -1));
                ListDrawerMenu.listItem.Add(new TableItem("القضايا", Resource.Drawable.newCase, false, -1));
                ListDrawerMenu.listItem.Add(new TableItem("المعاملات", Resource.Drawable.newTreatment, false, -1));
                ListDrawerMenu.listItem.Add(new TableItem("الإعدادات", Resource.Drawable.newOptions, false, -1));
                ListDrawerMenu.listItem.Add(new TableItem("معلومات التطبيق", Resource.Drawable.newInfo, false, -1));
            }
        }
        /// <summary>
        /// Each tap sets this: null for the first entry or when data is missing, otherwise the
        /// chosen view type. In this class only its null check is used, and that check decides
        /// whether open activities are finished.
        /// </summary>
        public Type type = null;


        /// <summary>
        /// Expects listItem to be built already; a null list would reach the adapter, whose Count
        /// reads it.
        /// </summary>
        public ListDrawerMenu(Activity context,ListView listDrawer)
        {
            this.context = context;
            this.listDrawer = listDrawer;
            this.listDrawer.Adapter = new DrawerScreenAdapter(context, ListDrawerMenu.listItem);
            this.listDrawer.ItemClick += this.ListDrawer_ItemClick;
        }

        private void ListDrawer_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            new VibratorAndSound(this.context).click();
            // e.Id is the list position, because DrawerScreenAdapter.GetItemId returns the
            // position; the item is read from the list this drawer shows.
            var item = ((DrawerScreenAdapter)listDrawer.Adapter)[(int)e.Id];
            // Reset so that a tap which chooses nothing does not keep the previous tap's type.
            type = null;
            if (item.TitleItem.Equals("معلومات التطبيق"))
            {
                type = typeof(InformationView);
            }
            else if (item.TitleItem.Equals("الإعدادات"))
            {
                type = typeof(ViewOptions);
            }
            else if (item.TitleItem.Equals("الأمناء الشرعيين"))
            {
                // Icon2 serves as the expanded flag: arrowTop means the child rows are showing, so
                // this branch collapses the list back to six entries.
                if (item.Icon2 == Resource.Drawable.arrowTop)
                {
                    ListDrawerMenu.listItem = new List<TableItem>();
                    ListDrawerMenu.listItem.Add(new TableItem("الأمناء الشرعيين", Resource.Drawable.newAmeen, false, Resource.Drawable.arrow));
                    ListDrawerMenu.listItem.Add(new TableItem("الجلسات اليومية", Resource.Drawable.sittingBar, false, -1));
                    ListDrawerMenu.listItem.Add(new TableItem("القضايا", Resource.Drawable.newCase, false, -1));
                    ListDrawerMenu.listItem.Add(new TableItem("المعاملات", Resource.Drawable.newTreatment, false, -1));
                    ListDrawerMenu.listItem.Add(new TableItem("الإعدادات", Resource.Drawable.newOptions, false, -1));
                    ListDrawerMenu.listItem.Add(new TableItem("معلومات التطبيق", Resource.Drawable.newInfo, false, -1));
                
                }
                else
                {
                    // Expanding inserts two child rows (IsChild true, empty icon) right after the
                    // first entry, eight entries in all, and switches that entry's arrow to
                    // arrowTop.
                    ListDrawerMenu.listItem = new List<TableItem>();
                    ListDrawerMenu.listItem.Add(new TableItem("الأمناء الشرعيين", Resource.Drawable.newAmeen, false, Resource.Drawable.arrowTop));
                    ListDrawerMenu.listItem.Add(new TableItem("بالمنطقة", Resource.Drawable.empty, true, -1));
                    ListDrawerMenu.listItem.Add(new TableItem("برقم الترخيص", Resource.Drawable.empty, true, -1));
                    ListDrawerMenu.listItem.Add(new TableItem("الجلسات اليومية", Resource.Drawable.sittingBar, false, -1));
                    ListDrawerMenu.listItem.Add(new TableItem("القضايا", Resource.Drawable.newCase, false, -1));
                    ListDrawerMenu.listItem.Add(new TableItem("المعاملات", Resource.Drawable.newTreatment, false, -1));
                    ListDrawerMenu.listItem.Add(new TableItem("الإعدادات", Resource.Drawable.newOptions, false, -1));
                    ListDrawerMenu.listItem.Add(new TableItem("معلومات التطبيق", Resource.Drawable.newInfo, false, -1));
                }
                // A new adapter is needed because the current one still holds the previous list
                // object.
                listDrawer.Adapter = new DrawerScreenAdapter(this.context, ListDrawerMenu.listItem);
                
            }
            else if (item.TitleItem.Equals("المعاملات"))
            {
                type = typeof(TreatmentView);
            }else if (item.TitleItem.Equals("برقم الترخيص"))
            {
                type = typeof(AmeenSearchView2);
            }
            else
            {
                // These three targets need isUpdateData to be true; otherwise a no-data dialog is
                // shown and type stays null, so nothing is finished.
                if (new VibratorAndSound(this.context).isUpdateData())
                {
                    if (item.TitleItem.Equals("الجلسات اليومية"))
                    {
                        type = typeof(SittingView);
                    }
                    else if (item.TitleItem.Equals("القضايا"))
                    {
                        type = typeof(CaseSearchView);
                    }
                    else if (item.TitleItem.Equals("بالمنطقة"))
                    {
                        type = typeof(AmeenSearchView);
                    }
                   
                }
                else
                {
                    ToastCustom.dialogNoData(context);
                }
               


            }
            if (type!=null) {
                // Finishes activities by index over the current list, then replaces it with a new
                // empty list instead of clearing it.
                for (int i = 0; i < ListDrawerMenu.listActivityIsOpen.Count; i++)
                {
                    ListDrawerMenu.listActivityIsOpen[i].Finish();
                }
                ListDrawerMenu.listActivityIsOpen = new List<Activity>();

            }
        }
    }
}
