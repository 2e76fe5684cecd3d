namespace Talrara.Generated.Model;

/// <summary>
/// advances — авансовая передача средств; reimbursement — передача средств по возмещению расходов
/// </summary>
public enum CpFunding
{
    /// <summary>
    /// Enum CpFundingAdvances for "advances"
    /// </summary>
    CpFundingAdvances,

    /// <summary>
    /// Enum CpFundingReimbursement for "reimbursement"
    /// </summary>
    CpFundingReimbursement
}
