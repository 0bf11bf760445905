/*
 * Contract for fetching mobile app content in a given language.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.Content;

namespace ZaldaNo.Api
{
    public interface IContentClient
    {
        Task<GetMobileContentResult> GetMobileContentAsync(string language);
    }
}
