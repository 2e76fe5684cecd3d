/*
 * Immutable records for a cost-plus project dashboard view and a fee rule, holding amounts, counts
 * and flags, with one derived property as the only logic.
 */
namespace Talrara.App.Data;

public sealed record CostPlusDashboard(
    string ProjectId,
    string ViewerParty,
    bool SeeMoney,
    decimal? SpentToDate,
    decimal? FeeToDate,
    decimal? Float,
    bool DueToEngineer,
    decimal? Budget,
    decimal? BudgetUsedRatio,
    int PendingApprovals,
    int OpenQuestions,
    int OpenAnomalies,
    bool LowFloat,
    string? LowFloatText,
    CpStatementDraftPlan? StatementDraft,
    IReadOnlyList<CostLine> LastExpenses,
    CpGmpPosition? Gmp,
    DateTimeOffset AsOf)
{
    /// <summary>
    /// This is an exact, case-sensitive match, so "Client" or any other party gives false.
    /// </summary>
    public bool IsClient => ViewerParty == "client";

    /// <summary>
    /// These init-only members are not constructor parameters, so they stay null or zero unless set
    /// in an object initializer or a with-expression.
    /// </summary>
    public decimal? NonReimbursableTotal { get; init; }

    public decimal? CostPerM2 { get; init; }

    public decimal? ForecastAtCompletion { get; init; }

    public int NonReimbursableLines { get; init; }
}

public sealed record CpFeeRule(string Method, decimal? Rate, decimal? FixedFee);
