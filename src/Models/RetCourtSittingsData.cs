/*
 * Property bag with the same field names as RetCaseData plus Number, except that three of its
 * dates are DateTime rather than string. The class has no access modifier, so it is internal to
 * its assembly. It declares no constructor, so only the default parameterless one exists.
 */
using System;

namespace IxmeTra.Models
{
    class RetCourtSittingsData
    {
        public int Fld_AllStateNo { get; set; }
        public int Fld_StateNo { get; set; }
        public string Fld_AllStateName { get; set; }
        public string Fld_StateName { get; set; }
        public string Fld_CaseMachineNo { get; set; }
        public string Fld_CaseHandlyNo { get; set; }
        public string Fld_CaseCrimes { get; set; }
        public string Fld_InfoDate { get; set; }
        public string Fld_InfoRequst { get; set; }
        public int Fld_SideNo { get; set; }
        public int Fld_SideImNo { get; set; }
        public int Fld_PlaceCourtsNo { get; set; }
        public int Fld_KindCaseNo { get; set; }
        public int Fld_OrderType { get; set; }
        public string Fld_VictimTo { get; set; }
        public string Fld_VictimFrom { get; set; }
        /// <summary>
        /// Fld_ImportDate, Fld_CaseStateDate and Fld_CaseNextSeatDate are DateTime, so an unset
        /// value holds DateTime.MinValue instead of null; the other date-like fields stay strings.
        /// </summary>
        public DateTime Fld_ImportDate { get; set; }
        public DateTime Fld_CaseStateDate { get; set; }
        public int Fld_KindCasePrimNo { get; set; }
        public int Fld_ImportSideNo { get; set; }
        public int Fld_ImportPlaceCourtNo { get; set; }
        public int Fld_AllCaseInfoEntry { get; set; }
        public int Fld_AllCaseDecideEntry { get; set; }
        public int Fld_CaseDecideEntry { get; set; }
        public string Fld_FirstImportDate { get; set; }
        public string Fld_FirstSettingDate { get; set; }
        public DateTime Fld_CaseNextSeatDate { get; set; }
        public string Fld_CaseLastSeatDate { get; set; }
        public int Fld_CaseSeatCount { get; set; }
        public string Fld_EmployeeName { get; set; }
        public string Fld_EmployeeName1 { get; set; }
        public int Fld_CaseOverFlag { get; set; }
        public string Fld_SideName { get; set; }
        public string Fld_SideImName { get; set; }
        public string Fld_PlaceCourtsName { get; set; }
        public string Fld_KindCaseType { get; set; }
        public string Fld_KindCasePrimName { get; set; }
        public string Fld_OrderTypeName { get; set; }
        public string Fld_CaseIndex { get; set; }

        /// <summary>
        /// The only member with no counterpart in RetCaseData.
        /// </summary>
        public String Number { get; set; }

    }
}
