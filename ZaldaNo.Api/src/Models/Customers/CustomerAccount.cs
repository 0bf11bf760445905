/*
 * Immutable snapshot of one account, with number, relationship type, service address, amount due
 * and active flag all fixed by the constructor.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Customers
{
    public class CustomerAccount 
    {
        public AccountNumber Number { get; }
        public RelationshipTypeEnum RelationshipType { get; }
        public Address ServiceAddress { get; }
        /// <summary>
        /// Stored as decimal, so amounts keep exact cents without binary floating-point rounding.
        /// </summary>
        public decimal AmountDue { get; }
        public bool IsActive { get; }

        public CustomerAccount(AccountNumber number, RelationshipTypeEnum relationshipType, Address serviceAddress, decimal amountDue, bool isActive)
        {
            Number = number;
            RelationshipType = relationshipType;
            ServiceAddress = serviceAddress;
            AmountDue = amountDue;
            IsActive = isActive;
        }
    }
}
