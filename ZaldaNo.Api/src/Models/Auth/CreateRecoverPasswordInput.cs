using System;
using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Auth
{
    /// <summary>
    /// Request to start password recovery for the given email.
    /// </summary>
    public class CreateRecoverPasswordInput
    {
        /// <summary>
        /// 
        /// 	in: string ($email)
        /// 	out: string ($email)
        /// </summary>
        [Required]
        public string Email { get; }

        /// <summary>
        /// The URL where our system will redirect the user after the user clicks a link we send to their inbox. If empty, will redirect to default one.
        /// 	in: string ($uri)
        /// 	out: string ($uri)
        /// </summary>
        public Uri RedirectUrl { get; }

        /// <summary>
        /// redirectUrl defaults to null. Per the property note, an empty value means the default
        /// redirect is used.
        /// </summary>
        public CreateRecoverPasswordInput(string email, Uri redirectUrl = null)
        {
            Email = email;
            RedirectUrl = redirectUrl;
        }
    }
}
