namespace Talrara.App.Data;
/// <summary>
/// One read of an accountant's workbook. A proposal, not data: the book only
/// carries what the operator then approves.
/// </summary>
public sealed record CostImportPreview(
    string FileName,
    string FileSha,
    string Format,
    string SheetName,
    int HeaderRow,
    IReadOnlyList<CostImportColumn> Columns,
    IReadOnlyList<CostImportRow> Rows,
    CostImportTotals Totals,
    int IssueCount,
    int SkippedRows,
    bool MayDecideNonReimbursable);
/// <summary>
/// What the operator approved out of a preview: how many rows were created and
/// how many were already imported. One figure per outcome.
/// </summary>
public sealed record CostImportResult(
    int Created,
    int AlreadyImported,
    int Flagged,
    int Questioned,
    int? FirstNo,
    int? LastNo,
    decimal Iqd,
    string FileSha);
