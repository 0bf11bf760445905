/*
 * Immutable input holding one email, marked [Required] for DataAnnotations validation.
 */
using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Users
{
    public class UpdateEmailInput
    {
        [Required]
        public string Email { get; }

        public UpdateEmailInput(string email)
        {
            Email = email;
        }

    }
}
