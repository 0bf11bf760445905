using ZaldaNo.Api;
using ZaldaNo.Mobile.Services.AppConfigService;
using ZaldaNo.Mobile.Services.UserSettingsService;

namespace ZaldaNo.Mobile.Services.ZaldaNoClientService
{
    /// <summary>
    /// Owns the single back-end client that every API service reaches through Client.
    /// </summary>
    public class DefaultZaldaNoClientService : IZaldaNoClientService
    {
        public IZaldaNoClient Client { get; }
        
        /// <summary>
        /// This is an injectable class to handle the ZaldaNo backend APIs.
        /// </summary>
        /// <param name="configurationService">Configuration User Service is an Ioc injected parameter.</param>
        /// <param name="userSettingsService">User Service is an Ioc injected parameter.</param>
        public DefaultZaldaNoClientService(
	        IAppConfigService configurationService,
	        IUserSettingsService userSettingsService)
        {
	        // Needs the app configuration to be loaded already; a missing ApiUrl reaches the
	        // client constructor unchecked. The token saved at the last sign-in is given back, so a
	        // signed-in user's session is restored on start.
	        var apiUrl = configurationService.Configuration.ApiUrl;
	        Client = new ZaldaNoClient(apiUrl, ApiVersionEnum.V1, userSettingsService.AccessToken);
        }

        /// <summary>
        /// Set the client api version
        /// </summary>
        /// <param name="apiVersion">The version to be changed to</param>
        public void ChangeApiVersion(ApiVersionEnum apiVersion)
        {
	        // Changes the version on the shared client, so it applies to every later call from any
	        // service.
	        Client.SetApiVersion(apiVersion);
        }
    }
}
