/*
 * Fetches mobile content for a language with one GET on "content/mobile", placing the language in
 * the query as given.
 */
using ZaldaNo.Api.Models.Content;
using System.Threading.Tasks;

namespace ZaldaNo.Api.Internal
{
    internal class ContentClient : BaseClient,IContentClient
    {
        private const string Path = "content";

        public ContentClient(ZaldaNoClient parent) : base(parent, Path) { }

        public Task<GetMobileContentResult> GetMobileContentAsync(string language)
        {
            return GetAs<GetMobileContentResult>($"/mobile?language={language}");
        }
    }
}
