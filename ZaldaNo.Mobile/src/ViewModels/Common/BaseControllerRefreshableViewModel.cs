/*
 * Adds a refresh command to controller view models. RefreshAsync runs the subclass's
 * RefreshViewModelAsync. On success it clears the failure message, scrolls to the top and sets
 * AwaitingCommand. On failure it reports the error and shows the message that was given to the
 * constructor.
 */
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    public abstract class BaseControllerRefreshableViewModel : BaseControllerViewModel
    {
        #region Instance
        /// <summary>
        /// The message currently shown. It is null until a refresh fails, and null again after the
        /// next successful one.
        /// </summary>
        private string _currentRefreshFailedMessage;
        public string RefreshFailedMessage
        {
            get => _currentRefreshFailedMessage;
            private set => SetProperty(ref _currentRefreshFailedMessage, value, nameof(RefreshFailedMessage));
        }

        public ICommand RefreshCommand { get; }

        #endregion
        #region Instance properties
        /// <summary>
        /// The fixed text that is copied into RefreshFailedMessage whenever a refresh throws.
        /// </summary>
        private readonly string _refreshFailedMessage;
        #endregion
        #region Constructor
        public BaseControllerRefreshableViewModel(
            string refreshFailedMessage)
        {
            _refreshFailedMessage = refreshFailedMessage;

            RefreshCommand = new Command(async () => await RefreshAsync());
        }
        #endregion
        #region Public methods
        public async Task RefreshAsync()
        {
            // Switches to Executing only when an earlier failure message is showing. Otherwise
            // BusyStatus stays as it is until the refresh succeeds.
            if (!string.IsNullOrWhiteSpace(RefreshFailedMessage))
            {
                BusyStatus = BusyStatusEnum.Executing;
            }

            try
            {
                await RefreshViewModelAsync().ConfigureAwait(true);
                RefreshFailedMessage = null;
                // ScrollToCommand may be null, in which case scrolling is skipped.
                ScrollToCommand?.Execute(new Controls.ScrollToParameter(0, 0, false));
                BusyStatus = BusyStatusEnum.AwaitingCommand;
            }
            catch(System.Exception ex)
            {
                Crashes.TrackError(ex);
                RefreshFailedMessage = _refreshFailedMessage;
            }
        }
        #endregion
        #region Non-public methods
        protected abstract Task RefreshViewModelAsync();
        #endregion
    }
}
