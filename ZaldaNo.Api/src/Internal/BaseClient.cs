/*
 * Provides shared request helpers for the route-specific clients. Each client holds its parent and
 * a route segment, and the full path is the route followed by the relative path. Every request
 * runs through the parent's AuthorizationGuardAsync, with a lambda that issues the call on the
 * parent's HttpClient. GetAs, PostAs and PostAsMultiPart can skip the route prefix or set a bearer
 * token first. GetAsStream, PutAs and DeleteAs always use the prefix and whatever header is
 * already set.
 */
using ZaldaNo.Api.Extensions;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ZaldaNo.Api.Internal
{
    internal abstract class BaseClient
    {
        /// <summary>
        /// The parent supplies the shared HttpClient, the guard wrapper and the token storage.
        /// </summary>
        private readonly ZaldaNoClient _parent;
        /// <summary>
        /// This route segment is put in front of relative paths unless a caller turns that off.
        /// </summary>
        private readonly string _path;

        public BaseClient(ZaldaNoClient parent, string path)
        {
            _parent = parent;
            _path = path;
        }

        /// <summary>
        /// Token storage belongs to the parent, so every client that shares it sees the same
        /// tokens.
        /// </summary>
        protected void SetAuthenticationToken(string accessToken, string refreshToken)
        {
            _parent.SetAuthenticationToken(accessToken, refreshToken);
        }

        /// <summary>
        /// With includeBasePath false the path is used alone, so GetAs("/x", false) requests "/x"
        /// rather than route + "/x".
        /// </summary>
        protected Task<TOut> GetAs<TOut>(string path, bool includeBasePath = true, string accessToken = null)
        {
            return _parent.AuthorizationGuardAsync(() =>
            {
                if (!string.IsNullOrEmpty(accessToken))
                {
                    // The token is written into the shared client's default headers, so it also
                    // applies to every later request through that HttpClient, not only this one.
                    _parent.HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                }

                // The request is created inside the lambda, so it starts only when the guard
                // invokes it.
                return _parent.HttpClient.GetAsJsonAsync<TOut>((includeBasePath ? _path : "") + path);
            });
        }

        protected Task<System.IO.Stream> GetAsStream(string path)
        {
            // The route prefix is always added, and the caller cannot pass a token here.
            return _parent.AuthorizationGuardAsync(() => _parent.HttpClient.GetAsStreamAsync(_path + path));
        }

        protected Task<TOut> PutAs<TIn, TOut>(string path, TIn input)
        {
            return _parent.AuthorizationGuardAsync(() => _parent.HttpClient.PutAsJsonAsync<TIn, TOut>(_path + path, input));
        }

        protected Task<TOut> PostAs<TIn, TOut>(string path, TIn input, bool includeBasePath = true, string accessToken = null)
        {
            return _parent.AuthorizationGuardAsync(() =>
            {
                if (!string.IsNullOrEmpty(accessToken))
                {
                    _parent.HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                }

                // This works the same way as GetAs, including the optional prefix and the header
                // override, but sends input as the body.
                return _parent.HttpClient.PostAsJsonAsync<TIn, TOut>((includeBasePath ? _path : "") + path, input);
            });
        }

        protected Task<TOut> PostAsMultiPart<TIn, TOut>(string path, TIn input, IEnumerable<MultiPartContent> otherContent, bool includeBasePath = true, string accessToken = null)
        {
            return _parent.AuthorizationGuardAsync(() =>
            {
                if (!string.IsNullOrEmpty(accessToken))
                {
                    _parent.HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                }

                // The input and the extra file parts go to the multipart extension together in one
                // request.
                return _parent.HttpClient.PostAsMultiPartAsync<TIn, TOut>((includeBasePath ? _path : "") + path, input, otherContent);
            });
        }

        protected Task<TOut> DeleteAs<TOut>(string path)
        {
            // The route prefix is always added, and no body is sent.
            return _parent.AuthorizationGuardAsync(() => _parent.HttpClient.DeleteAsJsonAsync<TOut>(_path + path));
        }
    }
}
