using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;

namespace Talrara.App.Data;

public sealed partial class LiveDataClient
{
    /// <summary>
    /// A queued write. It is kept in the outbox first (its in-flight window keeps replay off it),
    /// then sent at once, marked live because a person waits on it. An answer settles the row:
    /// accepted or refused, it leaves the outbox and the answer is returned. No answer, or "later"
    /// (408/425/426/429, 5xx, maintenance, sign-in), leaves it queued for replay under the same
    /// idempotency key. Certifying acts (OnlineOnly) are sent online only.
    /// </summary>
    private async Task<WriteOutcome<T>> WriteAsync<T>(HttpMethod method, string path, string entity, string operation,
        object? body, Func<JsonElement, T> map, string? opId = null, CancellationToken token = default)
    {
        ArgumentNullException.ThrowIfNull(map);
        if (NoProject(path, false)) return new WriteOutcome<T>.Error(NotFound);
        var id = opId ?? Guid.NewGuid().ToString("N");
        // A certifying act is never held: it is sent now or refused in front of the person.
        if (OnlineOnly.Is(operation))
            return await WriteOnlineAsync(method, path, body, map, id, token, OnlineOnly.Refusal, live: true).ConfigureAwait(false);
        var json = body is null ? string.Empty : JsonSerializer.Serialize(body, WireJson);
        _outbox.Enqueue(id, entity, operation, json, method.Method, path, Account?.Invoke()!);
        try
        {
            using var request = Request(method, path, json, id, live: true);
            await AuthoriseAsync(request, token).ConfigureAwait(false);
            using var response = await _http.SendAsync(request, token).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.ServiceUnavailable && (response.Headers.Contains(MaintenanceTracker.Header) || MaintenanceTracker.On))
                return Kept(MaintenanceTracker.Refusal().Words);
            var transport = Transport(response.StatusCode);
            if (transport is not null)
            {
                var refusal = await RefusalAsync(response, transport, token).ConfigureAwait(false);
                // As on replay, a 403 carrying the access header waits rather than being refused.
                if (await SettleAsync(response, token).ConfigureAwait(false) is Fate.Wait or Fate.SignIn
                    || (response.StatusCode == HttpStatusCode.Forbidden && response.Headers.Contains("X-Talrara-Access")))
                    return Kept(refusal.Words);
                _outbox.Acknowledge(id);
                return new WriteOutcome<T>.Error(refusal);
            }
            Contact();
            if (await ParseAsync(response, token).ConfigureAwait(false) is not { } answer) return Kept(Unreachable.Title);
            WriteOutcome<T>? settled = Wire.Str(answer, "kind") switch
            {
                "ok" => new WriteOutcome<T>.Ok(map(Wire.Prop(answer, "value").GetValueOrDefault())),
                "locked" => new WriteOutcome<T>.Locked(Wire.Lock(Wire.Prop(answer, "lock").GetValueOrDefault())),
                "blocked" => new WriteOutcome<T>.Blocked(Wire.Breach(Wire.Prop(answer, "breach").GetValueOrDefault())),
                "denied" => new WriteOutcome<T>.Denied(Wire.Denial(Wire.Prop(answer, "denial").GetValueOrDefault())),
                "error" when Wire.Error(Wire.Prop(answer, "error").GetValueOrDefault()) is { Retryable: false } refused
                    => new WriteOutcome<T>.Error(refused),
                _ => null,
            };
            if (settled is null) return Kept(Unreachable.Title);
            _outbox.Acknowledge(id);
            return settled;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or JsonException)
        {
            // The link dropped: the write stays on this device and the state says offline.
            SetConnection(_connection with { State = "offline" });
            return Kept(Unreachable.Title);
        }

        WriteOutcome<T> Kept(string why)
        {
            // Due again after the outbox's back-off rather than at the end of the in-flight window.
            _outbox.Retry(id, why, DateTimeOffset.UtcNow);
            SetConnection(_connection);
            return new WriteOutcome<T>.Queued(id);
        }
    }

    /// <summary>
    /// What the refusal's body says, folded over the transport's own words; an unreadable or
    /// wordless body leaves the transport words as they are.
    /// </summary>
    private static async Task<ReadError> SaidAsync(HttpResponseMessage response, ReadError transport, CancellationToken token)
    {
        try { return Wire.Problem(await ParseAsync(response, token).ConfigureAwait(false), transport) ?? transport; }
        catch (Exception ex) when (ex is JsonException or HttpRequestException or InvalidOperationException) { return transport; }
    }

    /// <summary>
    /// Asks the Worker how the link stands (GET sync/status) and publishes it; no answer reads as
    /// offline, keeping the last sync time.
    /// </summary>
    private async Task RefreshConnectionAsync(CancellationToken token)
    {
        var read = await ReadAsync(HttpMethod.Get, "sync/status", null, Wire.Connection, token).ConfigureAwait(false);
        SetConnection(read is ReadOutcome<ConnectionState>.Ok ok
            ? ok.Value with { LastSyncAt = ok.Value.LastSyncAt > _connection.LastSyncAt ? ok.Value.LastSyncAt : _connection.LastSyncAt }
            : _connection with { State = "offline" });
    }

    /// <summary>
    /// Uploads the picked spreadsheet for a BoQ import preview. Nothing is written to the BoQ;
    /// CommitImportAsync takes the preview back.
    /// </summary>
    public async Task<PreviewOutcome<ImportPreview>> PreviewImportAsync(string fileName)
    {
        ArgumentNullException.ThrowIfNull(fileName);
        var shown = Path.GetFileName(fileName.Trim());
        try
        {
            var data = await File.ReadAllBytesAsync(fileName).ConfigureAwait(false);
            using var form = new MultipartFormDataContent(ImportBoundary);
            var file = new ByteArrayContent(data);
            file.Headers.ContentType = new MediaTypeHeaderValue(V5.CostPlusImportModel.ContentType(shown));
            form.Add(file, "file", shown);
            form.Add(new StringContent(shown), "fileName");
            using var request = new HttpRequestMessage(HttpMethod.Post, "projects/current/boq/import/preview") { Content = form };
            await AuthoriseAsync(request).ConfigureAwait(false);
            using var response = await _http.SendAsync(request).ConfigureAwait(false);
            var transport = Transport(response.StatusCode);
            if (transport is not null)
            {
                var reason = await RefusalAsync(response, transport).ConfigureAwait(false);
                return new PreviewOutcome<ImportPreview>.Failed(reason.Words, reason.Text, "إعادة المحاولة");
            }
            if (await ParseAsync(response).ConfigureAwait(false) is not { } root || Wire.Str(root, "kind") != "ok")
                return new PreviewOutcome<ImportPreview>.Failed(Refused.Title, Refused.Text, "اختيار ملف آخر");
            return new PreviewOutcome<ImportPreview>.Ok(Wire.ImportPreview(Wire.Prop(root, "value").GetValueOrDefault()));
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            return new PreviewOutcome<ImportPreview>.Failed(ImportNeedsConnection.Title, ImportNeedsConnection.Text, "إعادة المحاولة");
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or JsonException)
        {
            return new PreviewOutcome<ImportPreview>.Failed(Refused.Title, Refused.Text, "اختيار ملف آخر");
        }
    }
}

/// <summary>
/// The Worker's "change your password first" answer: a 403 whose problem body names
/// <c>must_change_password</c>. Sign-in and replay both read it the same way.
/// </summary>
public static class SessionProblem
{
    public const string PasswordChange = "must_change_password";

    /// <summary>Whether this answer is the password-change demand.</summary>
    public static bool IsPasswordChangeRequired(int status, string? body)
        => status == 403 && Of(body).Code == PasswordChange;

    /// <summary>The problem's code (its code, else its detail) and its human words (message, else title).</summary>
    public static (string? Code, string? Words) Of(string? body)
    {
        if (string.IsNullOrWhiteSpace(body)) return (null, null);
        try
        {
            using var doc = JsonDocument.Parse(body);
            var root = doc.RootElement;
            if (root.ValueKind != JsonValueKind.Object) return (null, null);
            return (S(root, "code") ?? S(root, "detail"), S(root, "message") ?? S(root, "title"));
        }
        catch (JsonException) { return (null, null); }

        static string? S(JsonElement e, string key)
            => e.TryGetProperty(key, out var v) && v.ValueKind == JsonValueKind.String && v.GetString() is { Length: > 0 } s ? s : null;
    }
}
