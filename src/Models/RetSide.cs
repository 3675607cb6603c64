/*
 * Internal pair of an integer key and its name.
 */
namespace IxmeTra.Models
{
    class RetSide
    {
        public RetSide() { }

        public int Fld_SideNo { get; set; }
        public string Fld_SideName { get; set; }
    }
}
