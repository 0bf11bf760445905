/*
 * Immutable old and new password, both marked [Required]. The constructor stores them unchecked
 * and leaves checks to a DataAnnotations validator.
 */
using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Users
{
    public class UpdatePasswordInput
    {
        [Required]
        public string OldPassword { get; }
        [Required]
        public string Password { get; }

        public UpdatePasswordInput(string oldPassword, string password)
        {
            OldPassword = oldPassword;
            Password = password;
        }
    }
}
