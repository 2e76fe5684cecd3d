using Talrara.App.Data;

namespace Talrara.App.V5;

/// <summary>
/// Which documents Work can make, in the order a contractor reaches for them,
/// and which are missing the evidence they need. Pure, so the screen is a
/// view of the answer and the order is a test, not a vibe: Work shows gaps,
/// it does not hide the panel and does not round the count.
///
/// Each row names a missing piece WHERE IT IS FIXED — the offer, never a
/// dead end, and worded as a fact rather than a reproach.
/// </summary>
public static class ExportOffers
{
    /// <summary>Descending, distinct, unarchived. Archiving is a decision, not an accident.</summary>
    public static IReadOnlyList<int> IpcNumbers(IReadOnlyList<IpcSummary> ipcs) =>
        (ipcs ?? Array.Empty<IpcSummary>()).Where(i => i.ArchivedAt is null)
            .Select(i => i.No).Distinct().OrderByDescending(n => n).ToList();

    /// <summary>Order is the offer's shelf order: payment, record, measurement, decision.</summary>
    public static IReadOnlyList<string> Docs { get; } = new[] { "ipc", "daily", "boq", "annex" };

    public sealed record Offer(string Doc, string? Missing)
    {
        /// <summary>
        /// The keyboard speaks what is clickable. A row that says why it is
        /// closed is a status, not a control.
        /// </summary>
        public bool Available => Missing is null;
    }

    /// <summary>
    /// A document with no numbered measurement behind it ships as an empty but
    /// plausible file — the exact failure export exists to prevent. Pure, so
    /// the offer names what is missing instead of handing you a blank.
    /// </summary>
    public static IReadOnlyList<Offer> Of(IReadOnlyList<IpcSummary> ipcs, int boqLines)
    {
        // Archived certificates do not count, so a project whose IPCs are all archived is offered
        // the same as one with none.
        var anyIpc = IpcNumbers(ipcs).Count > 0;
        // The daily record has no rule here and is always available. Its missing reason is never
        // set.
        return Docs.Select(d => new Offer(d, d switch
        {
            "ipc" or "annex" when !anyIpc => "noIpc",
            "boq" when boqLines <= 0 => "noBoq",
            _ => null,
        })).ToList();
    }

    /// <summary>
    /// The number an offer acts on, worked out once. Prefers
    /// <paramref name="picked"/> (which IPC you chose to judge by), then the
    /// highest unarchived: that is what every export route exports anyway, so
    /// the measured subtitle and the file you open never disagree.
    /// </summary>
    public static int? Pick(IReadOnlyList<IpcSummary> ipcs, int? picked)
    {
        var numbers = IpcNumbers(ipcs);
        // A pick that is archived or absent is ignored rather than rejected, so a stale choice
        // falls back to the default instead of exporting nothing.
        if (picked is int n && numbers.Contains(n)) return n;
        // The list is descending, so index zero is the highest number. Nulls here mean no
        // unarchived IPC exists, e.g. numbers {7, 5} gives 7.
        return numbers.Count > 0 ? numbers[0] : null;
    }
}
