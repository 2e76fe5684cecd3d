using System.Net.Http.Json;
using System.Text.Json;

namespace Talrara.App.Data;

/// <summary>
/// The account-lifecycle calls — identity, mfa, deletion, ownership, closure,
/// export — straight against the API, never the outbox, so a row
/// locked client-side cannot be left half requested.
///
/// <para>
/// Every call maps the server's own verdict and nothing else: a 429 is
/// <see cref="LifecycleKind.Limited"/> because the server said so, a 408 or 5xx is
/// <see cref="LifecycleKind.Unreachable"/> with the operation unknown. The client
/// draws no schedule of its own — no refresh lifetime, no timer, no idle guess.
/// Only a 401 means the web sign-in ended: <see cref="LifecycleKind.Expired"/>
/// says to take an explicit re-authentication path, not a write path.
/// </para>
/// </summary>
public sealed class LifecycleClient : ILifecycleClient
{
    /// <summary>
    /// The base address is expected on this client, since every path below is relative.
    /// </summary>
    private readonly HttpClient _http;
    /// <summary>
    /// Asked on each authenticated call, so a refreshed token is picked up without rebuilding this
    /// client.
    /// </summary>
    private readonly Func<CancellationToken, ValueTask<string?>> _bearer;

    public LifecycleClient(HttpClient http, Func<CancellationToken, ValueTask<string?>> bearer)
    {
        _http = http ?? throw new ArgumentNullException(nameof(http));
        _bearer = bearer ?? throw new ArgumentNullException(nameof(bearer));
    }

    public Task<LifecycleResult<IdentityInfo>> MeAsync(CancellationToken token = default)
        => SendAsync(HttpMethod.Get, "auth/me", null, WireR10.Identity, token);

    // Not behind the account because there is no account yet: this is what a signed-out
    // window renders before anyone has signed in, so there is no 401 redirect to set off.
    public Task<LifecycleResult<PublicSupportInfo>> PublicSupportAsync(CancellationToken token = default)
        => SendAsync(HttpMethod.Get, "public/support", null, WireR10.Support, token, auth: false);

    public Task<LifecycleResult<PlanStatus>> PlanAsync(CancellationToken token = default)
        => SendAsync(HttpMethod.Get, "billing/subscription", null, WireR10.Plan, token);

    // The same object that answers about the plan also carries the access the
    // account holds — manage, cancel, plans — so the bill reads it from here
    // rather than deciding on its own whether payment is possible.
    public Task<LifecycleResult<BillingSummary>> BillingAsync(CancellationToken token = default)
        => SendAsync(HttpMethod.Get, "billing/subscription", null, WireR14.Billing, token);

    public Task<LifecycleResult<IReadOnlyList<BillingOrderInfo>>> OrdersAsync(CancellationToken token = default)
        => SendAsync(HttpMethod.Get, "billing/orders", null, WireR14.Orders, token);

    public Task<LifecycleResult<IReadOnlyList<BillingReceiptInfo>>> ReceiptsAsync(CancellationToken token = default)
        => SendAsync(HttpMethod.Get, "billing/receipts", null, WireR14.Receipts, token);

    public Task<LifecycleResult<bool>> TwoFactorOnAsync(CancellationToken token = default)
        => SendAsync(HttpMethod.Get, "account/mfa", null, WireR10.MfaEnabled, token);

    public Task<LifecycleResult<AccountDeletedInfo>> DeleteAccountAsync(Reauth reauth, string confirm, CancellationToken token = default)
    {
        // Each reauthenticating call starts from the same reauth body, then adds its own fields.
        var body = WireR10.ReauthBody(reauth);
        // A null confirmation is sent as an empty string instead of being left out, so the server
        // decides.
        body["confirm"] = confirm ?? string.Empty;
        return SendAsync(HttpMethod.Post, "account/delete", body, WireR10.Deleted, token);
    }

    public Task<LifecycleResult<bool>> LeaveOrgAsync(Reauth reauth, CancellationToken token = default)
        => SendAsync(HttpMethod.Post, "org/leave", WireR10.ReauthBody(reauth), _ => true, token);

    public Task<LifecycleResult<string>> TransferOwnershipAsync(string userId, Reauth reauth, CancellationToken token = default)
    {
        var body = WireR10.ReauthBody(reauth);
        // A null user id is sent empty, so the refusal comes from the server and not from here.
        body["userId"] = userId ?? string.Empty;
        return SendAsync(HttpMethod.Post, "org/transfer-ownership", body, WireR10.Transferred, token);
    }

    /// <summary>
    /// The same path answers GET with the status and POST with a request.
    /// </summary>
    public Task<LifecycleResult<OrgClosureInfo>> ClosureAsync(CancellationToken token = default)
        => SendAsync(HttpMethod.Get, "org/close-request", null, WireR10.ClosureStatus, token);

    public Task<LifecycleResult<OrgClosureInfo>> RequestClosureAsync(Reauth reauth, string? reason, CancellationToken token = default)
    {
        var body = WireR10.ReauthBody(reauth);
        var r = reason?.Trim();
        // A blank reason is omitted, and a long one is cut to 500 characters, e.g. 620 becomes
        // 500.
        if (r is { Length: > 0 }) body["reason"] = r.Length > 500 ? r[..500] : r;
        return SendAsync(HttpMethod.Post, "org/close-request", body, WireR10.Closure, token);
    }

    /// <summary>
    /// Sends no body, so no reauth is asked for to cancel.
    /// </summary>
    public Task<LifecycleResult<OrgClosureInfo>> CancelClosureAsync(CancellationToken token = default)
        => SendAsync(HttpMethod.Post, "org/close-request/cancel", null, WireR10.Closure, token);

    public Task<LifecycleResult<OrgExportInfo>> RequestOrgExportAsync(Reauth reauth, CancellationToken token = default)
        => SendAsync(HttpMethod.Post, "org/export", WireR10.ReauthBody(reauth), WireR10.Export, token);

    public Task<LifecycleResult<IReadOnlyList<OrgExportInfo>>> OrgExportsAsync(CancellationToken token = default)
        => SendAsync(HttpMethod.Get, "org/exports", null, WireR10.Exports, token);

    private async Task<LifecycleResult<T>> SendAsync<T>(HttpMethod method, string path, object? body,
        Func<JsonElement, T> map, CancellationToken token, bool auth = true)
    {
        try
        {
            using var req = new HttpRequestMessage(method, new Uri(path, UriKind.Relative));
            if (auth)
            {
                var bearer = await _bearer(token).ConfigureAwait(false);
                // No token means no request is sent; the result carries status 0, telling it apart
                // from a server 401.
                if (string.IsNullOrWhiteSpace(bearer))
                    return new LifecycleResult<T>(LifecycleKind.Expired, default, 0, "needs-reauth", null);
                req.Headers.Authorization = new("Bearer", bearer);
            }
            if (body is not null)
                req.Content = JsonContent.Create(body, options: new JsonSerializerOptions { PropertyNamingPolicy = null });
            using var res = await _http.SendAsync(req, token).ConfigureAwait(false);
            // The body is read before the status check so a failure can be parsed for its detail.
            var text = await res.Content.ReadAsStringAsync(token).ConfigureAwait(false);
            if ((int)res.StatusCode >= 200 && (int)res.StatusCode < 300)
            {
                // A 204 carries nothing, so the default stands in for its body.
                if (string.IsNullOrWhiteSpace(text))
                    return new LifecycleResult<T>(LifecycleKind.Ok, default!, (int)res.StatusCode, null, null);
                // A malformed success body throws JsonException and is reported as Unreachable,
                // not Ok.
                using var doc = JsonDocument.Parse(text);
                return new LifecycleResult<T>(LifecycleKind.Ok, map(doc.RootElement), (int)res.StatusCode, null, null);
            }
            // Only the first X-Maintenance value is used.
            return Failure<T>((int)res.StatusCode,
                res.Headers.TryGetValues("X-Maintenance", out var vs) ? vs.FirstOrDefault() : null, text);
        }
        catch (JsonException)
        {
            // With no status to hand, a reply that cannot be read is treated as not having
            // arrived.
            return new LifecycleResult<T>(LifecycleKind.Unreachable, default!, 0, null, null);
        }
        catch
        {
            // Cancellation lands here too, so a cancelled call reads as Unreachable, not as
            // thrown.
            return new LifecycleResult<T>(LifecycleKind.Unreachable, default!, 0, null, null);
        }
    }

    /// <summary>Maps a non-2xx reply to what the server said happened.</summary>
    public static LifecycleResult<T> Failure<T>(int status, string? maintenanceHeader, string? body)
    {
        // Maintenance is answered by the gateway before the API sees the request,
        // so it is recognised by the header, not the status the reply happens to
        // carry (503) — the two would otherwise look like each other.
        var (maintenance, message) = MaintenanceTracker.RefusalOf(status, maintenanceHeader, body);
        // Checked before the status switch, so a maintenance 503 never reads as Unreachable.
        if (maintenance)
            return new LifecycleResult<T>(LifecycleKind.Maintenance, default!, status, "maintenance", message);

        // A body that is not problem details gives null code and title, so the status alone
        // decides.
        var (code, title) = Parse(body);
        // 401 is the web sign-in ending; 429 is the server's own verdict.
        return status switch
        {
            401 => new LifecycleResult<T>(LifecycleKind.Expired, default!, status, code, title),
            429 => new LifecycleResult<T>(LifecycleKind.Limited, default!, status, code, title),
            408 or >= 500 => new LifecycleResult<T>(LifecycleKind.Unreachable, default!, status, code, title),
            _ => new LifecycleResult<T>(LifecycleKind.Refused, default!, status, code, title),
        };
    }

    /// <summary>
    /// The server's own problem-details reply, or empty for anything that is not one.
    /// The first part is the detail, or the stable code where there is none; the
    /// second is the title.
    /// </summary>
    private static (string? Code, string? Title) Parse(string? body)
    {
        // An empty body such as a bare 429 yields no detail and no title.
        if (string.IsNullOrWhiteSpace(body)) return (null, null);
        try
        {
            using var doc = JsonDocument.Parse(body);
            var root = doc.RootElement;
            if (root.ValueKind != JsonValueKind.Object) return (null, null);
            static string? S(string k, JsonElement r)
                => r.TryGetProperty(k, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() is { Length: > 0 } s ? s : null : null;
            return (S("detail", root) ?? S("code", root), S("title", root));
        }
        catch (JsonException) { return (null, null); }
    }
}
