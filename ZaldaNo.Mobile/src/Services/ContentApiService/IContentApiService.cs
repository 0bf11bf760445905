/*
 * Fetches mobile content from the API for a given language string.
 */
using ZaldaNo.Api.Models.Content;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.ContentApiService
{
    public interface IContentApiService
    {
        Task<GetMobileContentResult> GetMobileContentAsync(string language);
    }
}
