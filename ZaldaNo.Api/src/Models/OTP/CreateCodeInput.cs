/*
 * Immutable input holding a token, an option id and a language.
 */
namespace ZaldaNo.Api.Models.OTP
{
    public class CreateCodeInput
    {
        public string Token { get; }
        public string OptionId { get; }
        public string Language { get; }

        /// <summary>
        /// Language defaults to "en" when omitted, but an explicit null is kept as null.
        /// </summary>
        public CreateCodeInput(string token, string optionId, string language = "en")
        {
            Token = token;
            OptionId = optionId;
            Language = language;
        }
    }
}
