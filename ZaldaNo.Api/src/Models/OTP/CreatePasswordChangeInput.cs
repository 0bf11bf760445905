/*
 * Extends the authorization input with a new password; the request token and code go to the base
 * constructor, and Language stays null unless set afterward.
 */
namespace ZaldaNo.Api.Models.OTP
{
    public class CreatePasswordChangeInput : CreateAuthorizationInput
    {
        public string NewPassword { get; set; }

        public string Language { get; set; }

        public CreatePasswordChangeInput(string requestToken, string code, string newPassword) : base(requestToken, code)
        {
            NewPassword = newPassword;
        }
    }
}
