using ZaldaNo.Api.Models.Users;

namespace ZaldaNo.Api.Models.Auth
{
    /// <summary>
    /// Same shape as CreateTokenResult, returned when tokens are refreshed.
    /// </summary>
    public class UpdateTokenResult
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
        /// Stores both tokens and the user as given. user may be null.
        /// </summary>
        public UpdateTokenResult(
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
