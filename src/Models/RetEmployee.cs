/*
 * Internal property bag with one name, several integer keys, and Fld_EmpState as its only bool;
 * its public setters let any code in the assembly change it.
 */
namespace IxmeTra.Models
{
    class RetEmployee
    {
        public RetEmployee() { }

        public int Fld_EmployeeNo { get; set; }
        public string Fld_EmployeeName { get; set; }
        public int Fld_SideNo { get; set; }
        public int Fld_SideImNo { get; set; }
        public int Fld_PlaceCourtsNo { get; set; }
        public int Fld_EmployeeStateNo { get; set; }
        public bool Fld_EmpState { get; set; }
        public int Fld_EmpJusNo { get; set; }
        public int Fld_JobTypeNo { get; set; }
    }
}
