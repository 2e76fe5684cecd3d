/*
 * Maps each client operation onto an HTTP route and hands it to a shared helper. Reads go through
 * ReadAsync. Writes go through WriteAsync, OnlineAsync or WriteOnlineAsync, which take an entity
 * kind and operation name, a refusal argument, or an operation key. Alongside the routes, it keeps
 * the connection picture: SetConnection stores a state and notifies subscribers, Connection()
 * overlays the outbox depth and timestamps on that stored state, and Flushed records the result of
 * an outbox flush. Signing out stops the replay loop before the current account's queued work is
 * dropped. BoqPath and PreviewPath build query strings in a fixed form from optional query parts.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Talrara.App.Data;

/// <summary>The API-backed <see cref="IDataClient"/>.</summary>
public sealed partial class LiveDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, ISyncSource, IDisposable, IR12DataClient, IContractClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>
    /// Goes through WriteAsync with the entity kind "export" and operation name "requestExport".
    /// The final-account export further down uses OnlineAsync instead.
    /// </summary>
    public Task<WriteOutcome<ExportJob>> RequestExportAsync(ExportSpec spec) =>
        WriteAsync(HttpMethod.Post, "export/jobs", "export", "requestExport", Wire.ExportSpecBody(spec), Wire.ExportJob, null);

    // ISSUE-12's third template, one level down: a FAILED export's retry names the
    // original's OWN id.
    public Task<WriteOutcome<ExportJob>> RetryExportAsync(string jobId) =>
        WriteAsync(HttpMethod.Post, $"export/jobs/{Esc(jobId)}/retry", "export", "retryExport", null, Wire.ExportJob, null);

    // ——— Onboarding tail ———

    public Task<ReadOutcome<WbsNode>> PreviewWbsAsync(string shape, IReadOnlyDictionary<string, int> dims)
    {
        // Only dims is checked here; it is placed as-is under "dimensions" in the posted body.
        ArgumentNullException.ThrowIfNull(dims);
        var body = new Dictionary<string, object?>
        {
            ["shape"] = shape,
            ["dimensions"] = dims,
        };
        // Although it POSTs a body, this uses ReadAsync, so the caller gets a ReadOutcome rather
        // than a WriteOutcome.
        return ReadAsync(HttpMethod.Post, "onboarding/wbs-preview", body, Wire.WbsNode);
    }

    public void SetConnection(ConnectionState state)
    {
        // A null state falls back to Online. Subscribers are called synchronously even when the
        // state is unchanged, and an exception from one stops the rest of the loop.
        _connection = state ?? ConnectionState.Online;
        foreach (var fn in _connectionSubscribers) fn(_connection);
    }

    /// <summary>
    /// Builds a fresh copy with `with` on each call, so Queued, the timestamps and FlushOk are read
    /// live rather than from the stored state.
    /// </summary>
    public ConnectionState Connection() => _connection with
    {
        Queued = _outbox.Depth(),
        LastRoundTrip = _lastRoundTrip,
        // When it last heard back, whatever the request was.
        LastContact = _lastContact,
        FlushOk = _flushOk,
    };

    /// <summary>
    /// Combines the current Connection() snapshot with the local queue merged against the last
    /// server queue held in _serverQueue.
    /// </summary>
    public SyncSummary Sync() => SyncSummary.Of(Connection(), QueueMerge.Merge(LocalQueue(), _serverQueue));

    /// <summary>
    /// Updates only the last-contact time; the round-trip time is set only by a successful flush.
    /// </summary>
    private void Contact() => _lastContact = DateTimeOffset.UtcNow;

    private void Flushed(bool ok)
    {
        // On success both timestamps get the same instant. On failure they keep their old values
        // and only _flushOk changes.
        if (ok) _lastContact = _lastRoundTrip = DateTimeOffset.UtcNow;
        _flushOk = ok;
        // Subscribers receive the stored _connection, not the Connection() snapshot, so they see
        // the new flush fields only by calling Connection().
        SetConnection(_connection); // tell subscribers the shape moved
    }

    /// <summary>
    /// Yields the first X-Request-Id header value if it is non-empty, otherwise null.
    /// </summary>
    private static string? RequestId(HttpResponseMessage response) =>
        response.Headers.TryGetValues("X-Request-Id", out var vs) && vs.FirstOrDefault() is { Length: > 0 } id
            ? id : null;

    internal static string? ProjectOf(string path)
    {
        // Ordinal matching makes the prefix case-sensitive. For example, "projects/p%201/boq?q=x"
        // cuts at '/' to give "p%201", which unescapes to "p 1". "projects/current/terms",
        // "projects/" and any path without the prefix all yield null.
        ArgumentNullException.ThrowIfNull(path);
        if (!path.StartsWith("projects/", StringComparison.Ordinal)) return null;
        var rest = path["projects/".Length..];
        var cut = rest.IndexOfAny(['/', '?']);
        var id = Uri.UnescapeDataString(cut < 0 ? rest : rest[..cut]);
        return id.Length > 0 && id != "current" ? id : null;
    }

    public Unsubscribe OnConnectionChange(Action<ConnectionState> fn)
    {
        ArgumentNullException.ThrowIfNull(fn);
        // The returned Unsubscribe removes this same delegate from the subscriber collection.
        _connectionSubscribers.Add(fn);
        return new Unsubscribe(() => _connectionSubscribers.Remove(fn));
    }

    public Unsubscribe OnExportEvent(Action<ExportJob> fn)
    {
        ArgumentNullException.ThrowIfNull(fn);
        _exportSubscribers.Add(fn);
        return new Unsubscribe(() => _exportSubscribers.Remove(fn));
    }

    public void PublishExportEvent(ExportJob job)
    {
        // Calls each export subscriber synchronously with the same job.
        foreach (var fn in _exportSubscribers) fn(job);
    }

    public void Dispose()
    {
        // Cancels the replay loop before disposing its source. The outbox is disposed only if it
        // implements IDisposable, and the HTTP client is disposed last.
        _replayLoop?.Cancel();
        _replayLoop?.Dispose();
        (_outbox as IDisposable)?.Dispose();
        _http.Dispose();
    }

    // ——— A sign-out takes the queue with it ——————————————————

    /// Which account the queue belongs to.
    public Func<OutboxAccount>? Account { get; set; }

    /// Cancels the replay loop first (so it cannot drain what is about to
    /// go), then forgets THIS account.
    public int ForgetAccount()
    {
        _replayLoop?.Cancel();
        // With no Account provider, or one that returns null, nothing is forgotten and 0 is
        // returned. Otherwise the result is whatever the outbox reports.
        var account = Account?.Invoke();
        return account is null ? 0 : _outbox.ForgetAccount(account);
    }

    // ——— Final export and cost statements ———

    public Task<ReadOutcome<IReadOnlyList<FinalExportJob>>> FinalExportsAsync(string projectId) =>
        ReadAsync<IReadOnlyList<FinalExportJob>>($"projects/{Esc(projectId)}/final-account/exports",
            v => [.. v.EnumerateArray().Select(WireR12.FinalExportJob)]);

    /// <summary>
    /// Passes null as the last argument, whereas the decision and signing calls pass
    /// OnlineOnly.Refusal.
    /// </summary>
    public Task<WriteOutcome<FinalExportJob>> RequestFinalExportAsync(string projectId, string format) =>
        OnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/final-account/exports", WireR12.FinalExportBody(format), WireR12.FinalExportJob, null);

    /// <summary>
    /// The comment is trimmed before it goes into the body.
    /// </summary>
    public Task<WriteOutcome<CostStatement>> ReplyCostStatementAsync(string statementId, string comment) =>
        OnlineAsync(HttpMethod.Post, $"cost-statements/{Esc(statementId)}/reply",
            new Dictionary<string, object>(StringComparer.Ordinal) { ["comment"] = comment.Trim() }, WireCostPlus.CostStatement, null);

    public Task<WriteOutcome<CostStatement>> ResubmitCostStatementAsync(string statementId) =>
        OnlineAsync(HttpMethod.Post, $"cost-statements/{Esc(statementId)}/resubmit", null, WireCostPlus.CostStatement, null);

    /// <summary>
    /// The format keeps only the calendar date of planTo as the value stands; its time of day and
    /// offset are not sent.
    /// </summary>
    public Task<ReadOutcome<CostPlusDashboard>> CostDashboardToAsync(string projectId, DateTimeOffset planTo) =>
        ReadAsync($"projects/{Esc(projectId)}/cost-plus/dashboard?planTo={planTo.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}",
            WireCostPlus.CostPlusDashboard);

    /// <summary>
    /// Performs its own request instead of using ReadAsync because the reply must be a JSON object,
    /// and the whole object is handed to WireR12.LedgerColumns.
    /// </summary>
    public async Task<ReadOutcome<IReadOnlyList<CpLedgerColumn>>> LedgerColumnsAsync()
    {
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, "cost-plus/ledger-columns");
            await AuthoriseAsync(request, default).ConfigureAwait(false);
            using var response = await _http.SendAsync(request).ConfigureAwait(false);
            // A status that Transport classes as an error is turned into a refusal outcome from
            // the response, and Contact() is skipped.
            if (Transport(response.StatusCode) is { } error)
                return new ReadOutcome<IReadOnlyList<CpLedgerColumn>>.Error(await RefusalAsync(response, error, default).ConfigureAwait(false));
            Contact();
            // A parse result that is not an object, such as an array or nothing, is reported as
            // Unreachable even though the server replied.
            return await ParseAsync(response, default).ConfigureAwait(false) is { ValueKind: JsonValueKind.Object } body
                ? new ReadOutcome<IReadOnlyList<CpLedgerColumn>>.Ok(WireR12.LedgerColumns(body))
                : new ReadOutcome<IReadOnlyList<CpLedgerColumn>>.Error(Unreachable);
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException)
        {
            // Only network, timeout or cancellation, and bad-JSON exceptions are caught here; any
            // other exception propagates to the caller.
            return new ReadOutcome<IReadOnlyList<CpLedgerColumn>>.Error(Unreachable);
        }
    }

    public Task<ReadOutcome<IReadOnlyList<CpVariation>>> CpVariationsAsync(string projectId) =>
        ReadAsync<IReadOnlyList<CpVariation>>($"projects/{Esc(projectId)}/cost-plus/variations",
            v => [.. v.EnumerateArray().Select(WireR12.CpVariation)]);

    public Task<WriteOutcome<CpVariation>> RaiseCpVariationAsync(string projectId, CpVariationDraft draft) =>
        OnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/variations", WireR12.CpVariationBody(draft), WireR12.CpVariation, null);

    public Task<WriteOutcome<CpVariation>> DecideCpVariationAsync(string variationId, string decision, string? note = null)
    {
        var body = new Dictionary<string, object>(StringComparer.Ordinal) { ["decision"] = decision };
        // A null or whitespace-only note leaves the "note" key out entirely; otherwise the trimmed
        // text is sent.
        if (note?.Trim() is { Length: > 0 } trimmed) body["note"] = trimmed;
        return OnlineAsync(HttpMethod.Post, $"cp-variations/{Esc(variationId)}/decision", body, WireR12.CpVariation, OnlineOnly.Refusal);
    }

    // ——— Cost plus, by agreement ———

    public Task<ReadOutcome<IReadOnlyList<PieceworkAgreement>>> PieceworkAsync(string projectId) =>
        ReadAsync<IReadOnlyList<PieceworkAgreement>>($"projects/{Esc(projectId)}/cost-plus/piecework",
            v => [.. v.EnumerateArray().Select(WireR12.Piecework)]);

    public Task<WriteOutcome<PieceworkAgreement>> CreatePieceworkAsync(string projectId, PieceworkDraft draft) =>
        OnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/piecework", WireR12.PieceworkBody(draft), WireR12.Piecework, null);

    /// <summary>
    /// qty is optional and passed through to PayBody together with paidOn.
    /// </summary>
    public Task<WriteOutcome<PieceworkAgreement>> PayPieceworkAsync(string agreementId, DateTimeOffset paidOn, decimal? qty = null) =>
        OnlineAsync(HttpMethod.Post, $"piecework/{Esc(agreementId)}/payments", WireR12.PayBody(paidOn, qty), WireR12.Piecework, null);

    public Task<ReadOutcome<CpFinalAccount>> CpFinalAccountAsync(string projectId) =>
        ReadAsync($"projects/{Esc(projectId)}/cost-plus/final", WireR12.CpFinalAccount);

    public Task<WriteOutcome<CpFinalAccount>> PrepareCpFinalAccountAsync(string projectId, IReadOnlyList<CpHandoverItem> handoverItems) =>
        OnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/final", WireR12.PrepareBody(handoverItems), WireR12.CpFinalAccount, null);

    public Task<WriteOutcome<CpFinalAccount>> SignCpFinalAccountAsync(string finalId) =>
        OnlineAsync(HttpMethod.Post, $"cp-final/{Esc(finalId)}/sign", null, WireR12.CpFinalAccount, OnlineOnly.Refusal);

    // ——— Live BOQ and variation preview ———

    /// Builds one BOQ route, in a FIXED order, OMITTING every clause with nothing to say.
    public static string BoqPath(string projectId, string tail, BoqQuery? query)
    {
        var clauses = new List<string>();
        // Clauses are added in the order q, filter, node. q is trimmed and cut to its first 200
        // characters before escaping.
        if (query?.Q?.Trim() is { Length: > 0 } q)
            clauses.Add("q=" + Uri.EscapeDataString(q.Length > 200 ? q[..200] : q));
        // Filters are de-duplicated with ordinal comparison and only the first five distinct ones
        // are kept. For example, ["a","a","b"] sends filter=a&filter=b.
        foreach (var filter in (query?.Filters ?? Array.Empty<string>()).Distinct(StringComparer.Ordinal).Take(5))
            clauses.Add("filter=" + Uri.EscapeDataString(filter));
        // The node is sent untrimmed, but only when it is non-empty.
        if (query?.Node is { Length: > 0 } node)
            clauses.Add("node=" + Uri.EscapeDataString(node));
        // projectId is escaped but tail is inserted verbatim. A query whose parts are all empty
        // produces no '?', giving just "projects/p/boq".
        return $"projects/{Uri.EscapeDataString(projectId)}/{tail}"
            + (clauses.Count > 0 ? "?" + string.Join("&", clauses) : string.Empty);
    }

    // The preview read's `?newRate=` is truncated to a whole number; the client says
    // the same thing so what it sends is what was asked.
    public static string PreviewPath(string projectId, VariationPreviewQuery query)
    {
        // Kind and Item are always present, so the returned path always has a query string. Item
        // is trimmed before escaping.
        ArgumentNullException.ThrowIfNull(query);
        var clauses = new List<string>
        {
            "kind=" + Uri.EscapeDataString(query.Kind),
            "item=" + Uri.EscapeDataString(query.Item.Trim()),
        };
        if (query.Qty is { } qty)
            clauses.Add("qty=" + qty.ToString(CultureInfo.InvariantCulture));
        // decimal.Truncate rounds toward zero, so 12.9 sends newRate=12 and -3.7 sends newRate=-3.
        if (query.NewRate is { } newRate)
            clauses.Add("newRate=" + decimal.Truncate(newRate).ToString(CultureInfo.InvariantCulture));
        return $"projects/{Uri.EscapeDataString(projectId)}/variations/preview?" + string.Join("&", clauses);
    }

    public Task<ReadOutcome<IReadOnlyList<UnitEntry>>> UnitsAsync() =>
        ReadAsync("reference/units", WireCostPlus.Units);

    public Task<ReadOutcome<IReadOnlyList<BoqLine>>> BoqAsync(string projectId, BoqQuery query) =>
        ReadAsync<IReadOnlyList<BoqLine>>(BoqPath(projectId, "boq", query), static v => [.. v.EnumerateArray().Select(Wire.BoqLine)]);

    public Task<ReadOutcome<BoqTotals>> BoqTotalsAsync(string projectId, BoqQuery query) =>
        ReadAsync(BoqPath(projectId, "boq/totals", query), Wire.BoqTotals);

    public Task<ReadOutcome<VariationPreview>> PreviewVariationAsync(string projectId, VariationPreviewQuery query) =>
        ReadAsync(PreviewPath(projectId, query), WireCostPlus.Preview);

    /// <summary>
    /// The area goes as an invariant-culture string, so 12.5 is sent as "12.5" under any locale. A
    /// null area puts a null value under "area".
    /// </summary>
    public Task<WriteOutcome<WbsNode>> SetWbsNodeAreaAsync(string projectId, string nodeId, decimal? area) =>
        WriteAsync(HttpMethod.Put, $"projects/{Esc(projectId)}/wbs/nodes/{Esc(nodeId)}/area", "wbs_node", "setWbsNodeArea",
            new Dictionary<string, object?> { ["area"] = area?.ToString(CultureInfo.InvariantCulture) }, Wire.WbsNode, null);

    // ——— Per-item mix ———
    //
    // The method rides a query, never the body.

    public Task<ReadOutcome<MixDesign>> MixByMethodAsync(string grade, string exposure, decimal volume, string? method) =>
        ReadAsync($"rates/mix?grade={Esc(grade)}&exposure={Esc(exposure)}&volume={Esc(Num(volume))}{MethodQuery(method)}",
            Wire.MixDesign);

    /// <summary>
    /// The method clause comes last and is added only when MethodQuery finds one.
    /// </summary>
    public Task<ReadOutcome<RateMixLines>> RateMixLinesAsync(string projectId, string itemCode, string grade, string exposure, string? method) =>
        ReadAsync($"projects/{Esc(projectId)}/items/{Esc(itemCode)}/rate-analysis/mix?grade={Esc(grade)}&exposure={Esc(exposure)}{MethodQuery(method)}",
            WireRateMix.RateMixLines);

    /// <summary>
    /// What is sent is the value returned by MixMethods.Parse, not the raw argument. When parsing
    /// yields null, the clause is left out.
    /// </summary>
    private static string MethodQuery(string? method) =>
        MixMethods.Parse(method) is { } parsed ? "&method=" + Esc(parsed) : string.Empty;

    /// <summary>
    /// A non-empty opId from the caller is reused as is. Otherwise a new GUID in "N" form (32 hex
    /// digits, no hyphens) is made for each call.
    /// </summary>
    private static string KeyOr(string? opId) =>
        opId is { Length: > 0 } ? opId : Guid.NewGuid().ToString("N");

    // ——— Project terms ———

    public Task<ReadOutcome<ProjectTerms>> ProjectTermsAsync(string projectId) =>
        ReadAsync($"projects/{Esc(projectId)}/terms", WireMoneyTerms.Terms);

    /// <summary>
    /// Calling again with the same opId sends the same key, while omitting it gives every call a
    /// different key.
    /// </summary>
    public Task<WriteOutcome<ProjectTerms>> PutProjectTermsAsync(string projectId, ProjectTerms terms, string? opId = null) =>
        WriteOnlineAsync(HttpMethod.Put, $"projects/{Esc(projectId)}/terms",
            WireMoneyTerms.TermsBody(terms), WireMoneyTerms.Terms, KeyOr(opId), default, NeedsConnection, false);

    // ——— Onboarding tail ———

    public Task<ReadOutcome<IReadOnlyList<Region>>> RegionsAsync() =>
        ReadAsync<IReadOnlyList<Region>>("onboarding/regions", v => [.. v.EnumerateArray().Select(WireMoneyTerms.Region)]);

    // ——— Advance payments ———

    public Task<ReadOutcome<IReadOnlyList<AdvancePayment>>> AdvancePaymentsAsync(string projectId) =>
        ReadAsync($"projects/{Esc(projectId)}/advance-payments", WireMoneyTerms.Advances);

    public Task<WriteOutcome<IReadOnlyList<AdvancePayment>>> RecordAdvancePaymentAsync(string projectId, AdvancePaymentDraft draft, string? opId = null) =>
        WriteOnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/advance-payments",
            WireMoneyTerms.AdvanceBody(draft), WireMoneyTerms.Advances, KeyOr(opId), default, NeedsConnection, false);

    /// <summary>
    /// There is no opId parameter, so every archive call sends a freshly generated key.
    /// </summary>
    public Task<WriteOutcome<IReadOnlyList<AdvancePayment>>> ArchiveAdvancePaymentAsync(string projectId, string advanceId) =>
        WriteOnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/advance-payments/{Esc(advanceId)}/archive",
            null, WireMoneyTerms.Advances, Guid.NewGuid().ToString("N"), default, NeedsConnection, false);

    /// Answers online rather than queueing.
    public Task<WriteOutcome<CostPlusContract>> ConvertToCostPlusAsync(string projectId, CostPlusConversion conversion, string? opId = null) =>
        WriteOnlineAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/convert",
            WireMoneyTerms.ConversionBody(conversion), WireCostPlus.CostPlusContract, KeyOr(opId), default, NeedsConnection, false);
}
