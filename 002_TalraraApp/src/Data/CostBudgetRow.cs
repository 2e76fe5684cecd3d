namespace Talrara.App.Data;

/// One budget line for a (WBS node, category) pair, with its committed amount, actual spend, remainder and forecast.
public sealed record CostBudgetRow(
    string Id,
    string WbsNodeId,
    string CategoryId,
    string Label,
    decimal Amount,
    decimal Actual,
    decimal Remaining,
    decimal Forecast,
    bool OverBudget);
