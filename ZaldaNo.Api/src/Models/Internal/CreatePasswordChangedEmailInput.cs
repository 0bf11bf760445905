/*
 * Settable email address and language strings, both null until assigned.
 */
namespace ZaldaNo.Api.Models.Internal
{
    public class CreatePasswordChangedEmailInput
    {
        public string Email { get; set; }

        public string Language { get; set; }
    }
}
