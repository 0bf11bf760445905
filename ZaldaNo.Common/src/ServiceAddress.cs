/*
 * Immutable service location: an Address with its address ID, premise ID, premise type code and
 * name, and the contract account number it belongs to.
 */
using Newtonsoft.Json;

namespace ZaldaNo.Common
{
    public class ServiceAddress
    {
        public Address Address { get; }
        public string AddressId { get; }
        public string PremiseId { get; }
        public string PremiseType { get; }
        public string PremiseTypeName { get; }
        public AccountNumber ContractAccountID { get; }

        /// <summary>
        /// The accountNumber argument is what ContractAccountID returns.
        /// </summary>
        [JsonConstructor]
        public ServiceAddress(Address address, string addressId, string premiseId, string premiseType, string premiseTypeName, AccountNumber accountNumber)
        {
            this.Address = address;
            this.AddressId = addressId;
            this.PremiseId = premiseId;
            this.PremiseType = premiseType;
            this.PremiseTypeName = premiseTypeName;
            this.ContractAccountID = accountNumber;
        }
    }
}
