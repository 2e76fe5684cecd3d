namespace Talrara.Generated.Model;

/// <summary>
/// The contract basis. boq is the default and the 2026 behaviour.
/// </summary>
public enum ContractBasis
{
    /// <summary>
    /// Boq is 1, so a zero value is not the default basis.
    /// </summary>
    Boq = 1,
    CostPlusPct = 2,
    CostPlusFixed = 3,
    CostPlusGmp = 4,
    TargetCost = 5,
}
