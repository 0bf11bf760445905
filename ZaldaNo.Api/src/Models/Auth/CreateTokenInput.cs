using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Auth
{
    /// <summary>
    /// Credentials for creating an access token.
    /// </summary>
    public class CreateTokenInput
    {
        /// <summary>
        /// 
        /// 	in: string ($email)
        /// 	out: string ($email)
        /// </summary>
        [Required]
        public string Email { get; }

        /// <summary>
        /// 
        /// 	in: string ($string)
        /// 	out: string ($string)
        /// </summary>
        [Required]
        public string Password { get; }

        /// <summary>
        /// Stored as given. The Required attributes only take effect when a validator checks them.
        /// </summary>
        public CreateTokenInput(string email, string password)
        {
            Email = email;
            Password = password;
        }
    }
}
