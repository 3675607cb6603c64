/*
 * Court entry pairing one name with three integer keys; the property names use a lowercase fld_
 * prefix, unlike most models here.
 */
namespace IxmeTra.Models
{
    public class RetCourts
    {
        public RetCourts() { }
        public int fld_PlaceCourtsNo { get; set; }
        public int fld_SideImNo { get; set; }
        public int fld_CourtTypeNo { get; set; }
        public string fld_PlaceCourtsName { get; set; }
    }
}
