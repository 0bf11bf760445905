/*
 * Loads one bill as a stream for a given account number and bill date when the page appears, and
 * exposes either the stream or an error message for binding. AccountNumber and BillDate must be
 * set before the page appears, because OnAppearingAsync reads them at that moment. Disposing the
 * view model disposes the loaded stream.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using ZaldaNo.Api;
using ZaldaNo.Common;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.AlertService;
using ZaldaNo.Mobile.Services.ContentConfigService;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;

    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public class AccountBillViewModel : BaseControllerViewModel, IDisposable
    {
        public AccountNumber AccountNumber
        {
            get => _accountNumber;
            set
            {
                if (_accountNumber == value)
                {
                    return;
                }
                _accountNumber = value;
                NotifyPropertyChanged(nameof(AccountNumber));
            }
        }

        public DateTime BillDate
        {
            get => _billDate;
            set
            {
                if (DateTime.Equals(_billDate, value))
                {
                    return;
                }
                _billDate = value;
                NotifyPropertyChanged(nameof(BillDate));
            }
        }

        public Stream BillStream
        {
            get => _billStream;
            private set
            {
                if (Equals(_billStream, value))
                {
                    return;
                }
                _billStream = value;
                NotifyPropertyChanged(nameof(BillStream));
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            private set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }
                _errorMessage = value;
                NotifyPropertyChanged(nameof(ErrorMessage));
            }
        }

        private readonly IAccountApiService _accountApiService;

        private IContentConfigService _contentConfigService;

        private readonly IAlertService _alertService;

        private AccountNumber _accountNumber;
        private DateTime _billDate;
        private Stream _billStream;
        private string _errorMessage;

        public AccountBillViewModel(IAccountApiService accountApiService, IAlertService alertService, IContentConfigService contentConfigService)
        {
            _accountApiService = accountApiService;
            _alertService = alertService;
            _contentConfigService = contentConfigService;
            Title = "accountBillViewTitle".Localized();
        }

        protected override async Task OnAppearingAsync()
        {
            try
            {
                // ConfigureAwait(true) resumes on the UI context before the bound BillStream is
                // set.
                BillStream = await _accountApiService.GetBillAsync(AccountNumber, BillDate).ConfigureAwait(true);
            }
            catch (BadResponseException ex)
            {
                // A BadResponseException has its result's reason code mapped to a configured
                // message. Any other exception is reported to App Center and gets the generic
                // message. In both cases BillStream keeps its previous value.
                ErrorMessage = _contentConfigService.GetMessageFromReasonCode(ex.Result.Reason);
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                ErrorMessage = _contentConfigService.GetGenericErrorMessage();
            }
        }

        /// <summary>
        /// Shows where the bill was saved. Because it is async void, the caller carries on before
        /// the alert closes and cannot observe a failure in it. The alert text is fixed and not
        /// localized.
        /// </summary>
        public async void DisplayPath(string path)
        {
            await _alertService.DisplayAlertAsync("Document Saved", "Your bill has been saved to: " + path, "Ok");
        }

        public void Dispose()
        {
            // The null-conditional call means nothing is disposed when no bill was ever loaded.
            BillStream?.Dispose();
        }
    }
}
