/*
 * Implements the write side of an in-memory data client: editing, archiving, restoring and
 * correcting BoQ lines, project details, variations, journal entries and WBS nodes. Every write
 * first returns the offline outcome if there is one, then finds the target through the read
 * methods, checks that row's permission gate, and only then changes state. Edits are stored as
 * patch records in per-kind dictionaries keyed by code or id, and each is merged with the patch
 * already held. Archive and restore act through a shared key built from a kind and an id. Most
 * writes then re-read through the same read path, so the value returned shows the overlay the
 * reads apply.
 */
using Talrara.App.V5;
using Talrara.Calc;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Talrara.App.Data;

public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient,
        IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// Owner knowledge, no call: the code's row in the CURRENT tree (archived ones included deliberately, so RESTORING is a gated act).
    private async Task<BoqLine?> BoqLineOf(string projectId, string code, bool archived)
    {
        // Reads only one tree, live or archived depending on the flag, and takes the first exact,
        // case-sensitive code match; a failed read and a missing code both give null, which every
        // caller turns into a refusal.
        if (await BoqAsync(projectId, archived).ConfigureAwait(false) is ReadOutcome<IReadOnlyList<BoqLine>>.Ok b)
            return b.Value.FirstOrDefault(l => l.Code == code);
        return null;
    }

    public async Task<WriteOutcome<BoqLine>> UpdateBoqLineAsync(string projectId, string code, BoqLinePatch patch)
    {
        // The offline check comes before any lookup, so an offline client returns its outcome
        // without reading or recording anything.
        if (Offline<BoqLine>() is { } off) return off;
        var line = await BoqLineOf(projectId, code, false).ConfigureAwait(false);
        if (line is null) return Refused<BoqLine>();
        if (!line.Allowed.Edit.Ok) return Refuse<BoqLine>(line.Allowed.Edit, "boq");
        var desc = patch.Desc?.Trim(); var unit = patch.Unit?.Trim();
        // A null field means keep the old value, but a field that trims to empty is refused; for
        // example "  " for the unit is rejected, while leaving the unit null passes.
        if (desc is { Length: 0 } || unit is { Length: 0 }) return Refused<BoqLine>();
        // A null contract skips the range check; -1 is refused, and 9,999,999,999 is the largest
        // value accepted.
        if (patch.Contract is < 0 or > 9_999_999_999m) return Refused<BoqLine>();
        // Fields left null keep what an earlier edit recorded.
        var prev = _boqPatch.GetValueOrDefault(code);
        // Merges with the earlier patch field by field. If an earlier edit set the description and
        // unit and this one sends only Contract, both text fields survive. The new contract is
        // rounded with RoundIqd before it is stored, while the rate is stored as sent.
        _boqPatch[code] = new BoqLinePatch(desc ?? prev?.Desc, unit ?? prev?.Unit,
            patch.Contract is { } q ? Rounding.RoundIqd(q) : prev?.Contract, patch.Rate ?? prev?.Rate);
        // The line is read again rather than built from the patch, so the caller sees the patch as
        // the read applies it. If that read fails, the result is a refusal even though the patch
        // has already been stored.
        return await BoqLineOf(projectId, code, false).ConfigureAwait(false) is { } n
            ? new WriteOutcome<BoqLine>.Ok(n) : Refused<BoqLine>();
    }

    public async Task<WriteOutcome<BoqLine>> ArchiveBoqLineAsync(string projectId, string code)
    {
        if (Offline<BoqLine>() is { } off) return off;
        // The lookup is in the live tree only, so a code that is already archived is not found and
        // is refused.
        var line = await BoqLineOf(projectId, code, false).ConfigureAwait(false);
        if (line is null) return Refused<BoqLine>();
        if (!line.Allowed.Archive.Ok) return Refuse<BoqLine>(line.Allowed.Archive, "boq");
        Archive(Key("boq", code));
        // Success means the code now turns up in the archived tree; the row returned comes from
        // that tree.
        return await BoqLineOf(projectId, code, true).ConfigureAwait(false) is { } gone
            ? new WriteOutcome<BoqLine>.Ok(gone) : Refused<BoqLine>();
    }

    public async Task<WriteOutcome<BoqLine>> RestoreBoqLineAsync(string projectId, string code)
    {
        if (Offline<BoqLine>() is { } off) return off;
        // Only an archived code can be restored; a code that is missing or still live gets the
        // "live" refusal.
        var line = await BoqLineOf(projectId, code, true).ConfigureAwait(false);
        if (line is null) return Refuse<BoqLine>(No("live", "boq"), "boq");
        if (!line.Allowed.Restore.Ok) return Refuse<BoqLine>(line.Allowed.Restore, "boq");
        Restore(Key("boq", code));
        return await BoqLineOf(projectId, code, false).ConfigureAwait(false) is { } live
            ? new WriteOutcome<BoqLine>.Ok(live) : Refused<BoqLine>();
    }

    public async Task<WriteOutcome<ProjectDetail>> UpdateProjectAsync(string projectId, ProjectPatch patch)
    {
        // A null patch throws before the offline check, so the caller gets an exception rather
        // than an outcome.
        ArgumentNullException.ThrowIfNull(patch);
        if (Offline<ProjectDetail>() is { } off) return off;
        // ----------------------------- editing a PROJECT'S DETAILS (north/architecture-v51 §2)
        var gates = ProjectGates(projectId);
        // The Correct gate travels with the refusal so the caller can offer the correction path.
        if (!gates.Edit.Ok) return Refuse<ProjectDetail>(gates.Edit, "project", gates.Correct);
        // A project past the directive boundary keeps the rest editable but the value frozen - the
        // WBS feasibility tie is computed against this baseline, and Owner authority does not move
        // it under built work; only AddendumApproved may. (The UI
        // disables the field, but a direct caller must not be able to move the baseline.)
        if (gates.Edit.Partial && patch.ContractValue is not null)
            return Refuse<ProjectDetail>(No("baseline", "project"), "project", gates.Correct);
        // Only a name that trims to empty is refused; a null name keeps the stored one.
        if (patch.Name is { } seedName && seedName.Trim().Length == 0) return Refused<ProjectDetail>();
        // With no earlier patch, the merge starts from an all-null patch, so the result holds only
        // what this call sends.
        var prev = _projectPatch.GetValueOrDefault(projectId)
                   ?? new ProjectPatch(null, null, null);
        // Name and contract number are trimmed before they are stored; the contract value is
        // stored without rounding, unlike the BoQ contract.
        _projectPatch[projectId] = new ProjectPatch(
            patch.Name?.Trim() ?? prev.Name,
            patch.ContractNo?.Trim() ?? prev.ContractNo,
            patch.ContractValue ?? prev.ContractValue);
        return await ProjectAsync(projectId).ConfigureAwait(false) is ReadOutcome<ProjectDetail>.Ok p
            ? new WriteOutcome<ProjectDetail>.Ok(p.Value) : Refused<ProjectDetail>();
    }

    public async Task<WriteOutcome<ProjectDetail>> ArchiveProjectAsync(string projectId, string confirmContractNo)
    {
        if (Offline<ProjectDetail>() is { } off) return off;
        // ----------------------------- archiving a PROJECT, typed-confirm against ITS CONTRACT NUMBER (architecture-v51 §2)
        if (await ProjectAsync(projectId).ConfigureAwait(false) is not ReadOutcome<ProjectDetail>.Ok p) return Refused<ProjectDetail>();
        if (!p.Value.Allowed.Archive.Ok) return Refuse<ProjectDetail>(p.Value.Allowed.Archive, "project");
        // A null confirmation is treated as empty text. Both sides are trimmed, then compared
        // ordinally, which is exact and case-sensitive. A mismatch returns an error marked as not
        // retryable and nothing changed, not a refusal.
        if (!string.Equals((confirmContractNo ?? string.Empty).Trim(), p.Value.ContractNo.Trim(), StringComparison.Ordinal))
            return new WriteOutcome<ProjectDetail>.Error(
                new ReadError("اكتب رقم العقد كما هو مكتوب أعلاه", NothingChanged, Retryable: false));
        // Archiving only records the key; the project is then read again, so the returned detail
        // carries its archived state from the read.
        Archive(Key("project", projectId));
        return await ProjectAsync(projectId).ConfigureAwait(false) is ReadOutcome<ProjectDetail>.Ok gone
            ? new WriteOutcome<ProjectDetail>.Ok(gone.Value) : Refused<ProjectDetail>();
    }

    public async Task<WriteOutcome<ProjectDetail>> RestoreProjectAsync(string projectId)
    {
        if (Offline<ProjectDetail>() is { } off) return off;
        // The gates are computed first, but a project that is not archived is refused as "live"
        // before the restore gate is consulted.
        var gates = ProjectGates(projectId);
        if (!ProjectGone(projectId)) return Refuse<ProjectDetail>(No("live", "project"), "project");
        if (!gates.Restore.Ok) return Refuse<ProjectDetail>(gates.Restore, "project");
        Restore(Key("project", projectId));
        return await ProjectAsync(projectId).ConfigureAwait(false) is ReadOutcome<ProjectDetail>.Ok restored
            ? new WriteOutcome<ProjectDetail>.Ok(restored.Value) : Refused<ProjectDetail>();
    }

    private async Task<Variation?> VariationOf(string id)
    {
        // Looks in the default project's live list and then its archived list. A failed read
        // counts as an empty list. On a duplicate id the live copy wins because it comes first.
        var live = (await VariationsAsync(DefaultProjectId, false).ConfigureAwait(false) as ReadOutcome<IReadOnlyList<Variation>>.Ok)?.Value
                   ?? Array.Empty<Variation>();
        var gone = (await VariationsAsync(DefaultProjectId, true).ConfigureAwait(false) as ReadOutcome<IReadOnlyList<Variation>>.Ok)?.Value
                   ?? Array.Empty<Variation>();
        return live.Concat(gone).FirstOrDefault(v => v.Id == id);
    }

    /// <summary>
    /// Builds a reference from a fixed prefix and a three-digit counter equal to 5 plus the number
    /// of raised variations; with two raised, the suffix is 007.
    /// </summary>
    private string NextRef() => "أت-2026-" + (5 + _raised.Count).ToString("000", CultureInfo.InvariantCulture);

    // RaiseVariationAsync is built once, in MockDataClient.Variations.cs.

    // AmendVariationAsync is built once, in MockDataClient.SearchActivity.cs.

    public async Task<WriteOutcome<Variation>> WithdrawVariationAsync(string variationId)
    {
        if (Offline<Variation>() is { } off) return off;
        var v = await VariationOf(variationId).ConfigureAwait(false);
        if (v is null) return Refused<Variation>();
        // Withdrawing is an archive, gated by the variation's Archive permission; the Correct gate
        // goes with the refusal.
        if (!v.Allowed.Archive.Ok) return Refuse<Variation>(v.Allowed.Archive, "variation", v.Allowed.Correct);
        Archive(Key("var", variationId));
        // Not read again: the result is the found variation with its gates recomputed and
        // ArchivedAt taken from the archive record just written.
        return new WriteOutcome<Variation>.Ok(v with { Allowed = VariationGates(v), ArchivedAt = GoneAt(Key("var", variationId)) });
    }

    // RestoreVariationAsync is built once, in MockDataClient.Variations.cs.

    public async Task<WriteOutcome<Variation>> CounterVariationAsync(string variationId, string reason, string justification)
    {
        if (Offline<Variation>() is { } off) return off;
        var v = await VariationOf(variationId).ConfigureAwait(false);
        if (v is null) return Refused<Variation>();
        // The Correct permission is converted to a gate so it fits the shared refusal shape.
        if (!v.Allowed.Correct.Ok) return Refuse<Variation>(v.Allowed.Correct.AsGate, "variation");
        // The counter quantity is the approved quantity when there is one, otherwise the raised
        // quantity, always as a magnitude.
        var qty = Math.Abs(v.ApprovedQty ?? v.Qty);
        // The value negates the original's, scaled when the approved quantity differs. For
        // example, value 1,000 with quantity 10 and approved quantity 8 gives -1,000 × 0.8 = -800,
        // then RoundIqd. A zero quantity divides by 1 instead, and a null value gives a null
        // counter value.
        var pending = new Variation(
            Id: NextId("v"), Ref: NextRef(),
            ProjectId: v.ProjectId, ItemCode: v.ItemCode, FromSheet: string.Empty,
            Qty: qty, Unit: v.Unit,
            Rate: v.Rate,
            Value: v.ApprovedQty is { } aq && aq != v.Qty
                ? Rounding.RoundIqd(-(v.Value ?? 0m) * (aq / (v.Qty == 0m ? 1m : v.Qty)))
                : (v.Value is { } val ? -val : null),
            Status: "pending", Reason: EntryDefaults.Or(reason, ""), Justification: EntryDefaults.Or(justification, ""),
            Chain: FreshChain)
        {
            // The wire has no pairing fields: the pair's kind tells which pair this is.
            Kind = v.Kind == "rate" ? "rate" : v.Kind == "omission" ? "addition" : "omission",
            Reverses = v.Id,
            RaisedBy = "م. كريم ناصر"
        };
        // The counter is put at the front of the raised list, so it also moves the counter NextRef
        // uses. The original id is marked as countered.
        _raised.Insert(0, pending);
        _countered.Add(v.Id);
        // Gates are computed for the new pending variation before it is returned.
        return new WriteOutcome<Variation>.Ok(pending with { Allowed = VariationGates(pending) });
    }

    // ----------------------------------------------------------------- Management (v51 §2/§8.1/§9.2)
    // ---- JOURNAL ENTRIES - owner's record of a site event (architecture-v521 §7.6).
    //      Read-half readiness in this slice; edit/archive/restore/correct in the same code.

    private async Task<JournalEntryDto?> EntryOf(string entryId)
    {
        // Same lookup as VariationOf: live entries first, then archived, both for the default
        // project, with a failed read counting as empty.
        var live = (await JournalAsync(DefaultProjectId, false).ConfigureAwait(false) as ReadOutcome<IReadOnlyList<JournalEntryDto>>.Ok)?.Value
                   ?? Array.Empty<JournalEntryDto>();
        var gone = (await JournalAsync(DefaultProjectId, true).ConfigureAwait(false) as ReadOutcome<IReadOnlyList<JournalEntryDto>>.Ok)?.Value
                   ?? Array.Empty<JournalEntryDto>();
        return live.Concat(gone).FirstOrDefault(e => e.Id == entryId);
    }

    public async Task<WriteOutcome<JournalEntryDto>> UpdateJournalEntryAsync(string entryId, JournalPatch patch)
    {
        ArgumentNullException.ThrowIfNull(patch);
        if (Offline<JournalEntryDto>() is { } off) return off;
        var entry = await EntryOf(entryId).ConfigureAwait(false);
        if (entry is null) return Refused<JournalEntryDto>();
        if (!entry.Allowed.Edit.Ok) return Refuse<JournalEntryDto>(entry.Allowed.Edit, "journal", entry.Allowed.Correct);
        // Text that trims to fewer than 3 characters is refused; null text keeps the old text.
        if (patch.Text is { } t && t.Trim().Length < 3) return Refused<JournalEntryDto>();
        // The wire's own nulls-mean-no-change contract on a nullable numeric and a
        // nullable string - a null FIELD carries the prior value, never blanks it.
        var prev = _journalPatch.GetValueOrDefault(entryId)
                   ?? new JournalPatch(null, null, null, null, null, null, null);
        // Only Text is trimmed before it is stored; the other fields are stored as sent or carried
        // over from the earlier patch.
        _journalPatch[entryId] = new JournalPatch(
            patch.Kind ?? prev.Kind,
            patch.Label ?? prev.Label,
            patch.Text?.Trim() ?? prev.Text,
            patch.Qty ?? prev.Qty,
            patch.Unit ?? prev.Unit,
            patch.Money ?? prev.Money,
            patch.CodeRef ?? prev.CodeRef);
        // EntryOf searches both lists, so an edited entry is found again whether it is live or
        // archived.
        return await EntryOf(entryId).ConfigureAwait(false) is { } e
            ? new WriteOutcome<JournalEntryDto>.Ok(e)
            : Refused<JournalEntryDto>();
    }

    public async Task<WriteOutcome<JournalEntryDto>> ArchiveJournalEntryAsync(string entryId)
    {
        if (Offline<JournalEntryDto>() is { } off) return off;
        var entry = await EntryOf(entryId).ConfigureAwait(false);
        if (entry is null) return Refused<JournalEntryDto>();
        // Archiving is gated by the entry's own Archive permission, and the Correct gate travels
        // with the refusal.
        if (!entry.Allowed.Archive.Ok) return Refuse<JournalEntryDto>(entry.Allowed.Archive, "journal", entry.Allowed.Correct);
        Archive(Key("journal", entryId));
        return await EntryOf(entryId).ConfigureAwait(false) is { } gone
            ? new WriteOutcome<JournalEntryDto>.Ok(gone)
            : Refused<JournalEntryDto>();
    }

    public async Task<WriteOutcome<JournalEntryDto>> RestoreJournalEntryAsync(string entryId)
    {
        if (Offline<JournalEntryDto>() is { } off) return off;
        var entry = await EntryOf(entryId).ConfigureAwait(false);
        // An entry counts as archived only when ArchivedAt is set; an entry that exists but is
        // live gets the "live" refusal.
        if (entry is null || entry.ArchivedAt is null)
            return Refuse<JournalEntryDto>(No("live", "journal"), "journal");
        if (!entry.Allowed.Restore.Ok) return Refuse<JournalEntryDto>(entry.Allowed.Restore, "journal");
        Restore(Key("journal", entryId));
        return await EntryOf(entryId).ConfigureAwait(false) is { } live
            ? new WriteOutcome<JournalEntryDto>.Ok(live)
            : Refused<JournalEntryDto>();
    }

    public async Task<WriteOutcome<JournalEntryDto>> CorrectJournalEntryAsync(string entryId, JournalCorrection draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        if (Offline<JournalEntryDto>() is { } off) return off;
        var entry = await EntryOf(entryId).ConfigureAwait(false);
        if (entry is null) return Refused<JournalEntryDto>();
        if (!entry.Allowed.Correct.Ok) return Refuse<JournalEntryDto>(entry.Allowed.Correct.AsGate, "journal");
        // Draft text is trimmed and must be at least 3 characters, the same rule as edits.
        if (draft.Text.Trim().Length < 3) return Refused<JournalEntryDto>();
        // COMPENSATING, not a pair wire-field mutation here - a sibling entry backs the original;
        // COMPENSATING, a fresh id. An identity-map overwrite would go against the drift-stance
        // coupling; the real backend mints a new row with `corrects` pointing at the original and
        // never overwrites the original's id/text.
        var correction = new JournalEntryDto(
            NextId("J"),
            draft.Kind ?? entry.Kind,
            entry.Label,
            DateTimeOffset.UtcNow,
            "م. كريم ناصر جواد",
            draft.Text.Trim(), 0, false,
            draft.Qty, draft.Unit, draft.Money,
            entry.CodeRef)
        { Corrects = entry.Id };
        // The correction is added at the front of the journal with its own fresh id and Corrects
        // pointing at the original, which is left untouched. It is returned decorated rather than
        // read again.
        _journal.Insert(0, correction);
        return new WriteOutcome<JournalEntryDto>.Ok(DecorateJournal(correction));
    }

    /// <summary>
    /// Re-reads the live WBS tree and wraps it as a write result; a failed read becomes a refusal.
    /// </summary>
    private async Task<WriteOutcome<WbsNode>> Tree(string projectId)
        => await WbsAsync(projectId, false).ConfigureAwait(false) is ReadOutcome<WbsNode>.Ok r
            ? new WriteOutcome<WbsNode>.Ok(r.Value) : Refused<WbsNode>();

    /// <summary>
    /// A depth-first, pre-order search that returns the first node with the id, the start node
    /// included, or null when there is none.
    /// </summary>
    private static WbsNode? Find(WbsNode n, string id)
        => n.Id == id ? n : n.Children.Select(c => Find(c, id)).FirstOrDefault(x => x is not null);

    public async Task<WriteOutcome<WbsNode>> AddWbsNodeAsync(string projectId, WbsNodeDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        if (Offline<WbsNode>() is { } off) return off;
        // Estimator-person staging (north/architecture-v52 §2.1). A field leader
        // cannot stage the tree - NO in the Owner's permission language; the gates above already handled
        // offline; this is the CONTRACTOR-ROLE tile test.
        if (!MayContract) return Refuse<WbsNode>(No("role", "wbs"), "wbs");
        // Refused when the tree can't be read, the parent is not in it, the name trims to empty,
        // or repeat is below 1; a null repeat passes.
        if (await WbsAsync(projectId, false).ConfigureAwait(false) is not ReadOutcome<WbsNode>.Ok tree
            || Find(tree.Value, draft.ParentId) is null || draft.Name.Trim().Length == 0 || draft.Repeat is < 1)
            return Refused<WbsNode>();
        // A null repeat counts as 1. The node value is RoundIqd(repeat × unit value), so repeat 3
        // at 1,500 gives 4,500, and no unit value gives 0.
        var rep = draft.Repeat ?? 1;
        var node = new WbsNode(NextId("n"), draft.Type, draft.Name.Trim(), rep,
            Rounding.RoundIqd(rep * (draft.UnitValue ?? 0m)), true, Array.Empty<WbsNode>(),
            draft.UnitValue);
        // The node is staged as a pending add under its project and parent. The caller gets the
        // whole re-read live tree, not the new node.
        _wbsAdded.Add((projectId, draft.ParentId, node));
        return await Tree(projectId).ConfigureAwait(false);
    }

    public async Task<WriteOutcome<WbsNode>> UpdateWbsNodeAsync(string projectId, string nodeId, WbsNodePatch patch)
    {
        ArgumentNullException.ThrowIfNull(patch);
        if (Offline<WbsNode>() is { } off) return off;
        // The role check follows the offline check, as in AddWbsNodeAsync.
        if (!MayContract) return Refuse<WbsNode>(No("role", "wbs"), "wbs");
        // Type is NOT patchable (VCA v1 - the type-change rule waits for CPT v2). Real validation:
        // the node exists, the new parent exists AND is not the node or its descendant, repeat is positive.
        if (await WbsAsync(projectId, false).ConfigureAwait(false) is not ReadOutcome<WbsNode>.Ok tree
            || Find(tree.Value, nodeId) is not { } node
            || patch.Name is { } nn && nn.Trim().Length == 0 || patch.Repeat is < 1)
            return Refused<WbsNode>();
        // The new parent must exist and must lie outside the node's own subtree. Because Find
        // matches its start node, making a node its own parent is refused, and so is moving it
        // under one of its children.
        if (patch.ParentId is { } pid && (Find(tree.Value, pid) is null || Find(node, pid) is not null))
            return Refused<WbsNode>();
        // Merged like the other patches: null fields keep what an earlier patch recorded.
        var prev = _wbsPatch.GetValueOrDefault(nodeId) ?? new WbsNodePatch(null, null, null, null);
        _wbsPatch[nodeId] = new WbsNodePatch(
            patch.Name?.Trim() ?? prev.Name,
            patch.Repeat ?? prev.Repeat,
            patch.UnitValue ?? prev.UnitValue,
            patch.ParentId ?? prev.ParentId);
        if (patch.ParentId is not null)
        {
            _wbsMovedFrom[nodeId] = node with { Allowed = null };   // Archive is Available on a moved node; gates recomputed against the NEW shape on the next read
            // If the node is still a pending add, its staged parent is rewritten in place.
            var added = _wbsAdded.FindIndex(a => a.Item3.Id == nodeId);
            if (added >= 0)
            {
                // The pending add keeps its node record and only its parent changes.
                _wbsAdded[added] = (projectId, patch.ParentId, _wbsAdded[added].Item3);
                _wbsMovedFrom.Remove(nodeId);   // the pending add already awaits at the new parent; Archive withdraws it like any pending address
            }
        }
        return await Tree(projectId).ConfigureAwait(false);
    }

    public async Task<WriteOutcome<WbsNode>> ArchiveWbsNodeAsync(string projectId, string nodeId)
    {
        if (Offline<WbsNode>() is { } off) return off;
        if (await WbsAsync(projectId, false).ConfigureAwait(false) is not ReadOutcome<WbsNode>.Ok tree
            || Find(tree.Value, nodeId) is not { } node)
            return Refused<WbsNode>();
        // Whether archiving is allowed comes only from the node's Archive gate in the freshly read
        // tree.
        if (!node.Allowed.Archive.Ok) return Refuse<WbsNode>(node.Allowed.Archive, "wbs");
        Archive(Key("wbs", nodeId));
        return await Tree(projectId).ConfigureAwait(false);
    }

    public async Task<WriteOutcome<WbsNode>> RestoreWbsNodeAsync(string projectId, string nodeId)
    {
        if (Offline<WbsNode>() is { } off) return off;
        // Only an archived key can be restored; this check runs before the role check, so a live
        // node is refused as "live" whatever the role.
        if (!Gone(Key("wbs", nodeId))) return Refuse<WbsNode>(No("live", "wbs"), "wbs");
        if (!MayContract) return Refuse<WbsNode>(No("role", "wbs"), "wbs");
        Restore(Key("wbs", nodeId));
        return await Tree(projectId).ConfigureAwait(false);
    }
}
