using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Auth
{
    /// <summary>
    /// Exchanges a refresh token for a new token pair.
    /// </summary>
    public class UpdateTokenInput
    {
        /// <summary>
        /// 
        /// 	in: string ($uuid)
        /// 	out: string ($uuid)
        /// </summary>
        [Required]
        public string RefreshToken { get; }

        /// <summary>
        /// The token is stored without any format check.
        /// </summary>
        public UpdateTokenInput(string refreshToken)
        {
            RefreshToken = refreshToken;
        }
    }
}
