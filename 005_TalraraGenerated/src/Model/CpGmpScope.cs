namespace Talrara.Generated.Model;

/// <summary>
/// Gets or Sets CpGmpScope
/// </summary>
public enum CpGmpScope
{
    /// <summary>
    /// Enum CpGmpScopeCostsAndFee for "costs-and-fee"
    /// </summary>
    CpGmpScopeCostsAndFee,

    /// <summary>
    /// Enum CpGmpScopeCostsOnly for "costs-only"
    /// </summary>
    CpGmpScopeCostsOnly
}
