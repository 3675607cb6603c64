/*
 * Internal property bag made up mostly of strings. fSideNo2 and datediff2 are its only integers.
 * ReceiveDate and mxdate are kept as strings, so any date handling is left to the code that reads
 * them.
 */
namespace IxmeTra.Models
{
    class RetInOutData
    {
        public RetInOutData() { }
        public string SideFromName { get; set; }
        public string SideOutName { get; set; }
        public string RecieveUserName { get; set; }
        public string ReceiveDate { get; set; }
        public string InOutSubject { get; set; }
        public string CustName { get; set; }
        public string CustMobile1 { get; set; }
        public int fSideNo2 { get; set; }
        public string fSideOutName { get; set; }
        public string mxdate { get; set; }
        public int datediff2 { get; set; }
        public string State1 { get; set; }
    }
}
