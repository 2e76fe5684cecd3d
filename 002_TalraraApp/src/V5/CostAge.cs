using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>How long a supplier's written price has stood—an own-write's true age.</summary>
public static class CostAge
{
    /// <summary>Days since the owner's own write of this price, or null when a sync owns the line.</summary>
    public static int? WaitingDays(CostLine line) =>
        line is { Imported: false } ? line.WaitingDays : null;
}
