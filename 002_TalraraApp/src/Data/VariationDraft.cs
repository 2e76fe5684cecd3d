using System.Collections.Generic;
using System.Text.Json.Nodes;
using Talrara.Calc;

namespace Talrara.App.Data;

/// <summary>
/// A reviewer's suggestion for a variation, not yet submitted.
/// <c>Photos</c> is a count only.
/// </summary>
public sealed record VariationDraft(string ProjectId, string ItemCode,
    string FromSheet, IReadOnlyList<SheetLine> Lines, decimal Qty,
    string Justification, int Photos, string? Reason = null);
