/*
 * Two funding choices, 1 and 2; zero stays outside the named values.
 */
namespace Talrara.Generated.Model;

public enum CpFunding
{
    CpFundingAdvances = 1,
    CpFundingReimbursement = 2,
}
