/*
 * Maps the cost-plus, attachment, daily-log, approval-chain and duty-setting calls onto relative
 * HTTP paths, and sends nearly all of them through a few shared pipelines. Reads, including the
 * POST duplicate check, go through the private ReadAsync. That method authorises, sends, and turns
 * transport failures and server envelopes into a ReadOutcome. Writes tagged with a record type and
 * operation name go through WriteAsync, and the rest go through OnlineAsync with a fresh
 * idempotency key. Uploads build their own multipart request and read the envelope's "kind" field
 * themselves. Ids are passed through Esc, and dates become invariant yyyy-MM-dd days.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Talrara.App.Services;

// The online customer. One boundary to the backing store, shared by
// every port family and the sync flush, so retry, auth and error
// mapping are a single implementation.

namespace Talrara.App.Data;

public sealed partial class LiveDataClient
    : ICostPlusDataClient, ISiteDataClient, IDataClient, ISyncSource, IDisposable, IR12DataClient, IContractClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    public Task<ReadOutcome<CostPlusContract>> CostPlusContractAsync(string projectId)
        => ReadAsync($"projects/{Esc(projectId)}/cost-plus/contract", WireCostPlus.CostPlusContract);

    /// <summary>
    /// The cast gives the lambda the interface type that ReadAsync's T is inferred from. The
    /// collection expression turns every element of the JSON array into a CostLine category in
    /// array order.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<CostCategory>>> CostCategoriesAsync(string projectId)
        => ReadAsync($"projects/{Esc(projectId)}/cost-plus/categories", v => (IReadOnlyList<CostCategory>)[.. v.EnumerateArray().Select(WireCostPlus.CostCategory)]);

    public Task<ReadOutcome<IReadOnlyList<CostLine>>> CostLinesAsync(string projectId, CostLineQuery? query = null, bool archived = false)
    {
        // Builds the optional query string. A null query, a null filter or an empty string filter
        // adds nothing, so an unfiltered call asks for the bare path with no "?".
        var parts = new List<string>();
        if (query?.Status is { Length: > 0 } status) parts.Add($"status={Esc(status)}");
        if (query?.From is { } from) parts.Add($"from={IsoDay(from)}");
        if (query?.To is { } to) parts.Add($"to={IsoDay(to)}");
        if (query?.CategoryId is { Length: > 0 } category) parts.Add($"categoryId={Esc(category)}");
        // With Status "open" and CategoryId "c1" set, the path ends in "/lines?status=" plus the
        // escaped "open", then "&categoryId=" plus the escaped "c1", in that fixed order.
        var path = $"projects/{Esc(projectId)}/cost-plus/lines" + (parts.Count > 0 ? "?" + string.Join("&", parts) : string.Empty);
        // Archived is applied after the query string has been assembled, so it sees the full path
        // including any filters.
        return ReadAsync(Archived(path, archived), v => (IReadOnlyList<CostLine>)[.. v.EnumerateArray().Select(WireCostPlus.CostLine)]);
    }

    public Task<WriteOutcome<CostLine>> SaveCostLineAsync(string projectId, CostLineDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        // A ClientOpId already on the draft is reused, so saving the same draft again carries the
        // same idempotency key. Otherwise a new 32-hex-digit id is made. The same value goes into
        // the body and into WriteAsync.
        var op = draft.ClientOpId ?? Guid.NewGuid().ToString("N");
        return WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/lines", "cost_line", "saveCostLine",
            WireCostPlus.LineBody(draft, op), WireCostPlus.CostLine, op);
    }

    /// <summary>
    /// Although this sends a POST, the answer is a probe and not a stored change, so it goes
    /// through the read pipeline and comes back as a ReadOutcome.
    /// </summary>
    public Task<ReadOutcome<CpDuplicateProbe>> CheckCostLineDuplicateAsync(string projectId, CpDuplicateCheck check) => ReadAsync(
        HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/lines/check", WireCostPlus.DuplicateCheckBody(check), WireCostPlus.DuplicateProbe);
    public Task<WriteOutcome<CostLine>> ArchiveCostLineAsync(string lineId, string reason) => WriteAsync(
        HttpMethod.Post, $"cost-lines/{Esc(lineId)}/archive", "cost_line", "archiveCostLine",
        new { reason }, WireCostPlus.CostLine);

    public Task<WriteOutcome<CostLine>> ReviewCostLineAsync(string lineId, string decision, string? comment = null)
    {
        // The comment key is sent only for a non-empty comment. Null and "" both produce a body
        // holding just the decision.
        IReadOnlyDictionary<string, object?> body = comment is { Length: > 0 } note
            ? new Dictionary<string, object?>(StringComparer.Ordinal) { ["decision"] = decision, ["comment"] = note }
            : new Dictionary<string, object?>(StringComparer.Ordinal) { ["decision"] = decision };
        return WriteAsync(HttpMethod.Post, $"cost-lines/{Esc(lineId)}/review", "cost_line", "reviewCostLine", body, WireCostPlus.CostLine);
    }

    public Task<ReadOutcome<CostFloat>> CostFloatAsync(string projectId)
        => ReadAsync($"projects/{Esc(projectId)}/cost-plus/float", WireCostPlus.CostFloat);
    public Task<WriteOutcome<CostFloat>> RecordFundingAsync(string projectId, OwnerFundingDraft draft)
        => OnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/funding", WireCostPlus.FundingBody(draft), WireCostPlus.CostFloat);

    public Task<ReadOutcome<IReadOnlyList<CostStatementSummary>>> CostStatementsAsync(string projectId)
        => ReadAsync($"projects/{Esc(projectId)}/cost-plus/statements", v => (IReadOnlyList<CostStatementSummary>)[.. v.EnumerateArray().Select(WireCostPlus.CostStatementSummary)]);
    public Task<ReadOutcome<CostStatement>> CostStatementAsync(string statementId)
        => ReadAsync($"cost-statements/{Esc(statementId)}", WireCostPlus.CostStatement);
    public Task<WriteOutcome<CostStatement>> DraftCostStatementAsync(string projectId, DateTimeOffset periodTo, DateTimeOffset? periodFrom = null)
    {
        // periodTo is always sent. periodFrom is added only when supplied, so a null start leaves
        // the key out of the body entirely.
        var body = new Dictionary<string, object?>(StringComparer.Ordinal) { ["periodTo"] = IsoDay(periodTo) };
        if (periodFrom is { } from) body["periodFrom"] = IsoDay(from);
        return OnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/statements", body, WireCostPlus.CostStatement);
    }

    public Task<WriteOutcome<CostStatement>> SubmitCostStatementAsync(string statementId)
        => OnlineAsync(HttpMethod.Post, $"cost-statements/{Esc(statementId)}/submit", null, WireCostPlus.CostStatement);
    /// <summary>
    /// Approval passes OnlineOnly.Refusal as its offline error, where the other online-only calls
    /// fall back to NeedsConnection.
    /// </summary>
    public Task<WriteOutcome<CostStatement>> ApproveCostStatementAsync(string statementId)
        => OnlineAsync(HttpMethod.Post, $"cost-statements/{Esc(statementId)}/approve", null, WireCostPlus.CostStatement, OnlineOnly.Refusal);
    public Task<WriteOutcome<CostStatement>> QuestionCostStatementAsync(string statementId, string comment)
        => OnlineAsync(HttpMethod.Post, $"cost-statements/{Esc(statementId)}/question", new { comment }, WireCostPlus.CostStatement);

    public Task<ReadOutcome<CostBudget>> CostBudgetAsync(string projectId)
        => ReadAsync($"projects/{Esc(projectId)}/cost-plus/budget", WireCostPlus.CostBudget);
    public Task<ReadOutcome<CostPlusDashboard>> CostDashboardAsync(string projectId)
        => ReadAsync($"projects/{Esc(projectId)}/cost-plus/dashboard", WireCostPlus.CostPlusDashboard);

    public Task<ReadOutcome<IReadOnlyList<CostExportJob>>> CostExportsAsync(string projectId)
        => ReadAsync($"projects/{Esc(projectId)}/cost-plus/exports", v => (IReadOnlyList<CostExportJob>)[.. v.EnumerateArray().Select(WireCostPlus.CostExportJob)]);
    public Task<WriteOutcome<CostExportJob>> RequestCostExportAsync(string projectId, CostExportRequest request)
        => OnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/exports", WireCostPlus.ExportBody(request), WireCostPlus.CostExportJob);

    /// <summary>
    /// Sends the bytes and their kind as multipart form data. It maps the reply itself, and every
    /// failure, whether transport, status or malformed body, ends as an Error.
    /// </summary>
    public async Task<WriteOutcome<AttachmentDto>> UploadAttachmentAsync(string projectId, byte[] data, string fileName, string contentType, string kind = "photo")
    {
        ArgumentNullException.ThrowIfNull(data);
        try
        {
            // The multipart uses the fixed Boundary constant, so every upload body is delimited
            // the same way.
            using var form = new MultipartFormDataContent(Boundary);
            var file = new ByteArrayContent(data);
            file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentType);
            form.Add(file, "file", fileName);
            form.Add(new StringContent(kind), "kind");
            using var request = new HttpRequestMessage(HttpMethod.Post, $"projects/{Esc(projectId)}/attachments");
            request.Content = form;
            // Authorisation is added before the idempotency header, and both go on before sending.
            // The key is built from a new Guid on each call, so a repeated call is a new upload to
            // the server.
            await AuthoriseAsync(request).ConfigureAwait(false);
            request.Headers.TryAddWithoutValidation("Idempotency-Key", IdempotencyKey(Guid.NewGuid().ToString("N")));
            using var response = await _http.SendAsync(request).ConfigureAwait(false);
            var problem = Transport(response.StatusCode);
            if (problem is not null)
            {
                var refusal = await RefusalAsync(response, problem).ConfigureAwait(false);
                // An Unreachable refusal is replaced with NeedsConnection, while any other refusal
                // from RefusalAsync is kept as returned.
                return new WriteOutcome<AttachmentDto>.Error(ReferenceEquals(refusal, Unreachable) ? NeedsConnection : refusal);
            }
            var parsed = await ParseAsync(response).ConfigureAwait(false);
            if (parsed is not { } root)
                return new WriteOutcome<AttachmentDto>.Error(NeedsConnection);
            // GetValueOrDefault hands the mapper a default JsonElement when the named property is
            // missing. An unknown or absent "kind" maps to NeedsConnection.
            return Wire.Str(root, "kind") switch
            {
                "ok" => new WriteOutcome<AttachmentDto>.Ok(WireCostPlus.Attachment(Wire.Prop(root, "value").GetValueOrDefault())),
                "denied" => new WriteOutcome<AttachmentDto>.Denied(Wire.Denial(Wire.Prop(root, "denial").GetValueOrDefault())),
                "blocked" => new WriteOutcome<AttachmentDto>.Blocked(Wire.Breach(Wire.Prop(root, "breach").GetValueOrDefault())),
                "error" => new WriteOutcome<AttachmentDto>.Error(Wire.Error(Wire.Prop(root, "error").GetValueOrDefault())),
                _ => new WriteOutcome<AttachmentDto>.Error(NeedsConnection)
            };
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException)
        {
            // HTTP failures, timeouts or cancellations, and malformed JSON all collapse into the
            // same NeedsConnection error.
            return new WriteOutcome<AttachmentDto>.Error(NeedsConnection);
        }
    }

    public Task<ReadOutcome<DailyLog>> DailyLogAsync(string projectId, DateTimeOffset day)
        => ReadAsync($"projects/{Esc(projectId)}/daily-log/{IsoDay(day)}", WireCostPlus.DailyLog);

    public Task<WriteOutcome<DailyLog>> SaveDailyLogAsync(string projectId, DateTimeOffset day, DailyLogDraft draft)
        => WriteAsync(HttpMethod.Put, $"projects/{Esc(projectId)}/daily-log/{IsoDay(day)}",
            "daily_log", "saveDailyLog", WireCostPlus.DailyBody(draft), WireCostPlus.DailyLog);

    public Task<WriteOutcome<DailyLog>> IssueDailyLogAsync(string projectId, DateTimeOffset day)
        => OnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/daily-log/{IsoDay(day)}/issue",
            null, WireCostPlus.DailyLog);

    public Task<ReadOutcome<DailyLogVocabulary>> DailyLogVocabularyAsync()
        => ReadAsync("daily-log/vocabulary", WireCostPlus.DailyLogVocabulary);

    public Task<ReadOutcome<ProjectApprovalChain>> ProjectApprovalChainAsync(string projectId)
        => ReadAsync($"projects/{Esc(projectId)}/approval-chain", WireCostPlus.ProjectApprovalChain);

    public Task<WriteOutcome<ProjectApprovalChain>> SetProjectApprovalChainAsync(
        string projectId, IReadOnlyList<ProjectChainStep> steps)
        => OnlineAsync(HttpMethod.Put, $"projects/{Esc(projectId)}/approval-chain",
            WireCostPlus.ChainBody(steps), WireCostPlus.ProjectApprovalChain);

    public Task<ReadOutcome<DutySetting>> DutyAsync() => ReadAsync("org/settings", WireCostPlus.Duty);

    public Task<WriteOutcome<DutySetting>> SetDutyRuleAsync(string rule) => OnlineAsync(
        HttpMethod.Put, "org/settings", new Dictionary<string, object?>(StringComparer.Ordinal) { ["dutySeparation"] = rule }, WireCostPlus.Duty);

    /// <summary>
    /// Each online-only write gets its own random idempotency key. When no offline error is given,
    /// NeedsConnection is used.
    /// </summary>
    private Task<WriteOutcome<T>> OnlineAsync<T>(HttpMethod method, string path, object? payload, Func<JsonElement, T> map, ReadError? offline = null)
        => WriteOnlineAsync(method, path, payload, map, Guid.NewGuid().ToString("N"), offline: offline ?? NeedsConnection);

    /// <summary>
    /// Invariant culture keeps the digits and the Gregorian calendar fixed whatever the device
    /// locale. The date is the offset's own local date, not converted to UTC.
    /// </summary>
    private static string IsoDay(DateTimeOffset d) => d.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

    private readonly HttpClient _http;
    private readonly IOutbox _outbox;
    /// <summary>
    /// An optional provider of a bearer token; a null provider is allowed by the constructor.
    /// </summary>
    private readonly Func<CancellationToken, ValueTask<string?>>? _bearer;
    private DateTimeOffset? _lastRoundTrip;
    private DateTimeOffset? _lastContact;
    private bool _serverQueueRead;
    private CancellationTokenSource? _replayLoop;
    private readonly List<Action<ConnectionState>> _connectionSubscribers = [];
    private readonly List<Action<ExportJob>> _exportSubscribers = [];
    private ConnectionState _connection = ConnectionState.Online;
    private bool _flushOk = true;
    private IReadOnlyList<QueueItem> _serverQueue = [];

    /// <summary>Exactly one bulk replay runs at a time, whoever asked.</summary>
    private readonly SemaphoreSlim _replaying = new(1, 1);

    /// <summary>
    /// Keys compare ordinally, so ids differing only in case are separate entries.
    /// </summary>
    private readonly ConcurrentDictionary<string, string> _sheetRefs = new(StringComparer.Ordinal);

    private const string DiscardLoses = "هذا الطلب كما أُدخل على هذا الجهاز: لم يصل إلى الخادم.";

    // The boundary the import multipart is built with.
    private const string ImportBoundary = "talrara-ledger-boundary";

    /// <summary>
    /// Properties that are null are omitted. For example, the archive call's anonymous object with
    /// a null reason serialises as "{}".
    /// </summary>
    private static readonly JsonSerializerOptions WireJson = new(JsonSerializerDefaults.General) { DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull };

    /// <summary>
    /// The HttpClient and outbox are required and throw ArgumentNullException when null, while the
    /// bearer provider may be left out.
    /// </summary>
    public LiveDataClient(HttpClient http, IOutbox outbox, Func<CancellationToken, ValueTask<string?>>? bearer = null)
    {
        _http = http ?? throw new ArgumentNullException(nameof(http));
        _outbox = outbox ?? throw new ArgumentNullException(nameof(outbox));
        _bearer = bearer;
    }

    /// <summary>The base address the wire path resolves against.</summary>
    public Uri? BaseAddress => _http.BaseAddress;

    /// <summary>Raised with the requested project id when the server answers 404 for it.</summary>
    public event Action<string>? ProjectNotFound;

    /// <summary>The boundary the attachment multipart is built with.</summary>
    private const string Boundary = "talrara-attachment-boundary";

    /// <summary>
    /// The public read entry point is always a bodiless GET.
    /// </summary>
    public Task<ReadOutcome<T>> ReadAsync<T>(string path, Func<JsonElement, T> map, CancellationToken token = default)
        => ReadAsync(HttpMethod.Get, path, null, map, token);

    /// <summary>
    /// Flow of a read: the project check, the send, status mapping, then parsing and mapping of the
    /// envelope. Every transport or parse failure returns Unreachable instead of throwing.
    /// </summary>
    private async Task<ReadOutcome<T>> ReadAsync<T>(HttpMethod method, string path, object? payload, Func<JsonElement, T> map, CancellationToken token = default)
    {
        ArgumentNullException.ThrowIfNull(map);
        // When NoProject reports the path as project-less, no request is sent and the caller gets
        // an Empty result with NoRecords.
        if (NoProject(path, true))
            return new ReadOutcome<T>.Empty(EmptyReason.NoRecords);
        string? reference;
        JsonElement? parsed;
        try
        {
            using var request = new HttpRequestMessage(method, path);
            if (payload is not null)
                request.Content = new StringContent(JsonSerializer.Serialize(payload, WireJson), Encoding.UTF8, "application/json");
            await AuthoriseAsync(request, token).ConfigureAwait(false);
            using var response = await _http.SendAsync(request, token).ConfigureAwait(false);
            var problem = Transport(response.StatusCode);
            if (problem is not null)
            {
                // A 404 on a path that ProjectOf can read a project id from raises ProjectNotFound
                // with that id, before the refusal is returned.
                if (response.StatusCode == HttpStatusCode.NotFound && ProjectOf(path) is { } missing)
                    ProjectNotFound?.Invoke(missing);
                return new ReadOutcome<T>.Error(await RefusalAsync(response, problem, token).ConfigureAwait(false));
            }
            // Contact is recorded only after a status that Transport accepts. Refused responses
            // never reach this line.
            Contact();
            // The request id is taken before the body is parsed, so a server-side error in the
            // envelope can carry it as its Reference.
            reference = RequestId(response);
            parsed = await ParseAsync(response, token).ConfigureAwait(false);
        }
        catch (HttpRequestException) { return new ReadOutcome<T>.Error(Unreachable); }
        catch (TaskCanceledException) { return new ReadOutcome<T>.Error(Unreachable); }
        catch (JsonException) { return new ReadOutcome<T>.Error(Unreachable); }
        // A body that parses to nothing is treated as Unreachable, the same as a transport
        // failure.
        if (parsed is not { } root)
            return new ReadOutcome<T>.Error(Unreachable);
        var outcome = Wire.Outcome(root, map);
        // Only Error outcomes are rebuilt, with the response's reference added. Ok and Empty
        // outcomes pass through unchanged.
        return outcome is ReadOutcome<T>.Error e ? new ReadOutcome<T>.Error(e.Value with { Reference = reference }) : outcome;
    }

    /// <summary>The idempotency key of a client op id, prefixed once with "sync:".</summary>
    internal static string IdempotencyKey(string clientOpId)
        => clientOpId.StartsWith("sync:", StringComparison.Ordinal) ? clientOpId : $"sync:{clientOpId}";

    /// <summary>
    /// When this header is sent with the value "1", it marks a write as one a person is waiting on.
    /// </summary>
    internal const string LiveHeader = "X-Talrara-Live";

    /// <summary>A write request: verb, path, JSON body, the device's idempotency key, marked live when a person is waiting on it.</summary>
    private static HttpRequestMessage Request(HttpMethod method, string path, string json, string opId, bool live = false)
    {
        var request = new HttpRequestMessage(method, path);
        // Passing the op id through IdempotencyKey means "abc" and "sync:abc" both send
        // "sync:abc".
        request.Headers.TryAddWithoutValidation("Idempotency-Key", IdempotencyKey(opId));
        if (live) request.Headers.TryAddWithoutValidation(LiveHeader, "1");
        // An empty JSON string means the request carries no content at all, not an empty JSON
        // body.
        if (json.Length > 0) request.Content = new StringContent(json, Encoding.UTF8, "application/json");
        return request;
    }

    /// <summary>
    /// The fate of a response: one whose body says a password change is
    /// required sends the person to sign in; any other settles by status.
    /// </summary>
    internal static Fate Settle(HttpStatusCode status, string? body)
        => SessionProblem.IsPasswordChangeRequired((int)status, body) ? Fate.SignIn : Settle(status);

    /// <summary>Reads the body only on a 403.</summary>
    private static async Task<Fate> SettleAsync(HttpResponseMessage response, CancellationToken token)
    {
        // Only a 403 has its body read, because only a forbidden response can hold the
        // password-change signal. Every other status settles on its code alone.
        if (response.StatusCode != HttpStatusCode.Forbidden) return Settle(response.StatusCode);
        // If reading the 403 body fails, the result falls back to settling on the status code
        // alone.
        try { return Settle(response.StatusCode, await response.Content.ReadAsStringAsync(token).ConfigureAwait(false)); }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or InvalidOperationException)
        { return Settle(response.StatusCode); }
    }
}
