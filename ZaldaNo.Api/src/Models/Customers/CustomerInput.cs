/*
 * Mutable set of customer personal, contact and identification fields plus four boolean flags;
 * every property defaults to null, false or the enum's zero value until set.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Customers
{
    public class CustomerInput
    {
        public string CustomerNumber { get; set; }
        public bool IsNewCustomer { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public PrimaryPhoneEnum PrimaryPhone { get; set; }
        /// <summary>
        /// Date of birth is a string, so its format is not checked here and must be parsed by
        /// whatever reads it.
        /// </summary>
        public string DateOfBirth { get; set; }
        public IdentificationTypeEnum IdType { get; set; }
        public string IdNumber { get; set; }
        public string EIN { get; set; }
        public Address CurrentAddress { get; set; }
        public bool IsUpdatedPersonalInfo { get; set; }
        public bool IsNonResidentialCustomer { get; set; }
        public bool SignUpForMyAccount { get; set; }
    }
}
