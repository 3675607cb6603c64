/*
 * Internal property bag for one sitting row. Fld_SeatNo is its only integer; both dates and
 * Fld_SeatIndex are strings, kept as text with no parsing here.
 */
using System;

namespace IxmeTra.Models
{
    class RetSittingsData
    {
        public RetSittingsData() { }
        public String Fld_CaseMachineNo { get; set; }
        public String Fld_CaseHandlyNo { get; set; }
        public int Fld_SeatNo { get; set; }
        public String Fld_SeatDate { get; set; }
        public String Fld_StateName { get; set; }
        public String Fld_EmployeeName { get; set; }
        public String Fld_EmployeeName5 { get; set; }
        public String Fld_SitDecisson { get; set; }
        public String Fld_NextSeatDate { get; set; }
        public String Fld_SeatIndex { get; set; }
    }
}
