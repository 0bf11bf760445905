/*
 * Wraps a single child view model in a modal page, forwarding the page's appearing and
 * disappearing to it and copying its title. Cancellation is passed to the child when it implements
 * ICancellableViewModel; otherwise the cancel command completes without doing anything. Child
 * should be set before the page appears, because its title and cancel state are read only in
 * OnAppearingAsync.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using ZaldaNo.Mobile.ViewModels.Common;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels.Pages
{
    public class ModalPageModel : BasePageViewModel
    {
        private BaseControllerViewModel _child;
        private bool _canCancelModal;

        public BaseControllerViewModel Child
        {
            get => _child;

            set
            {
                if (Equals(_child, value))
                {
                    return;
                }

                _child = value;
                NotifyPropertyChanged(nameof(Child));
            }
        }

        public bool CanCancelModal
        {
            get => _canCancelModal;

            private set
            {
                if (_canCancelModal == value)
                {
                    return;
                }

                _canCancelModal = value;
                NotifyPropertyChanged(nameof(CanCancelModal));
            }
        }

        protected override bool EnableAnalytics => false;

        public ICommand CancelModalCommand { get; }

        public ModalPageModel()
        {
            CancelModalCommand = new Command(async () => await CancelModalAsync());
        }

        public Task CancelModalAsync()
        {
            if (Child is ICancellableViewModel cancellableMenuItem)
            {
                return cancellableMenuItem.CancelAsync();
            }

            return Task.CompletedTask;
        }

        protected override Task OnAppearingAsync()
        {
            if (Child != null)
            {
                Title = Child.Title;

                if (Child is ICancellableViewModel cancellableMenuItem)
                {
                    // CanCancelModal is updated only for cancellable children; for any other child
                    // it keeps its previous value, which is false by default.
                    CanCancelModal = cancellableMenuItem.CanCancel;
                }

                // The child receives this modal page model as it appears.
                return Child.IndicateAppearingAsync(this);
            }

            return Task.CompletedTask;
        }

        protected override Task OnDisappearingAsync()
        {
            if (Child != null)
            {
                return Child.IndicateDisappearingAsync();
            }

            return Task.CompletedTask;
        }
    }
}
