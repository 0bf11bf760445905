using ZaldaNo.Api.Models.Auth;
using ZaldaNo.Mobile.Services.ZaldaNoClientService;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.TokenApiService
{
    /// <summary>
    /// Class representing API Services related to obtaining and Account Token.
    /// </summary>
    public class DefaultAuthApiService : IAuthApiService
    {
        /// <summary>
        /// Private backend injected variable.
        /// </summary>
        private readonly IZaldaNoClientService _backendService;
        
        /// <summary>
        /// This is an injectable class to access token API.
        /// </summary>
        /// <param name="backendService">BackendService is an Ioc injected parameter.</param>
        public DefaultAuthApiService(IZaldaNoClientService backendService)
        {
            // All token calls go through the shared client, so the token state kept there is seen
            // by every other API service.
            _backendService = backendService;
        }
		
        /// <summary>
        /// Creates a customer token to access customer-managed accounts.
        /// </summary>
        /// <param name="input">The create customer token properties.</param>
        /// <returns>Returns a Create Token Result class object.</returns>
        public Task<CreateTokenResult> CreateTokenAsync(CreateTokenInput input)
        {
            // Sign-in step that produces the customer-level token.
            return _backendService.Client.Auth.CreateTokenAsync(input);
        }

        /// <summary>
        /// Creates an account token to access an account.
        /// </summary>
        /// <param name="input">The update account token properties.</param>
        /// <returns>Returns a Update Token Result class object.</returns>
        public Task<UpdateTokenResult> UpdateTokenAsync(UpdateTokenInput input)
        {
            // Exchanges the current token for one scoped to an account.
            return _backendService.Client.Auth.UpdateTokenAsync(input);
        }

        /// <summary>
        /// Recovers the password for an account.
        /// </summary>
        /// <param name="input">The recover password properties.</param>
        /// <returns>Returns a Create Recover Password Result class object.</returns>
        public Task<CreateRecoverPasswordResult> RecoverPasswordAsync(CreateRecoverPasswordInput input)
        {
            // Password recovery goes through the same Auth client as sign-in.
            return _backendService.Client.Auth.RecoverPasswordAsync(input);
        }
		
        /// <summary>
        /// Soft Logs out by Clear Token.
        /// </summary>
		public void ClearToken()
        {
            // Clears the token only on the client side and makes no back-end call, so other
            // services lose their authorization at once.
            _backendService.Client.Auth.ClearToken();
        }
    }
}
