/*
 * Serves notification settings and events, tracks archived items, and works out per-entity
 * permission gates from the current role and the local edit state. It then lays those gates and
 * local edits over the project, WBS and BOQ reads. The project and BOQ lists first await the base
 * read and hand back any non-Ok outcome unchanged; otherwise they filter by archive state, apply
 * patches and attach an Allowed set. Archive state lives in _gone, keyed "kind:id", and every gate
 * method and list filter reads it. Notifications share _events, _notifySeq and _prefs, and Refuse
 * turns a denying Gate into the matching write outcome.
 */
using System.Text.Json;
using Talrara.Calc;
using Talrara.App.V5;
using BoqLine = Talrara.App.Data.BoqLine;
using CalcBoqLine = Talrara.Calc.BoqLine;

namespace Talrara.App.Data;

/// <summary>
/// Development stand-in for the live data client. It serves the recorded responses
/// through the same contracts the real client implements, applies edits and archiving
/// locally, and mirrors the server's gates so every screen knows what to offer.
/// </summary>
public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient,
    IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    public Task<ReadOutcome<NotifyConfig>> NotifyConfigAsync()
        => Done(Read(() => new NotifyConfig(Sse: true, WebPush: false, Apns: false, Wns: false,
                HeartbeatSec: 25, MaxStreamSec: 900, ReplayLimit: 200)));

    /// <summary>
    /// Returns events whose Seq is strictly greater than after, at most limit of them, in stored
    /// order, together with the latest sequence number for use as the next cursor. Example: with
    /// sequences 1 to 5, after = 3 and limit = 50, events 4 and 5 come back along with 5.
    /// </summary>
    public Task<ReadOutcome<NotifyEventPage>> NotifyEventsAsync(long after, int limit = 50)
        => Done(Read(() =>
        {
            var page = _events.Where(e => e.Seq > after).Take(limit).ToList();
            return new NotifyEventPage(page, _notifySeq);
        }));

    public Task<WriteOutcome<NotifyDevice>> RegisterNotifyDeviceAsync(string channel, string token)
        => Task.FromResult<WriteOutcome<NotifyDevice>>(new WriteOutcome<NotifyDevice>.Ok(
            new NotifyDevice("dev-1", "this-device", "windows", channel, DateTimeOffset.UtcNow)));

    /// <summary>
    /// A kind with no stored preference counts as on, so only an explicit false silences it. The
    /// list has one entry per known kind, in NotifyKinds order.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<NotifyPref>>> NotifyPreferencesAsync()
        => Done(Read<IReadOnlyList<NotifyPref>>(() =>
            NotifyKinds.Select(k => new NotifyPref(k, !_prefs.TryGetValue(k, out var on) || on)).ToList()));

    public Task<WriteOutcome<IReadOnlyList<NotifyPref>>> SetNotifyPreferencesAsync(
        IReadOnlyList<NotifyPref> prefs)
    {
        ArgumentNullException.ThrowIfNull(prefs);
        // Entries for unknown kinds are dropped without error. The reply is rebuilt from
        // NotifyKinds, so it reports the whole resulting set, not just what was sent.
        foreach (var p in prefs.Where(p => NotifyKinds.Contains(p.Kind)))
            _prefs[p.Kind] = p.Alert;
        return Task.FromResult<WriteOutcome<IReadOnlyList<NotifyPref>>>(new WriteOutcome<IReadOnlyList<NotifyPref>>.Ok(
            NotifyKinds.Select(k => new NotifyPref(k, !_prefs.TryGetValue(k, out var on) || on)).ToList()));
    }

    public Task<WriteOutcome<NotifyEvent>> SendTestNotificationAsync()
        => Task.FromResult<WriteOutcome<NotifyEvent>>(new WriteOutcome<NotifyEvent>.Ok(
            Publish("test", null, "test", NavTarget.Sync)));

    private NotifyEvent Publish(string kind, string? projectId, string reference, NavTarget target)
    {
        // The sequence is incremented before use, so the first event gets 1 and
        // NotifyEventsAsync(0) returns it. The alert flag uses the same default-on rule as the
        // preferences.
        var e = new NotifyEvent(Guid.NewGuid().ToString("N"), ++_notifySeq, kind, projectId,
            reference, target, DateTimeOffset.UtcNow,
            !_prefs.TryGetValue(kind, out var on) || on);
        _events.Add(e);
        // Handlers are raised only after the event is stored, so a handler that pages events
        // already sees it.
        Notified?.Invoke(e);
        return e;
    }

    // Archive.
    private static string Key(string kind, string id) => kind + ":" + id;

    private bool Gone(string key) => _gone.ContainsKey(key);

    /// <summary>
    /// Yields the archive time, or null for a live key; the list reads copy it into ArchivedAt.
    /// </summary>
    private DateTimeOffset? GoneAt(string key) => _gone.TryGetValue(key, out var at) ? at : null;

    /// <summary>
    /// Archiving an already archived key overwrites its time with now.
    /// </summary>
    private void Archive(string key) => _gone[key] = DateTimeOffset.UtcNow;

    private void Restore(string key) => _gone.Remove(key);

    // Gate wording: the entity-specific text first, then the reason's general text.
    private static string GateText(string reason, string entity)
        => GateCopy.TryGetValue("gate." + reason + "." + entity, out var text) ? text
         : GateCopy.TryGetValue("gate." + reason, out var general) ? general
         : "gate." + reason;

    /// <summary>
    /// Who is filled only for role denials, taken from the Who map by entity, and stays null when
    /// that entity has no entry.
    /// </summary>
    private static Gate No(string reason, string entity)
        => new(false, reason, GateText(reason, entity),
            reason == "role" ? Who.GetValueOrDefault(entity) : null);

    /// <summary>
    /// Keeps the denial's reason and wording but allows the action and clears Who, so a baseline
    /// warning can be shown while editing stays possible.
    /// </summary>
    private static Gate PartialYes(string reason, string entity)
        => No(reason, entity) with { Ok = true, Who = null };

    /// <summary>
    /// When granted, the gate carries the entity's correct.* text and no reason; when refused, it
    /// uses the given reason, which defaults to role.
    /// </summary>
    private static CorrectionGate Offer(string kind, string entity, bool ok, string reason = "role")
        => ok
            ? new CorrectionGate(true, kind, null, GateCopy.GetValueOrDefault("correct." + entity), null)
            : new CorrectionGate(false, kind, reason, GateText(reason, entity),
                reason == "role" ? Who.GetValueOrDefault(entity) : null);

    /// <summary>
    /// An archived item refuses both edit actions with reason archived; only the restore gate
    /// passed in varies.
    /// </summary>
    private static Allowed ArchivedAllowed(string entity, Gate restore)
        => new(No("archived", entity), No("archived", entity), restore, NoCorrection);

    // May contract.
    private bool MayContract => ContractRoles.Contains(Role, StringComparer.Ordinal);

    // May measure — the daily and contract records themselves.
    private bool MayMeasure => Measure.Contains(Role, StringComparer.Ordinal);

    // May raise work — a contract variation, a new version, a counter.
    private bool MayRaise => MayContract || Role is "site_engineer" or "junior_engineer";

    // May prepare or certify — the IPC, the payment record.
    private bool MayPrepareIpc => SeesCost(Role) && MayContract;

    private bool ProjectGone(string projectId) => Gone(Key("project", projectId));

    /// <summary>
    /// A baseline exists once any recorded settlement is certified or paid; settlements created
    /// locally are not consulted here.
    /// </summary>
    private bool Baseline() => History().Any(h => h.Status is "certified" or "paid");

    // The number of the first settlement not yet certified or paid, or 0 when none is open.
    private int OpenIpc() => LiveIpcs().FirstOrDefault(i => i.Status is not ("certified" or "paid"))?.No ?? 0;

    // The recorded settlements plus the ones created here, less the archived ones.
    private IEnumerable<IpcSummary> LiveIpcs()
        => History().Where(h => !Gone(Key("ipc", h.No.ToString(System.Globalization.CultureInfo.InvariantCulture))))
                   .Select(h => new IpcSummary(h.No, h.From, h.To, h.Value, h.Status))
                   .Concat(_ipcCreated.Where(i => !Gone(Key("ipc", i.No.ToString(System.Globalization.CultureInfo.InvariantCulture)))));

    // One denial, the vocabulary's own way.
    private WriteOutcome<T> Refuse<T>(Gate g, string entity, CorrectionGate? correct = null)
    {
        // For role denials the text falls back to the generic role wording. The first who field
        // prefers the gate's value, then the Who map entry, then empty.
        if (g.Reason == "role")
            return new WriteOutcome<T>.Denied(new Denial(
                g.Text ?? GateText("role", entity),
                g.Who ?? (Who.TryGetValue(entity, out var w) ? w : string.Empty),
                g.Who ?? string.Empty, string.Empty));

        // These reasons mean the record is frozen rather than forbidden. The lock offers the
        // correction kind passed in, or new-version when none is given.
        if (g.Reason is "locked" or "baseline" or "decided" or "day-closed")
        {
            var correction = correct?.Kind ?? "new-version";
            return new WriteOutcome<T>.Locked(new Lock(
                g.Text ?? GateText(g.Reason, entity),
                DateTimeOffset.UtcNow, string.Empty,
                new Correction(correction, GateCopy.GetValueOrDefault("correct." + entity) ?? string.Empty)));
        }

        // Any other reason, including null, becomes an error that reports nothing changed. When
        // the reason is null, the wording is looked up under status.
        return new WriteOutcome<T>.Error(new ReadError(
            g.Text ?? GateText(g.Reason ?? "status", entity), NothingChanged, false));
    }

    // ── Rules: the same logic the server holds, used only to know what to say ─────────

    private Allowed ProjectGates(string projectId)
    {
        // f marks the roles that may restore or delete a project.
        var f = Role is "owner" or "admin";

        if (ProjectGone(projectId))
            return ArchivedAllowed("project", f ? Gate.Yes : No("role", "project"));

        var baseline = Baseline();

        // Role is tested before baseline, so a role without contract rights sees a role refusal
        // even after certification.
        var settlement =
            !MayContract ? No("role", "project")
          : baseline ? PartialYes("baseline", "project")
          : Gate.Yes;

        // Deletion is blocked while any live settlement is neither certified nor paid.
        var delete =
            !f ? No("role", "project")
          : OpenIpc() != 0 ? No("open-ipc", "project")
          : Gate.Yes;

        // The third gate is always refused with live. A new-version correction appears only once a
        // baseline exists, and is granted to roles that may raise work.
        return new Allowed(settlement, delete, No("live", "project"),
            baseline ? Offer("new-version", "project", MayRaise) : NoCorrection)
            { Convert = ConvertGate(projectId, baseline) };
    }

    // Switching a project's basis: only for the managing roles, never for a cost-plus
    // project, and only before a baseline or any settlement exists.
    private Gate ConvertGate(string projectId, bool baseline)
        => Role is "owner" or "admin" or "manager"
            ? CostPlus.Is(BasisOf(projectId)) ? No("not-applicable", "convert")
            : baseline ? No("baseline", "convert")
            : LiveIpcs().Any() ? No("open-ipc", "convert")
            : Gate.Yes
            : No("role", "convert");

    /// <summary>
    /// Restoring an archived line needs the project itself to be live and a contract role; a live
    /// project hides nothing, but an archived project refuses every edit.
    /// </summary>
    private Allowed BoqGates(BoqLine l, string projectId, bool archived)
    {
        var baseline = Baseline();

        if (archived)
        {
            var notOurs = ProjectGone(projectId) ? No("project-archived", "boq") :
                          !MayContract ? No("role", "boq") : Gate.Yes;
            return ArchivedAllowed("boq", notOurs);
        }

        if (ProjectGone(projectId))
            return new Allowed(No("project-archived", "boq"), No("project-archived", "boq"),
                No("live", "boq"), NoCorrection);

        if (!MayContract)
            return new Allowed(No("role", "boq"), No("role", "boq"), No("live", "boq"),
                baseline ? Offer("new-version", "boq", MayRaise) : NoCorrection);

        // A line is in use once anything is executed against it or a variation is pending. Such a
        // line cannot be deleted, though after a baseline it can still be edited under a warning.
        var inUse = l.Executed > 0 || l.PendingVariation is not null;

        return new Allowed(
            baseline ? PartialYes("baseline", "boq") : Gate.Yes,
            inUse ? No("in-use", "boq") : Gate.Yes,
            No("live", "boq"), baseline ? Offer("new-version", "boq", MayRaise) : NoCorrection);
    }

    private Allowed SheetGates(Sheet s, bool archived)
    {
        if (archived)
            return ArchivedAllowed("sheet", MayMeasure ? Gate.Yes : No("role", "sheet"));

        // Either a lock record or an approved or locked status freezes the sheet. Frozen sheets
        // offer a dated addendum to measuring roles.
        var locked = s.Lock is not null || s.Status is "approved" or "locked";

        if (locked)
            return new Allowed(No("locked", "sheet"), No("locked", "sheet"),
                No("live", "sheet"), Offer("dated-addendum", "sheet", MayMeasure));

        if (!MayMeasure)
            return new Allowed(No("role", "sheet"), No("role", "sheet"),
                No("live", "sheet"), NoCorrection);

        // Only draft and measured sheets are open; any other unlocked status is refused with
        // status.
        var draft = s.Status is "draft" or "measured";

        return new Allowed(
            draft ? Gate.Yes : No("status", "sheet"),
            draft ? Gate.Yes : No("status", "sheet"),
            No("live", "sheet"), NoCorrection);
    }

    private Allowed IpcGates(string status, string projectId, bool archived)
    {
        // An archived settlement is never offered for restore.
        if (archived) return ArchivedAllowed("ipc", No("not-applicable", "ipc"));

        if (ProjectGone(projectId))
            return new Allowed(No("project-archived", "ipc"), No("project-archived", "ipc"),
                No("live", "ipc"), NoCorrection);

        var f = MayPrepareIpc;

        // A correction on a certified or paid settlement is granted only to a preparer when no
        // other settlement is open. When refused, the reason is open-ipc for a preparer and role
        // otherwise. Example: a preparer with settlement 3 still draft gets OpenIpc() = 3, so the
        // offer is refused as open-ipc.
        if (status is "certified" or "paid")
            return new Allowed(No("locked", "ipc"), No("locked", "ipc"), No("live", "ipc"),
                Offer("settlement-ipc", "ipc", f && OpenIpc() == 0, f ? "open-ipc" : "role"));

        if (status is "draft" or "rejected")
        {
            if (!f) return new Allowed(No("role", "ipc"), No("role", "ipc"), No("live", "ipc"), NoCorrection);

            return new Allowed(Gate.Yes, Gate.Yes, No("live", "ipc"), NoCorrection);
        }

        return new Allowed(No("status", "ipc"), No("status", "ipc"), No("live", "ipc"), NoCorrection);
    }

    private Allowed VariationGates(Variation v)
    {
        // Pending and draft variations count as undecided.
        var pending = v.Status is "pending" or "draft";

        // For an archived variation, restore is offered to raising roles while it is undecided; a
        // decided one is refused with decided.
        if (Gone(Key("var", v.Id)))
            return ArchivedAllowed("variation", pending
                ? (MayRaise ? Gate.Yes : No("not-own", "variation"))
                : No("decided", "variation"));

        // Deciding roles and raising roles may both edit or remove an undecided variation.
        if (pending)
            return Decide.Contains(Role, StringComparer.Ordinal) || MayRaise
                ? new Allowed(Gate.Yes, Gate.Yes, No("live", "variation"), NoCorrection)
                : new Allowed(No("not-own", "variation"), No("not-own", "variation"),
                    No("live", "variation"), NoCorrection);

        // Approved or amended variations are locked. Once a counter is recorded in _countered, the
        // counter offer becomes a refusal with reason reversed, so each variation gets at most one
        // counter.
        if (v.Status is "approved" or "amended")
            return new Allowed(No("locked", "variation"), No("locked", "variation"), No("live", "variation"),
                (_countered.Contains(v.Id)
                    ? new CorrectionGate(false, "negative-adjustment", "reversed",
                        GateText("reversed", "variation"), null)
                    : Offer("negative-adjustment", "variation", MayRaise)));

        return new Allowed(No("status", "variation"), No("status", "variation"),
            No("live", "variation"), NoCorrection);
    }

    private Allowed JournalGates(JournalEntryDto e)
    {
        // Ownership is an ordinal substring match of Me within the author field.
        var mine = e.By.Contains(Me, StringComparison.Ordinal);
        // An entry counts as today when its date, in Now's offset, equals either Now's date or the
        // present clock's date in that same offset.
        var today = e.At.ToOffset(Now.Offset).Date == Now.Date || e.At.ToOffset(Now.Offset).Date == DateTimeOffset.UtcNow.ToOffset(Now.Offset).Date;

        // Checks run in order: viewer, then ownership, then the day. The one resulting gate serves
        // edit, delete and, for archived entries, restore.
        var gate = Role == "viewer" ? No("role", "journal")
                 : !mine ? No("not-own", "journal")
                 : !today ? No("day-closed", "journal")
                 : Gate.Yes;

        if (Gone(Key("journal", e.Id)))
            return ArchivedAllowed("journal", gate);

        return new Allowed(gate, gate, No("live", "journal"),
            Offer("dated-addendum", "journal", Role != "viewer"));
    }

    private Allowed PaymentGates(Payment p)
    {
        var readOnly = No("locked", "payment");

        // A payment that reverses another is read-only and offers no correction.
        if (p.Reverses is not null)
            return new Allowed(readOnly, readOnly, No("not-applicable", "payment"), NoCorrection);

        // Once a payment's reversal is recorded in _reversed, another reversal is refused with
        // reason reversed; otherwise only finance roles are offered one.
        var correction = _reversed.Contains(Key("pay", p.Id))
            ? new CorrectionGate(false, "negative-adjustment", "reversed", GateText("reversed", "payment"), null)
            : Offer("negative-adjustment", "payment", Finance.Contains(Role, StringComparer.Ordinal));

        return new Allowed(readOnly, readOnly, No("not-applicable", "payment"), correction);
    }

    /// <summary>
    /// Cost-seeing roles may change only rows whose origin is mine; other roles are refused on
    /// role.
    /// </summary>
    private Gate PriceGate(PriceRow r) =>
        SeesCost(Role)
            ? r.Origin == "mine" ? Gate.Yes : No("not-own", "price")
            : No("role", "price");

    /// <summary>
    /// Managing roles may change any member except one fixed id, which is refused with status.
    /// </summary>
    private Gate MemberGate(Person p) =>
        Role is "owner" or "admin"
            ? p.Id == "khalid" ? No("status", "member") : Gate.Yes
            : No("role", "member");

    public Task<ReadOutcome<IReadOnlyList<ProjectSummary>>> ProjectsAsync() => ProjectsAsync(false);

    public async Task<ReadOutcome<IReadOnlyList<ProjectSummary>>> ProjectsAsync(bool archived)
    {
        var outcome = await ProjectsBase().ConfigureAwait(false);
        // Any failed or non-Ok read is returned unchanged, without gates.
        if (outcome is not ReadOutcome<IReadOnlyList<ProjectSummary>>.Ok ok)
            return outcome;

        // The archived flag picks which side of the archive is listed. Patches are applied before
        // gates are attached, and a locally set basis overrides the recorded one.
        return new ReadOutcome<IReadOnlyList<ProjectSummary>>.Ok(ok.Value
            .Where(p => ProjectGone(p.Id) == archived)
            .Select(p => PatchProject(p) with
            {
                Allowed = ProjectGates(p.Id),
                ArchivedAt = GoneAt(Key("project", p.Id)),
                ContractBasis = BasisOf(p.Id) ?? p.ContractBasis,
            })
            .ToList());
    }

    private ProjectSummary PatchProject(ProjectSummary p)
    {
        // Each patch field left null keeps the recorded value.
        if (!_projectPatch.TryGetValue(p.Id, out var patch))
            return p;

        return p with
        {
            Name = patch.Name ?? p.Name,
            ContractNo = patch.ContractNo ?? p.ContractNo,
            ContractValue = patch.ContractValue ?? p.ContractValue,
        };
    }

    public Task<ReadOutcome<WbsNode>> WbsAsync(string id) => WbsAsync(id, false);

    // A node's children as they stand now: the recorded ones not moved away, the ones
    // added here, and the ones moved in.
    private IEnumerable<WbsNode> WithAdded(WbsNode n)
        => n.Children.Where(c =>
            {
                // A child patched to another parent is hidden here and shows up under its new
                // parent through MovedInto.
                var movedTo = _wbsPatch.GetValueOrDefault(c.Id)?.ParentId;
                return movedTo is null || movedTo == n.Id;
            })
            .Concat(_wbsAdded.Where(a => a.Item2 == n.Id).Select(a => a.Item3))
            .Concat(MovedInto(n.Id));

    /// <summary>
    /// Only patched nodes that also have a stored copy in _wbsMovedFrom appear, and it is that
    /// stored node that is returned.
    /// </summary>
    private IEnumerable<WbsNode> MovedInto(string parentId)
        => _wbsPatch.Where(kv => kv.Value.ParentId == parentId && _wbsMovedFrom.ContainsKey(kv.Key))
                    .Select(kv => _wbsMovedFrom[kv.Key]);

    public Task<ReadOutcome<IReadOnlyList<BoqLine>>> BoqAsync(string id) => BoqAsync(id, false);

    public async Task<ReadOutcome<IReadOnlyList<BoqLine>>> BoqAsync(string projectId, bool archived)
    {
        var outcome = await BoqBase(projectId).ConfigureAwait(false);
        if (outcome is not ReadOutcome<IReadOnlyList<BoqLine>>.Ok ok)
            return outcome;

        return new ReadOutcome<IReadOnlyList<BoqLine>>.Ok(ok.Value
            .Where(l => Gone(Key("boq", l.Code)) == archived)
            .Select(l =>
            {
                // Gates are computed from the patched line, so any check they make sees the edited
                // values.
                var patched = PatchBoq(l);
                return patched with
                {
                    Allowed = BoqGates(patched, projectId, archived),
                    ArchivedAt = GoneAt(Key("boq", l.Code)),
                };
            })
            .ToList());
    }

    private BoqLine PatchBoq(BoqLine l)
    {
        if (!_boqPatch.TryGetValue(l.Code, out var patch))
            return l;

        // Effective and Amount are recomputed from the patched contract and rate, together with
        // the recorded variation and executed quantities, so the derived totals follow each edit;
        // the remaining calculation inputs are passed as empty strings, null and zero.
        var contract = patch.Contract ?? l.Contract;
        var rate = patch.Rate ?? l.Rate;
        var calc = new CalcBoqLine(l.Code, contract, l.Variation, l.Executed, rate, "", "", null, 0m);

        return l with
        {
            Desc = patch.Desc ?? l.Desc,
            Unit = patch.Unit ?? l.Unit,
            Contract = contract,
            Rate = rate,
            Effective = Compute.Effective(calc),
            Amount = Compute.Amount(calc),
        };
    }
}
