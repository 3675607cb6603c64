/*
 * Internal property bag holding one place name with three integer keys.
 */
namespace IxmeTra.Models
{
    class RetPlace
    {
        public RetPlace() { }
        public int Fld_SideNo { get; set; }
        public int Fld_SideImpNo { get; set; }
        public int Fld_PlaceNo { get; set; }
        public string Fld_PlaceName { get; set; }
    }
}
