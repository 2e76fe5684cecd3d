namespace Talrara.App.Data;

/// <summary>
/// One validation issue raised by a cost import. An issue is either blocking
/// or non-blocking, and it can name the field it concerns.
/// </summary>
public sealed record CostImportIssue(
    string Code,
    bool Blocking,
    string Message,
    string? Field = null
);
