/*
 * Immutable customer view holding identity, contact details, an optional primary phone choice, a
 * mailing address and the linked accounts. The constructor copies the account list into an
 * ImmutableList, so later changes to the caller's list do not affect this object.
 */
using ZaldaNo.Common;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Customers
{
    public class CustomerResult
    {
        public CustomerNumber Number { get; }
        public string UserId { get; }
        public string UserEmail { get; }
        public string CommunicationEmail { get; }
        public string FirstName { get; }
        public string LastName { get; }
        public PhoneNumber Telephone { get; }
        public PhoneNumber Mobile { get; }
        /// <summary>
        /// Nullable, so a customer with no primary phone preference is represented as null rather
        /// than the enum's zero value.
        /// </summary>
        public PrimaryPhoneEnum? PrimaryPhone { get; }
        public Address MailingAddress { get; }
        public ImmutableList<CustomerAccount> Accounts { get; }

        public CustomerResult(
            CustomerNumber number,
            string userId,
            string userEmail,
            string communicationEmail,
            string firstName,
            string lastName,
            PhoneNumber telephone,
            PhoneNumber mobile,
            PrimaryPhoneEnum? primaryPhone,
            Address mailingAddress,
            IList<CustomerAccount> accounts)
        {
            Number = number;
            UserId = userId;
            UserEmail = userEmail;
            CommunicationEmail = communicationEmail;
            FirstName = firstName;
            LastName = lastName;
            Telephone = telephone;
            Mobile = mobile;
            PrimaryPhone = primaryPhone;
            MailingAddress = mailingAddress;
            // A null accounts argument becomes an empty immutable list, so Accounts is never null;
            // for example, passing null gives Count 0.
            Accounts = accounts?.ToImmutableList() ?? new List<CustomerAccount>().ToImmutableList();
        }
    }
}
