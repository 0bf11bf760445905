/*
 * Extension methods on HttpClient that send GET, PUT, POST, multipart POST and DELETE requests,
 * serialize request bodies to JSON with Json.NET and turn the responses into typed results. Every
 * JSON-returning method passes its response to ProcessJsonResponseAsync, which deserializes the
 * body on a success status and otherwise throws BadResponseException. GetAsStreamAsync makes the
 * same success check itself but returns the raw body stream. Failure bodies are parsed into
 * BadResult by CreateBadResultFromResponseAsync, which never throws, so the exception may carry a
 * null result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using ZaldaNo.Api.Internal;
using ZaldaNo.Api.Models;
using Newtonsoft.Json;
using MimeMapping;

namespace ZaldaNo.Api.Extensions
{
    /// <summary>
    /// Holds no state; every await uses ConfigureAwait(false), so continuations do not return to a
    /// captured synchronization context such as a UI thread.
    /// </summary>
    public static class HttpClientExtensions
    {
        /// <summary>
        /// A non-success status reaches the caller as BadResponseException, never as a returned
        /// value.
        /// </summary>
        public static async Task<TOut> GetAsJsonAsync<TOut>(this HttpClient self, string path)
        {
            var response = await self.GetAsync(path).ConfigureAwait(false);
            return await ProcessJsonResponseAsync<TOut>(response).ConfigureAwait(false);
        }

        /// <summary>
        /// The response is not disposed here, so the returned stream stays readable; the caller
        /// owns it and should dispose it.
        /// </summary>
        public static async Task<Stream> GetAsStreamAsync(this HttpClient self, string path)
        {
            var response = await self.GetAsync(path).ConfigureAwait(false);

            // The status is checked before the content is read, so an error body is parsed as
            // BadResult instead of being handed back as if it were the file.
            if (!response.IsSuccessStatusCode)
            {
                var result = await CreateBadResultFromResponseAsync(response).ConfigureAwait(false);
                throw new BadResponseException(response.StatusCode, result);
            }

            return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
        }

        public static async Task<TOut> PutAsJsonAsync<TIn, TOut>(this HttpClient self, string path, TIn input)
        {
            // JsonConvert turns a null input into the text null, so the server receives a JSON
            // null body rather than no body.
            var json = JsonConvert.SerializeObject(input);

            // The content is disposed only after the awaited response has been turned into the
            // result, so the body stays alive for the whole send.
            using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
            {
                var response = await self.PutAsync(path, content).ConfigureAwait(false);
                return await ProcessJsonResponseAsync<TOut>(response).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Follows the same flow as PutAsJsonAsync; only the HTTP verb differs.
        /// </summary>
        public static async Task<TOut> PostAsJsonAsync<TIn, TOut>(this HttpClient self, string path, TIn input)
        {
            var json = JsonConvert.SerializeObject(input);

            using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
            {
                var response = await self.PostAsync(path, content).ConfigureAwait(false);
                return await ProcessJsonResponseAsync<TOut>(response).ConfigureAwait(false);
            }
        }
        
        /// <summary>
        /// This method was created to support multi part request
        /// </summary>
        public static async Task<TOut> PostAsMultiPartAsync<TIn, TOut>(this HttpClient self, string path, TIn input, IEnumerable<MultiPartContent> otherContent)
        {
            // The input object always travels as a JSON part named "input", added before any file
            // parts, so it is sent even when otherContent is null or empty.
            var json = JsonConvert.SerializeObject(input);

            // Disposing the multipart content also disposes every part added to it, including each
            // StreamContent and, through it, the caller's stream.
            using (var content = new MultipartFormDataContent())
            {
                content.Add(new StringContent(json, Encoding.UTF8, "application/json"), "input");
                if (otherContent != null)
                {
                    foreach (var mpContent in otherContent)
                    {
                        var item = new StreamContent(mpContent.Stream);
                        // The part's Content-Type comes from the file name's extension, e.g. a
                        // FileName of bill.pdf gives application/pdf.
                        item.Headers.ContentType = new MediaTypeHeaderValue(MimeUtility.GetMimeMapping(mpContent.FileName));
                        // Name becomes the form field and FileName the filename in this part's
                        // Content-Disposition header.
                        content.Add(item, mpContent.Name, mpContent.FileName);
                    }
                }

                var response = await self.PostAsync(path, content).ConfigureAwait(false);
                return await ProcessJsonResponseAsync<TOut>(response).ConfigureAwait(false);
            }
        }

        public static async Task<TOut> DeleteAsJsonAsync<TOut>(this HttpClient self, string path)
        {
            var response = await self.DeleteAsync(path).ConfigureAwait(false);
            return await ProcessJsonResponseAsync<TOut>(response).ConfigureAwait(false);
        }

        /// <summary>
        /// Any 2xx status reads the body as a string and deserializes it into TOut; any other
        /// status, e.g. 404 or 500, builds a BadResult and throws.
        /// </summary>
        private static async Task<TOut> ProcessJsonResponseAsync<TOut>(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // Json.NET errors from a malformed success body are not caught here and reach the
                // caller.
                return JsonConvert.DeserializeObject<TOut>(responseContent);
            }
            else
            {
                var result = await CreateBadResultFromResponseAsync(response).ConfigureAwait(false);
                throw new BadResponseException(response.StatusCode, result);
            }
        }

        /// <summary>
        /// Any exception while reading or deserializing the failure body is swallowed, and an empty
        /// body also yields null, so callers must allow a null BadResult.
        /// </summary>
        private static async Task<BadResult> CreateBadResultFromResponseAsync(HttpResponseMessage response)
        {
            BadResult result = null;
            try
            {
                var failureBody = await
                    response.Content.ReadAsStringAsync().ConfigureAwait(false);

                result = JsonConvert.DeserializeObject<BadResult>(failureBody);
            }
            catch
            {
                // We tried...
            }

            return result;
        }
    }
}
