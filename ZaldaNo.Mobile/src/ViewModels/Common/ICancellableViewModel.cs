/*
 * View model contract for cancelling: CanCancel reports whether cancelling is possible, and
 * CancelAsync performs it.
 */
using PropertyChanged;
using System.ComponentModel;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    public interface ICancellableViewModel : INotifyPropertyChanged
    {
        bool CanCancel { get; }

        Task CancelAsync();
    }
}
