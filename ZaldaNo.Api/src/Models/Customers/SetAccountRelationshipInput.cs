/*
 * Settable relationship type paired with an access token; the enum defaults to its zero value.
 */
using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Customers
{
    public class SetAccountRelationshipInput
    {
        public RelationshipTypeEnum RelationshipType { get; set; }
        public string AccessToken { get; set; }
    }
}
