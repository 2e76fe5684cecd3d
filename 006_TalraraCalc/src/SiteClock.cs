/*
 * Converts instants to a fixed UTC+3 site time and formats them as days, times and stamps with
 * invariant culture. Every method that takes no explicit "now" reads the replaceable UtcNow
 * delegate.
 */
using System.Globalization;

namespace Talrara.Calc;

public static class SiteClock
{
    public static readonly TimeSpan Offset = TimeSpan.FromHours(3);

    /// <summary>
    /// Assigning a fixed function here pins every default "now" in this class.
    /// </summary>
    public static Func<DateTimeOffset> UtcNow { get; set; } = () => DateTimeOffset.UtcNow;

    public static DateTimeOffset Now() => UtcNow().ToOffset(Offset);

    public static DateTimeOffset Today(DateTimeOffset? instant = null)
    {
        DateTimeOffset local = (instant ?? UtcNow()).ToOffset(Offset);
        // Builds midnight from the site-local calendar fields, so 22:30 UTC counts as the next
        // site day.
        return new DateTimeOffset(local.Year, local.Month, local.Day, 0, 0, 0, Offset);
    }

    public static string IsoToday(DateTimeOffset? instant = null)
    {
        return Day(Today(instant));
    }

    public static string Day(DateTimeOffset day)
    {
        return day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    public static string Time(DateTimeOffset instant)
    {
        return instant.ToOffset(Offset).ToString("HH:mm", CultureInfo.InvariantCulture);
    }

    public static string Stamp(DateTimeOffset instant)
    {
        return instant.ToOffset(Offset).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
    }

    public static string DayOf(DateTimeOffset instant)
    {
        return Day(instant.ToOffset(Offset));
    }

    public static string DayOrInstant(DateTimeOffset value)
    {
        // A value already at midnight in its own offset is taken as a day and not shifted.
        return value.TimeOfDay == TimeSpan.Zero ? Day(value) : DayOf(value);
    }

    public static DateTimeOffset Picked(DateTimeOffset picked)
    {
        // Keeps the calendar fields in the value's own offset and relabels them as +3 without
        // converting.
        return new DateTimeOffset(picked.Year, picked.Month, picked.Day, 0, 0, 0, Offset);
    }

    public static DateTimeOffset NotAfterToday(DateTimeOffset day, DateTimeOffset? now = null)
    {
        DateTimeOffset ceiling = Today(now);
        DateTimeOffset picked = Picked(day);
        // A future day is clamped to today's midnight.
        return picked > ceiling ? ceiling : picked;
    }

    public static int MinutesSince(DateTimeOffset then, DateTimeOffset? now = null)
    {
        // Whole minutes are floored, so 90 seconds gives 1, and a future "then" gives 0.
        return Math.Max(0, (int)Math.Floor(((now ?? UtcNow()) - then).TotalMinutes));
    }
}
