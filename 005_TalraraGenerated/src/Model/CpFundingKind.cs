namespace Talrara.Generated.Model;

/// <summary>
/// Gets or Sets CpFundingKind
/// </summary>
public enum CpFundingKind
{
    /// <summary>
    /// Enum CpFundingKindAdvance for "advance"
    /// </summary>
    CpFundingKindAdvance,

    /// <summary>
    /// Enum CpFundingKindFeePayment for "fee-payment"
    /// </summary>
    CpFundingKindFeePayment,

    /// <summary>
    /// Enum CpFundingKindSettlement for "settlement"
    /// </summary>
    CpFundingKindSettlement,

    /// <summary>
    /// Enum CpFundingKindRefundToOwner for "refund-to-owner"
    /// </summary>
    CpFundingKindRefundToOwner
}
