/*
 * Internal property bag: Fld_SideNo and Fld_SideImpNo with one name string.
 */
namespace IxmeTra.Models
{
    class RetSideImp
    {
        public RetSideImp() { }
        public int Fld_SideNo { get; set; }
        public int Fld_SideImpNo { get; set; }
        public string Fld_SideImpName { get; set; }

    }
}
