/*
 * A write-only TaskCompletionSource<T> slot through which a view model can hand back a T result.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    public interface ICompletableViewModel<T> : INotifyPropertyChanged
    {
        TaskCompletionSource<T> TaskCompletionSource { set; }
    }
}
