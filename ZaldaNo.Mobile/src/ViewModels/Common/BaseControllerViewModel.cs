/*
 * Runs the lifecycle of a screen hosted by a page model. IndicateAppearingAsync records the host,
 * marks the screen active, stamps the time and sends the page-view event before calling the
 * OnAppearingAsync hook. IndicateDisappearingAsync clears the active flag and sends "Leave Page"
 * with the whole seconds since that stamp before calling OnDisappearingAsync. Subclasses change
 * behaviour only through the virtual members: the analytics switch, the two hooks and the two
 * property builders. TimeOnPage is measured from the most recent appearing call, so each
 * disappearing call needs an appearing call before it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ZaldaNo.Common.Analytics;
using ZaldaNo.Mobile.Services.EventTrackingService;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    /// <summary>
    /// A screen shown by a page model: knows its title, busy state and hosting page, and sends
    /// page-view and "Leave Page" events while analytics are enabled.
    /// </summary>
    public abstract class BaseControllerViewModel : BaseViewModel
    {
        private const string PageViewEventType = "Page View";

        private string _title;
        private BusyStatusEnum _busyStatus;
        private bool _isActive;
        private BasePageViewModel _parent;
        /// <summary>
        /// Written on each appearing call and read only on disappearing, where it gives TimeOnPage.
        /// </summary>
        private DateTime _appearedAt;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value, nameof(Title));
        }

        public BusyStatusEnum BusyStatus
        {
            get => _busyStatus;
            set => SetProperty(ref _busyStatus, value, nameof(BusyStatus));
        }

        public bool IsActive
        {
            get => _isActive;
            private set => SetProperty(ref _isActive, value, nameof(IsActive));
        }

        /// <summary>
        /// The page model hosting this screen, set each time it appears.
        /// </summary>
        public BasePageViewModel Parent
        {
            get => _parent;
            private set => SetProperty(ref _parent, value, nameof(Parent));
        }

        /// <summary>
        /// Filled by the ExtendedScrollView that shows this screen (OneWayToSource).
        /// </summary>
        public ICommand ScrollToCommand { get; set; }

        /// <summary>
        /// When overridden to return false, neither event is sent, but IsActive, Parent and both
        /// hooks still run.
        /// </summary>
        protected virtual bool EnableAnalytics => true;

        public async Task IndicateAppearingAsync(BasePageViewModel parent)
        {
            Parent = parent;
            IsActive = true;
            // UtcNow keeps the later subtraction free of time-zone and daylight-saving shifts.
            _appearedAt = DateTime.UtcNow;

            if (EnableAnalytics)
            {
                // The tracking service is resolved on every call, and the null-conditional call
                // skips tracking if Resolve yields null. The event is sent before the hook runs,
                // so it is recorded even if OnAppearingAsync throws.
                DependencyService.Resolve<IEventTrackingService>()?.Track(PageViewEventType, GetPageViewEventProperties());
            }

            await OnAppearingAsync().ConfigureAwait(true);
        }

        public async Task IndicateDisappearingAsync()
        {
            IsActive = false;

            if (EnableAnalytics)
            {
                var properties = GetPageDismissEventProperties();
                // The builder's dictionary is written into, so an override must return a mutable
                // one; the indexer replaces any TimeOnPage it already holds. For example, leaving
                // 90.9 seconds after appearing truncates through the int cast to "90", and the
                // invariant culture keeps the digits the same in every language.
                properties[EventPropertyTypes.TimeOnPage] = ((int)(DateTime.UtcNow - _appearedAt).TotalSeconds).ToString(CultureInfo.InvariantCulture);
                DependencyService.Resolve<IEventTrackingService>()?.Track(EventTypes.LeavePage, properties);
            }

            await OnDisappearingAsync().ConfigureAwait(true);
        }

        protected virtual Task OnAppearingAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task OnDisappearingAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Both builders default to the runtime type's name, so each subclass reports itself
        /// without an override.
        /// </summary>
        protected virtual IDictionary<string, string> GetPageViewEventProperties()
        {
            return new Dictionary<string, string> { { EventPropertyTypes.Page, GetType().Name } };
        }

        protected virtual IDictionary<string, string> GetPageDismissEventProperties()
        {
            return new Dictionary<string, string> { { EventPropertyTypes.Page, GetType().Name } };
        }
    }
}
