namespace Talrara.App.V5;

/// <summary>The advance payment suggested from the contract's own values.</summary>
/// <remarks>
/// The advance percentage, as a fraction of one, times the contract sum is the advance the form
/// offers; a missing or out-of-range half offers nothing.
/// </remarks>
public static class AdvanceSuggestion
{
    /// <summary>The advance in SAR, or <c>null</c> when either linked half is missing.</summary>
    public static decimal? Of(decimal? advancePct, decimal? contractValue) =>
        advancePct is > 0 and <= 1 && contractValue is > 0
            ? decimal.Round(advancePct.Value * contractValue.Value, 0, MidpointRounding.AwayFromZero)
            : null;
}
