/*
 * Adapter that shows a list of strings in a spinner and highlights one chosen row. The base
 * ArrayAdapter inflates each row from spinner_item. setSelectedPosition stores the index and asks
 * for a redraw. GetView then colors the rows.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace IxmeTra.Elements
{
    public class SpinnerAdapter : ArrayAdapter<string>
    {
        private Activity context;
        private List<string> items;
        /// <summary>
        /// -1 matches no position, because positions start at 0, so no row is highlighted until a
        /// selection is set.
        /// </summary>
        private int selectedPosition = -1;

        public SpinnerAdapter(Activity context, List<string> items) : base(context, Resource.Layout.spinner_item, items)
        {
            this.context = context;
            this.items = items;
        }

        public void setSelectedPosition(int position)
        {
            this.selectedPosition = position;
            // Forces the list to rebind its rows so the new highlight appears.
            NotifyDataSetChanged();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = base.GetView(position, convertView, parent);
            // textViewRow must exist in spinner_item, or the color calls below fail on a null
            // view.
            TextView textView = view.FindViewById<TextView>(Resource.Id.textViewRow);
            // Take care of the selected item
            if (position == selectedPosition)
            {
                textView.SetBackgroundColor(Color.LightBlue);
                textView.SetTextColor(Color.White);
            }
            else
            {
                // This reset is needed because recycled row views keep the colors of the row they
                // last showed.
                textView.SetBackgroundColor(Color.Transparent);
                textView.SetTextColor(Color.Black);
            }
            return view;
        }
    }
}
