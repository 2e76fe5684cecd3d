using Talrara.App.Data;
using Talrara.Calc;

namespace Talrara.App.V5;

/// <summary>
/// The IPC unit's ONE date rule, the web's two lines (IpcReport's
/// `defaultFrom` + `maxPick`): the form OPENS the day after the latest live
/// stage ends and closes on today, and every pick stops at today, because a
/// report of days that have not happened is not a report.
/// </summary>
public static class IpcPeriod
{
    /// <summary>The sheet form's window — from the day after the stage's end
    /// (null when there is no live stage yet) to today, with the open flag the
    /// gate closes on.</summary>
    public sealed record Days(DateTimeOffset? From, DateTimeOffset To, DateTimeOffset Max, bool Open);

    /// <summary>
    /// From is null when no live stage exists; Open is false only when the day after the latest
    /// stage is later than today.
    /// </summary>
    public static Days Of(IReadOnlyList<IpcSummary> ipcs, DateTimeOffset today)
    {
        ArgumentNullException.ThrowIfNull(ipcs);
        // Both ends go through SiteClock.Picked, so From and today compare as the same kind of day
        // value.
        DateTimeOffset day = SiteClock.Picked(today);
        // The highest-numbered live stage is the latest, and archived stages never set the window.
        IpcSummary? latest = ipcs.Where(static i => i.ArchivedAt is null)
            .OrderByDescending(static i => i.No).FirstOrDefault();
        // One day after the stage's end day; a stage ending today makes From tomorrow, closing the
        // form.
        DateTimeOffset? from = latest is null ? null : SiteClock.Picked(latest.To).AddDays(1);
        return new Days(from, day, day, from is null || from <= day);
    }

    /// <summary>A picked day clamped to today at the latest.</summary>
    public static DateTimeOffset Clamp(DateTimeOffset picked, DateTimeOffset today)
    {
        // Both values are normalised before comparing, so a time later today is not treated as a
        // future day.
        DateTimeOffset day = SiteClock.Picked(today);
        DateTimeOffset p = SiteClock.Picked(picked);
        return p > day ? day : p;
    }
}
