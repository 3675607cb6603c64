namespace IxmeTra.Elements
{
    /// <summary>
    /// One row of the side drawer: a title and an icon, whether it is a child row of a group, and
    /// a second icon (the group's arrow), -1 when there is none.
    /// </summary>
    public class TableItem
    {
        public string TitleItem { get; set; }
        public int Icon { get; set; }
        public bool IsChild { get; set; }
        public int Icon2 { get; set; }

        public TableItem(string titleItem, int icon, bool isChild, int icon2)
        {
            this.TitleItem = titleItem;
            this.Icon = icon;
            this.IsChild = isChild;
            this.Icon2 = icon2;
        }
    }
}
