/*
 * Immutable holder for one request token, stored as given.
 */
namespace ZaldaNo.Api.Models.OTP
{
    public class CreateCodeResult
    {
        public string RequestToken { get; }

        public CreateCodeResult(string requestToken)
        {
            RequestToken = requestToken;
        }
    }
}
