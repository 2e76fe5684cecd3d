using Talrara.App.Data;
using Talrara.Calc;
using BoqLine = Talrara.App.Data.BoqLine;
using SheetLine = Talrara.App.Data.SheetLine;

namespace Talrara.App.V5;

/// <summary>The settings screen's pure decisions, pinned in
/// <c>V5SettingsTests</c>.</summary>
public static class SettingsForm
{
    /// <summary>The range the price book's staleness threshold and the payment terms may take, in days.</summary>
    public const int StaleDaysMin = 1, StaleDaysMax = 365, PaymentTermsMin = 0, PaymentTermsMax = 365;

    /// <summary>The whole-number input boundary. <see langword="null"/> for nothing valid
    /// (empty, NaN, out of <see cref="int"/> range) — the same check NumberBox's own
    /// converter fails, because it is permanently bound and the screen could only ask it
    /// afterwards.</summary>
    public static int? Whole(double value)
    {
        if (double.IsNaN(value) || double.IsInfinity(value)) return null;
        double r = Math.Round(value, MidpointRounding.AwayFromZero);
        if (r < int.MinValue || r > int.MaxValue) return null;
        return (int)r;
    }

    /// <summary>The submitted settings read from the FORM — the contract's
    /// changed-keys-only: a control untouched relative to its saved value submits null
    /// (unchanged), never its default merely rendered. A control edited to an equal value
    /// stays an honest submission.</summary>
    public static SettingsDraft Draft(
        string company, string companyLine,
        int? stale, int? savedStale, int? terms, int? savedTerms)
        => new(company, companyLine,
            stale == savedStale ? null : stale,
            terms == savedTerms ? null : terms);
}

/// <summary>Whether a sheet write is over the lock. Lock-over always answers success — the
/// offline queue holds it, the server approves or rejects later — so the gate's word must
/// come from the result, never from the POST's status. A categorical: the one place the
/// web concern is decided.</summary>
public static class SheetSaved
{
    /// <summary>Over the lock. AgeTime/Undecided live on the queued side: while that is
    /// still true nothing has been accepted, so there is nothing here to say over.</summary>
    public static bool Over(WriteOutcome<Sheet> o)
        => o switch
        {
            WriteOutcome<Sheet>.Blocked => true,
            WriteOutcome<Sheet>.Ok v => v.Value.Breach is not null, // Return: an edit over a locked frame
            _ => false,
        };

    /// <summary>The keyed string the backend answered for — <c>sheets.*</c> is the
    /// backend's namespace, the Unity contract carries keys not English. Over wins, and the
    /// lock-over string says the giving-way went ahead, which a merely queued write hasn't.</summary>
    public static string? Key(WriteOutcome<Sheet> o)
        => Over(o) ? "shell:r6.field.sheet.overSaved"
            : o is WriteOutcome<Sheet>.Ok ? "field:sheet.saved"
            : o is WriteOutcome<Sheet>.Queued ? "field:sheet.queued"
            : null;
}

/// <summary>The BoQ's visible text only — folding reversal frames into totals was the
/// totals/itemization desync the Unity migration's own review caught. The underlying list
/// (snapshots, pickers, counts) deliberately keeps them: idCounter is a high-water mark and
/// the reversal of variation N is #N.</summary>
public static class CounterOrder
{
    /// <summary>Which rows the list hides outright. A dismissed counter-claim can never be
    /// given way and a failed one never happened: neither exists in this project's money,
    /// and the banner under each reversed row names what happened — the same doctrine the
    /// BoQ's own amount dash states in words.</summary>
    public static bool Hidden(Variation v)
        => v is not null && (v.ReversedBy is { Length: > 0 } || v.Reverses is { Length: > 0 });

    /// <summary>The operative variation's id, or null. One id, one meaning: its two names
    /// (reversedByVariationId, reversedByVariationNumber) can never disagree.</summary>
    public static string? ReversedBy(Variation? v)
        => v?.ReversedBy is { Length: > 0 } id ? id : null;
}

/// <summary>Held-frame actions, and the other half of the BoQ's lock doctrine (the next
/// line: the import's treeId rekey is gated by the same breach OfferBreachActions shows,
/// and Apply writes both refs files UNGUARDED — V5BoqTests pins the two together).</summary>
public static class ArchivedSheet
{
    /// <summary>Offered only over a LIVE breach. An archived held frame is the past: there
    /// is no current frame to dispute or claim over, and no lock doctrine to give way to —
    /// its crossing state is facts, shown as-is.</summary>
    public static bool OffersBreachActions(Sheet s)
        => s is not null && s.Breach is not null && s.ArchivedAt is null;
}

/// <summary>Empty-start checkpointing: the boundary value is ITEM ZERO — clear the form,
/// the draft editor's precedent: a clean slate, not a continuation with the previous name
/// prefilled under a wrong "next", and the field's own placeholder still owns a wrong
/// prefix.</summary>
public static class IpcCreate
{
    /// <summary>The Save button's word for the checkpoint it would mint. Not the project's
    /// unit: an IPC's unit describes the section's headcount, not its rows.</summary>
    public static string SaveKey(int existing) => existing == 0
        ? "money:entry.emptyStart"
        : "shell:r7w1.ipc.createNext";
}

/// <summary>Project rows, by basis: the chip's word — derived, not stored (Unity's
/// CostPlus stamp closed per doc C.12).</summary>
public static class ProjectBasis
{
    public static bool IsCostPlus(string? basis) => basis switch
    {
        { Length: > 0 } b => b.StartsWith("cost-plus", StringComparison.Ordinal)
            || b == "target-cost",
        _ => false,
    };

    /// <summary>A cost-plus project's row shows its budget where a lump-sum row shows its contract value.</summary>
    public static bool ShowsBudget(ProjectSummary p)
    {
        ArgumentNullException.ThrowIfNull(p);
        return IsCostPlus(p.ContractBasis) && p.CostPlusBudget is not null;
    }

    /// <summary>The chip's key, or null for unbased projects (no chip). The closed basis
    /// set prefixes the resources: target-cost ships under cost-plus-AE's resource family.
    /// The FEE basis keeps its word: it carries a value (a percentage next to
    /// the chip) and the generic member is provider jargon, not the user's name —
    /// "percentage", the ספורט="%" doctrine (doc 37), not "fee credits back".</summary>
    public static string? ChipKey(ProjectSummary p)
    {
        ArgumentNullException.ThrowIfNull(p);
        return IsCostPlus(p.ContractBasis)
            ? p.ContractBasis == "cost-plus-pct"
                ? "shell:r7w1.basis.cost-plus-pct"
                : "costplus:basis." + p.ContractBasis
            : null;
    }

    /// <summary>Unity p.ts: the percentage for the chip's neighbor, null below kind 2 —
    /// the value sits beside the named basis, never instead of it.</summary>
    public static decimal? FeePercent(ProjectSummary? p)
        => p?.FeePct is { } f ? f * 100 : null;

    /// <summary>Unity fee(p, header:true): the percentage when BOTH agree it is cost-plus
    /// — the basis word (contractBasis) and the kind's arithmetic carrier (feePct, 0 below
    /// kind 2 — enforced). The UI must never present a fee a billing run can never collect
    /// (UNITY_assessment 2026-09-05).</summary>
    public static decimal? HeaderFee(ProjectSummary? p)
        => p is not null && IsCostPlus(p.ContractBasis) ? FeePercent(p) : null;

    /// <summary>Unity feeDecimals: a tidy percentage shows none — 7 (per mille), never
    /// 704‰. Four places first: the 15060-class value's noise lands under that
    /// poise, a real 2.5% has nothing that rounds away.</summary>
    public static int FeeDecimals(decimal percent)
        => Math.Round(percent, 4, MidpointRounding.AwayFromZero) == Math.Truncate(Math.Round(percent, 4, MidpointRounding.AwayFromZero)) ? 0 : 2;
}

/// <summary>The staleness alert's effective text — WEB §5.2's own sentence, backend-given:
/// the item carries metaText and meta is the number. No provider fallback, no
/// client-composed sentence; the number is localized by the shared Arabic-plural table
/// (compounds.json arabicPlurals.days).</summary>
public static class StaleMeta
{
    /// <summary>Unity portal.js renderStale: metaText beside meta (the legacy number) —
    /// the backend's own sentence, never a client-composed wording. Without the word,
    /// meta is the count and gets the plural treatment; a future non-numeric meta would
    /// show raw, not the zero-days fallback its predecessor produced on contact.</summary>
    public static string Of(Alert a)
    {
        ArgumentNullException.ThrowIfNull(a);
        if (a.MetaText is { Length: > 0 } word) return word;
        if (!long.TryParse(a.Meta.Trim(), System.Globalization.NumberStyles.Integer,
            System.Globalization.CultureInfo.InvariantCulture, out long n)) return a.Meta;
        return ArabicPlural.Words("days", n).Replace(
            "{n}", n.ToString(System.Globalization.CultureInfo.InvariantCulture), StringComparison.Ordinal);
    }

    /// <summary>Unity portal.js renderStale: the snapshot LINE's word. staleDays reads
    /// metaText nowhere — the platform's JSON has never carried it — so the count is
    /// recovered with Of's own grammar (bare non-negative integer; -x/1x are not staleness
    /// wordings) rather than reading Of's answer, whose prefix pin would let even "days"
    /// pass. Role pin, else icon: the snapshot's id is lowercase, the envelope's camel.</summary>
    public static bool IsStalePrices(Alert a)
    {
        ArgumentNullException.ThrowIfNull(a);
        return a.Id == "prices-stale" || a.Icon == "layers";
    }

    /// <summary>The shell's copy of the page renderer's effective-text choice — the page
    /// is frozen, so V5Page's binding is pinned through this instead (V5AlertsTests):
    /// a future server alert without a MetaText must render its META in the shell as it
    /// does on the page, never an empty row.</summary>
    public static string Row(Alert a)
    {
        ArgumentNullException.ThrowIfNull(a);
        return IsStalePrices(a) ? Of(a) : a.MetaText is { Length: > 0 } t ? t : a.Meta;
    }
}

/// <summary>The lock ribbon's reason for OTHER actions (Return/Remeasure are always
/// reasoned — the reason IS the change request), and the Entry button's label: standing
/// over, the same calendar act files a Return request (B2K-4 — the running-bill call
/// becomes one).</summary>
public static class ReasonDialog
{
    /// <summary>Create deliberately has NO implementation in the frozen backend
    /// (WEB_CONTRACT §11.2/P1-4): the ribbon's Entry button opens a reasoned return REQUEST
    /// in substance (the server's own answer says so), and only the wording differs. The
    /// reason is OPTIONAL for entry — an empty reason takes the clause's own alternative
    /// sentence. Kind is part of the request body in a later backend; until that ships
    /// the backend records the entry-request presentation in capture/breach.json (doc 20).</summary>
    public static bool ActionIsDefault(ReasonKind kind) => kind == ReasonKind.Entry;
}

/// <summary>Cost-plus credit typo duplicate detection (Unity costplus, USER_JOURNEYS J5:
/// a MISTAKE, unlike a resubmission which is supersession and silent). One supplier
/// invoice's ledger is near-constant at the platform's cap today, so the probe asks a
/// NARROW question — one line at this (supplier,invoice) with this exact signed amount on
/// this day — and the backend answers found:false when none. Surface 0 declared: the
/// journal carries no duplicate endpoint (report F3, 2026-10-17).</summary>
public static class CostDuplicate
{
    /// <summary>The probe key, or null when the draft cannot yet be asked about: the pair
    /// and a WHOLE number are the condition, and the sign is the vertical's — the unsigned
    /// amount with the form's credit flag applied once, exactly as the draft is composed.</summary>
    public static CpDuplicateCheck? Check(string? supplier, string? invoiceNo,
        DateTimeOffset? day, decimal? amount, bool credit, string? excludeLineId = null)
    {
        string s = supplier?.Trim() ?? string.Empty, i = invoiceNo?.Trim() ?? string.Empty;
        if (s.Length == 0 || i.Length == 0) return null;
        decimal? signed = amount is > 0 and { } a && a == decimal.Truncate(a)
            ? credit ? -a : a : null;
        return signed is null ? null : new CpDuplicateCheck(s, i, day, signed, excludeLineId);
    }

    /// <summary>The probe's gate, pinned (V5ReachTests): online, and a check record that
    /// is NEW — the channel sends the values the user just typed, so a re-ask of the same
    /// key answers the same and an equal-record dispatch is a loop, not news.</summary>
    public static bool ShouldProbe(bool online, CpDuplicateCheck? check, CpDuplicateCheck? last)
        => online && check is not null && check != last;

    /// <summary>The warning text of an answered, found probe — null otherwise. Holds
    /// regardless of whose row it found (a confirm PUT can be SENT offline, by the
    /// locator's design) — the caller decides fetch-vs-queue so a FedByAnother refusal names
    /// its source instead of pointing at a misfiling that never happened.</summary>
    public static string? Warning(ReadOutcome<CpDuplicateProbe> outcome)
        => outcome is ReadOutcome<CpDuplicateProbe>.Ok { Value: { Found: true, Text.Length: > 0 } p }
            ? p.Text : null;

    /// <summary>The debounce window (Unity: 350ms after the last edit). The parent-side
    /// value — the server tolerates the probe's own race anyway (Outcome c: a filter that
    /// stops matching mid-flight parses as diverge).</summary>
    public static readonly TimeSpan Debounce = TimeSpan.FromMilliseconds(350);
}

/// <summary>One panel's debounce-and-ask memory — the settle, in the form a test can HAPPEN
/// (Unity §65 ruling's premise: its settle told a reader the code was right while several
/// assertions contradicted it — so the settle itself is now under test). Every method is dispatcher
/// work; the parent instance lives in the panel, so its seed state (Asked = null for every
/// mounted panel) IS CostDuplicate.ShouldProbe's design-intent test vector.</summary>
public sealed class DuplicateProbeState
{
    /// <summary>The current ask's sequence. <see cref="Begin"/> mints the next value; a
    /// send answers ONLY if its value is still the newest (act on the latest): a slow earlier
    /// answer never paints over a newer edit's work.</summary>
    public int Generation { get; private set; }

    /// <summary>The last record asked — the gate's memory
    /// (<see cref="CostDuplicate.ShouldProbe"/>). Seeded null ON the control's identity
    /// lifetime: nulled on a fresh mount (the control lives in the topbar across navigation,
    /// so a literal field initializer would survive) AND when an open is abandoned before
    /// any ask (e.g. an edit opened while a probe is in flight — the in-flight
    /// answer belongs to the old target and stays stale-dropped).</summary>
    public CpDuplicateCheck? Asked { get; set; }

    /// <summary>Starts a new ask, returning its sequence for the dispatcher continuation.</summary>
    public int Begin() => ++Generation;

    /// <summary>Whether an answer arriving for <paramref name="generation"/> is still the
    /// newest ask's — the change handler's outermost guard (<c>!IsCurrentAsk</c>): an
    /// orphan of a replaced in-flight ask's cancel continuation (a valid debounce CAN
    /// replace an ask in flight) must never reach the PUT, whose every clearing
    /// decision is termed on the ask's request params — a stale fire would deliver the
    /// newer signature to the older dialog. The sentinel: Generation starts at 0 and Begin mints
    /// from 1, so -1 matches nothing.</summary>
    public bool IsCurrent(int generation) => generation == Generation;

    /// <summary>The signature changed mid-flight: bump the generation — an answer for the
    /// replaced ask is then stale and is DROPPED (V5BulkCostTests, doc 63 case 6: a found
    /// "already saved 2025-06-09" alert apparring over an unwanted correction) — and
    /// forget the last ask, so a later edit back to the earlier signature asks afresh
    /// instead of satisfying the gate against an answer that is no longer painted.</summary>
    public void Edited()
    {
        ++Generation;
        Asked = null;
    }
}

/// <summary>Supersede's confirm copy (Unity submitSuperseding workshop adoption): a sheet
/// whose ONLY uncertain row is the one being corrected has nothing in it anyone earned by
/// measuring — the page says so instead of inviting an empty audit. Only the Unity-rebuilt
/// frame states this; the discipline-rejected variant has preserved, uncertain rows.</summary>
public static class StatementPlanView
{
    /// <summary>True when the plan's count is shown: a plan that rebuilds the frame shows
    /// no count. The VIEW decision, under test (V5BulkCostTests).</summary>
    public static bool ShowsCount(CpStatementDraftPlan plan)
    {
        ArgumentNullException.ThrowIfNull(plan);
        return !plan.Rebuilds;
    }
}

/// <summary>The status tray's counts as LINES, the names in the message catalog (reply
/// 7777: no class mints its own word). Order and warning-on-held are the same reading the
/// portal shows; a zero count isn't a reading, so it isn't a line.</summary>
public static class StatusCounts
{
    /// <summary>
    /// WHY held and failed persist (doc 20 §2 / workshop findings) — old interpretations
    /// carry old device state forever because the REPLAY is the automatic arm. Two strings
    /// over the page's vocabulary: what happened, then what WILL NOT (the replay counts too,
    /// unlike sending: the warning is about what the replay will do, not what is).
    ///
    /// The STALE-interpretation wording was retired with PLT-A as the obsolete arm's outcome
    /// (offline-v2 §3 Version policy): a related parked entry is handled by the conflict
    /// surface's own wordings, an unrelated one is removed by the cast's operator — no
    /// sheet will reopen for either, and the old copy promised one. Doctrine, not net:
    /// nothing replays for a STALE device by definition.
    /// </summary>
    public sealed record Row(string Key, int N, bool Warn);

    public static IReadOnlyList<Row> Rows(SyncSummary sync)
    {
        ArgumentNullException.ThrowIfNull(sync);
        var rows = new List<Row>
        {
            new("shell:status.pending", sync.Pending, false),
            new("shell:status.sending", sync.Sending, false),
            new("shell:status.conflict", sync.Conflict, true),
            new("shell:status.failed", sync.Rejected, true),
            new("shell:status.olderBuild", sync.OlderBuild, true),
        };
        return [.. rows.Where(r => r.N > 0)];
    }
}

/// <summary>The active policy row's audit stamp (U-2, doc 18): null until a verb has
/// written one (the seed row carries no stamp). The name is TRIMMED — a blank name is no
/// stamp, and a trailing space makes the same person read as a different one.</summary>
public static class PolicyChange
{
    public static (string By, DateTimeOffset? At)? Of(Settings? s)
        => s?.PolicyChangedBy is var by && by is not null && by.Trim().Length > 0
            ? (by.Trim(), s.PolicyChangedAt) : null;
}

/// <summary>
/// PLT-A's V5-side construction: a route on the one new-sheet path (measure with
/// SheetId "new", seeded by Verb.CaptureNew). The draft identity is minted WHERE THE
/// WORK IS — the queued catch-all's verdict: its replay told the user their offline
/// draft "was not found in approved capture data" and lost it. The web flow stays
/// server-bound (Create online writes the draft first, so the surface's new
/// resume branch still owns the server's drafts).
/// </summary>
public static class SheetStart
{
    public const string NewId = "new"; // the page's sentinel id — frozen, scripts/measure.js
    public const string DraftPrefix = "s-new-"; // offline-v2 §4: identity minted at surface save

    /// <summary>The draft route shape: a SheetId of "new" is page navigation
    /// ONLY — the surface enters creation mode for exactly that value (the unsaved
    /// sentinel). "new" is reserved: a shell draft persisted under it — including a legacy
    /// v1 store's page-id "build" entry MigrateV1 stamped onto the new value — is REJECTED
    /// by the settings load as corrupt (an adopted
    /// blob and a Remove-re-fill no longer display a draft neither store keeps), so generated
    /// drafts mint the role-prefixed identity at surface save, never the sentinel.
    /// One vocabulary, pinned below (§15.1).
    /// </summary>
    public static bool IsNew(string sheetId) => sheetId == NewId;

    /// <summary>A surface-minted draft id (DraftPrefix's doc) — the "is there a draft
    /// kind" fact the page route abstention is judged under (§15.1). Also the identity
    /// test the shell's draft REMOVE branch reads (§15.3), one vocabulary for both.</summary>
    public static bool IsDraft(Sheet s) => s is not null && s.Id.StartsWith(DraftPrefix, StringComparison.Ordinal);

    /// <summary>Measure's route for one item, onto a new sheet (PLT-A). The targets it
    /// needs don't fit the sheets' query vocabulary (legacy page + two params) → Legacy.</summary>
    public static V5Route NewOn(string projectId, string itemCode)
        => new(Dest.Measure, projectId, NewId, null, itemCode, null, false, CaptureTab);

    /// <summary>The tab a sheet route opens its line entry on ("add line" from the list, a new sheet).</summary>
    public const string CaptureTab = "capture";

    /// <summary>Whether a sheet route opens on its line entry.</summary>
    public static bool Captures(V5Route route) => route is { Dest: Dest.Measure, Tab: CaptureTab };

    /// <summary>The default quantity formula for a sheet's unit; an absent unit counts
    /// as empty.</summary>
    public static string FormulaFor(string? unit) => LineQty.DefaultFormula(unit ?? string.Empty);

    /// <summary>The no-sheet capture shell (offline-v2 §4, "admit a complete surface draft
    /// without a GET when the user needs the form offline"): a date-only service day
    /// (today in Israel — T-192412's r5c1k3 root cause: a locale-parsed Today the offline
    /// replay pinned a month early), the line's rates snapshotted, ZERO executed — the
    /// surface seeds qty 1 on apply (executedSheetDraftBlocker treats 0 as "never
    /// executed" and saveSheet floors to 1 anyway); a values-only-executionFormula VO
    /// stays uncertain afterwards, the same as the online empty draft.
    /// </summary>
    public static Sheet Draft(string projectId, BoqLine line, DateTimeOffset now, string? key = null)
    {
        ArgumentNullException.ThrowIfNull(line);
        // "today in Israel", as a date the VALUE carries: the machine's zone — the
        // desktop shell's assumption — is the wrong clock in any other zone, and WEB §5
        // declares day.md date-only with day-granularity semantics anywhere
        var day = new DateTimeOffset(now.ToOffset(TimeSpan.FromHours(3)).Date, TimeSpan.FromHours(3));
        return new Sheet(key ?? DraftPrefix + Guid.NewGuid().ToString("N")[..12],
            string.Empty, projectId, line.Code, line.Desc, line.UnitText,
            string.Empty, FormulaFor(line.UnitText), "draft", string.Empty, day,
            Array.Empty<SheetLine>(), 0m, line.Effective, line.Executed, line.Executed, line.Rate, 0m);
    }

    /// <summary>
    /// Where Capture should go when the shell hasn't chosen an item: the project's first
    /// draft or measured sheet — any earlier terminal state answered "what the BoQ,
    /// not this, needs" — and an honest dead-end otherwise. Sheets ride the day's window
    /// (WEB §8 — the shell never asks beyond what the surface's own load asks);
    /// an unanswerable project is the longest-unopened rule's loudest miss (263).
    /// </summary>
    public static async Task<V5Route> CaptureRouteAsync(IV5DataClient client, string projectId)
    {
        ArgumentNullException.ThrowIfNull(client);
        if (string.IsNullOrEmpty(projectId))
            return new V5Route(Dest.Projects, null, null, null, null, null, false, null, null, null);
        // One entry point, one chain (§15.4): draft-before-measured is kind ORDER over
        // QueryOrder — the closed domain's own definition, not a client re-sort; both kinds
        // stay scoped like the page's load (no archived, today, limit 1).
        foreach (var kind in new[] { "draft" /* ≡ SheetStatus.Draft, the one vocabulary */, "measured" })
            if (await client.ProjectSheetsAsync(projectId, new SheetQuery(kind, null, true, null, 1))
                    .ConfigureAwait(true) is ReadOutcome<SheetPage>.Ok { Value.Items: [var first, ..] })
                return new V5Route(Dest.Measure, projectId, first.Id, null, null, null, false, "capture", null, null);
        // the new-sheet flow — already one verb a tap away
        return new V5Route(Dest.Measure, projectId, null, null, null, null, false, null, null, AddKinds.KeyOf(AddKind.Sheet));
    }
}
