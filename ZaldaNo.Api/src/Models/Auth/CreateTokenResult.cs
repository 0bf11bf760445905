using ZaldaNo.Api.Models.Users;

namespace ZaldaNo.Api.Models.Auth
{
    /// <summary>
    /// Returned on sign-in: a token pair plus the signed-in user.
    /// </summary>
    public class CreateTokenResult
    {
        /// <summary>
        /// 
        /// 	in: string ($uuid)
        /// 	out: string ($uuid)
        /// </summary>
        public string AccessToken { get; }

        /// <summary>
        /// 
        /// 	in: string ($uuid)
        /// 	out: string ($uuid)
        /// </summary>
        public string RefreshToken { get; }

        /// <summary>
        /// User: User info This API resource, in addition to the access token, returns information about the user that owns the provided credentials. 
        /// 	in: #User
        /// 	out: #User
        /// </summary>
        public UserResult User { get; }

        /// <summary>
        /// The tokens are plain strings and are not parsed here, even though they are documented as
        /// uuid.
        /// </summary>
        public CreateTokenResult(
            string accessToken,
            string refreshToken,
            UserResult user)
        {
            AccessToken = accessToken;
            RefreshToken = refreshToken;
            User = user;
        }
    }
}
