using System.Globalization;
using Talrara.Calc;

namespace Talrara.App.Data;

public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient,
    IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient,
    IV6DataClient
{
    /// <summary>Searches the frozen demo: projects, BOQ items, the sheet, IPC numbers and prices.</summary>
    private IReadOnlyList<SearchHit> LocalSearch(string q, string scope, string? projectId)
    {
        var needle = Fold(q);
        var hits = new List<SearchHit>();
        // An empty query after folding returns no hits rather than matching everything.
        if (needle.Length == 0)
            return hits;

        if (InScope("projects"))
        {
            foreach (var p in _g.Node("PROJECTS").EnumerateArray())
            {
                var id = GoldenData.Str(p, "id");
                if (!InProject(id))
                    continue;

                if (Matches(GoldenData.Str(p, "name"), needle) || Matches(GoldenData.Str(p, "no"), needle))
                    hits.Add(new SearchHit("project", id, GoldenData.Str(p, "name"), GoldenData.Str(p, "no"), id,
                                           new NavTarget("project", id)));
            }
        }

        // BOQ items and the sheet exist only under the default project. A filter on any other
        // project excludes them.
        if (InScope("items") && InProject(DefaultProjectId))
        {
            foreach (var item in _g.Node("BOQ").EnumerateArray())
            {
                var code = GoldenData.Str(item, "code");
                if (Matches(code, needle) || Matches(GoldenData.Str(item, "desc"), needle))
                    hits.Add(new SearchHit("item", "item-" + code, code, GoldenData.Str(item, "desc"), DefaultProjectId,
                                           new NavTarget("boq", DefaultProjectId, code)));
            }
        }

        if (InScope("sheets") && InProject(DefaultProjectId))
        {
            var sheet = BuildSheet(DefaultProjectId);
            if (Matches(sheet.Ref, needle) || Matches(sheet.Node, needle))
                hits.Add(new SearchHit("sheet", sheet.Id, sheet.Ref, sheet.ItemCode + " · " + sheet.ItemDesc,
                                       DefaultProjectId, new NavTarget("sheet", DefaultProjectId, null, sheet.Id)));
        }

        // IPC hits are shown only to roles that see cost, which keeps certificate numbers away
        // from the others.
        if (InScope("ipcs") && InProject(DefaultProjectId) && SeesCost(Role))
        {
            // IPCs are matched by number only. The digits are pulled out of the folded query, so
            // "IPC 7" finds number 7.
            var digits = new string(needle.Where(char.IsAsciiDigit).ToArray());
            foreach (var (no, _, _, _, _) in History())
            {
                // A query with no digits, or too many digits to fit an int, matches no IPC.
                if (digits.Length > 0
                    && int.TryParse(digits, NumberStyles.Integer, CultureInfo.InvariantCulture, out var wanted)
                    && wanted == no)
                    hits.Add(new SearchHit("ipc", "ipc-" + no, no.ToString(CultureInfo.InvariantCulture), null,
                                           DefaultProjectId, new NavTarget("ipc", DefaultProjectId, null, null, no)));
            }
        }

        // Prices belong to no project, so they are searched only when no project filter is set.
        if (InScope("prices") && projectId == null)
        {
            foreach (var price in _g.Node("PRICES").EnumerateArray())
            {
                if (!Matches(GoldenData.Str(price, "item"), needle))
                    continue;

                var id = GoldenData.Str(price, "id");
                hits.Add(new SearchHit("price", id, GoldenData.Str(price, "item"), GoldenData.Str(price, "region"), null,
                                       new NavTarget("price", null, null, null, null, null, id)));
            }
        }

        return hits;

        bool InScope(string s) => scope == "all" || scope == s;

        bool InProject(string id) => projectId == null || projectId == id;
    }

    /// <summary>The demo's activity for a project, an IPC (<c>…:no</c>) or the sheet: newest first, at most 50.</summary>
    private ActivityPage ActivityOf(string entity, string id)
    {
        var cost = SeesCost(Role);
        var entries = new List<ActivityEntry>();

        switch (entity)
        {
            case "project":
                IpcActivity(null);
                SheetActivity();
                break;
            case "ipc":
                var parts = id.Split(':');
                // The IPC number is the last ':' segment of the id. If it does not parse, the
                // argument becomes null and the activity of every IPC is listed.
                IpcActivity(int.TryParse(parts[^1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var ipc)
                                ? ipc
                                : null);
                break;
            case "sheet":
                SheetActivity();
                break;
        }

        // Sorting happens after all sources are merged, so the 50-entry cap keeps the newest
        // across IPCs and the sheet together.
        return new ActivityPage([.. entries.OrderByDescending(e => e.At).Take(50)], null);

        void IpcActivity(int? only)
        {
            foreach (var (no, _, to, amount, _) in History())
            {
                if (only is { } wanted && wanted != no)
                    continue;

                var target = new NavTarget("ipc", DefaultProjectId, null, null, no);
                var label = no.ToString(CultureInfo.InvariantCulture);
                Act(entries, "ipc-" + label + "-submitted", to.AddDays(2), "ipc.status", target, label,
                         "draft", "submitted", null, null);

                // A certified entry appears only when a certification date can be derived from the
                // period end and its golden status.
                if (CertifiedOn(to, GoldenStatus(_g, no)) is { } certified)
                    Act(entries, "ipc-" + label + "-certified", certified, "ipc.certified", target, label,
                             "approved", "certified", cost ? amount : null, null);

                foreach (var payment in _payments.Where(x => x.No == no))
                    Act(entries, "pay-" + payment.Id, payment.RecordedAt, "ipc.payment", target, label,
                             null, null, cost ? payment.Amount : null, null);
            }
        }

        void SheetActivity()
        {
            var sheet = BuildSheet(DefaultProjectId);
            var target = new NavTarget("sheet", DefaultProjectId, null, sheet.Id);
            for (var i = 0; i < sheet.Lines.Count; i++)
                Act(entries, "line-" + sheet.Lines[i].Id,
                         new DateTimeOffset(2026, 9, 18, 7, 0, 0, TimeSpan.FromHours(3)).AddHours(i),
                         "sheet.line", target, sheet.Ref, null, null, null, sheet.Lines[i].Qty);

            Act(entries, "sheet-" + sheet.Id + "-measured",
                     new DateTimeOffset(2026, 9, 18, 12, 0, 0, TimeSpan.FromHours(3)), "sheet.status", target,
                     sheet.Ref, "draft", "measured", null, null);
        }
    }

    /// <summary>One final-account check: it passes when nothing is listed, and shows the first 20 refs.</summary>
    private static FinalAccountCheck FinalCheck(NavTarget here, string key, string bad, IReadOnlyList<string> refs,
                                           NavTarget? to = null) =>
        new(key, refs.Count > 0 ? bad : "pass", refs.Count, [.. refs.Take(20)], to ?? here);

    /// <summary>Whether no final agreement has been signed with this party.</summary>
    private bool Unagreed(string party) => _agreements.All(a => a.Party != party);

    /// <summary>What a WBS node allows: nothing on an archived project, and the root is never deleted.</summary>
    private Allowed WbsGates(string projectId, bool isRoot)
    {
        // An archived project blocks both edit and delete whatever the role.
        if (ProjectGone(projectId))
            return new Allowed(No("project-archived", "wbs"), No("project-archived", "wbs"), No("live", "wbs"),
                               NoCorrection);

        // On a live project a contract-capable role may edit any node, but may not delete the
        // root.
        if (MayContract)
            return new Allowed(Gate.Yes, isRoot ? No("status", "wbs") : Gate.Yes, No("live", "wbs"), NoCorrection);

        return new Allowed(No("role", "wbs"), No("role", "wbs"), No("live", "wbs"), NoCorrection);
    }

    /// <summary>Collects the archived nodes of a WBS tree, each without its children.</summary>
    private void CollectArchived(WbsNode n, List<WbsNode> gone)
    {
        if (Gone(Key("wbs", n.Id)))
        {
            gone.Add(n with
            {
                Children = [],
                ArchivedAt = GoneAt(Key("wbs", n.Id)),
                Allowed = ArchivedAllowed("wbs", MayContract ? Gate.Yes : No("role", "wbs"))
            });
            // An archived node is collected without its children. Anything beneath it is not
            // visited, so it is not listed separately.
            return;
        }

        foreach (var c in WithAdded(n))
            CollectArchived(c, gone);
    }

    /// <summary>A WBS node with its edits, added children and archived children applied, rolled up again
    /// only where something changed.</summary>
    private WbsNode? PatchedWbs(string projectId, WbsNode n, bool isRoot)
    {
        // The root is kept even when archived, so the tree always has a top node. Any other
        // archived node is dropped together with its whole subtree.
        if (!isRoot && Gone(Key("wbs", n.Id)))
            return null;

        var patch = _wbsPatch.GetValueOrDefault(n.Id);
        // Children are patched before this node's total is worked out, because the roll-up reads
        // each child's already patched Rolled.
        var children = WithAdded(n).Select(c => PatchedWbs(projectId, c, false)).OfType<WbsNode>().ToList();
        var repeat = patch?.Repeat ?? n.Repeat;
        var unitValue = patch?.UnitValue ?? n.UnitValue;
        // Rolled is recomputed only when the node has a patch, lost a child to archiving, gained an
        // added child, or has a child whose rolled total changed; otherwise the stored rolled value
        // is kept unchanged.
        var rolled = patch != null || children.Count != n.Children.Count || _wbsAdded.Any(a => a.Item2 == n.Id)
                     || children.Any(k => n.Children.FirstOrDefault(o => o.Id == k.Id) is { } was && was.Rolled != k.Rolled)
                         ? Rounding.RoundIqd(repeat * ((children.Count == 0 ? unitValue.GetValueOrDefault() : 0m)
                                                       + children.Sum(k => k.Rolled)))
                         : n.Rolled;

        return n with
        {
            Name = patch?.Name ?? n.Name,
            Repeat = repeat,
            UnitValue = children.Count == 0 ? unitValue : null,
            Children = children,
            Rolled = rolled,
            Allowed = WbsGates(projectId, isRoot),
            Area = _wbsArea.TryGetValue(n.Id, out var area) ? area : n.Area
        };
    }

    /// <summary>The sheet's lines that are not deleted, each with the sheet's line gates.</summary>
    private IEnumerable<SheetLine> LiveLines(IEnumerable<SheetLine> lines, Allowed lineGates) =>
        lines.Where(l => !Gone(Key("line", l.Id))).Select(l => l with { Allowed = lineGates });

    /// <summary>Whether evidence settling this line has been attached to the IPC.</summary>
    private bool Settled(int no, IpcLine line) => _settleCodes.GetValueOrDefault(no)?.Contains(line.Code) ?? false;

    /// <summary>The live or archived sheet summaries, with the open sheet's own figures and gates.</summary>
    private IEnumerable<SheetSummary> SheetSummaries(IEnumerable<SheetSummary> all, Sheet now, bool archived) =>
        all.Where(s => Gone(Key("sheet", s.Id)) == archived)
           .Select(s => s with
           {
               LineCount = s.Id == now.Id ? now.Lines.Count : s.LineCount,
               Total = s.Id == now.Id ? now.Total : s.Total,
               Amount = s.Id == now.Id ? now.Value : s.Amount,
               Allowed = s.Id == now.Id ? now.Allowed : DemoOn ? SummaryGates(s, archived) : SheetGates(now, archived),
               ArchivedAt = GoneAt(Key("sheet", s.Id))
           });

    /// <summary>The org with only its live, or only its archived, members and what each allows.</summary>
    private async Task<ReadOutcome<Org>> OrgMembersAsync(bool archived)
    {
        var outcome = await OrgBase().ConfigureAwait(false);
        // A failed or offline read is passed back unchanged.
        if (outcome is not ReadOutcome<Org>.Ok ok)
            return outcome;

        return new ReadOutcome<Org>.Ok(ok.Value with
        {
            People = [.. ok.Value.People.Where(p => Gone(Key("member", p.Id)) == archived).Select(Member)]
        });

        Person Member(Person p)
        {
            var gate = MemberGate(p);
            return p with
            {
                HasSeat = p.HasSeat && !archived,
                Allowed = archived
                              ? ArchivedAllowed("member", gate)
                              : new Allowed(gate, gate, No("live", "member"), NoCorrection),
                ArchivedAt = GoneAt(Key("member", p.Id))
            };
        }
    }

    /// <summary>Whether a cost line goes on the next statement: counted, unclaimed, unquestioned,
    /// submitted or approved, and inside the period.</summary>
    private static bool Statementable(CostLine l, DateTimeOffset periodTo) =>
        Counts(l) && l.StatementId == null && !l.OpenQuestion && l.Status is "submitted" or "approved"
        && l.OccurredOn <= periodTo;

    /// <summary>A cost line as it stands on a statement; late when it falls in the previous period.</summary>
    private static CostStatementLine StatementLine(CostLine l, CostStatement? prev) =>
        new(l.Id, l.No, l.OccurredOn, l.CategoryLabel, l.Description, l.Supplier, l.Iqd.GetValueOrDefault(),
            l.InFeeBase, l.Payable, l.Kind, l.WbsLabel ?? string.Empty, prev != null && l.OccurredOn <= prev.PeriodTo);

    /// <summary>A submitted statement put back to the contractor with the client's question, or <c>null</c>.</summary>
    private static CostStatement? Question(CostStatement s, string comment) =>
        s.Status == "submitted"
            ? s with
            {
                Status = "questioned",
                Thread =
                [
                    .. s.Thread,
                    new CostReviewMessage("m-" + (s.Thread.Count + 1), "صاحب العمل", "client", "question", comment, Now)
                ]
            }
            : null;

    /// <summary>What the live lines spent against a budget row: its own lines, and unassigned lines of its
    /// categories.</summary>
    private static decimal Spent(List<CostLine> live, string rowId, string[] cats) =>
        live.Where(l => l.BudgetId == rowId || l.BudgetId == null && cats.Contains(l.CategoryId))
            .Sum(l => l.Iqd.GetValueOrDefault());

    /// <summary>A budget row with what was spent against it.</summary>
    private static CostBudgetRow RowWithSpend(List<CostLine> live,
                                              (string Id, string Label, string[] Categories, decimal Amount) r) =>
        ToBudgetRow(r.Id, r.Label, r.Amount, Spent(live, r.Id, r.Categories));

    /// <summary>Edits a raised variation and values it again; a seeded one only accepts an edit that leaves
    /// the quantity alone.</summary>
    public async Task<WriteOutcome<Variation>> AmendVariationAsync(string variationId, VariationPatch patch)
    {
        ArgumentNullException.ThrowIfNull(patch);
        if (Offline<Variation>() is { } offline)
            return offline;

        var current = await VariationOf(variationId).ConfigureAwait(false);
        if (current is null)
            return Refused<Variation>();
        if (!current.Allowed.Edit.Ok)
            return Refuse<Variation>(current.Allowed.Edit, "variation", current.Allowed.Correct);

        var i = _raised.FindIndex(x => x.Id == variationId);
        // A variation that was not raised here is a seeded one. It accepts only a patch with no
        // quantity and comes back unchanged, since none of the other fields are stored for it.
        if (i < 0)
            return patch.Qty is null ? new WriteOutcome<Variation>.Ok(current) : Refused<Variation>();

        var v = _raised[i];
        v = v with
        {
            Qty = patch.Qty is { } qty ? Math.Abs(qty) : v.Qty,
            NewRate = patch.NewRate ?? v.NewRate,
            Rate = v.Kind == "rate" ? patch.NewRate ?? v.Rate : v.Rate,
            Reason = patch.Reason ?? v.Reason,
            Justification = patch.Justification ?? v.Justification
        };
        // Valuing happens in a second step so that it reads the already edited qty and rates.
        v = v with
        {
            Value = v.Kind == "rate"
                        ? Rounding.RoundIqd((v.NewRate.GetValueOrDefault() - v.OldRate.GetValueOrDefault()) * v.Qty)
                        : Rounding.RoundIqd((v.Kind == "omission" ? -v.Qty : v.Qty) * v.Rate.GetValueOrDefault())
        };
        _raised[i] = v;

        return new WriteOutcome<Variation>.Ok(v with { Allowed = VariationGates(v) });
    }
}
