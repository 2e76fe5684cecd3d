using System.Text.RegularExpressions;
using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// The daily log's pure interpretation — doc 74 SEAM U's journal keeps its first tenant
/// inside the bound edition. Lives in the V5 project for the same reason SheetModel does:
/// no platform surface, so ../tests/V5DailyTests pin it offline.
/// </summary>
public static class DailyLogModel
{
    /// <summary>An empty draft — the write endpoint's own bootstrap when no log exists yet.</summary>
    public static DailyLogDraft DraftOf(DailyLog? log) => log is null
        ? new(0, null, null, null, Array.Empty<DailyManpower>(), Array.Empty<DailyEquipment>(),
            Array.Empty<DailyWork>(), "", Array.Empty<DailyDelivery>(), Array.Empty<DailyPour>())
        : new(log.Version, log.Weather, log.TempC, log.Wind, log.Manpower, log.Equipment,
            log.Work, log.Notes, log.Deliveries, log.Pours);

    /// <summary>A date as the log's YEAR-scope key. Invariant, always: the visible text is
    /// gregorian digits in every UI locale, and a Hebrew machine's app must keep seeing
    /// one log's years.</summary>
    public static string Key(DateTimeOffset day)
        => day.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>The rows a save would refuse for — keyed "&lt;collection&gt;.&lt;index&gt;".
    /// Every message prefixes the failing field's VISIBLE name (the same labels the cells
    /// show) plus the generic required line (V5SubmitNaming doctrine).</summary>
    public static IReadOnlyList<(string Key, string Message)> Problems(DailyLogDraft d)
    {
        ArgumentNullException.ThrowIfNull(d);
        var required = C.T("shell:crud.form.required");
        var p = new List<(string, string)>();
        if (d.TempC is { Length: > 0 } t && !TempOk(t))
            p.Add(("tempC", C.T("field:daily.temp") + " — " + C.T("shell:crud.form.fixFields")));
        for (int i = 0; i < d.Manpower.Count; i++)
            if (d.Manpower[i].TradeLabel.Trim().Length == 0 || d.Manpower[i].Headcount < 0)
                p.Add(($"manpower.{i}", C.T("field:daily.trade") + " — " + required));
        for (int i = 0; i < d.Equipment.Count; i++)
            if (d.Equipment[i].Name.Trim().Length == 0 || d.Equipment[i].Count < 0)
                p.Add(($"equipment.{i}", C.T("field:daily.eqName") + " — " + required));
        for (int i = 0; i < d.Deliveries.Count; i++)
        {
            var dl = d.Deliveries[i];
            if (dl.Qty <= 0 || dl.Unit.Trim().Length == 0) p.Add(($"deliveries.{i}", C.T("shell:r4.daily.qty") + " — " + required));
        }
        for (int i = 0; i < d.Pours.Count; i++)
            if (d.Pours[i].Volume <= 0 || d.Pours[i].SlumpMm is < 0 || d.Pours[i].Cubes is < 0 || d.Pours[i].CoverMm is < 0)
                p.Add(($"pours.{i}", C.T("shell:r4.daily.volume") + " — " + required));
        return p;
    }

    /// <summary>A submittable delivery — material from the shared fallback wording;
    /// supplier absent when blank (optional in the regime).</summary>
    public static DailyDelivery Delivery(string material, decimal qty, string unit, string supplier, string note)
        // Text normalized like every other logical field through the one fallback (EntryDefaults)
        => new(EntryDefaults.Or(material, ""), qty, (unit ?? string.Empty).Trim(),
            (supplier ?? string.Empty).Trim() is { Length: > 0 } s ? s : null, note);

    /// <summary>A submittable pour — element from the shared fallback wording; measures
    /// absent when unknown, not zero (the regime's own field contract).</summary>
    public static DailyPour Pour(string element, string grade, decimal volume, int? slumpMm, int? cubes, int? coverMm, string note)
        => new(EntryDefaults.Or(element, ""), (grade ?? string.Empty).Trim(), volume,
            slumpMm, cubes, coverMm, note);

    /// <summary>Backend _dailyLogTemp: an optional ONE-decimal temperature — an integer,
    /// optionally negative, with at most one decimal place.</summary>
    public static bool TempOk(string t) => Regex.IsMatch(t, @"^-?\d+(\.\d)?$", RegexOptions.None, TimeSpan.FromSeconds(1));

    /// <summary>Backend boundary, keyed like the worker's reason paths: documentation contract INTEGERS that round-trip — fractional or
    /// out-of-range text must leave the draft intact so the ValidationAlert modal
    /// can point at it, never clamp silently into a submittable value.</summary>
    public static int? Whole(string text)
    {
        decimal? v = EntryNumbers.Parse(text);
        return v is { } n && n == decimal.Truncate(n) && n is >= 0 and <= int.MaxValue
            ? (int)n : null;
    }

    /// <summary>The log's POST state the child's ribbon names — headless per doc 58.</summary>
    public static string State(DailyLog? log)
        => log is null ? "none" : log.Issued ? "issued" : "draft";

    public static IReadOnlyList<string> Weathers { get; } = ["clear", "cloudy", "rain", "dust", "extreme-heat"];
    public static IReadOnlyList<string> EquipmentStates { get; } = ["working", "idle", "broken"];
}

/// <summary>The duty rule wording (previously inlined in V5Daily, where mixed-kind BoQ
/// edits resubmitted the 0 default silently).</summary>
public static class DutyModel
{
    /// <summary>Rule word: Title Case when rendered beside the chosen rate.</summary>
    public static string Word(string rule)
        => C.T("shell:r4.duty.rules." + (rule is "warn" or "block" ? rule : "auto"));

    /// <summary>What a hard rule changes, in one sentence next to the choice.</summary>
    public static string Hint(string rule)
        => C.T("shell:r4.duty.hints." + (rule is "warn" or "block" ? rule : "auto"));

    public static IReadOnlyList<string> Rules { get; } = ["auto", "warn", "block"];
}
