using System.Text.Json;
using Talrara.Calc;

namespace Talrara.App.Data;

public sealed partial class MockDataClient : IContractClient
{
    /// <summary>The area typed on a WBS node; a node without one keeps what the tree carries.</summary>
    private readonly Dictionary<string, decimal?> _wbsArea = new(StringComparer.Ordinal);

    /// <summary>The account's unit catalogue: the mock account has never changed the bundled one.</summary>
    public Task<ReadOutcome<IReadOnlyList<UnitEntry>>> UnitsAsync()
        => Done(Read(() => V5.UnitCatalogue.Fallback));

    /// <summary>
    /// The BoQ narrowed as the server narrows it: the folded text over code and description, and
    /// the chips by OR — over its effective quantity, near it (90 % executed), carrying a
    /// variation, not started. No line of the mock is placed on a WBS node, so "unplaced" keeps
    /// every line and a node filter keeps none.
    /// </summary>
    public async Task<ReadOutcome<IReadOnlyList<BoqLine>>> BoqAsync(string projectId, BoqQuery query)
    {
        ArgumentNullException.ThrowIfNull(query);
        var read = await BoqAsync(projectId).ConfigureAwait(false);
        if (read is not ReadOutcome<IReadOnlyList<BoqLine>>.Ok(var lines)) return read;
        return new ReadOutcome<IReadOnlyList<BoqLine>>.Ok(new EquatableList<BoqLine>(lines.Where(l => Keeps(query, l))));
    }

    /// <summary>The project's totals, with the figures of the lines the query keeps alongside.</summary>
    public async Task<ReadOutcome<BoqTotals>> BoqTotalsAsync(string projectId, BoqQuery query)
    {
        ArgumentNullException.ThrowIfNull(query);
        var totals = await BoqTotalsAsync(projectId).ConfigureAwait(false);
        if (totals is not ReadOutcome<BoqTotals>.Ok(var all) || !query.Active) return totals;
        if (await BoqAsync(projectId, query).ConfigureAwait(false) is not ReadOutcome<IReadOnlyList<BoqLine>>.Ok(var kept))
            return totals;
        return new ReadOutcome<BoqTotals>.Ok(all with
        {
            Filtered = new BoqFilteredTotals(kept.Count,
                kept.Sum(l => Rounding.RoundIqd(l.Contract * l.Rate)), kept.Sum(l => Rounding.RoundIqd(l.Variation * l.Rate)),
                kept.Sum(l => l.Amount), kept.Sum(l => Rounding.RoundIqd(l.Executed * l.Rate))),
        });
    }

    private static bool Keeps(BoqQuery q, BoqLine l)
    {
        var needle = Fold(q.Q ?? string.Empty);
        if (needle.Length > 0 && !Matches(l.Code + " " + l.Desc, needle)) return false;
        if (q.Node is { Length: > 0 }) return false;
        return q.Filters is not { Count: > 0 } chips
            || chips.Contains("over") && l.Breach != null
            || chips.Contains("near") && l.Breach == null && l.Effective > 0 && l.Executed >= 0.9m * l.Effective
            || chips.Contains("variation") && (l.Variation != 0 || l.PendingVariation != null)
            || chips.Contains("notStarted") && l.Executed == 0
            || chips.Contains("unplaced");
    }

    /// <summary>
    /// What raising the variation would record, priced as RaiseVariationAsync prices it, without
    /// recording anything. A draft it would refuse comes back with the reason and the field.
    /// </summary>
    public async Task<ReadOutcome<VariationPreview>> PreviewVariationAsync(string projectId, VariationPreviewQuery query)
    {
        ArgumentNullException.ThrowIfNull(query);
        if (!SeesCost(Role)) return new ReadOutcome<VariationPreview>.Denied(DenialOf());
        var code = query.Item.Trim();
        var line = await BoqLineOf(projectId, code, false).ConfigureAwait(false);
        VariationPreview Problem(string words, string field) =>
            new(code, query.Kind, line?.Unit, line?.UnitLabel, query.Qty, line?.Rate, query.NewRate, null,
                line?.Effective, line?.Effective, words, field);
        switch (query.Kind)
        {
            case "new-item":
                if (line is not null) return new ReadOutcome<VariationPreview>.Ok(Problem("هذا الرمز موجود في جدول الكميات", "item"));
                if (query.Qty is not > 0m) return new ReadOutcome<VariationPreview>.Ok(Problem("الكمية أكبر من صفر", "qty"));
                if (query.NewRate is not >= 0m) return new ReadOutcome<VariationPreview>.Ok(Problem("اكتب سعر البند الجديد", "newRate"));
                return new ReadOutcome<VariationPreview>.Ok(new(code, query.Kind, null, null, query.Qty, query.NewRate, query.NewRate,
                    Rounding.RoundIqd(query.Qty.Value * query.NewRate.Value), 0m, query.Qty));
            case "rate":
                if (line is null) return new ReadOutcome<VariationPreview>.Ok(Problem("لا يوجد بند بهذا الرمز", "item"));
                if (query.NewRate is not > 0m || query.NewRate == line.Rate)
                    return new ReadOutcome<VariationPreview>.Ok(Problem("السعر الجديد أكبر من صفر ويختلف عن الحالي", "newRate"));
                return new ReadOutcome<VariationPreview>.Ok(new(code, query.Kind, line.Unit, line.UnitLabel, line.Effective, line.Rate,
                    query.NewRate, Rounding.RoundIqd((query.NewRate.Value - line.Rate) * line.Effective), line.Effective, line.Effective));
            default:
                if (line is null) return new ReadOutcome<VariationPreview>.Ok(Problem("لا يوجد بند بهذا الرمز", "item"));
                if (query.Qty is not > 0m || (query.Kind == "omission" && query.Qty > line.Effective))
                    return new ReadOutcome<VariationPreview>.Ok(Problem("الحذف لا يتجاوز الكمية النافذة، والكمية أكبر من صفر", "qty"));
                var signed = query.Kind == "omission" ? -query.Qty.Value : query.Qty.Value;
                return new ReadOutcome<VariationPreview>.Ok(new(code, query.Kind, line.Unit, line.UnitLabel, query.Qty, line.Rate, null,
                    Rounding.RoundIqd(signed * line.Rate), line.Effective, line.Effective + signed));
        }
    }

    /// <summary>Sets or clears (null) a WBS node's area; the tree carries it from the next read on.</summary>
    public async Task<WriteOutcome<WbsNode>> SetWbsNodeAreaAsync(string projectId, string nodeId, decimal? area)
    {
        if (Offline<WbsNode>() is { } off) return off;
        if (await WbsAsync(projectId, false).ConfigureAwait(false) is not ReadOutcome<WbsNode>.Ok tree
            || Find(tree.Value, nodeId) is not { } node)
            return Refused<WbsNode>();
        if (!node.Allowed.Edit.Ok) return Refuse<WbsNode>(node.Allowed.Edit, "wbs");
        if (area is < 0m) return Refused<WbsNode>();
        _wbsArea[nodeId] = area;
        return await WbsAsync(projectId, false).ConfigureAwait(false) is ReadOutcome<WbsNode>.Ok after
               && Find(after.Value, nodeId) is { } set
            ? new WriteOutcome<WbsNode>.Ok(set) : Refused<WbsNode>();
    }
}
