using System.Collections.Concurrent;
using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json;
using Talrara.App.Services;
using Talrara.App.Services.Notify;

namespace Talrara.App.Data;

/// <summary>
/// Real data over HTTP to the api. Reads go through ReadAsync, writes through WriteAsync or
/// WriteOnlineAsync. Paths this client addresses:
///
///   sheets/{id}, sheets/{id}/variation-draft
///   projects/{id}/ipcs, projects/{id}/ipcs/{no}[/certification-terms|/settlement|/issue|/submit|/certify]
///   projects/{id}/items/{code}/rate-analysis, projects/{id}/items/{code}/make-vs-buy
///   prices, prices/uplift, prices/seed, prices/seed/apply
///   rates/mix/reference, rates/mix
///   projects/{id}/journal, projects/{id}/reports/{day}, projects/{id}/variations
///   org, org/settings, onboarding, onboarding/project-templates
///   export/jobs, queue
/// </summary>
public sealed partial class LiveDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, ISyncSource, IDisposable,
    IR12DataClient, IContractClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient,
    IV5DataClient, IV51DataClient, IV6DataClient
{
    // Conversion between the wire JSON and the App's view-models lives in Wire.

    public async Task<ReadOutcome<Sheet>> SheetAsync(string sheetId)
    {
        var r = await ReadAsync($"sheets/{Esc(sheetId)}", Wire.Sheet).ConfigureAwait(false);
        // The reference is stored under both the id asked for and the id the server returned, so a
        // lookup by either one finds it.
        if (r is ReadOutcome<Sheet>.Ok ok) { RememberSheet(sheetId, ok.Value.Ref); RememberSheet(ok.Value.Id, ok.Value.Ref); }
        return r;
    }
    public Task<ReadOutcome<IReadOnlyList<IpcSummary>>> IpcsAsync(string id) =>
        ReadAsync($"projects/{Esc(id)}/ipcs",
            v => (IReadOnlyList<IpcSummary>)[.. v.EnumerateArray().Select(Wire.IpcSummary)]);
    /// <summary>
    /// The certificate number is formatted with the invariant culture, so the path never picks up
    /// locale-specific digits or separators.
    /// </summary>
    public Task<ReadOutcome<IpcDetail>> IpcAsync(string id, int no) =>
        ReadAsync($"projects/{Esc(id)}/ipcs/{no.ToString(CultureInfo.InvariantCulture)}", Wire.IpcDetail);
    /// <summary>The certification terms of one certificate.</summary>
    public Task<ReadOutcome<CertificationTerms>> CertificationTermsAsync(string id, int no) =>
        ReadAsync($"projects/{Esc(id)}/ipcs/{no.ToString(CultureInfo.InvariantCulture)}/certification-terms", Wire.CertificationTerms);
    /// <summary>The detail re-shaped for one BOQ line. One request — server-side projection.</summary>
    public Task<ReadOutcome<IpcDetail>> SettlementForAsync(string id, int no, string code) =>
        ReadAsync($"projects/{Esc(id)}/ipcs/{no.ToString(CultureInfo.InvariantCulture)}/settlement?itemCode={Esc(code)}", Wire.IpcDetail);
    public Task<ReadOutcome<IReadOnlyList<PriceRow>>> PricesAsync(PriceQuery q) =>
        ReadAsync(PricesPath(q), v => PriceRows(v, q));
    /// <summary>
    /// The text filter runs on the client after the read, ignoring case in the current culture. A
    /// null query or empty Text keeps every row.
    /// </summary>
    private static IReadOnlyList<PriceRow> PriceRows(JsonElement v, PriceQuery q) =>
        [.. v.EnumerateArray().Select(Wire.PriceRow)
            .Where(r => q?.Text is not { Length: > 0 } needle || r.Item.Contains(needle, StringComparison.CurrentCultureIgnoreCase))];
    /// <summary>
    /// archived=true is added first, but a projectId inserted later still moves ahead of it.
    /// </summary>
    private static string PricesPath(PriceQuery q, bool archived = false)
    {
        var query = new List<string>();
        if (archived) query.Add("archived=true");
        if (q?.Region is { Length: > 0 } region) query.Add("region=" + Esc(region));
        if (q?.StaleOnly == true) query.Add("staleOnly=true");
        // projectId is inserted at the front so it always leads the query. For example, region
        // "north" with staleOnly gives prices?projectId=p1&region=north&staleOnly=true.
        if (q?.ProjectId is { Length: > 0 } pid) query.Insert(0, "projectId=" + Esc(pid));
        return "prices" + (query.Count > 0 ? "?" + string.Join("&", query) : string.Empty);
    }
    public Task<ReadOutcome<RateAnalysis>> RateAnalysisAsync(string id, string code) =>
        ReadAsync($"projects/{Esc(id)}/items/{Esc(code)}/rate-analysis", Wire.RateAnalysis);
    /// <summary>
    /// Volume goes through Num and is then escaped, so a decimal value survives as a single query
    /// parameter.
    /// </summary>
    public Task<ReadOutcome<MakeVsBuy>> MakeVsBuyAsync(string id, string code, decimal volume) =>
        ReadAsync($"projects/{Esc(id)}/items/{Esc(code)}/make-vs-buy?volume={Esc(Num(volume))}", Wire.MakeVsBuy);
    /// <summary>The default grades / exposures / shrinkage the calculator opens with.</summary>
    public Task<ReadOutcome<MixReference>> MixReferenceAsync() => ReadAsync("rates/mix/reference", Wire.MixReference);

    /// <summary>The mix design priced for one grade / exposure / volume.</summary>
    public Task<ReadOutcome<MixDesign>> MixAsync(string grade, string exposure, decimal volume) =>
        ReadAsync($"rates/mix?grade={Esc(grade)}&exposure={Esc(exposure)}&volume={Esc(Num(volume))}", Wire.MixDesign);
    public Task<ReadOutcome<IReadOnlyList<JournalEntryDto>>> JournalAsync(string id) =>
        ReadAsync($"projects/{Esc(id)}/journal", v => (IReadOnlyList<JournalEntryDto>)[.. v.EnumerateArray().Select(Wire.JournalEntry)]);
    public Task<ReadOutcome<Report>> ReportAsync(string id, DateTimeOffset day) =>
        ReadAsync($"projects/{Esc(id)}/reports/{Day(day)}", Wire.Report);
    /// <summary>The org under the signed-in identity.</summary>
    public Task<ReadOutcome<Org>> OrgAsync() => ReadAsync("org", Wire.Org);

    /// <summary>The org's settings.</summary>
    public Task<ReadOutcome<Settings>> SettingsAsync() => ReadAsync("org/settings", Wire.Settings);

    /// <summary>The onboarding checklist and the first-run next step.</summary>
    public Task<ReadOutcome<Onboarding>> OnboardingAsync() => ReadAsync("onboarding", Wire.Onboarding);

    /// <summary>The seeded starter templates the create-project form offers.</summary>
    public Task<ReadOutcome<IReadOnlyList<ProjectTemplate>>> ProjectTemplatesAsync() => ReadAsync("onboarding/project-templates",
        v => (IReadOnlyList<ProjectTemplate>)[.. v.EnumerateArray().Select(Wire.ProjectTemplate)]);

    /// <summary>
    /// The region is escaped but not checked; an empty region still sends region= with no value.
    /// </summary>
    public Task<ReadOutcome<PriceSeed>> PriceSeedAsync(string region) => ReadAsync("prices/seed?region=" + Esc(region), Wire.PriceSeed);

    /// <summary>Reads the server queue as well as this device's own, and merges the two.
    /// When the server does not answer, the last server queue read is merged instead.</summary>
    public async Task<ReadOutcome<IReadOnlyList<QueueItem>>> QueueAsync()
    {
        var serverRead = await ReadAsync("queue", v => (IReadOnlyList<QueueItem>)[.. v.EnumerateArray().Select(Wire.QueueItem)]).ConfigureAwait(false);
        var local = LocalQueue();
        // The server's answer is remembered whenever it is one — even when it is empty.
        switch (serverRead)
        {
            // Only Ok and Empty replace the remembered server queue. Any other outcome leaves the
            // previous copy in place, so the fallback below can still show it.
            case ReadOutcome<IReadOnlyList<QueueItem>>.Ok ok:
                _serverQueue = ok.Value;
                _serverQueueRead = true;
                break;
            case ReadOutcome<IReadOnlyList<QueueItem>>.Empty:
                // An Empty answer counts as a real read. It clears the remembered items so stale
                // server entries are not merged back in later.
                _serverQueue = Array.Empty<QueueItem>();
                _serverQueueRead = true;
                break;
        }
        // Order matters here. Fresh server data wins: it is merged with any local items, or merged
        // alone when the device queue is empty. When the read fails, local items are merged with
        // the last remembered server queue. That queue is empty if the server has never answered.
        // With no local items and no earlier answer, the failure itself is returned.
        return serverRead switch
        {
            ReadOutcome<IReadOnlyList<QueueItem>>.Ok ok when local.Count > 0 => new ReadOutcome<IReadOnlyList<QueueItem>>.Ok(QueueMerge.Merge(local, ok.Value)),
            ReadOutcome<IReadOnlyList<QueueItem>>.Ok ok => new ReadOutcome<IReadOnlyList<QueueItem>>.Ok(QueueMerge.Merge([], ok.Value)),
            _ when local.Count > 0 => new ReadOutcome<IReadOnlyList<QueueItem>>.Ok(QueueMerge.Merge(local, _serverQueue)),
            _ when _serverQueueRead => new ReadOutcome<IReadOnlyList<QueueItem>>.Ok(QueueMerge.Merge([], _serverQueue)),
            _ => serverRead
        };
    }
    public Task<ReadOutcome<IReadOnlyList<Variation>>> VariationsAsync(string id) =>
        ReadAsync($"projects/{Esc(id)}/variations", v => (IReadOnlyList<Variation>)[.. v.EnumerateArray().Select(Wire.Variation)]);
    public Task<ReadOutcome<VariationDraft>> DraftVariationAsync(string sheetId) =>
        ReadAsync($"sheets/{Esc(sheetId)}/variation-draft", Wire.VariationDraft);
    /// <summary>The project's export jobs.</summary>
    public Task<ReadOutcome<IReadOnlyList<ExportJob>>> ExportJobsAsync(string id) =>
        ReadAsync($"export/jobs?projectId={Esc(id)}", v => (IReadOnlyList<ExportJob>)[.. v.EnumerateArray().Select(Wire.ExportJob)]);
    /// <summary>PUT /sheets/{id} — one write, keyed by <paramref name="draft"/>'s ClientOpId so a
    /// lost answer retried cannot double-write. Returns the standing sheet.
    ///
    /// Base is the sheet the draft carries; without one the sheet is read first.</summary>
    public async Task<WriteOutcome<Sheet>> SaveSheetAsync(SheetDraft draft)
    {
        // A null draft throws before the sheet read or the write.
        ArgumentNullException.ThrowIfNull(draft);
        // A base carried by the draft saves a round trip. Otherwise any non-Ok read, including
        // Empty or a failure, ends as a NotFound error before anything is written.
        var head = draft.Of ?? (await SheetAsync(draft.SheetId).ConfigureAwait(false) switch { ReadOutcome<Sheet>.Ok found => found.Value, _ => null });
        if (head == null) return new WriteOutcome<Sheet>.Error(NotFound);

        // Maps the draft's sheet id to the base's reference before the write, even when the base
        // came from the draft rather than a read.
        RememberSheet(draft.SheetId, head.Ref);
        // One key for the whole exchange.
        var opId = draft.ClientOpId ?? Guid.NewGuid().ToString("N");
        var result = await WriteAsync(HttpMethod.Put, $"sheets/{Esc(draft.SheetId)}",
                "sheet", "saveSheet",
                Wire.SheetDraftBody(draft, head),
                Wire.Sheet, opId).ConfigureAwait(false);
        // A blocked save that was saved over is re-read; the sheet read back carries the block,
        // and a sheet that cannot be read back leaves the save queued.
        if (result is WriteOutcome<Sheet>.Blocked b && SavedOver.Saved("saveSheet", b.Value)
            && await SheetAsync(draft.SheetId).ConfigureAwait(false) is ReadOutcome<Sheet>.Ok ok)
            return new WriteOutcome<Sheet>.Ok(ok.Value with { Breach = ok.Value.Breach ?? b.Value });
        // Same blocked-and-saved-over case, but the read-back failed. The caller gets Queued with
        // the same opId, so a later retry stays deduplicated.
        return result is WriteOutcome<Sheet>.Blocked { Value: var back } && SavedOver.Saved("saveSheet", back)
            ? new WriteOutcome<Sheet>.Queued(opId)
            : result;
    }

    /// <summary>Remembers the api reference of a sheet id; empty ids or references are ignored.</summary>
    private void RememberSheet(string id, string reference)
    {
        // An empty id or reference would pollute the map, so both must be non-empty; anything else
        // is silently skipped.
        if (id is { Length: > 0 } && reference is { Length: > 0 })
            _sheetRefs[id] = reference;
    }

    public Task<WriteOutcome<IpcDetail>> IssueIpcAsync(string id, int no) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(id)}/ipcs/{no.ToString(CultureInfo.InvariantCulture)}/issue",
            "ipc", "issueIpc",
            body: null, Wire.IpcDetail);
    public Task<WriteOutcome<IpcDetail>> SubmitIpcAsync(string id, int no) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(id)}/ipcs/{no.ToString(CultureInfo.InvariantCulture)}/submit",
            "ipc", "submitIpc", body: null, Wire.IpcDetail);
    /// <summary>Certifies the certificate, server-side, in one round trip.</summary>
    public Task<WriteOutcome<IpcDetail>> CertifyIpcAsync(string id, int no) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(id)}/ipcs/{no.ToString(CultureInfo.InvariantCulture)}/certify",
            "ipc", "certifyIpc", body: null, Wire.IpcDetail);

    /// <summary>Uplifts the project's prices by a percentage.</summary>
    public Task<WriteOutcome<IReadOnlyList<PriceRow>>> UpliftPricesAsync(string id, decimal pct) =>
        WriteAsync(HttpMethod.Post, "prices/uplift", "prices", "upliftPrices",
            new { projectId = id, pct },
            v => (IReadOnlyList<PriceRow>)[.. v.EnumerateArray().Select(Wire.PriceRow)]);
    public Task<WriteOutcome<Onboarding>> SaveOnboardingAsync(string step, bool done) =>
        WriteAsync(HttpMethod.Put, "onboarding", "onboarding", "saveOnboarding", new { step, done }, Wire.Onboarding);

    /// <summary>Creates the project and returns it, so the picker's list can be replaced
    /// without a second read.</summary>
    public Task<WriteOutcome<ProjectDetail>> CreateProjectAsync(ProjectDraft draft) =>
        WriteAsync(HttpMethod.Post, "projects", "project", "createProject",
            Wire.ProjectDraftBody(draft),
            Wire.ProjectDetail);
    /// <summary>
    /// The path targets projects/current, so the server decides which project receives the import.
    /// </summary>
    public Task<WriteOutcome<IReadOnlyList<BoqLine>>> CommitImportAsync(ImportPreview preview)
    {
        // A null preview throws before any request. Only the file name, sheet name and header row
        // are sent, not the parsed rows.
        ArgumentNullException.ThrowIfNull(preview);
        // The commit sends the file name, sheet, and the header row the rows were parsed with.
        return WriteAsync(HttpMethod.Post, "projects/current/boq/import/commit", "boq", "commitImport",
                new { fileName = preview.FileName, sheetName = preview.SheetName, headerRow = preview.HeaderRow },
                v => (IReadOnlyList<BoqLine>)[.. v.EnumerateArray().Select(Wire.BoqLine)]);
    }

    /// <summary>The region's current costs, applied to the project's rate table.</summary>
    public Task<WriteOutcome<IReadOnlyList<PriceRow>>> ApplyPriceSeedAsync(string region) =>
        WriteAsync(HttpMethod.Post, "prices/seed/apply", "prices", "applyPriceSeed", new { region },
            v => (IReadOnlyList<PriceRow>)[.. v.EnumerateArray().Select(Wire.PriceRow)]);

    // ── Queue actions ───────────────────────────────────────────────────────

    public async Task<WriteOutcome<object>> DiscardQueuedAsync(string id)
    {
        // An item held in this device's queue is dropped here; the server is not asked.
        if (LocalQueue().Any(q => q.Id == id)) { _outbox.Acknowledge(id); return new WriteOutcome<object>.Ok(null); }
        // A device-local item is removed from the outbox without a request. Items the server holds
        // are deleted online with a fresh key each call, so two discards are never merged into
        // one.
        return await WriteOnlineAsync<object>(
            HttpMethod.Delete, $"queue/{Esc(id)}",
            null, _ => null, Guid.NewGuid().ToString("N"), default, Unreachable, false)
            .ConfigureAwait(false);
    }

    public Task<WriteOutcome<QueueItem>> ResolveConflictAsync(string id, ConflictKeep keep) =>
        WriteAsync(
            HttpMethod.Post, $"queue/{Esc(id)}/resolve",
            "queue", "resolveConflict", new { keep = keep.ToString().ToLowerInvariant() },
            Wire.QueueItem);

    /// <summary>POST /projects/{id}/variations — submits the drafted variation.</summary>
    public Task<WriteOutcome<Variation>> SubmitVariationAsync(VariationDraft draft)
    {
        // A null draft throws here; otherwise its ProjectId picks the variations path.
        ArgumentNullException.ThrowIfNull(draft);
        return WriteAsync(HttpMethod.Post, $"projects/{Esc(draft.ProjectId)}/variations",
            "variation", "submitVariation", Wire.VariationDraftBody(draft),
            Wire.Variation);
    }
}
