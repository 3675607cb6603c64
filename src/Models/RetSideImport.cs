/*
 * Public pair of a key and a name, using the lowercase fld_ prefix.
 */
namespace IxmeTra.Models
{
    public class RetSideImport
    {
        public RetSideImport() { }
        public int fld_SideImNo { get; set; }
        public string fld_SideImName { get; set; }
    }
}
