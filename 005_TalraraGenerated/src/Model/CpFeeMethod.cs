/*
 * Five fee methods numbered from 1; default 0 names none.
 */
namespace Talrara.Generated.Model;

public enum CpFeeMethod
{
    CpFeeMethodPercentage = 1,
    CpFeeMethodFixedFee = 2,
    CpFeeMethodPercentageWithCap = 3,
    CpFeeMethodTieredPercentage = 4,
    CpFeeMethodTargetCost = 5,
}
