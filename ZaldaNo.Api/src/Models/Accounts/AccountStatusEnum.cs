/*
 * With no explicit numbers, values follow position: Active is 0 and UnknownValue is 9, so
 * inserting a member shifts every later value.
 */
namespace ZaldaNo.Api.Models.Accounts
{
    public enum AccountStatusEnum
    {
        Active,
        Budget,
        Summary,
        Finaled,
        Vacant,
        XRef,
        Sundry,
        BadDebt,
        Municipal,
        UnknownValue
    }
}
