/*
 * Five street light problem kinds, valued zero to four in order, Other last.
 */
namespace ZaldaNo.Api.Models.Outages
{
    public enum StreetLightProblemEnum
    {
        LightNotTurningOn,
        LightStaysOn,

        Intermittent,

        DamagedOrNoBulb,

        Other

    }
}
