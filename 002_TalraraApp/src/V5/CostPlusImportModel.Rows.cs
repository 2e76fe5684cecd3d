namespace Talrara.App.V5;

using Data;

public static partial class CostPlusImportModel
{
    /// <summary>A row the ledger already holds: the server names the line it became, or marks it
    /// with the structured <c>imported</c> code.</summary>
    public static bool AlreadyImported(CostImportRow r) =>
        r is not null && (r.ImportedLineNo.HasValue || r.Issues.Any(i => i.Code == "imported"));

    /// <summary>A row a commit writes to the ledger: neither blocked nor already there.</summary>
    public static bool Lands(CostImportRow r) => r is not null && !IsBlocked(r) && !AlreadyImported(r);
}
