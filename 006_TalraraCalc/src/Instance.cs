using System;
using System.Collections.Generic;

namespace Talrara.Calc;

/// <summary>Instance multiplication and price units — arithmetic.md §14-16.</summary>
public static class Instance
{
    public const string ErrBadMultiplier = "calc: bad instance multiplier";
    public const string ErrBadFactor = "calc: price unit factor must be positive";

    /// <summary>Product of a node chain's repeat[] counts; a nonsense (negative)
    /// count is rejected here, 0 meaning "unset" reads as 1 (§14.1).</summary>
    public static long InstanceMultiplier(IReadOnlyList<int> repeats)
    {
        long m = 1;
        foreach (int r in repeats)
        {
            // Checked before multiplying, so a negative count can never flip the product's sign.
            if (r < 0) throw new ArgumentOutOfRangeException(nameof(repeats), ErrBadMultiplier);
            // checked makes an overflowing chain throw OverflowException instead of wrapping; a
            // zero repeat counts as 1, so the product is never zero.
            m = checked(m * (r == 0 ? 1 : r));
        }
        return m;
    }

    /// <summary>Build an instance: qty_per_instance × chain multiplier, rounded
    /// to the 6-dp cap (instance_math § A).</summary>
    public static decimal InstanceQty(decimal qtyPerInstance,
        IReadOnlyList<int> repeats)
        => Rounding.RoundQty(qtyPerInstance * InstanceMultiplier(repeats));

    /// <summary>Instances edit TotalQty: qty_total = qty_per_instance ×
    /// (live − overrides) + Σ overrides (§14.3).</summary>
    public static decimal TemplateQty(decimal qtyPerInstance, int liveInstances,
        IReadOnlyList<decimal> overrides)
    {
        // Each override replaces one live instance, so overrides can never outnumber live
        // instances.
        if (liveInstances < 0 || overrides.Count > liveInstances)
            throw new ArgumentOutOfRangeException(nameof(liveInstances), ErrBadMultiplier);
        // Example: 2 per instance, 5 live, overrides [3, 4] gives 2×3 + 7 = 13.
        decimal total = qtyPerInstance * (liveInstances - overrides.Count);
        foreach (var o in overrides) total += o;
        return Rounding.RoundQty(total);
    }

    /// <summary>Amount on ANOTHER unit: price prices factor×base units, so the
    /// base line rate is price/factor; rounding happens exactly once at the
    /// end. §15 heap example: 200_000/800 = 250, and 3×250 = 750 exactly.</summary>
    public static decimal PriceUnitBaseRate(decimal price, decimal factor)
    {
        RequirePositive(factor);
        return Rounding.RoundRate(price / factor);
    }

    /// <summary>Instance amount on the ALTERNATE unit: qty × (stored unit price
    /// IQD/alt) / factor — one combined division rounded once (§15).</summary>
    public static decimal PriceUnitExact(decimal qty, decimal price, decimal factor)
    {
        RequirePositive(factor);
        // Multiplying before dividing keeps a single division, so 3×200000/800 is exactly 750 with
        // no intermediate rounding; the result is left unrounded for callers.
        return qty * price / factor;
    }

    /// <summary>Same, rounded to the 0-dp money cap: 3×200000/800 = 750.</summary>
    public static decimal PriceUnitAmount(decimal qty, decimal price, decimal factor)
        => Rounding.RoundIqd(PriceUnitExact(qty, price, factor));

    private static void RequirePositive(decimal factor)
    {
        // Zero is rejected with the same error as negatives, so it never reaches the division as a
        // divide-by-zero.
        if (factor <= 0m) throw new ArgumentOutOfRangeException(nameof(factor), ErrBadFactor);
    }
}
