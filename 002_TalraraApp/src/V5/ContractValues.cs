using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// A project's two contract values: the one typed when it was set up (entered) and the one its BoQ
/// sums to. Once the BoQ holds value, the BoQ's is the contract value and the typed one is named as
/// entered, with the gap between them.
/// </summary>
public static class ContractValues
{
    /// <summary>Whether the register shows the entered value beside the BoQ's.</summary>
    public static bool ShowsEntered(BoqTotals totals)
    {
        ArgumentNullException.ThrowIfNull(totals);
        return totals.EnteredValue is { } entered && entered != 0;
    }

    /// <summary>The entered value less the BoQ's; the server's own figure when it gives one.</summary>
    public static decimal? Gap(BoqTotals totals)
    {
        ArgumentNullException.ThrowIfNull(totals);
        return totals.ValueGap ?? (totals.EnteredValue is { } entered ? entered - totals.ContractValue : null);
    }

    /// <summary>Whether the value typed on the project form is the entered one: the BoQ already holds value.</summary>
    public static bool TypedIsEntered(ProjectSummary p)
    {
        ArgumentNullException.ThrowIfNull(p);
        return p.BoqValue is { } boq && boq != 0;
    }

    /// <summary>The contract value a screen shows for a project: the BoQ's when it holds value,
    /// else the entered one; null when neither is known.</summary>
    public static decimal? Shown(ProjectSummary p)
    {
        ArgumentNullException.ThrowIfNull(p);
        return p.BoqValue is { } boq && boq != 0 ? boq : ProjectFields.Shown(p.ContractValue);
    }
}
