/*
 * Immutable contact record pairing a customer number with name, phone, email and address; values
 * are stored as passed, nulls included, and the employer phone defaults to null when omitted.
 */
using Newtonsoft.Json;
using ZaldaNo.Common.Extensions;

namespace ZaldaNo.Common
{
    public class Contact
    {
        public CustomerNumber Number { get; }
        public string FirstName { get; }
        public string LastName { get; }
        public PhoneNumber Telephone { get; }
        public string EmailAddress { get; }
        public Address Address { get; }
        public PhoneNumber EmployerPhone { get; }

        public Contact(CustomerNumber number, string firstName, string lastName, PhoneNumber telephone, string emailAddress, Address address, PhoneNumber employerPhone = null)
        {
            this.Number = number;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.Telephone = telephone;
            this.EmailAddress = emailAddress;
            this.Address = address;
            this.EmployerPhone = employerPhone;
        }
    }
}
