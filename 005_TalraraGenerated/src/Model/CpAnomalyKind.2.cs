/*
 * Five anomaly kinds numbered 1 to 5; an unset value, zero, matches none of them.
 */
namespace Talrara.Generated.Model;

public enum CpAnomalyKind
{
    CpAnomalyKindDuplicateReceipt = 1,
    CpAnomalyKindPriceAboveReference = 2,
    CpAnomalyKindMaterialVariance = 3,
    CpAnomalyKindApprovalAging = 4,
    CpAnomalyKindMissingReceipt = 5,
}
