namespace Talrara.Design;

/// <summary>سطر من شبكة السطور.</summary>
public sealed record GridLine(
    string Id,
    string Desc,
    IReadOnlyDictionary<string, decimal?> Dimensions,
    decimal Qty,
    bool Deduction = false,
    bool Pending = false);
