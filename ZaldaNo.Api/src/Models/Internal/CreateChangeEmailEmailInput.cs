/*
 * Settable user id and email strings, both null until assigned.
 */
namespace ZaldaNo.Api.Models.Internal
{
    public class CreateChangeEmailEmailInput
    {
        public string UserId { get; set; }
        public string Email { get; set; }
    }
}
