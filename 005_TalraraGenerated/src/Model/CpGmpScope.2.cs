/*
 * Two scope options, 1 and 2; the default zero is neither option.
 */
namespace Talrara.Generated.Model;

public enum CpGmpScope
{
    CpGmpScopeCostsAndFee = 1,
    CpGmpScopeCostsOnly = 2,
}
