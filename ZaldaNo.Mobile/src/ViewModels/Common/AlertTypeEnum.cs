/*
 * None is zero, so an unset value reads as None.
 */
using PropertyChanged;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    public enum AlertTypeEnum
    {
        None = 0,
        Success = 1,
        Warning = 2,
        Danger = 3
    }
}
