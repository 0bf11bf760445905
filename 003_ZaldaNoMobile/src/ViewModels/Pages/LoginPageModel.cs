using Xamarin.Forms;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels.Pages
{
    /// <summary>
    /// The login page's model: its texts, from the content (notified by Fody). The sign-in, guest
    /// and password-recovery commands come with the login issue, in another part of this class.
    /// </summary>
    public partial class LoginPageModel : BasePageViewModel
    {
        public string LoginviewEmailHint { get; private set; }
        public string LoginviewEmailError { get; private set; }
        public string LoginviewPasswordHint { get; private set; }
        public string LoginviewRemembermeRadioText { get; private set; }
        public string LoginviewInvalidLoginMessage { get; private set; }
        public string LoginviewSigninbuttonText { get; private set; }
        public string LoginviewContinueAsGuestText { get; private set; }
        public string LoginviewForgotpasswordButton { get; private set; }

        public string Email { get; set; }
        public string Password { get; set; }

        protected override bool EnableAnalytics => false;

        public LoginPageModel()
        {
            LoadText();
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, LanguageCommonConstant.LanguageChanged, sender => LoadText());
        }

        private void LoadText()
        {
            LoginviewEmailHint = "loginviewEmailHint".Localized();
            LoginviewEmailError = "loginviewEmailError".Localized();
            LoginviewPasswordHint = "loginviewPasswordHint".Localized();
            LoginviewRemembermeRadioText = "loginviewRemembermeRadioText".Localized();
            LoginviewInvalidLoginMessage = "loginviewInvalidLoginMessage".Localized();
            LoginviewSigninbuttonText = "loginviewSigninbuttonText".Localized();
            LoginviewContinueAsGuestText = "loginviewContinueAsGuestText".Localized();
            LoginviewForgotpasswordButton = "loginviewForgotpasswordButton".Localized();
        }
    }
}
