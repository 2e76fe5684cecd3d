namespace Talrara.App.V5;

/// <summary>A statement-table column. Period and cumulative are siblings, never a
/// subtraction. <c>costplus:statement.table.again</c>; the Owner's acceptance test, item 6.</summary>
public sealed record StatementColumn(string Label, decimal Period, decimal? Cumulative);
