
/*
 * Immutable set of per-unit cost figures, volume and supplier quotes for one make-or-buy
 * comparison.
 */
namespace Talrara.App.Data
{
    /// <summary>
    /// Break-even, lock and breach stay null when omitted.
    /// </summary>
    public sealed record MakeVsBuy(decimal Volume, decimal DirectPerUnit, decimal WastePerUnit, decimal HandlingPerUnit, decimal RentalLump, decimal RentalPerUnit, decimal InternalVariablePerUnit, decimal InternalPerUnit, decimal ExternalPerUnit, decimal SavingPerUnit, decimal WasteTiePct, System.Collections.Generic.IReadOnlyList<SupplierQuoteDto> Quotes, decimal? BreakEvenVolume = null, Lock? Lock = null, Breach? Breach = null);
}
