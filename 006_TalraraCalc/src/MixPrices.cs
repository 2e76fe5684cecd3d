/*
 * A positional record holds three decimal prices. Its value equality compares all three.
 */
namespace Talrara.Calc;

public sealed record MixPrices(decimal Cement, decimal Sand, decimal Gravel);
