/*
 * Four funding kinds numbered 1 to 4; zero names no kind.
 */
namespace Talrara.Generated.Model;

public enum CpFundingKind
{
    CpFundingKindAdvance = 1,
    CpFundingKindFeePayment = 2,
    CpFundingKindSettlement = 3,
    CpFundingKindRefundToOwner = 4,
}
