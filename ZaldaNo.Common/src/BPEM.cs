/*
 * Mutable bag of case fields (number, category, type, status, priority, description) tied to a
 * contract account ID, with no behavior of its own.
 */
namespace ZaldaNo.Common
{
    public class BPEM
    {
        public string CaseNumber { get; set; }
        public string CaseCategory { get; set; }
        public string CaseType { get; set; }
        public string Status { get; set; }
        public string Priority { get; set; }
        public string Description { get; set; }
        public string ContractAccountID { get; set; }
    }
}
