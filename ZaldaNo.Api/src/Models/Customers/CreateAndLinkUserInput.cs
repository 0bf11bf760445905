/*
 * Five settable strings carrying credentials, a customer number, an access token and a language;
 * nothing here validates them.
 */
namespace ZaldaNo.Api.Models.Customers
{
    public class CreateAndLinkUserInput
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string CustomerNumber { get; set; }
        public string AccessToken { get; set; }
        public string Language { get; set; }
    }
}
