using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Auth
{
    /// <summary>
    /// Registration request with email, password and an optional language.
    /// </summary>
    public class RegisterUserInput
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
        /// ISO 639-1: A two-letter language code identifying the language the user speaks or prefers to receive communications in.,
        /// 	in: string ($string)
        /// 	out: string ($string)
        /// </summary>
        public string Language { get; }

        /// <summary>
        /// A null language leaves the language unset, so any default is applied elsewhere.
        /// </summary>
        public RegisterUserInput(string email, string password, string language = null)
        {
            Email = email;
            Password = password;
            Language = language;
        }
    }
}
