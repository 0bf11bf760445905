/*
 * Runs the API server in-process on a loopback port the system picks, collects everything it
 * writes in a StringWriter, and hands out clients pointed at it. A test awaits StartAsync, calls
 * the server through Client() or Www(), and reads Printed or Data to see effects. Disposing the
 * object stops the server.
 */
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using ZaldaNo.Api;
using ZaldaNo.Api.Models;
using ZaldaNo.Api.Models.Auth;
using ZaldaNoApiServer;
using Xunit;

namespace ZaldaNo.Tests.ApiStandIn
{
    /// <summary>The API stand-in on a free loopback port, with what it printed.</summary>
    sealed class StandIn : IAsyncDisposable
    {
        public const string Ana = "ana.rivera@example.com", AnaPassword = "Sunny-Day-1";
        public const string Ben = "ben.okafor@example.com", BenPassword = "Maple-Leaf-2";

        readonly WebApplication app;
        readonly StringWriter console;
        public Uri Url { get; }

        StandIn(WebApplication app, StringWriter console)
        {
            this.app = app; this.console = console;
            // The trailing slash makes relative request paths resolve under the base address
            // instead of replacing its last segment.
            Url = new Uri(app.Urls.First() + "/");
        }

        public static async Task<StandIn> StartAsync(Dictionary<string, string> settings = null)
        {
            var console = new StringWriter();
            return new StandIn(await ApiServer.StartAsync(0, console, null, settings), console);
        }

        public string Printed { get { lock (console) return console.ToString(); } }

        /// <summary>The server's data as it stands now (what was stored).</summary>
        public Newtonsoft.Json.Linq.JObject Data => app.Services.GetService(typeof(State)) is State state ? state.Data : null;

        /// <summary>
        /// Takes the last six-digit match after "code is", so when several codes were sent the
        /// newest one wins. Last throws if no code was printed.
        /// </summary>
        public string LastCode() => Regex.Matches(Printed, @"code is (\d{6})").Last().Groups[1].Value;

        public ZaldaNoClient Client() => new ZaldaNoClient(Url);

        public ZaldaNoInternalClient Www() => new ZaldaNoInternalClient(Url);

        public async Task<ZaldaNoClient> SignInAsync(string email = Ana, string password = AnaPassword)
        {
            var client = Client();
            // The value returned by CreateTokenAsync is ignored; only the call's effect on this
            // client is relied on.
            await client.Auth.CreateTokenAsync(new CreateTokenInput(email, password));
            return client;
        }

        public static async Task<BadResponseException> FailsAsync(Func<Task> call, ReasonCodeEnum reason)
        {
            // Fails the test unless the call throws BadResponseException, then checks the reason.
            // The exception is returned so callers can make further asserts.
            var e = await Assert.ThrowsAsync<BadResponseException>(call);
            Assert.Equal(reason, e.Result.KnownReason);
            return e;
        }

        public ValueTask DisposeAsync() => app.DisposeAsync();
    }
}
