using ZaldaNo.Api.Models.Content;
using System.Threading.Tasks;
using ZaldaNo.Mobile.Services.ZaldaNoClientService;

namespace ZaldaNo.Mobile.Services.ContentApiService
{
    /// <summary>
    /// Class representing API services related to obtaining Content Configuration.
    /// </summary>
    public class DefaultContentApiService : IContentApiService
    {
        /// <summary>
        /// Private backend injected variable.
        /// </summary>
        private readonly IZaldaNoClientService _backendService;

        /// <summary>
        /// DefaultContentApiService class. This is an injectable class to access content API.
        /// </summary>
        public DefaultContentApiService(IZaldaNoClientService backendService)
        {
            // The shared client keeps its settings, such as the API version, across all services
            // that use it.
            _backendService = backendService;
        }

		/// <summary>
		/// Obtains the content for the mobile application.
		/// </summary>
		/// <param name="language">The language of which the mobile content will be received from.</param>
		/// <returns>Returns a Get Mobile Content Result class object.</returns>
        public Task<GetMobileContentResult> GetMobileContentAsync(string language)
        {
            // The language code picks which localized content the back end returns.
            return _backendService.Client.Content.GetMobileContentAsync(language);
        }
    }
}
