namespace Talrara.App.Data;

/// <summary>What an import file holds before it is filtered into the estimate: the columns
/// we recognised, a few sample rows, and anything we couldn't place.</summary>
public sealed record ImportPreview(
    string FileName, string SheetName, int HeaderRow, int TotalRows,
    IReadOnlyList<(string Found, string Means, decimal Conf)> Columns,
    IReadOnlyList<IReadOnlyDictionary<string, object?>> Sample,
    IReadOnlyList<(string Message, string Severity, int Rows)> Issues);
