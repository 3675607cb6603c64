/*
 * Internal property bag with one name field and four integer keys: the same three as RetPlace plus
 * Fld_ProvincesNo.
 */
namespace IxmeTra.Models
{
    class RetProvince
    {
        public RetProvince() { }

        public int Fld_SideNo { get; set; }
        public int Fld_SideImpNo { get; set; }
        public int Fld_PlaceNo { get; set; }
        public int Fld_ProvincesNo { get; set; }
        public string Fld_ProvincesName { get; set; }
    }
}
