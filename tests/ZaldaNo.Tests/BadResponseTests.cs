/*
 * Checks, without any network, how GetAsJsonAsync turns a non-success reply into a
 * BadResponseException. FixedReply is a message handler that answers every request with one status
 * and body. A JSON error body must surface as the exception's Result with its Reason and Data. An
 * HTML body must leave Result null.
 */
using System.Net;
using System.Net.Http;
using ZaldaNo.Api;
using ZaldaNo.Api.Extensions;
using Xunit;

namespace ZaldaNo.Tests
{
    public class BadResponseTests
    {
        class FixedReply : HttpMessageHandler
        {
            readonly HttpStatusCode status;
            readonly string body;
            public FixedReply(HttpStatusCode status, string body) { this.status = status; this.body = body; }
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
                => Task.FromResult(new HttpResponseMessage(status) { Content = new StringContent(body) });
        }

        [Fact]
        public async Task NonSuccessReplyBecomesBadResponseExceptionWithItsResult()
        {
            // The base address only lets the relative path resolve; FixedReply answers without
            // connecting anywhere.
            var client = new HttpClient(new FixedReply(HttpStatusCode.BadRequest, "{\"Reason\":65538,\"Data\":\"x\"}")) { BaseAddress = new Uri("http://127.0.0.1/") };
            var ex = await Assert.ThrowsAsync<BadResponseException>(() => client.GetAsJsonAsync<object>("v1/anything"));
            Assert.Equal(HttpStatusCode.BadRequest, ex.StatusCode);
            // The body's 65538 and the expected 0x10002 are the same number written in decimal and
            // hex.
            Assert.Equal(0x10002u, ex.Result.Reason);
            Assert.Equal("x", ex.Result.Data);
        }

        [Fact]
        public async Task UnreadableErrorBodyLeavesResultNull()
        {
            var client = new HttpClient(new FixedReply(HttpStatusCode.InternalServerError, "<html/>")) { BaseAddress = new Uri("http://127.0.0.1/") };
            var ex = await Assert.ThrowsAsync<BadResponseException>(() => client.GetAsJsonAsync<object>("v1/anything"));
            Assert.Null(ex.Result);
        }
    }
}
