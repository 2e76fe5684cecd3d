/*
 * Four correction kinds with explicit numeric values, starting at one.
 */
namespace Talrara.Generated.Model;

public enum CorrectionKind
{
    NegativeAdjustment = 1,
    SettlementIpc = 2,
    DatedAddendum = 3,
    NewVersion = 4,
}
