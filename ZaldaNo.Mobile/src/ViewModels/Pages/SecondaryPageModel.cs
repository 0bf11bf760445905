/*
 * Hosts one child view model on a secondary page and mirrors its Title and busy state onto the
 * page. On appearing, it subscribes to the child's PropertyChanged and copies the current values.
 * On disappearing, it unsubscribes, so updates flow only while the page is visible. Both lifecycle
 * hooks are also forwarded to the child.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
#pragma warning disable 0168

namespace ZaldaNo.Mobile.ViewModels.Pages
{
    public class SecondaryPageModel : Common.BasePageViewModel
    {
        private Common.BaseControllerViewModel _child;
        private bool _isBusy;

        public Common.BaseControllerViewModel Child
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

        public bool IsBusy
        {
            get => _isBusy;

            set
            {
                if (_isBusy == value)
                {
                    return;
                }

                _isBusy = value;
                NotifyPropertyChanged(nameof(IsBusy));
            }
        }

        protected override bool EnableAnalytics => false;

        protected override Task OnAppearingAsync()
        {
            if (Child != null)
            {
                Child.PropertyChanged += SecondaryPageModel_PropertyChanged;

                Title = Child.Title;
                // IsBusy is true only while the child is Executing; Initializing or any other
                // status counts as not busy.
                IsBusy = Child.BusyStatus == Common.BusyStatusEnum.Executing;

                return Child.IndicateAppearingAsync(this);
            }

            return Task.CompletedTask;
        }

        protected override Task OnDisappearingAsync()
        {
            if (Child != null)
            {
                // Unsubscribing here pairs with the subscription in OnAppearingAsync, so repeated
                // appear and disappear cycles do not stack handlers.
                Child.PropertyChanged -= SecondaryPageModel_PropertyChanged;

                return Child.IndicateDisappearingAsync();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Property names are matched case-insensitively. A Title change is read from the sender, a
        /// BusyStatus change from Child, and any other property is ignored.
        /// </summary>
        private void SecondaryPageModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(Child.Title), StringComparison.OrdinalIgnoreCase))
            {
                Title = (sender as Common.BaseControllerViewModel).Title;
            }
            else if (e.PropertyName.Equals(nameof(Child.BusyStatus), StringComparison.OrdinalIgnoreCase))
            {
                IsBusy = Child.BusyStatus == Common.BusyStatusEnum.Executing;
            }
        }
    }
}
