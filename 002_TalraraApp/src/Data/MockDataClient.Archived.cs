/*
 * Adds archive and restore on top of the client's base mock data. Sheets, sheet lines, IPCs,
 * variations, journal entries and prices are read through filters that keep entries whose archive
 * key matches the requested state. Each returned record is stamped with its permission gates and
 * its archive time. The one-argument read overloads pass false, so callers see only live entries
 * unless they ask for the archive. Writes return early when offline, then check any demo condition
 * and the relevant gate, and only then change shared state (archive keys, corrected sheet lines,
 * locally created IPCs and their settlement codes) before rebuilding the record from that state.
 */
using System.Globalization;

using Talrara.Calc;


using Compute = Talrara.Calc.Compute;
namespace Talrara.App.Data;

public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    // ------------------------------------------------------------------ sheets
    private Sheet BuildSheet(string projectId)
    {
        // The base sheet carries the stored totals; they are recomputed below only when its lines
        // differ from the base.
        var s = BuildSheetBase(projectId);
        // The sheet's own archive state only feeds the gates; the sheet is still built and
        // returned when archived.
        var archived = Gone(Key("sheet", s.Id));
        // Totals are recomputed once a draft has replaced the lines or any archived key begins
        // with "line:", since either can change the set of lines.
        var linesCorrected = _sheetLines is not null || _gone.Keys.Any(k => k.StartsWith("line:", StringComparison.Ordinal));
        // Archived lines stay in the stored list but are dropped here, so they count neither in
        // the lines returned nor in the recomputed totals.
        var lines = (_sheetLines ?? s.Lines).Where(l => !Gone(Key("line", l.Id))).ToList();
        if (linesCorrected)
        {
            // The lines are mapped to the calculation library's line type so that Total,
            // Cumulative and Value all come from the same net set. Cumulative also adds the amount
            // executed before this sheet.
            var net = lines.Select(l => new Talrara.Calc.SheetLine(l.Qty, l.Deduction, l.Pending, l.Id, l.Desc)).ToList();
            s = s with
            {
                Total = Compute.SheetTotal(net),
                Cumulative = Compute.SheetCumulative(s.ExecutedBefore, net),
                Value = Compute.SheetValue(net, s.Rate),
            };
        }
        // Every line gets the same gate set, derived from the sheet's gates rather than from its
        // own state.
        var gates = SheetGates(s, archived);
        var lineGates = SheetLineGates(s, gates);
        return s with
        {
            Lines = new EquatableList<SheetLine>([.. lines.Select(l => l with { Allowed = lineGates })]),
            Allowed = gates,
            ArchivedAt = GoneAt(Key("sheet", s.Id)),
        };
    }

    // Lines are edited only while the sheet is still being prepared; afterwards
    // they are corrected by a negative adjustment.
    private Allowed SheetLineGates(Sheet s, Allowed gates)
    {
        // While the sheet is unlocked and neither approved nor locked, the first two gates mirror
        // the sheet's edit gate. The third is refused because a live line has nothing to undo, and
        // no correction is offered.
        if (s.Lock is null && s.Status is not ("approved" or "locked"))
            return new Allowed(gates.Edit, gates.Edit, No("live", "line"), NoCorrection);
        // Once locked or approved, direct changes are refused and a negative adjustment is
        // offered, gated on MayMeasure with "role" as the refusal reason.
        return new Allowed(No("locked", "line"), No("locked", "line"), No("live", "line"),
            Offer("negative-adjustment", "line", MayMeasure, "role"));
    }

    // The sent lines replace the sheet's lines; lines left out are archived.
    private void ApplySheetDraft(SheetDraft draft)
    {
        // The default project's base lines are the starting point until a first draft has been
        // applied.
        List<SheetLine> cur = [.. _sheetLines ?? BuildSheetBase(DefaultProjectId).Lines];
        // ToDictionary throws if the draft repeats a line id.
        var sent = draft.Lines.ToDictionary(l => l.Id, StringComparer.Ordinal);
        // Only lines not already archived are archived here, so repeating a draft leaves existing
        // archive entries as they are.
        foreach (var l in cur.Where(l => !sent.ContainsKey(l.Id) && !Gone(Key("line", l.Id))))
            Archive(Key("line", l.Id));
        var next = new List<SheetLine>();
        // Existing positions are kept. A sent line replaces its old version and is un-archived,
        // while an omitted line stays in the list under its archive key. Each matched id is
        // removed from sent, so only new ids remain afterwards.
        foreach (var l in cur)
            if (sent.Remove(l.Id, out var n)) { Restore(Key("line", l.Id)); next.Add(n with { Allowed = null, ArchivedAt = null }); }
            else next.Add(l);
        // New lines are appended in draft order. Their gates and archive time are cleared because
        // BuildSheet computes them again.
        next.AddRange(draft.Lines.Where(l => sent.ContainsKey(l.Id))
            .Select(l => l with { Allowed = null, ArchivedAt = null }));
        _sheetLines = next;
    }
    // ------------------------------------------------------------------ ipcs
    public Task<ReadOutcome<IReadOnlyList<IpcSummary>>> IpcsAsync(string id) => IpcsAsync(id, false);
    /// <summary>
    /// A failed base read is passed through unchanged, and locally created IPCs are not added to
    /// it.
    /// </summary>
    public async Task<ReadOutcome<IReadOnlyList<IpcSummary>>> IpcsAsync(string projectId, bool archived)
    {
        var list = await IpcsBase(projectId).ConfigureAwait(false);
        if (list is not ReadOutcome<IReadOnlyList<IpcSummary>>.Ok(var items)) return list;
        List<IpcSummary> merged = [];
        // Locally created IPCs are merged in except when DemoForeign holds for the project. With
        // archived=false only IPCs whose key is not archived pass, and true gives the reverse.
        merged.AddRange(items.Concat(DemoForeign(projectId) ? Enumerable.Empty<IpcSummary>() : _ipcCreated)
            .Where(i => Gone(Key("ipc", No(i.No))) == archived).Select(i => i with
        {
            Allowed = IpcGates(i.Status, projectId, archived),
            ArchivedAt = GoneAt(Key("ipc", No(i.No))),
        }));
        return new ReadOutcome<IReadOnlyList<IpcSummary>>.Ok(new EquatableList<IpcSummary>(merged));
    }

    /// <summary>
    /// The invariant culture keeps archive keys the same under every locale.
    /// </summary>
    private static string No(int no) => no.ToString(CultureInfo.InvariantCulture);

    private IpcDetail BuildIpc(string projectId, int no)
    {
        var live = _ipcCreated.FirstOrDefault(i => i.No == no);
        var raw = live is not null
            ? BuildIpcBase(projectId, History().Max(h => h.No)) with
            {
                No = no, From = live.From, To = live.To, Status = live.Status,
                Lock = null, Breach = null, Rejections = [],
                Chain = new EquatableList<ApprovalStep>(
                    [.. BuildIpcBase(projectId, History().Max(h => h.No)).Chain.Select(c => c with { State = "todo", At = null })]),
                Lines = live.Settles is int && _settleCodes.GetValueOrDefault(no) is { } codes
                    ? new EquatableList<IpcLine>([.. BuildIpcBase(projectId, History().Max(h => h.No)).Lines
                        .Where(l => codes.Contains(l.Code))])
                    : BuildIpcBase(projectId, History().Max(h => h.No)).Lines,
                Settles = live.Settles,
              }
            : BuildIpcBase(projectId, no);
        // The gates depend on whether this IPC's number is archived.
        var archived = Gone(Key("ipc", No(no)));
        return raw with { Allowed = IpcGates(raw.Status, projectId, archived), ArchivedAt = GoneAt(Key("ipc", No(no))) };
    }

    // ------------------------------------------------------------------ variations
    public Task<ReadOutcome<IReadOnlyList<Variation>>> VariationsAsync(string id) => VariationsAsync(id, false);
    public async Task<ReadOutcome<IReadOnlyList<Variation>>> VariationsAsync(string projectId, bool archived)
    {
        var list = await VariationsBase(projectId).ConfigureAwait(false);
        if (list is not ReadOutcome<IReadOnlyList<Variation>>.Ok(var items)) return list;
        // When DemoOn holds, locally raised variations are limited to this project; otherwise all
        // of them are included. They come before the base items.
        var raised = _raised.Where(v => !DemoOn || v.ProjectId == projectId)
            .Concat(items.Select(v => v with
            {
                Kind = v.Kind ?? "over-limit", RaisedBy = v.RaisedBy ?? "م. سامر نادر",
            }));
        // The archive filter runs after the merge, so raised and base variations are filtered the
        // same way.
        return new ReadOutcome<IReadOnlyList<Variation>>.Ok(new EquatableList<Variation>(
            [.. raised.Where(v => Gone(Key("var", v.Id)) == archived).Select(v => v with
            {
                Allowed = VariationGates(v),
                ArchivedAt = GoneAt(Key("var", v.Id)),
            })]));
    }
    // ------------------------------------------------------------------ journal
    public Task<ReadOutcome<IReadOnlyList<JournalEntryDto>>> JournalAsync(string id) => JournalAsync(id, false);
    public async Task<ReadOutcome<IReadOnlyList<JournalEntryDto>>> JournalAsync(string projectId, bool archived)
    {
        var list = await JournalBase(projectId).ConfigureAwait(false);
        if (list is not ReadOutcome<IReadOnlyList<JournalEntryDto>>.Ok(var items)) return list;
        return new ReadOutcome<IReadOnlyList<JournalEntryDto>>.Ok(new EquatableList<JournalEntryDto>(
            [.. items.Where(e => Gone(Key("journal", e.Id)) == archived).Select(DecorateJournal)]));
    }

    /// <summary>
    /// Each recorded correction field that is non-null overrides the entry's field. An entry with
    /// no edit time gets the current time, which changes on every read until one is stored.
    /// </summary>
    private JournalEntryDto DecorateJournal(JournalEntryDto e)
    {
        // Apply recorded corrections.
        if (_journalPatch.TryGetValue(e.Id, out var p))
            e = e with { Kind = p.Kind ?? e.Kind, Label = p.Label ?? e.Label, Text = p.Text ?? e.Text,
                Qty = p.Qty ?? e.Qty, Unit = p.Unit ?? e.Unit, Money = p.Money ?? e.Money,
                CodeRef = p.CodeRef ?? e.CodeRef, EditedAt = e.EditedAt ?? DateTimeOffset.UtcNow };
        return e with { Allowed = JournalGates(e), ArchivedAt = GoneAt(Key("journal", e.Id)) };
    }
    // ------------------------------------------------------------------ project sheets
    public Task<ReadOutcome<SheetPage>> ProjectSheetsAsync(string projectId, SheetQuery? query = null) => ProjectSheetsAsync(projectId, query, false);

    // ------------------------------------------------------------------ prices
    public Task<ReadOutcome<IReadOnlyList<PriceRow>>> PricesAsync(PriceQuery q) => PricesAsync(q, false);
    /// <summary>
    /// PriceId runs before the archive filter because the archive key needs an id.
    /// </summary>
    public async Task<ReadOutcome<IReadOnlyList<PriceRow>>> PricesAsync(PriceQuery q, bool archived)
    {
        var d = await PricesBase(q).ConfigureAwait(false);
        if (d is not ReadOutcome<IReadOnlyList<PriceRow>>.Ok(var items)) return d;
        // Archived rows take their gates from ArchivedAllowed. Live rows use the price gate for
        // the first two gates, refuse the third as live and offer no correction.
        return new ReadOutcome<IReadOnlyList<PriceRow>>.Ok(new EquatableList<PriceRow>(
            [.. items.Select(PriceId).Where(r => Gone(Key("price", r.Id)) == archived)
                .Select(r => { var g = PriceGate(r); return r with { Allowed = archived ? ArchivedAllowed("price", g) : new Allowed(g, g, No("live", "price"), NoCorrection), ArchivedAt = GoneAt(Key("price", r.Id)) }; })]));
    }

    // Prices have no id of their own — the item and the effective date name the row.
    private static PriceRow PriceId(PriceRow r) => r.Id.Length > 0
        ? r : r with { Id = "g-" + r.Item + "-" + r.EffectiveOn.ToString("yyyyMMdd", CultureInfo.InvariantCulture) };
    // ------------------------------------------------------------------ org
    public Task<ReadOutcome<Org>> OrgAsync() => OrgAsync(false);
    // ============================================================= corrections / archive

    private async Task<WriteOutcome<Sheet>> SheetWrite(string sheetId, Func<Sheet, Gate> gate,
        string entity, Action apply)
    {
        // Offline mode and the demo snapshot both return before any state is read or changed.
        if (Offline<Sheet>() is { } offline) return offline;
        if (DemoSheetSnapshot(sheetId) is { } demo) return await demo.ConfigureAwait(false);
        // The current sheet is read only so that the gate can be judged against it.
        if (await SheetAsync(sheetId).ConfigureAwait(false) is not ReadOutcome<Sheet>.Ok(var cur))
            return new WriteOutcome<Sheet>.Error(new ReadError("لا توجد هذه الذرعة", NothingChanged, false));
        var decision = gate(cur);
        // On refusal the sheet's correction gate is passed along. The apply step runs only after
        // the gate passes.
        if (!decision.Ok)
            return Refuse<Sheet>(decision, entity, cur.Allowed?.Correct); apply();
        // The result is always the default project's sheet, rebuilt after the change.
        return new WriteOutcome<Sheet>.Ok(BuildSheet(DefaultProjectId));
    }

    /// <summary>
    /// Sheet lines exclude archived ones, so a line that is already archived, or an unknown id, is
    /// refused as "archived".
    /// </summary>
    public Task<WriteOutcome<Sheet>> ArchiveSheetLineAsync(string sheetId, string lineId)
        => SheetWrite(sheetId, s => s.Lines.Any(l => l.Id == lineId)
                ? s.Lines.First(l => l.Id == lineId).Allowed.Archive : No("archived", "line"),
            "line", () => Archive(Key("line", lineId)));
    /// <summary>
    /// A line that is not archived is refused as live. Otherwise restoring needs the sheet's edit
    /// gate.
    /// </summary>
    public Task<WriteOutcome<Sheet>> RestoreSheetLineAsync(string sheetId, string lineId)
        => SheetWrite(sheetId, s => !Gone(Key("line", lineId)) ? No("live", "line") : s.Allowed.Edit,
            "line", () => Restore(Key("line", lineId)));
    public async Task<WriteOutcome<Sheet>> ArchiveSheetAsync(string sheetId)
    {
        if (Offline<Sheet>() is { } off) return off;
        if (DemoSheetSnapshot(sheetId) is { } d) return await d.ConfigureAwait(false);
        // Building the sheet first gives the current archive gate to check.
        var s = BuildSheet(DefaultProjectId);
        if (s.Allowed.Archive is { Ok: false } g) return Refuse<Sheet>(g, "sheet", s.Allowed.Correct);
        Archive(Key("sheet", s.Id));
        // This await only completes immediately. The method's result does not depend on it.
        await Task.CompletedTask.ConfigureAwait(false);
        return new WriteOutcome<Sheet>.Ok(BuildSheet(DefaultProjectId));
    }
    public Task<WriteOutcome<Sheet>> RestoreSheetAsync(string sheetId)
    {
        if (Offline<Sheet>() is { } off) return Task.FromResult<WriteOutcome<Sheet>>(off);
        if (DemoSheetSnapshot(sheetId) is { } d) return d; var s = BuildSheet(DefaultProjectId);
        // A sheet that is not archived is refused as live before its restore gate is checked.
        if (s.ArchivedAt is null) return Task.FromResult<WriteOutcome<Sheet>>(Refuse<Sheet>(No("live", "sheet"), "sheet"));
        if (s.Allowed.Restore is { Ok: false } g) return Task.FromResult<WriteOutcome<Sheet>>(Refuse<Sheet>(g, "sheet"));
        Restore(Key("sheet", s.Id));
        return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Ok(BuildSheet(DefaultProjectId)));
    }

    // ------------------------------------------------------------------ ipcs/variations/items writes
    public Task<WriteOutcome<IpcDetail>> CreateIpcAsync(string projectId, IpcCreateDraft? draft = null)
    {
        if (Offline<IpcDetail>() is { } o) return Task.FromResult<WriteOutcome<IpcDetail>>(o);
        if (DemoForeign(projectId)) return Task.FromResult<WriteOutcome<IpcDetail>>(Refused<IpcDetail>());
        if (!MayPrepareIpc) return Task.FromResult<WriteOutcome<IpcDetail>>(Refuse<IpcDetail>(No("role", "ipc"), "ipc"));
        // A new IPC is refused while OpenIpc reports anything other than 0.
        if (OpenIpc() is not 0) return Task.FromResult<WriteOutcome<IpcDetail>>(Refuse<IpcDetail>(No("open-ipc", "ipc"), "ipc"));
        // Last throws if there are no live IPCs. The new IPC takes the next number after the
        // highest live one.
        var prev = LiveIpcs().OrderBy(i => i.No).Last();
        var no = prev.No + 1;
        // Default period runs from the day after the previous IPC to that month's
        // end; the draft may set another end, but not one before the start.
        var def = prev.To.AddDays(1);
        // For example, if the previous period ends on the 15th of a 31-day month, the default runs
        // from the 16th to the 31st at midnight UTC.
        var to = draft?.To ?? new DateTimeOffset(def.Year, def.Month, DateTime.DaysInMonth(def.Year, def.Month), 0, 0, 0, TimeSpan.Zero);
        if (to < def) return Task.FromResult<WriteOutcome<IpcDetail>>(Refused<IpcDetail>());
        // Any earlier created entry with the same number is dropped and its archive key cleared,
        // so a reused number starts out live and unique.
        _ipcCreated.RemoveAll(i => i.No == no);
        _gone.Remove(Key("ipc", No(no)));
        var basis = BuildIpcBase(projectId, History().Max(h => h.No));
        // The new draft's amount is the work value of the base IPC with the highest history
        // number.
        _ipcCreated.Add(new IpcSummary(no, def, to, basis.Cur.Work, "draft"));
        return Task.FromResult<WriteOutcome<IpcDetail>>(new WriteOutcome<IpcDetail>.Ok(BuildIpc(projectId, no)));
    }
    public Task<WriteOutcome<IpcDetail>> CreateSettlementIpcAsync(string projectId, int no,
        IReadOnlyList<SettlementLineDraft> lines)
    {
        ArgumentNullException.ThrowIfNull(lines);
        if (Offline<IpcDetail>() is { } o) return Task.FromResult<WriteOutcome<IpcDetail>>(o);
        if (DemoForeign(projectId)) return Task.FromResult<WriteOutcome<IpcDetail>>(Refused<IpcDetail>());
        // Only a live IPC can be settled, and it must pass its correction gate.
        var open = LiveIpcs().FirstOrDefault(i => i.No == no);
        if (open is null) return Task.FromResult<WriteOutcome<IpcDetail>>(Refused<IpcDetail>());
        var gate = IpcGates(open.Status, projectId, false).Correct;
        if (!gate.Ok) return Task.FromResult<WriteOutcome<IpcDetail>>(Refuse<IpcDetail>(gate.AsGate, "ipc"));
        // An empty line list is refused after the gate check.
        if (lines.Count == 0) return Task.FromResult<WriteOutcome<IpcDetail>>(Refused<IpcDetail>());
        // The settlement takes the next number and the settled IPC's period.
        var prev = LiveIpcs().OrderBy(i => i.No).Last();
        var next = prev.No + 1;
        // As in CreateIpcAsync, a reused number is cleared of any archive entry and older created
        // entry.
        _gone.Remove(Key("ipc", No(next)));
        _ipcCreated.RemoveAll(i => i.No == next);
        _ipcCreated.Add(new IpcSummary(next, open.From, open.To, 0m, "draft") { Settles = no });
        // The codes recorded here are the ones BuildIpc later uses to filter the settlement's
        // lines.
        _settleCodes[next] = [.. lines.Select(l => l.Code)];
        return Task.FromResult<WriteOutcome<IpcDetail>>(new WriteOutcome<IpcDetail>.Ok(BuildIpc(projectId, next)));
    }
    public Task<WriteOutcome<IpcSummary>> DiscardIpcAsync(string projectId, int no)
    {
        if (Offline<IpcSummary>() is { } o) return Task.FromResult<WriteOutcome<IpcSummary>>(o);
        var live = LiveIpcs().FirstOrDefault(x => x.No == no);
        if (live is null) return Task.FromResult<WriteOutcome<IpcSummary>>(Refused<IpcSummary>());
        // Discarding archives the IPC only when its archive gate passes; nothing else is removed.
        var gate = IpcGates(live.Status, projectId, false).Archive;
        if (!gate.Ok) return Task.FromResult<WriteOutcome<IpcSummary>>(Refuse<IpcSummary>(gate, "ipc"));
        Archive(Key("ipc", No(no)));
        // The returned summary is regated as archived, so it shows what is allowed after the
        // discard.
        return Task.FromResult<WriteOutcome<IpcSummary>>(new WriteOutcome<IpcSummary>.Ok(
            live with { Allowed = IpcGates(live.Status, projectId, true), ArchivedAt = GoneAt(Key("ipc", No(no))) }));
    }
}
