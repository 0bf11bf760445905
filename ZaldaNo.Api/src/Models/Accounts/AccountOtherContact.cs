using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// An additional contact on an account. It has no constructor; all properties are set directly,
    /// for example by a serializer.
    /// </summary>
    public class AccountOtherContact
    {
        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string ContactId { get; set; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 
        /// 	in: [#Address]
        /// 	out: [#Address]
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string EmployerPhone { get; set; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public RelationshipTypeEnum RelationshipType { get; set; }
    }
}
