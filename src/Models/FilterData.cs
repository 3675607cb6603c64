/*
 * A titled option with a checked flag that starts false; isChecked reads and writes the private
 * field directly.
 */
using System;

namespace  IxmeTra.Models
{
    public class FilterData
    {
        private  bool Checked = false;
        public  String title { get; set; }

        public bool isChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public FilterData(string vTitle)
        {
            this.title = vTitle;
        }
    }
}
