// Stand-in for the company's API server (served under /v1/ and /v2/ for ZaldaNoClient) and its "www"
// server (served at the root for ZaldaNoInternalClient), which can't be had here. State lives in memory,
// seeded from data.json; one-time codes and e-mails are printed on the console instead of being sent.
using System.Net;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZaldaNo.Api.Models;

namespace ZaldaNoApiServer;

public static class ApiServer
{
    public static async Task Main(string[] args)
    {
        var app = await StartAsync(null, Console.Out, args);
        Console.WriteLine("ZaldaNo API stand-in listening on " + string.Join(", ", app.Urls));
        await app.WaitForShutdownAsync();
    }

    /// <summary>
    /// Builds and starts the server on 127.0.0.1. The port comes from the "Port" setting unless given
    /// (0 picks a free port; the bound address is then in app.Urls). Codes and e-mails go to console.
    /// </summary>
    public static async Task<WebApplication> StartAsync(int? port = null, TextWriter console = null, string[] args = null,
        IDictionary<string, string> settings = null)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args ?? Array.Empty<string>(),
            ContentRootPath = AppContext.BaseDirectory,
        });
        if (settings != null) builder.Configuration.AddInMemoryCollection(settings);
        var config = builder.Configuration;
        builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port ?? config.GetValue("Port", 5080)));
        var data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, config["DataFile"] ?? "data.json")));
        var state = new State(data, console ?? Console.Out,
            config.GetValue("AccessTokenLifetime", TimeSpan.FromMinutes(30)),
            config.GetValue("RefreshTokenLifetime", TimeSpan.FromDays(1)),
            config.GetValue("CodeLifetime", TimeSpan.FromMinutes(10))) { ResetPasswordUrl = config["ResetPasswordUrl"] };
        builder.Services.AddSingleton(state);

        var app = builder.Build();
        foreach (var version in new[] { "v1", "v2" }) Routes.MapApi(app.MapGroup(version), state);
        Routes.MapWww(app.MapGroup(""), state);
        app.MapFallback(c => Run(c, state, _ => throw new ApiError(404, ReasonCodeEnum.InvalidInput)));
        await app.StartAsync();
        return app;
    }

    static readonly JsonSerializer Json = JsonSerializer.CreateDefault();

    /// <summary>
    /// Reads the body (JSON or a multipart form), runs the handler under the state lock and writes its
    /// result: bytes as a PDF, anything else as Newtonsoft JSON without null members. An ApiError becomes
    /// its status with a {"Reason","Data"} body.
    /// </summary>
    internal static async Task Run(HttpContext http, State state, Func<Call, object> handler)
    {
        int status = 200;
        object result;
        try
        {
            var call = new Call(http, state);
            if (http.Request.HasFormContentType)
                call.Form = await http.Request.ReadFormAsync();
            else
            {
                var text = await new StreamReader(http.Request.Body).ReadToEndAsync();
                if (!string.IsNullOrWhiteSpace(text)) call.Body = JToken.Parse(text);
            }
            lock (state) result = handler(call);
        }
        catch (ApiError e) { status = e.Status; result = new BadResult((uint)e.Reason, e.Detail); }
        catch (Exception e) when (e is JsonException || e is FormatException || e is ArgumentException || e is InvalidCastException)
        {
            status = 400; result = new BadResult((uint)ReasonCodeEnum.InvalidInput, e.Message);
        }
        http.Response.StatusCode = status;
        if (result is byte[] bytes)
        {
            http.Response.ContentType = "application/pdf";
            await http.Response.Body.WriteAsync(bytes);
            return;
        }
        http.Response.ContentType = "application/json; charset=utf-8";
        await http.Response.WriteAsync(DropNulls(JToken.FromObject(result, Json)).ToString(Formatting.None));
    }

    static JToken DropNulls(JToken token)
    {
        if (token is JObject o)
            foreach (var p in o.Properties().ToList())
                if (p.Value.Type == JTokenType.Null) p.Remove(); else DropNulls(p.Value);
        else if (token is JArray a)
            foreach (var item in a) DropNulls(item);
        return token;
    }
}

public class ApiError : Exception
{
    public int Status { get; }
    public ReasonCodeEnum Reason { get; }
    public object Detail { get; }
    public ApiError(int status, ReasonCodeEnum reason, object data = null) : base(reason.ToString())
    {
        Status = status; Reason = reason; Detail = data;
    }
}

/// <summary>One request as a handler sees it.</summary>
public class Call
{
    readonly HttpContext http;
    readonly State state;
    JObject user;
    public JToken Body { get; set; }
    public IFormCollection Form { get; set; }
    public Call(HttpContext http, State state) { this.http = http; this.state = state; }

    public string Route(string key) => (string)http.Request.RouteValues[key];
    public string Query(string key) => http.Request.Query.TryGetValue(key, out var v) ? v.ToString() : null;
    public string this[string key] => (string)Body?[key];

    /// <summary>The signed-in user; a missing, unknown or expired bearer token gives 401.</summary>
    public JObject User => user ??= state.Authenticate(http.Request.Headers.Authorization.ToString());

    /// <summary>True when the request carries no bearer token (a guest; the client may send "Bearer" alone).</summary>
    public bool IsGuest => http.Request.Headers.Authorization.ToString().Trim() is var h && (h.Length == 0 || h.Equals("Bearer", StringComparison.OrdinalIgnoreCase));
}
