/*
 * Internal property bag for one record, created empty and filled through its setters. The leading
 * fields are strings, including wdImage. The integer fields at the end sit beside string fields
 * with matching stems, such as Fld_SideNo and Fld_SideName.
 */
namespace IxmeTra.Models
{
    class RetwardenData
    {
        public RetwardenData() { }

        public string wdname { get; set; }
        public string Fld_Birth_date { get; set; }
        public string Fld_Birth_place { get; set; }
        /// <summary>
        /// Fld_warant_No is the only integer among the leading fields; every other field up to
        /// wdImage is a string.
        /// </summary>
        public int Fld_warant_No { get; set; }
        public string Fld_warant_date { get; set; }
        public string Fld_home_phone { get; set; }
        public string Fld_Valage { get; set; }
        public string Fld_Addres { get; set; }
        public string Fld_StopDate { get; set; }
        public string Fld_notes { get; set; }
        public string Fld_AminStat { get; set; }
        public string Fld_SideName { get; set; }
        public string Fld_SideImpName { get; set; }
        public string Fld_PlaceName { get; set; }
        public string Fld_ProvincesName { get; set; }
        public string wdImage { get; set; }

        public int Fld_SideNo { get; set; }
        public int Fld_PlaceNo { get; set; }
        public int Fld_SideImpNo { get; set; }
        public int Fld_ProvincesNo { get; set; }
        public int Fld_AminStatNo { get; set; }
    }
}
