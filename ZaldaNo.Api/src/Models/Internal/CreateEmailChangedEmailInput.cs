/*
 * Holds the old and the new email address as settable strings.
 */
namespace ZaldaNo.Api.Models.Internal
{
    public class CreateEmailChangedEmailInput
    {
        public string OldEmail { get; set; }
        public string NewEmail { get; set; }
    }
}
