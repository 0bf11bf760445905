/*
 * Values are implicit, so AwaitingCommand is 0 and is the default.
 */
using PropertyChanged;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    public enum BusyStatusEnum
    {
        AwaitingCommand,
        Initializing,
        Refreshing,
        Executing
    }
}
