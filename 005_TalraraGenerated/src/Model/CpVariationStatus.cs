/*
 * Four variation statuses numbered 1 to 4; default 0 matches none.
 */
namespace Talrara.Generated.Model;

public enum CpVariationStatus
{
    CpVariationStatusPending = 1,
    CpVariationStatusApproved = 2,
    CpVariationStatusRejected = 3,
    CpVariationStatusWithdrawn = 4,
}
