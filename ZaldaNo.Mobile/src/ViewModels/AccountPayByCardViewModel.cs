/*
 * Loads a card payment address for the account held in the state service each time the page
 * appears, and exposes it as Url for the view. Failures are only reported to App Center Crashes,
 * so Url keeps its previous value.
 */
using System;
using System.Threading.Tasks;
using ZaldaNo.Mobile.Services;
using ZaldaNo.Mobile.Services.AccountApiService;
using ZaldaNo.Mobile.Services.StateService;
using ZaldaNo.Mobile.ViewModels.Common;
using Microsoft.AppCenter.Crashes;

namespace ZaldaNo.Mobile.ViewModels
{
    public class AccountPayByCardViewModel : BaseControllerViewModel
    {
        Uri url;
        public Uri Url
        {
            get => url;
            private set
            {
                if (url == value) return;
                url = value;
                NotifyPropertyChanged();
            }
        }

        private readonly IAccountApiService _accountApiService;
        private readonly IStateService _stateService;

        public AccountPayByCardViewModel(IStateService stateService, IAccountApiService accountApiService)
        {
            _stateService = stateService;
            _accountApiService = accountApiService;
        }

        protected override async Task OnAppearingAsync()
        {
            try
            {
                // _stateService.Account.Number is read inside the try, so a missing account is
                // caught the same way as a failed API call.
                var cardPayment = await _accountApiService.GetCardPaymentAsync(_stateService.Account.Number).ConfigureAwait(true);

                Url = cardPayment.Url;
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }
    }
}
