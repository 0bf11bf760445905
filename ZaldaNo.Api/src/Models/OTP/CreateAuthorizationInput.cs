/*
 * Immutable pair of a request token and a code, both stored as given without checks.
 */
namespace ZaldaNo.Api.Models.OTP
{
    public class CreateAuthorizationInput
    {
        public string RequestToken { get; }
        public string Code { get; }

        public CreateAuthorizationInput(string requestToken, string code)
        {
            RequestToken = requestToken;
            Code = code;
        }
    }
}
