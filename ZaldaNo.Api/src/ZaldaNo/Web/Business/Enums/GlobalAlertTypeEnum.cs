/*
 * Six global alert types, valued zero to five; Primary is the default.
 */
namespace ZaldaNo.Web.Business.Enums
{
    public enum GlobalAlertTypeEnum
    {
        Primary,
        Info,
        Secondary,
        Success,
        Warning,
        Danger
    }
}
