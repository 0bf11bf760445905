/*
 * Builds an HTML page that posts payment sign-in data to an external payment site and exposes it
 * as a web view source. When the view appears, it fetches the user's payment profile, then
 * concatenates a form of hidden fields whose action is the profile's login address. The fields are
 * filled from the profile and from the state service's current user and account. A script at the
 * end submits the form as soon as the page loads, and assigning Html notifies a bound web view to
 * load it.
 */
using ZaldaNo.Mobile.Services.StateService;
using ZaldaNo.Mobile.Services.UserApiService;
using ZaldaNo.Mobile.ViewModels.Common;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels
{
    public class AccountPaymentViewModel : BaseControllerViewModel
    {
        private HtmlWebViewSource _html;
        private readonly IUserApiService _userApiService;
        private readonly IStateService _stateService;

        public HtmlWebViewSource Html
        {
            get => _html;
            private set
            {
                if (Equals(_html, value))
                    return;

                _html = value;
                NotifyPropertyChanged(nameof(Html));
            }
        }

        public AccountPaymentViewModel(IStateService stateService,
                                IUserApiService userApiService)
        {
            _stateService = stateService;
            _userApiService = userApiService;
        }

        protected override async Task OnAppearingAsync()
        {
            // ConfigureAwait(true) resumes on the captured context, so the Html assignment and its
            // property notification happen where the view bindings expect them.
            var profile = await _userApiService.GetPaymentProfileAsync(null).ConfigureAwait(true);
            var oFullHtmlPage = "<form id=\"formToSubmit\" method=\"POST\" action=\"" + profile.LoginUri.ToString() + "\">" +
                "  <input type=\"hidden\" name=\"Token1\" VALUE=\"" + _stateService.User.KubraToken + "\">" +
                "  <input type=\"hidden\" name=\"Token2\" VALUE=\"" + profile.Token + "\">" +
                "  <input type=\"hidden\" name=\"RETURNURL\" VALUE=\"\">" +
                "  <input type=\"hidden\" name=\"RETURNURLHASH\" VALUE=\"" + profile.ReturnLinkHash + "\">" +
                "  <input type=\"hidden\" name=\"LANDINGPAGE\" VALUE=\"7\" >" +
                "  <input type=\"hidden\" name=\"CustomerType\" VALUE=\"R\">" +
                "  <input type=\"hidden\" name=\"AccountNumber\" VALUE=\"" + _stateService.Account.Number.NumberWithCheckDigit + "\">";
            // The cbvalidation field is added only when the profile sets BypassCallback; otherwise
            // the form carries no such field.
            if (profile.BypassCallback)
            {
                oFullHtmlPage += "<input type=\"hidden\" name=\"cbvalidation\" value=\"ON\" />";
            }
            oFullHtmlPage += "</form>";
            // The script follows the closing form tag, so the form element already exists when the
            // submit call runs.
            oFullHtmlPage += "<script>document.getElementById(\"formToSubmit\").submit();</script>";
            Html = new HtmlWebViewSource()
            {
                Html = oFullHtmlPage
            };
        }

    }
}
