/*
 * Answers the queue, variation, export, connection and demo read paths of the client from the
 * golden JSON nodes and, when a recorded demo is attached, from its fixtures. Queue and export
 * reads rebuild their lists from the golden arrays on every call. Their write methods re-read,
 * find the record by id and return an altered copy without storing it. Every demo helper first
 * checks DemoOn. A null result from a helper sends the caller back to its golden path. Session
 * fields such as the sheet, IPC and final-account overrides and the session payments are laid over
 * the recorded snapshots when they are read.
 */
using System.Text.Json;

namespace Talrara.App.Data;

/// <summary>
/// Local, dependency-free in-memory implementation of every data contract, reading
/// the golden shapes.
/// </summary>
public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient,
                                             IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient,
                                             ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>
    /// The QUEUE array is parsed afresh on each call with no caching, so changes reported by the
    /// retry or resolve methods never show up in a later read.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<QueueItem>>> QueueAsync() => Done(Read<IReadOnlyList<QueueItem>>(() =>
    {
        List<QueueItem> list = [];
        JsonElement nodes = _g.Node("QUEUE");
        foreach (JsonElement q in nodes.EnumerateArray())
        {
            string id            = GoldenData.Str(q, "id");
            string kind          = GoldenData.Str(q, "kind");
            string label         = GoldenData.Str(q, "label");
            string detail        = GoldenData.Str(q, "detail");
            DateTimeOffset at    = GoldenData.Date(q, "at");
            string state         = GoldenData.Str(q, "state");
            int attempts         = GoldenData.Int(q, "attempts");
            // discardLoses is optional: a missing property gives an empty list, and a null entry
            // inside it becomes an empty string.
            IReadOnlyList<string> discardLoses = q.TryGetProperty("discardLoses", out JsonElement d)
                ? [.. d.EnumerateArray().Select(x => x.GetString() ?? string.Empty)]
                : [];
            list.Add(new QueueItem(id, kind, label, detail, at, state, attempts, discardLoses));
        }
        return list;
    }));

    /// <summary>
    /// Looks the id up in a fresh queue read and returns a copy marked "sent" with one more
    /// attempt. The copy is not kept, so a golden item with 2 attempts reports 3 on every retry. An
    /// unknown id or a failed read gives a retryable error.
    /// </summary>
    public async Task<WriteOutcome<QueueItem>> RetryQueuedAsync(string id)
    {
        ReadOutcome<IReadOnlyList<QueueItem>> r = await QueueAsync().ConfigureAwait(false);
        if (r is ReadOutcome<IReadOnlyList<QueueItem>>.Ok ok && ok.Value.FirstOrDefault(i => i.Id == id) is QueueItem hit)
        {
            return new WriteOutcome<QueueItem>.Ok(hit with { State = "sent", Attempts = hit.Attempts + 1 });
        }
        return new WriteOutcome<QueueItem>.Error(
            new ReadError("تعذّرت إعادة المحاولة", "أعد المحاولة.", Retryable: true));
    }

    /// <summary>
    /// Returns Ok with no value for any id and changes nothing.
    /// </summary>
    public Task<WriteOutcome<object?>> DiscardQueuedAsync(string id) =>
        Task.FromResult<WriteOutcome<object?>>(new WriteOutcome<object?>.Ok(null));

    public async Task<WriteOutcome<QueueItem>> ResolveConflictAsync(string id, ConflictKeep keep)
    {
        // The keep choice is discarded, so both choices produce the same result.
        _ = keep;
        ReadOutcome<IReadOnlyList<QueueItem>> r = await QueueAsync().ConfigureAwait(false);
        if (r is ReadOutcome<IReadOnlyList<QueueItem>>.Ok ok && ok.Value.FirstOrDefault(i => i.Id == id) is QueueItem hit)
        {
            // Only the state changes to "sent". The attempt count is left as read.
            return new WriteOutcome<QueueItem>.Ok(hit with { State = "sent" });
        }
        return new WriteOutcome<QueueItem>.Error(
            new ReadError("تعذّر حسم التعارض", "أعد المحاولة.", Retryable: true));
    }

    // ── Variations ────────────────────────────────────────────

    private Task<ReadOutcome<IReadOnlyList<Variation>>> VariationsBase(string id) =>
        DemoRead(At("variations", id), ListOf(Wire.Variation)) ?? Done(Read<IReadOnlyList<Variation>>(() =>
        {
            // Used when no recorded demo answer exists for this project: the list then holds the
            // one row V5Variation builds.
            Variation row = V5Variation(id);
            return [row];
        }));

    private Variation ClassicVariation(string id)
    {
        // Only the third, fifth and sixth tuple elements are used: the over quantity, its value
        // and its unit.
        var (_, _, over, _, overValue, unit, _) = Over();
        // The rate comes from the golden ITEM node, while the quantity and value come from Over().
        JsonElement item = _g.Node("ITEM");
        // A fixed pending variation with id "v1" whose approval chain has three steps, with the
        // second one current.
        return new Variation(
            Id: "v1", Ref: "أت-2026-004", ProjectId: id, ItemCode: DefaultItemCode, FromSheet: "sh-2026-047",
            Qty: over, Unit: unit, Rate: GoldenData.Dec(item, "rate"), Value: overValue,
            Status: "pending", Reason: "site-condition",
            Justification: "قواعد المحور C-1 نُفِّذت بأبعاد المخطط المعدّل بعد تقرير التربة.",
            Chain:
            [
                new("قدّم", "م. سامر خليل", "done", null),
                new("راجع", "م. كريم ناصر", "current", null),
                new("اعتمد", "المقيم", "todo", null),
            ]);
    }

    public async Task<ReadOutcome<VariationDraft>> DraftVariationAsync(string sheetId)
    {
        // The sheet read comes first. Its failure is reported only after the proposed quantity has
        // been computed.
        ReadOutcome<Sheet> sheet = await SheetAsync(sheetId).ConfigureAwait(false);
        // The proposed quantity is the over-run from Over() (the Qty of ClassicVariation), worked
        // out before the sheet read is checked.
        decimal proposed = Over().Item3;
        if (sheet is not ReadOutcome<Sheet>.Ok ok)
        {
            return new ReadOutcome<VariationDraft>.Error(
                new ReadError("تعذّر تجهيز أمر التغيير", "أعد المحاولة.", Retryable: true));
        }
        // Project, item code, sheet id and lines are copied from the sheet that was read. The
        // quantity, justification, count and reason are fixed values.
        return new ReadOutcome<VariationDraft>.Ok(new VariationDraft(
            ok.Value.ProjectId, ok.Value.ItemCode, ok.Value.Id,
            ok.Value.Lines, proposed,
            "قواعد المحور C-1 نُفِّذت بأبعاد المخطط المعدّل بعد تقرير التربة.",
            3, "site-condition"));
    }

    public async Task<WriteOutcome<Variation>> SubmitVariationAsync(VariationDraft draft)
    {
        // The draft is ignored. Submitting returns the first variation of the default project, or
        // a retryable error when that list is empty or the read fails.
        _ = draft;
        ReadOutcome<IReadOnlyList<Variation>> list = await VariationsAsync(DefaultProjectId).ConfigureAwait(false);
        return list is ReadOutcome<IReadOnlyList<Variation>>.Ok ok && ok.Value.Count > 0
            ? new WriteOutcome<Variation>.Ok(ok.Value[0])
            : new WriteOutcome<Variation>.Error(new ReadError("تعذّر تقديم أمر التغيير", "أعد المحاولة.", Retryable: true));
    }

    // ── Exports + push ────────────────────────────────────────

    public Task<WriteOutcome<ExportJob>> RequestExportAsync(ExportSpec spec)
    {
        // A null spec throws before any job is built or any subscriber is called.
        ArgumentNullException.ThrowIfNull(spec);
        // Each request yields the same id and ref, queued at zero progress and stamped with the
        // current UTC time.
        ExportJob job = new(Id: "job-new", Ref: "تص-2026-011", Spec: spec, State: "queued",
            RequestedAt: DateTimeOffset.UtcNow, Progress: 0);
        // Subscribers run synchronously, in order, before the task is returned. An exception from
        // one of them leaves the loop and reaches the caller of RequestExportAsync.
        foreach (Action<ExportJob> sub in _exportSubscribers) sub(job);
        return Task.FromResult<WriteOutcome<ExportJob>>(new WriteOutcome<ExportJob>.Ok(job));
    }

    /// <summary>
    /// The id is only written into each job's spec as its project. The golden jobs are not filtered
    /// by project.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<ExportJob>>> ExportJobsAsync(string id) => Done(Read<IReadOnlyList<ExportJob>>(() =>
    {
        JsonElement nodes = _g.Node("EXPORT_JOBS");
        List<ExportJob> jobs = [];
        foreach (JsonElement j in nodes.EnumerateArray())
        {
            string jobId      = GoldenData.Str(j, "id");
            string jobRef     = GoldenData.Str(j, "ref");
            ExportSpec spec   = new(id, GoldenData.Str(j, "document"), GoldenData.Str(j, "docRef"),
                                    GoldenData.Str(j, "format"), GoldenData.Str(j, "template"));
            string state      = GoldenData.Str(j, "state");
            DateTimeOffset requestedAt = GoldenData.Date(j, "requestedAt");
            // An empty readyAt string means the job has no ready time yet, so null is stored
            // instead of parsing a date.
            DateTimeOffset? readyAt    = GoldenData.Str(j, "readyAt").Length > 0 ? GoldenData.Date(j, "readyAt") : null;
            // Progress stays null for every golden job. Only new or retried jobs carry a progress
            // of 0.
            double? progress  = null;
            int? pages        = GoldenData.Int(j, "pages");
            int? bytes        = GoldenData.Int(j, "bytes");
            DateTimeOffset? expiresOn = GoldenData.Str(j, "expiresOn").Length > 0 ? GoldenData.Date(j, "expiresOn") : null;
            // The tenth constructor argument is always null for golden jobs.
            jobs.Add(new ExportJob(jobId, jobRef, spec, state, requestedAt, readyAt, progress, pages, bytes, null, expiresOn));
        }
        return jobs;
    }));

    public async Task<WriteOutcome<ExportJob>> RetryExportAsync(string jobId)
    {
        // Only the default project's jobs are searched, whichever project the job was requested
        // for.
        ReadOutcome<IReadOnlyList<ExportJob>> r = await ExportJobsAsync(DefaultProjectId).ConfigureAwait(false);
        if (r is ReadOutcome<IReadOnlyList<ExportJob>>.Ok ok && ok.Value.FirstOrDefault(j => j.Id == jobId) is ExportJob hit)
        {
            // The found job is re-queued as a copy with progress reset to 0. The golden list is
            // not changed.
            return new WriteOutcome<ExportJob>.Ok(hit with { State = "queued", Progress = 0 });
        }
        return new WriteOutcome<ExportJob>.Error(
            new ReadError("تعذّرت إعادة التوليد", "أعد المحاولة.", Retryable: true));
    }

    /// <summary>
    /// Registers a listener that RequestExportAsync calls for each new job. The returned handle
    /// removes this same delegate.
    /// </summary>
    public Unsubscribe OnExportEvent(Action<ExportJob> fn)
    {
        ArgumentNullException.ThrowIfNull(fn);
        _exportSubscribers.Add(fn);
        return new Unsubscribe(() => _exportSubscribers.Remove(fn));
    }

    /// <inheritdoc />
    public ConnectionState Connection() => _scenario.Connection ?? ConnectionState.Online;

    /// <inheritdoc />
    public Unsubscribe OnConnectionChange(Action<ConnectionState> fn)
    {
        // Connection listeners are kept in their own list, separate from the export listeners.
        // Nothing in this part calls them.
        ArgumentNullException.ThrowIfNull(fn);
        _connectionSubscribers.Add(fn);
        return new Unsubscribe(() => _connectionSubscribers.Remove(fn));
    }

    /// <summary>
    /// Chains to the golden-only constructor, then attaches the recorded demo that enables the
    /// Demo* helpers.
    /// </summary>
    public MockDataClient(GoldenData golden, DemoFixtures demo) : this(golden) => _demo = demo;
    /// <summary>The recorded demo, when this session has one.</summary>
    public DemoFixtures? Demo => _demo;

    /// <summary>
    /// The demo is bypassed when no demo is attached or when the scenario sets Lock or Breach.
    /// Every helper below then returns null, empty or false.
    /// </summary>
    private bool DemoOn => _demo is not null && !_scenario.Lock && !_scenario.Breach;

    /// <summary>
    /// True only for a project the demo lists, compared ordinally, that is not the default project.
    /// The default project is handled through session overlays instead.
    /// </summary>
    private bool DemoForeign(string projectId) =>
        DemoOn && projectId != DefaultProjectId && _demo!.Projects.Contains(projectId, StringComparer.Ordinal);

    /// <summary>
    /// Fixture keys take the form read@project, for example "sheets@p1".
    /// </summary>
    private static string At(string read, string projectId) => read + "@" + projectId;
    /// <summary>
    /// Invariant culture makes the number 12 render as "12" in every culture, so built keys match
    /// the fixture keys.
    /// </summary>
    private static string NoText(int no) => no.ToString(System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// A value that is not an array, such as null or an object, maps to an empty list instead of
    /// throwing.
    /// </summary>
    private static Func<JsonElement, IReadOnlyList<T>> ListOf<T>(Func<JsonElement, T> map) =>
        v => v.ValueKind is not JsonValueKind.Array
            ? Array.Empty<T>()
            : new List<T>(v.EnumerateArray().Select(map));

    private Task<ReadOutcome<T>>? DemoRead<T>(string key, Func<JsonElement, T> map, Func<T, T>? patch = null)
    {
        // Null means there is no demo answer, and callers chain a golden fallback with ??.
        if (!DemoOn || _demo!.Outcome(key, map) is not { } outcome)
        {
            return null;
        }
        // When the scenario outcome is not "ok", the recorded answer is dropped and the result is
        // left to Read with a default-producing body. The patch is applied only to an Ok outcome.
        return _scenario.Outcome != "ok"
            ? Done(Read<T>(static () => default!))
            : Done(outcome is ReadOutcome<T>.Ok ok && patch is not null ? new ReadOutcome<T>.Ok(patch(ok.Value)) : outcome);
    }

    private bool DemoValue<T>(string key, Func<JsonElement, T> map, out T value)
    {
        if (DemoOn)
        {
            // The value comes from the fixture lookup only when the demo is on. Otherwise the
            // method reports false with a default value.
            return _demo!.TryValue(key, map, out value!);
        }
        value = default!;
        return false;
    }

    private IReadOnlyList<Sheet> DemoSheetsOf(string projectId)
    {
        if (!DemoOn)
        {
            return [];
        }
        // Results are cached per project, including empty lists, so a missing fixture key is
        // looked up only once per client.
        if (!_demoSheets.TryGetValue(projectId, out IReadOnlyList<Sheet>? list))
        {
            list = DemoValue(At("sheets", projectId), ListOf(Wire.Sheet), out IReadOnlyList<Sheet>? sheets)
                ? sheets
                : [];
            _demoSheets[projectId] = list;
        }
        return list;
    }

    /// <summary>A sheet of the demo set, wherever it was filed.</summary>
    private Sheet? DemoSheet(string sheetId)
    {
        if (!DemoOn)
        {
            return null;
        }
        // The default project is searched first and the others in demo order, since OrderBy is
        // stable. When ids repeat, the first match wins.
        foreach (string project in _demo!.Projects.OrderBy(p => p == DefaultProjectId ? 0 : 1))
        {
            if (DemoSheetsOf(project).FirstOrDefault(s => s.Id == sheetId) is { } hit)
            {
                return hit;
            }
        }
        return null;
    }

    /// <summary>
    /// The adopted snapshot: the barked sheet, its returns and observations.
    /// </summary>
    private Sheet? DemoSessionSheetBase()
    {
        // Session overrides for status, formula and return replace the recorded fields. A null
        // override keeps the recorded value.
        Sheet? snap = DemoSheet(DemoSheetId);
        return snap is null
            ? null
            : snap with
            {
                Status  = _sheetStatus ?? snap.Status,
                Formula = _sheetFormula ?? snap.Formula,
                Returned  = _sheetReturn ?? snap.Returned,
            };
    }

    /// <summary>
    /// Applies to every demo sheet except the session sheet, which is built through its own path.
    /// </summary>
    private Sheet? DemoOtherSheet(string sheetId) => sheetId != DemoSheetId && DemoSheet(sheetId) is { } s
        ? DecorateDemoSheet(s)
        : null;

    private Sheet DecorateDemoSheet(Sheet s)
    {
        // The server's computed gates: the seal that started this session blocks edits
        // here exactly as it does on the sheet's own detail.
        Allowed gates = SheetGates(s, Gone(Key("sheet", s.Id)));
        // Every line gets the same line gates, derived from the sheet's gates.
        Allowed lineGates = SheetLineGates(s, gates);
        return s with { Lines = [.. s.Lines.Select(l => l with { Allowed = lineGates })], Allowed = gates, ArchivedAt = GoneAt(Key("sheet", s.Id)) };
    }

    /// <summary>
    /// Null for the session sheet or an unknown id, so the caller takes its normal path.
    /// </summary>
    private Task<WriteOutcome<Sheet>>? DemoSheetSnapshot(string sheetId) => DemoOtherSheet(sheetId) is { } s
        ? Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Ok(s))
        : null;

    /// <summary>
    /// The breach and returned fields become flags, and the lines become their count.
    /// </summary>
    private static SheetSummary SummaryOf(Sheet s) => new(
        s.Id, s.Ref, s.ProjectId, s.ItemCode, s.ItemDesc, s.Unit, s.Node,
        s.Formula, s.Status, s.MeasuredBy, s.MeasuredOn, s.Lines.Count,
        s.Total, s.Value, s.Breach is not null, s.Returned is not null);

    /// <summary>The golden list with the demo sheet's freshly-built row in its place.</summary>
    private SheetPage DemoSheetPage(SheetPage page, SheetQuery? query)
    {
        // The session sheet is rebuilt on each call. It replaces its golden row but keeps that
        // row's Allowed. The filter runs after the replacement, so the session status decides
        // whether the row matches query.Status.
        Sheet now = BuildSheet(DefaultProjectId);
        return new SheetPage(
            Items: page.Items
                .Select(s => s.Id == now.Id ? SummaryOf(now) with { Allowed = s.Allowed } : s)
                .Where(s => (query?.Status   is null || query.Status   == s.Status)
                         && (query?.ItemCode is null || query.ItemCode == s.ItemCode))
                .ToArray(),
            NextCursor: page.NextCursor);
    }

    /// <summary>
    /// The third gate is always the "live" refusal. For example, a "measured" sheet with MayMeasure
    /// true gets Yes, Yes, that refusal and NoCorrection. An archived sheet skips the status cases
    /// entirely.
    /// </summary>
    private Allowed SummaryGates(SheetSummary s, bool archived) => archived
        ? ArchivedAllowed("sheet", MayMeasure ? Gate.Yes : No("role", "sheet"))
        : s.Status switch
        {
            "approved" or "locked" => new Allowed(No("locked", "sheet"), No("locked", "sheet"), No("live", "sheet"), Offer("dated-addendum", "sheet", MayMeasure, "role")),
            _ when !MayMeasure     => new Allowed(No("role", "sheet"), No("role", "sheet"), No("live", "sheet"), NoCorrection),
            _ => s.Status is "draft" or "measured"
                ? new Allowed(Gate.Yes, Gate.Yes, No("live", "sheet"), NoCorrection)
                : new Allowed(No("status", "sheet"), No("status", "sheet"), No("live", "sheet"), NoCorrection),
        };

    /// <summary>A line's filter over its sheets: the demo row stands in for the golden one.</summary>
    private IReadOnlyList<Sheet> DemoItemSheets(IReadOnlyList<Sheet> all, string code) =>
        [.. all.Where(s => s.ItemCode == code).Select(s => s.Id == DemoSheetId ? BuildSheet(DefaultProjectId) : DecorateDemoSheet(s))];

    /// <summary>
    /// Reads the fixture key such as "ipc.3@p". The default project gets the session status and
    /// returns overlaid, other projects get the recording as is, and no recording gives null.
    /// </summary>
    private IpcDetail? DemoIpc(string projectId, int no) =>
        DemoValue(At("ipc." + NoText(no), projectId), Wire.IpcDetail, out IpcDetail v)
            ? projectId == DefaultProjectId
                ? v with
                {
                    Status  = _ipcStatus.TryGetValue(no, out string? status)  ? status  : v.Status,
                    Rejections = _ipcReturns.TryGetValue(no, out IReadOnlyList<IpcRejection>? returns) ? returns : v.Rejections,
                }
                : v
            : null;

    /// <summary>The demo's IPC where one is recorded, the golden one elsewhere.</summary>
    private IpcDetail BuildIpcBase(string projectId, int no) => DemoIpc(projectId, no) ?? BuildIpcGolden(projectId, no);

    /// <summary>The golden list with the session's statuses folded over it.</summary>
    private IReadOnlyList<IpcSummary> DemoIpcList(string projectId, IReadOnlyList<IpcSummary> list) =>
        projectId != DefaultProjectId
            ? list
            : list.Select(i => _ipcStatus.TryGetValue(i.No, out string? status) ? i with { Status = status } : i).ToArray();

    private Task<WriteOutcome<IpcDetail>>? DemoIpcSnapshot(string projectId, int no)
    {
        // Only foreign demo projects get a snapshot here. Null lets the default project use its
        // session path.
        if (!DemoForeign(projectId))
        {
            return null;
        }
        // A foreign IPC without a recording is refused rather than falling back to golden data.
        IpcDetail? v = DemoIpc(projectId, no);
        return Task.FromResult<WriteOutcome<IpcDetail>>(v is null
            ? Refused<IpcDetail>()
            : new WriteOutcome<IpcDetail>.Ok(v with { Allowed = IpcGates(v.Status, projectId, false) }));
    }

    /// <summary>
    /// Only the default project carries session IPC changes: a status, returns, or a created IPC
    /// with this number.
    /// </summary>
    private bool SessionTouchedIpc(string projectId, int no) =>
        projectId == DefaultProjectId && (_ipcStatus.ContainsKey(no) || _ipcReturns.ContainsKey(no) || _ipcCreated.Any(i => i.No == no));

    /// <summary>
    /// Session payments for the project are placed before the recorded ones, and only for the
    /// default project.
    /// </summary>
    private PaymentLedger DemoLedger(string projectId, PaymentLedger l) =>
        projectId == DefaultProjectId && _payments.Count > 0
            ? l with { Payments = [.. _payments.Where(p => p.ProjectId == projectId), .. l.Payments] }
            : l;

    /// <summary>The recorded hits that match the folded query, within scope and project.</summary>
    private IReadOnlyList<SearchHit> DemoSearch(IReadOnlyList<SearchHit> all, string q, string? scope, string? projectId)
    {
        string needle = Fold(q);
        // A query that folds to nothing matches nothing, not everything.
        if (needle.Length == 0)
        {
            return [];
        }
        // The ASCII digits of the folded needle give a second way to match. For example, a folded
        // needle "ipc 12" yields "12", so a title containing "12" also matches.
        string digits = new([.. needle.Where(char.IsAsciiDigit)]);

        bool Keep(SearchHit h)
        {
            // The scope names the kind in the plural ("items" keeps item hits); "all" keeps every kind.
            if (scope is { Length: > 0 } and not "all" && scope != h.Kind + "s") return false;
            // The project filter applies only when a non-empty project id is given.
            if (projectId is { Length: > 0 } && h.ProjectId != projectId) return false;
            // Records archived in this session are dropped from the results.
            if (Gone(Key(h.Kind, h.Id))) return false;
            // A null subtitle is searched as empty text.
            bool hit = new[] { Fold(h.Title), Fold(h.Subtitle ?? string.Empty) }
                .Any(text => text.Contains(needle, StringComparison.Ordinal)
                          || (digits.Length > 0 && text.Contains(digits, StringComparison.Ordinal)));
            return hit;
        }

        return new List<SearchHit>(all.Where(Keep));
    }

    private Task<ReadOutcome<ActivityPage>>? DemoActivity(string entity, string id)
    {
        // An IPC id of "p2:4" becomes "activity.ipc.4@p2". An id without a colon, or with more
        // than one, is keyed whole under the default project. An unknown entity gives null.
        string? key = entity switch
        {
            "project" => At("activity.project", id),
            "sheet"   => "activity.sheet." + id,
            "ipc"     => id.Split(':') is [var project, var no]
                ? "activity.ipc." + no + "@" + project
                : "activity.ipc." + id + "@" + DefaultProjectId,
            _         => null,
        };
        // The cost check is made once per call, and applied to every entry in the patch below.
        bool cost = SeesCost(Role);
        return key is null
            ? null
            : DemoRead(key, WireV5.ActivityPage, v => v with
            {
                // Money on an event is shown only to the roles that see cost; a row whose record was
                // archived this session is labelled as a deleted row.
                Entries = [.. v.Entries.Select(e => (cost ? e : e with { Amount = null }) with
                {
                    Ref = e.Target is { } t && (Gone(Key("sheet", t.SheetId ?? string.Empty))
                          || t.No is { } n && Gone(Key("ipc", NoText(n))) || Gone(Key("var", t.VariationId ?? string.Empty))
                          || Gone(Key("journal", t.EntryId ?? string.Empty))) ? Talrara.Design.Ar.DeletedRow : e.Ref,
                })],
            });
    }

    private FinalAccount? DemoFinal(string projectId, FinalAccount session)
    {
        // No recorded final account means null, and the caller falls back.
        if (!DemoValue(At("final", projectId), WireV51.FinalAccount, out FinalAccount v))
        {
            return null;
        }
        // This session's recording acts out the demo's bind: prepare, both certifications,
        // then the partner's release — the same first log the server's harness builds.
        if (projectId != DefaultProjectId || _finalStatus == "none")
        {
            // Foreign projects, or the default project with no session final status, get the
            // recording with MayAct set by next step and role. "prepare" checks the Prepare roles,
            // "none" is always false, and any other step checks the Agree roles.
            FinalAccount copy = v with { MayAct = v.Next switch
            {
                "prepare" => Prepare.Contains(Role),
                "none"    => false,
                _         => Agree.Contains(Role),
            } };
            return copy;
        }
        // These two check keys come from the session. All other checks keep their recorded values.
        string[] sessionChecks = ["both-agreed", "release-due"];
        // The session supplies status, revision, signatures and next step. Inputs fall back to the
        // recording when the session has none.
        FinalAccount bind = v with { Status = session.Status, Revision = session.Revision }
            with
        {
            Inputs = session.Inputs ?? v.Inputs,
            PreparedBy = session.PreparedBy, PreparedAt = session.PreparedAt,
            Agreements = session.Agreements,
            CertifiedBy = session.CertifiedBy, CertifiedAt = session.CertifiedAt,
            Releases = session.Releases,
            Checks = [.. v.Checks.Where(c => !sessionChecks.Contains(c.Key)), .. session.Checks.Where(c => sessionChecks.Contains(c.Key))],
            Next = session.Next, MayAct = session.MayAct, Lock = session.Lock,
        };
        return bind;
    }

    /// <summary>
    /// Foreign projects only. A missing recording is refused, and any other project gets null so
    /// the caller takes its session path.
    /// </summary>
    private Task<WriteOutcome<FinalAccount>>? DemoFinalSnapshot(string projectId) => DemoForeign(projectId)
        ? Task.FromResult<WriteOutcome<FinalAccount>>(DemoValue(At("final", projectId), WireV51.FinalAccount, out FinalAccount v)
            ? new WriteOutcome<FinalAccount>.Ok(v)
            : Refused<FinalAccount>())
        : null;
}
