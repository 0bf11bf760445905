/*
 * Read-only user with a name, a mobile phone and a list of municipality strings, all set by the
 * constructor.
 */
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.Municipalities
{
    public class MuniUser
    {
        public string FirstName { get; }
        public string LastName { get; }
        public string MobilePhone { get; }
        public IList<string> Municipalities { get; }

        public MuniUser(string firstName, string lastName, string mobilePhone, IList<string> municipalities)
        {
            FirstName = firstName;
            LastName = lastName;
            MobilePhone = mobilePhone;
            // The list is stored by reference, not copied, so the caller can still change its
            // contents after construction.
            Municipalities = municipalities;
        }
    }
}
