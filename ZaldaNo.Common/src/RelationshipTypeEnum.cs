/*
 * Lists relationship kinds numbered from 0; with no converter, Json.NET writes them as numbers.
 */
namespace ZaldaNo.Common
{
    public enum RelationshipTypeEnum
    {
        Owner,
        CoResponsible,
        BillAuthorized,
        EmergencyContact,
        CoTentant,
        UnknownValue
    }
}
