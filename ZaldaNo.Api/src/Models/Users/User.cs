/*
 * Profile of a user, built through one constructor that takes every field. Identity, contact,
 * account and membership data are get-only, while the title, address, extra phone numbers, second
 * email and update date also have public setters. Each collection argument is copied into an
 * immutable list or dictionary, and null becomes empty. As a result the collection properties are
 * never null, and later changes to the caller's collections do not reach the user.
 */
using ZaldaNo.Common;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Users
{
    public class User
    {
        public string UserId { get; }
        public string Email { get; }
        public string FirstName { get; }
        public string LastName { get; }
        public string KubraToken { get; }
        public PhoneNumber MobilePhone { get; }
        public bool UserSyncRequired { get; }
        public ImmutableList<AccountNumber> Accounts { get; }
        public ImmutableList<Municipality> Municipalities { get; }
        public ImmutableList<string> Suppliers { get; }
        public string ThirdParty { get; }
        /// <summary>
        /// Built from the given IDictionary&lt;County, bool&gt;, and a null argument gives an empty
        /// dictionary rather than null.
        /// </summary>
        public ImmutableDictionary<County, bool> DSSCounties { get; }
        public ImmutableList<string> Groups { get; }
        public string Contractor { get; }
        public UserStatus Status { get; }
        /// <summary>
        /// From here down the properties have public setters, so they can change after
        /// construction, while the ones above cannot.
        /// </summary>
        public string Title { get; set; }
        public string StreetAddress { get; set; }
        public string SecondStreetAddress { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public PhoneNumber PrimaryPhone { get; set; }
        public PhoneNumber SecondMobilePhone { get; set; }
        public PhoneNumber Fax { get; set; }
        public PhoneNumber AfterHoursPhone { get; set; }
        public string SecondEmail { get; set; }
        public DateTime? UpdateDate { get; set; }

        /// <summary>
        /// The parameter order differs from the property order: userSyncRequired and status come
        /// after contractor, and title through updateDate follow them. Many parameters share the
        /// string or PhoneNumber type, so a swapped argument still compiles.
        /// </summary>
        public User(
            string userId,
            string email,
            string firstName,
            string lastName,
            string kubraToken,
            PhoneNumber mobilePhone,
            IList<AccountNumber> accounts,
            IList<Municipality> municipalities,
            IList<string> suppliers,
            string thirdParty,
            IDictionary<County, bool> dssCounties,
            IList<string> groups,
            string contractor,
            bool userSyncRequired,
            UserStatus status,
            string title,
            string streetAddress,
            string secondStreetAddress,
            string city,
            string zipCode,
            PhoneNumber primaryPhone,
            PhoneNumber secondMobilePhone,
            PhoneNumber fax,
            PhoneNumber afterHoursPhone,
            string secondEmail,
            DateTime? updateDate
            )
        {
            UserId = userId;
            Email = email;
            FirstName = firstName;
            LastName = lastName;
            KubraToken = kubraToken;
            MobilePhone = mobilePhone;
            // For example, a null accounts argument gives an empty ImmutableList<AccountNumber>. A
            // list of two accounts gives an immutable copy of those two, which stays the same if
            // the caller later adds a third.
            Accounts = accounts?.ToImmutableList() ?? new List<AccountNumber>().ToImmutableList();
            Municipalities = municipalities?.ToImmutableList() ?? new List<Municipality>().ToImmutableList();
            Suppliers = suppliers?.ToImmutableList() ?? new List<string>().ToImmutableList();
            ThirdParty = thirdParty;
            DSSCounties = dssCounties?.ToImmutableDictionary() ?? new Dictionary<County, bool>().ToImmutableDictionary();
            Groups = groups?.ToImmutableList() ?? new List<string>().ToImmutableList();
            Contractor = contractor;
            UserSyncRequired = userSyncRequired;
            Status = status;
            Title = title;
            StreetAddress = streetAddress;
            SecondStreetAddress = secondStreetAddress;
            City = city;
            ZipCode = zipCode;
            PrimaryPhone = primaryPhone;
            SecondMobilePhone = secondMobilePhone;
            Fax = fax;
            AfterHoursPhone = afterHoursPhone;
            SecondEmail = secondEmail;
            UpdateDate = updateDate;
        }

    }

}
