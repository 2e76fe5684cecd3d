/*
 * Seven breach kinds numbered 1 to 7; the default, zero, matches none.
 */
namespace Talrara.Generated.Model;

public enum BreachKind
{
    QuantityOverEffective = 1,
    MarkupOverCap = 2,
    InternalOverSupply = 3,
    WcOverExposure = 4,
    RollupOverParent = 5,
    SeatsOverLicence = 6,
    StorageOverPlan = 7,
}
