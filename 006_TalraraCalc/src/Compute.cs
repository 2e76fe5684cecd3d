using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrara.Calc;

/// <summary>
/// The compute engine: rates, BOQ values, sheets, IPC layers, margins, mixes, make-versus-buy and
/// WBS roll-ups. Money is rounded to the whole dinar, quantities to 3 dp and ratios to 2 dp, all
/// away from zero (see <see cref="Rounding"/>).
/// </summary>
public static class Compute
{
    // ------------------------------------------------------------------ rate analysis

    /// <summary>
    /// A unit rate from its rows: materials, waste on the material rows that allow it, labour and
    /// plant give Direct; overhead is charged on Direct and profit on Direct plus overhead, so the
    /// two compound (8 % then 12 % is a 20.96 % markup).
    /// </summary>
    public static RateResult ComputeRate(IReadOnlyList<RateRow> materials, IReadOnlyList<RateRow> labour,
        IReadOnlyList<RateRow> plant, RatePercents pct)
    {
        ArgumentNullException.ThrowIfNull(materials);
        ArgumentNullException.ThrowIfNull(labour);
        ArgumentNullException.ThrowIfNull(plant);
        ArgumentNullException.ThrowIfNull(pct);
        decimal materialsTotal = Rounding.RoundIqd(materials.Sum(r => r.Qty * r.Rate));
        // Rows flagged NoWaste stay out of the waste base.
        decimal wasteBase = Rounding.RoundIqd(materials.Where(r => !r.NoWaste).Sum(r => r.Qty * r.Rate));
        decimal waste = Rounding.RoundIqd(wasteBase * pct.WastePct / 100m);
        decimal labourTotal = Rounding.RoundIqd(labour.Sum(r => r.Qty * r.Rate));
        decimal plantTotal = Rounding.RoundIqd(plant.Sum(r => r.Qty * r.Rate));
        decimal direct = materialsTotal + waste + labourTotal + plantTotal;
        decimal overhead = Rounding.RoundIqd(direct * pct.OverheadPct / 100m);
        decimal beforeProfit = direct + overhead;
        decimal profit = Rounding.RoundIqd(beforeProfit * pct.ProfitPct / 100m);
        return new RateResult(materialsTotal, waste, labourTotal, plantTotal, direct, overhead,
            beforeProfit, profit, beforeProfit + profit, Markup(pct.OverheadPct, pct.ProfitPct), wasteBase);
    }

    // ------------------------------------------------------------------ BOQ

    /// <summary>The effective quantity: contract plus variation.</summary>
    public static decimal Effective(BoqLine line)
    {
        ArgumentNullException.ThrowIfNull(line);
        return Rounding.RoundQty(line.Contract + line.Variation);
    }

    /// <summary>The line's amount: its effective quantity at its rate, in whole dinars.</summary>
    public static decimal Amount(BoqLine line) => Booked(line).EffectiveValue;

    /// <summary>The BOQ totals: each line's booked values, summed.</summary>
    public static BoqTotals Totals(IEnumerable<BoqLine> lines)
    {
        ArgumentNullException.ThrowIfNull(lines);
        decimal contract = 0m, variation = 0m, effective = 0m, executed = 0m;
        foreach (var b in lines.Select(Booked))
        {
            contract += b.ContractValue;
            variation += b.VariationValue;
            effective += b.EffectiveValue;
            executed += b.ExecutedValue;
        }
        return new BoqTotals(contract, variation, effective, executed);
    }

    private static BookedLine Booked(BoqLine line)
    {
        ArgumentNullException.ThrowIfNull(line);
        return new BookedLine(
            Rounding.RoundIqd(line.Contract * line.Rate),
            Rounding.RoundIqd(line.Variation * line.Rate),
            Rounding.RoundIqd(Effective(line) * line.Rate),
            Rounding.RoundIqd(line.Executed * line.Rate));
    }

    // ------------------------------------------------------------------ sheets

    /// <summary>
    /// The sheet's net quantity: measured lines less deductions. Pending lines (unit not yet
    /// resolved) are left out until they resolve.
    /// </summary>
    public static decimal SheetTotal(IEnumerable<SheetLine> lines)
    {
        ArgumentNullException.ThrowIfNull(lines);
        return Rounding.RoundQty(lines.Where(l => !l.Pending).Sum(l => l.Deduction ? -l.Qty : l.Qty));
    }

    /// <summary>The cumulative executed quantity: what was executed before plus this sheet.</summary>
    public static decimal SheetCumulative(decimal executedBefore, IEnumerable<SheetLine> lines) =>
        Rounding.RoundQty(executedBefore + SheetTotal(lines));

    /// <summary>The sheet's value: its net quantity at the item rate, in whole dinars.</summary>
    public static decimal SheetValue(IEnumerable<SheetLine> lines, decimal rate) =>
        Rounding.RoundIqd(SheetTotal(lines) * rate);

    // ------------------------------------------------------------------ IPC

    /// <summary>
    /// One layer from a work value: retention, advance recovery and tax are each a percentage of
    /// the work, rounded to the dinar, and Net is the work less all three.
    /// </summary>
    public static IpcLayerResult IpcLayer(decimal work, IpcRules rules)
    {
        ArgumentNullException.ThrowIfNull(rules);
        decimal w = Rounding.RoundIqd(work);
        decimal retention = Rounding.RoundIqd(work * rules.RetentionPct / 100m);
        decimal advance = Rounding.RoundIqd(work * rules.AdvanceRecoveryPct / 100m);
        decimal tax = Rounding.RoundIqd(work * rules.TaxPct / 100m);
        return new IpcLayerResult(w, retention, advance, tax, w - retention - advance - tax);
    }

    /// <summary>
    /// Certificate <paramref name="no"/>'s layers: Prev from the values of every earlier
    /// certificate, Cum from those plus this one, and Cur as Cum less Prev (to date less previous).
    /// A number the history doesn't hold throws.
    /// </summary>
    public static IpcRollup ComputeIpcRollup(IReadOnlyList<IpcCertificate> history, int no, IpcRules rules)
    {
        ArgumentNullException.ThrowIfNull(history);
        var current = history.FirstOrDefault(c => c.No == no)
            ?? throw new ArgumentOutOfRangeException(nameof(no), no, "calc: no such certificate");
        decimal previous = history.Where(c => c.No < no).Sum(c => c.Value);
        var prev = IpcLayer(previous, rules);
        var cum = IpcLayer(previous + current.Value, rules);
        var cur = new IpcLayerResult(cum.Work - prev.Work, cum.Retention - prev.Retention,
            cum.Advance - prev.Advance, cum.Tax - prev.Tax, cum.Net - prev.Net);
        return new IpcRollup(prev, cur, cum);
    }

    /// <summary>The value certified so far: the certificates that are certified or already paid.</summary>
    public static decimal CertifiedValue(IEnumerable<IpcCertificate> history)
    {
        ArgumentNullException.ThrowIfNull(history);
        return history.Where(c => c.Status is "certified" or "paid").Sum(c => c.Value);
    }

    /// <summary>What is still owed: the net certified to date less what was collected.</summary>
    public static decimal Outstanding(decimal cumulativeNet, decimal collected) =>
        Rounding.RoundIqd(cumulativeNet - collected);

    // ------------------------------------------------------------------ margins

    public static decimal MarginValue(decimal certified, decimal actualCost) => certified - actualCost;

    /// <summary>The margin as a percentage of the certified value; nothing certified gives 0.</summary>
    public static decimal MarginPct(decimal certified, decimal actualCost) =>
        certified == 0m ? 0m : Rounding.RoundRatio((certified - actualCost) / certified * 100m);

    /// <summary>
    /// The margin the bid priced in, as a percentage of the bid price: overhead and profit
    /// compound onto the direct cost, and the margin is the price less that cost, over the price.
    /// </summary>
    public static decimal BidMarginPct(decimal overheadPct, decimal profitPct)
    {
        decimal price = (100m + overheadPct) * (100m + profitPct) / 100m;
        // A price factor of zero (both at -100 %) has no margin to speak of.
        return price == 0m ? 0m : Rounding.RoundRatio((price - 100m) / price * 100m);
    }

    private static decimal Markup(decimal overheadPct, decimal profitPct) =>
        Rounding.RoundRatio((100m + overheadPct) * (100m + profitPct) / 100m - 100m);

    // ------------------------------------------------------------------ mix

    /// <summary>
    /// A mix's cost and quantities for its volume: the per-m³ parts at their prices, the totals
    /// for the volume, and how far the w/c sits over the exposure limit (none when no limit).
    /// </summary>
    public static MixResult ComputeMix(MixInput input)
    {
        ArgumentNullException.ThrowIfNull(input);
        var p = input.Prices;
        decimal perM3 = input.Cement * p.Cement + input.Sand * p.Sand + input.Gravel * p.Gravel;
        // Rounded once at the end, so the total is not the rounded per-m³ cost times the volume.
        decimal total = Rounding.RoundIqd(perM3 * input.Volume);
        bool over = input.MaxWc is { } max && input.Wc > max;
        decimal overPct = over && input.MaxWc is { } m && m != 0m
            ? Rounding.RoundRatio((input.Wc - m) / m * 100m)
            : 0m;
        return new MixResult(Rounding.RoundIqd(perM3), total,
            Rounding.RoundQty(input.Cement * input.Volume),
            Rounding.RoundQty(input.Sand * input.Volume),
            Rounding.RoundQty(input.Gravel * input.Volume),
            over, overPct);
    }

    // ------------------------------------------------------------------ make versus buy

    /// <summary>
    /// Making against buying, per unit: the direct cost plus waste on the materials and handling
    /// is the variable cost; the rental lump spread over the volume is added for the full internal
    /// cost. Saving is internal less external, so a positive saving means buying is cheaper.
    /// BreakEven is the volume at which the rental is spread thin enough for making to match the
    /// quote, and null when the variable cost alone already reaches the quote. WasteTiePct is the
    /// waste percentage at which the variable cost equals the quote.
    /// </summary>
    public static MakeVsBuyResult ComputeMakeVsBuy(MakeVsBuyInput input)
    {
        ArgumentNullException.ThrowIfNull(input);
        decimal direct = input.Materials + input.Labour + input.Plant;
        decimal waste = Rounding.RoundIqd(input.Materials * input.WastePct / 100m);
        decimal rentalPerUnit = input.Volume == 0m ? 0m : Rounding.RoundIqd(input.RentalLump / input.Volume);
        decimal variable = direct + waste + input.Handling;
        decimal internalCost = variable + rentalPerUnit;
        decimal? breakEven = input.External > variable
            ? Rounding.RoundQty(input.RentalLump / (input.External - variable))
            : null;
        decimal tie = input.Materials == 0m
            ? 0m
            : Rounding.RoundRatio((input.External - direct - input.Handling) / input.Materials * 100m);
        return new MakeVsBuyResult(direct, waste, rentalPerUnit, variable, internalCost,
            internalCost - input.External, breakEven, tie);
    }

    // ------------------------------------------------------------------ WBS

    /// <summary>
    /// Rolls a node's subtree up: a leaf gives its value, a group the sum of its children, and
    /// either is multiplied by the node's repeat (unset reads as 1). The sum is not clipped to a
    /// group's own value.
    /// </summary>
    public static RollUpResult RollUp(WbsNode node)
    {
        var view = View(node);
        return new RollUpResult(view.Rolled, view);
    }

    /// <summary>The roll-up of a whole forest: the sum of each root's rolled value.</summary>
    public static decimal RollUpRootsRolled(IEnumerable<WbsNode> roots)
    {
        ArgumentNullException.ThrowIfNull(roots);
        return roots.Sum(r => RollUp(r).Total);
    }

    private static WbsView View(WbsNode node)
    {
        ArgumentNullException.ThrowIfNull(node);
        var children = node.Children.Select(View).ToList();
        bool leaf = children.Count == 0;
        decimal own = leaf ? node.Value ?? 0m : children.Sum(c => c.Rolled);
        // Instance rejects a negative count and reads 0 as "unset", i.e. 1.
        long times = Instance.InstanceMultiplier([node.Repeat ?? 0]);
        return new WbsView(node.Id, node.Name, leaf ? node.Value : null,
            leaf ? (int)times : node.Repeat ?? 0, Rounding.RoundQty(own * times), children);
    }
}
