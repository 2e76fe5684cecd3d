/*
 * Rounds decimal amounts to fixed precisions, with midpoint ties going away from zero, and gives
 * whole-number ceiling and floor.
 */
using System;

namespace Talrara.Calc;

/// <summary>
/// Rounding rules: qty 3dp, rate 2dp, IQD whole dinar,
/// Decimal + MidpointRounding.AwayFromZero.
/// </summary>
public static class Rounding
{
    /// <summary>
    /// A tie moves away from zero, so 2.5 becomes 3 and -2.5 becomes -3, not banker's 2 and -2.
    /// </summary>
    public static decimal RoundIqd(decimal value) => Math.Round(value, 0, MidpointRounding.AwayFromZero);
    public static decimal RoundQty(decimal value) => Math.Round(value, 3, MidpointRounding.AwayFromZero);
    public static decimal RoundRate(decimal value) => Math.Round(value, 2, MidpointRounding.AwayFromZero);
    public static decimal RoundRatio(decimal value) => Math.Round(value, 2, MidpointRounding.AwayFromZero);
    /// <summary>
    /// Decimals outside 0 to 28 make Math.Round throw ArgumentOutOfRangeException.
    /// </summary>
    public static decimal RoundMix(decimal value, int decimals) => Math.Round(value, decimals, MidpointRounding.AwayFromZero);
    /// <summary>
    /// Rounds toward positive infinity, so -1.2 becomes -1 while 1.2 becomes 2.
    /// </summary>
    public static decimal CeilWhole(decimal value) => Math.Ceiling(value);
    public static decimal FloorWhole(decimal value) => Math.Floor(value);
}
