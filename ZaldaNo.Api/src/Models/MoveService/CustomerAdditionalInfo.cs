/*
 * Optional extra customer details grouped into co-tenant, employer and emergency contact fields,
 * each group paired with its own updated flag. The string fields stay null until set.
 */
namespace ZaldaNo.Api.Models.MoveService
{
    public class CustomerAdditionalInfo
    {
        public string CoTenantBusinessPartnerId { get; set; }
        public string CoTenantFirstName { get; set; }
        public string CoTenantLastName { get; set; }
        public string CoTenantPhone { get; set; }
        public string EmployerName { get; set; }
        public string EmployerAddressLine1 { get; set; }
        public string EmployerCity { get; set; }
        public string EmployerState { get; set; }
        public string EmployerZipCode { get; set; }
		public string EmployerPhone { get; set; }
        public string EmergencyBusinessPartnerId { get; set; }
        public string EmergencyContactFirstName { get; set; }
        public string EmergencyContactLastName { get; set; }
        public string EmergencyContactPhone { get; set; }
        public string EmergencyContactAddressLine1 { get; set; }
        public string EmergencyContactCity { get; set; }
        public string EmergencyContactState { get; set; }
        public string EmergencyContactZipCode { get; set; }
        /// <summary>
        /// The = false initializers match bool's default, so removing them changes nothing; each
        /// flag sits beside the group of fields its name refers to.
        /// </summary>
        public bool IsCoTenantInfoUpdated { get; set; } = false;
        public bool IsEmployerInfoUpdated { get; set; } = false;
        public bool IsEmergencyContactInfoUpdated { get; set; } = false;
    }
}
