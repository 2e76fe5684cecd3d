using System;

namespace Talrara.App.Data;

/// <summary>
/// The BOQ totals strip, re-derived from the ledger.
///
/// Each value is computed ONLY by <see cref="BoqService"/> (ARCH §3.4: only
/// Talrara.Calc computes). This record just carries and displays them:
/// Project ‣ BOQ prototype shows Contract 18,840,600 · Variation 650,000 ·
/// EffectiveBOQ 19,490,600 · Executed 8,509,000. The currency unit and its
/// 3-dp money formatting are the caller's.
/// </summary>
public sealed record BoqTotals(
    decimal ContractValue, decimal VariationValue, decimal EffectiveValue,
    decimal ExecutedValue, DateTimeOffset AsOf)
{
    /// <summary>
    /// What the Variation register works out for the sheet the register
    /// points to — a full recompute into the ledger's currency. Null when that
    /// sheet is the base one or the backup carries none.
    /// </summary>
    public decimal? EnteredValue { get; init; }

    /// <summary>
    /// Entered minus recomputed over the effective sheet, or null where
    /// <see cref="EnteredValue"/> is. Report-visible beside both values with no
    /// tolerance, never written back.
    /// </summary>
    public decimal? ValueGap { get; init; }

    /// <summary>
    /// The sums over the lines that survive the UnitLabel/Allowed filter, or
    /// null when that filter removes nothing. The four values above stay the
    /// unfiltered ledger truth; this surfaces only when they would be wrong per
    /// filtered view, as the HeaderRibbon's totals-differ-when-filtered line.
    /// </summary>
    public BoqFilteredTotals? Filtered { get; init; }
}

/// <summary>The four BOQ roll-ups, recomputed over the visible lines alone.</summary>
/// <param name="Lines">How many lines were summed.</param>
public sealed record BoqFilteredTotals(
    int Lines, decimal ContractValue, decimal VariationValue,
    decimal EffectiveValue, decimal ExecutedValue);
