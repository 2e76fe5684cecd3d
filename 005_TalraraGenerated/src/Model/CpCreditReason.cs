/*
 * Four credit reasons, 1 through 4; a zero value names no reason.
 */
namespace Talrara.Generated.Model;

public enum CpCreditReason
{
    CpCreditReasonDiscount = 1,
    CpCreditReasonReturn = 2,
    CpCreditReasonScrapSale = 3,
    CpCreditReasonHandover = 4,
}
