using System;

namespace Talrara.App.Data;

/// <summary>
/// One BOQ line shaped for the Design BOQ table. Named members add
/// <see cref="UnitLabel"/> and <see cref="Concrete"/> beside the positional
/// constructor shape.
/// </summary>
public sealed record BoqLine(
    string Code,
    string Desc,
    string Unit,
    decimal Contract,
    decimal Variation,
    decimal Effective,
    decimal Executed,
    decimal Rate,
    decimal Amount,
    Breach? Breach = null,
    PendingVariation? PendingVariation = null)
{
    /// <summary>
    /// The project's stored unit string for grouping and filtering.
    /// </summary>
    public string? UnitLabel { get; init; }

    /// <summary>
    /// The unit to display: <see cref="UnitLabel"/> when set, otherwise <see cref="Unit"/>.
    /// </summary>
    public string UnitText
    {
        get
        {
            var label = UnitLabel;
            // An empty label counts as unset, the same as null, so a blank stored unit never hides
            // the positional Unit. A label of only spaces is not caught here and is shown as it
            // is.
            if (label == null || label.Length <= 0)
            {
                // Fall back to the positional Unit, so a line without a project unit string still
                // shows a unit. For example, a null UnitLabel with Unit "m3" displays "m3".
                return Unit;
            }
            // A non-empty label always wins over Unit, even when the two differ.
            return label;
        }
    }

    /// <summary>
    /// Whether the role set permits this row's Enter/Edit. Defaults closed.
    /// </summary>
    public Allowed Allowed { get; init; }

    /// <summary>
    /// UTC timestamp when the line was soft-hidden from the default view.
    /// Archive is a reversible UI projection and never removes BOQ lines,
    /// report inputs, AI context, export rows, or measurement history.
    /// </summary>
    public DateTimeOffset? ArchivedAt { get; init; }

    /// <summary>
    /// Whether the item is recognised as concrete work for the Entry drawer's
    /// concrete-only fields (capacity, wastage %). Unknown work is not concrete
    /// by default, so concrete-specific rows remain closed until the Project
    /// BOQ adds an explicit concrete classification.
    /// </summary>
    public bool? Concrete { get; init; }
}
