// Stand-in for the company's API and "www" servers: the in-memory state (seeded from data.json), the
// tokens, the one-time codes and the console that stands in for SMS and e-mail.
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using ZaldaNo.Api.Models;

namespace ZaldaNoApiServer;

public class State
{
    record Grant(string UserId, DateTime Expires, string Pair);
    record Code(string Value, string Purpose, JObject Payload, DateTime Expires);

    readonly TextWriter console;
    readonly TimeSpan accessLife, refreshLife, codeLife;
    readonly Dictionary<string, Grant> access = new(), refresh = new();
    readonly Dictionary<string, Code> codes = new();
    readonly Dictionary<string, JObject> authorizations = new();
    int sequence;

    public JObject Data { get; }

    /// <summary>Where the reset-password mail links when the caller gives no RedirectUrl (setting).</summary>
    public string ResetPasswordUrl { get; init; }

    public State(JObject data, TextWriter console, TimeSpan accessLife, TimeSpan refreshLife, TimeSpan codeLife)
    {
        Data = data; this.console = console; this.accessLife = accessLife; this.refreshLife = refreshLife; this.codeLife = codeLife;
    }

    public JArray List(string name) => (JArray)(Data[name] ??= new JArray());

    public JObject Find(string list, string key, string value) => value == null ? null :
        List(list).Children<JObject>().FirstOrDefault(o => string.Equals((string)o[key], value, StringComparison.OrdinalIgnoreCase));

    public JObject Account(string number) => Find("Accounts", "Number", number)
        ?? throw new ApiError(404, ReasonCodeEnum.InvalidAccountNumber);

    public JObject AccountByToken(string token, ReasonCodeEnum reason) => Find("Accounts", "Token", token)
        ?? throw new ApiError(400, reason);

    public JObject CustomerOf(JObject account) => Find("Customers", "Number", (string)account["CustomerNumber"]);

    public string NewId(string prefix) => prefix + (++sequence).ToString("D6");

    static string Secret() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();

    // ---- tokens

    public object IssueTokens(JObject user)
    {
        string id = (string)user["UserId"], accessToken = Secret(), refreshToken = Secret();
        access[accessToken] = new Grant(id, DateTime.UtcNow + accessLife, refreshToken);
        refresh[refreshToken] = new Grant(id, DateTime.UtcNow + refreshLife, accessToken);
        return new { AccessToken = accessToken, RefreshToken = refreshToken, User = UserResult(user) };
    }

    /// <summary>Trades a live refresh token for a new pair; the old pair stops working.</summary>
    public object Refresh(string refreshToken)
    {
        if (refreshToken == null || !refresh.Remove(refreshToken, out var g) || g.Expires <= DateTime.UtcNow
            || Find("Users", "UserId", g.UserId) is not JObject user)
            throw new ApiError(400, ReasonCodeEnum.RefreshTokenInvalidOrExpired);
        access.Remove(g.Pair);
        return IssueTokens(user);
    }

    public bool IsLive(string refreshToken) => refreshToken != null && refresh.TryGetValue(refreshToken, out var g) && g.Expires > DateTime.UtcNow;

    public JObject Authenticate(string header)
    {
        var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : "";
        if (access.TryGetValue(token, out var g) && g.Expires > DateTime.UtcNow && Find("Users", "UserId", g.UserId) is JObject user)
            return user;
        throw new ApiError(401, ReasonCodeEnum.InvalidToken);
    }

    public void SignOutEverywhere(string userId)
    {
        foreach (var k in access.Where(p => p.Value.UserId == userId).Select(p => p.Key).ToList()) access.Remove(k);
        foreach (var k in refresh.Where(p => p.Value.UserId == userId).Select(p => p.Key).ToList()) refresh.Remove(k);
    }

    public static object UserResult(JObject u) => new
    {
        Email = (string)u["Email"], KubraToken = (string)u["KubraToken"], CustomerNumber = (string)u["CustomerNumber"],
        AccountNumbers = u["Accounts"], UserGroups = u["Groups"],
    };

    // ---- one-time codes and authorizations

    /// <summary>Prints a new six-digit code for the destination; returns the request token to verify it with.</summary>
    public object SendCode(string purpose, string destination, JObject payload)
    {
        var code = RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");
        var requestToken = Secret();
        codes[requestToken] = new Code(code, purpose, payload, DateTime.UtcNow + codeLife);
        Print(destination, "Your ZaldaNo code", $"Your ZaldaNo code is {code}");
        return new { RequestToken = requestToken };
    }

    /// <summary>Returns the payload of a request whose code matches, and uses the request up.</summary>
    public JObject CheckCode(string requestToken, string code, string purpose)
    {
        if (requestToken == null || !codes.TryGetValue(requestToken, out var c) || c.Purpose != purpose || c.Expires <= DateTime.UtcNow)
            throw new ApiError(400, ReasonCodeEnum.OTPCreateAccountAuthorizationInvalidRequestToken);
        if (c.Value != code?.Trim())
            throw new ApiError(400, ReasonCodeEnum.OTPCreateAccountAuthorizationInvalidCode);
        codes.Remove(requestToken);
        return c.Payload;
    }

    /// <summary>An access token proving the caller verified a customer or an account by code.</summary>
    public string Authorize(JObject proof)
    {
        var token = Secret();
        authorizations[token] = proof;
        return token;
    }

    public JObject Authorization(string token) => token != null && authorizations.TryGetValue(token, out var p) ? p : null;

    // ---- console

    public void Print(string to, string subject, string body)
    {
        lock (console)
        {
            console.WriteLine($"[to {to}] {subject}");
            console.WriteLine("    " + body.Replace("\n", "\n    "));
            console.Flush();
        }
    }

    public void Mail(string to, string subject, JToken input) =>
        Print(to, subject, string.Join("\n", ((JObject)input).Properties().Select(p => $"{p.Name}: {p.Value}")));

    // ---- shared shapes

    /// <summary>Keeps only the members that T has, so server-side fields (tokens, bills, ...) stay in.</summary>
    public static JObject Shape<T>(JObject source)
    {
        var names = typeof(T).GetProperties().Select(p => p.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);
        return new JObject(source.Properties().Where(p => names.Contains(p.Name)).Select(p => new JProperty(p.Name, p.Value.DeepClone())));
    }

    /// <summary>Fills DisplayType and DisplayStatus of transactions in the language asked for (English by default).</summary>
    public JArray Translate(JToken transactions, string language)
    {
        var texts = (Data["Content"][language ?? "en"] ?? Data["Content"]["en"])["Transactions"];
        var result = new JArray();
        foreach (JObject t in transactions.DeepClone())
        {
            t["DisplayType"] = texts[Enum.ToObject(typeof(ZaldaNo.Api.Models.Accounts.Activity.TransactionTypeEnum), (int)t["Type"]).ToString()];
            t["DisplayStatus"] = texts[Enum.ToObject(typeof(ZaldaNo.Api.Models.Accounts.Activity.TransactionStatusEnum), (int)t["Status"]).ToString()];
            result.Add(t);
        }
        return result;
    }

    public bool IsOpen(string hoursName)
    {
        var h = Data["ContactHours"][hoursName];
        var now = DateTime.Now;
        return h["Days"].Values<int>().Contains((int)now.DayOfWeek)
            && now.TimeOfDay >= TimeSpan.Parse((string)h["From"]) && now.TimeOfDay < TimeSpan.Parse((string)h["To"]);
    }
}
