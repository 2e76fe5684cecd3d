using System;
using Talrara.App.Data;
using System.Linq;
using System.Collections.Generic;

namespace Talrara.App.V5;

/// <summary>
/// What the home screen decides — the task order, the dangerous tasks, who
/// sees the portfolio, which lines and bills lead — as pure functions.
/// </summary>
public static class HomeModel
{
    /// <summary>
    /// The tasks a role does first, in the order it does them.
    /// </summary>
    public static IReadOnlyDictionary<RoleKind, IReadOnlyList<string>> First { get; } = new Dictionary<RoleKind, IReadOnlyList<string>>
    {
        [RoleKind.Site] = new[] { "sheet-returned", "sheet-submit", "over-limit", "sync-refused" },
        [RoleKind.Office] = new[] { "sheet-check", "over-limit", "variation-decide", "ipc-returned", "export-failed" },
        [RoleKind.Pm] = new[] { "sheet-approve", "ipc-approve", "variation-decide", "ipc-certify" },
        [RoleKind.Resident] = new[] { "sheet-check", "ipc-approve", "ipc-certify", "sheet-approve" },
        [RoleKind.Finance] = new[] { "ipc-payment", "ipc-certify", "ipc-returned" },
        [RoleKind.Admin] = new[] { "sync-refused", "export-failed", "variation-decide" },
    };

    /// <summary>
    /// The counts a home page shows first — its kind's leading tasks, in its
    /// order, then the rest in their own order, at most four.
    /// </summary>
    public static IReadOnlyList<WorkCount> LeadingCounts(RoleKind kind, IReadOnlyList<WorkCount> counts)
    {
        ArgumentNullException.ThrowIfNull(counts);
        // This throws KeyNotFoundException for a kind missing from First.
        var order = First[kind];
        return counts
            .Select((c, i) => (C: c, I: i, R: Pos(order, c.Kind)))
            .OrderBy(x => x.R < 0 ? 99 : x.R).ThenBy(x => x.I)
            .Select(x => x.C).Take(4).ToList();
    }

    /// <summary>
    /// Where a word stands in a list, compared ordinally, or -1.
    /// </summary>
    public static int Pos(IReadOnlyList<string> list, string s)
    {
        ArgumentNullException.ThrowIfNull(list);
        for (int i = 0; i < list.Count; i++)
        {
            if (string.Equals(list[i], s, StringComparison.Ordinal))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// The tasks that never wait their turn: a limit, a refused sync,
    /// an export that did not come out.
    /// </summary>
    public static bool Danger(string kind) => kind is "over-limit" or "sync-refused" or "export-failed";

    /// <summary>
    /// The roles whose home shows the portfolio.
    /// </summary>
    public static bool SeesPortfolio(RoleKind kind) => kind is RoleKind.Pm or
        RoleKind.Resident or RoleKind.Admin;

    /// <summary>
    /// The one certificate still open: the highest number among those not yet
    /// certified.
    /// </summary>
    public static IpcSummary? NextIpc(IReadOnlyList<IpcSummary>? ipcs)
    {
        if (ipcs is null)
        {
            return null;
        }
        // "certified" and "paid" are excluded, so this is the highest-numbered open certificate.
        // It is null when every one is closed or the list is empty.
        return ipcs.Where(i => i.Status is "draft" or "submitted" or "rejected" or "approved")
            .MaxBy(i => i.No);
    }

    /// <summary>
    /// The lines to bring forward: those in breach first, then those executed
    /// to at least nine tenths of their effective quantity.
    /// </summary>
    public static IReadOnlyList<BoqLine> NearEffective(IReadOnlyList<BoqLine> lines)
    {
        ArgumentNullException.ThrowIfNull(lines);
        var breached = lines.Where(l => l.Breach is not null);
        // Lines in breach are left out here because they already lead the list. A zero or negative
        // effective quantity is skipped, so nothing is compared against a zero threshold. With
        // Effective 200, Executed 180 qualifies.
        var near = lines.Where(l => l.Breach is null && l.Effective > 0m && l.Executed >= .9m * l.Effective);
        return breached.Concat(near).ToList();
    }

    /// <summary>
    /// The lines that carry the most money, largest first.
    /// </summary>
    public static IReadOnlyList<BoqLine> TopByAmount(IReadOnlyList<BoqLine> lines, int n) =>
        (lines ?? Array.Empty<BoqLine>()).OrderByDescending(l => l.Amount).Take(n).ToList();

    /// <summary>
    /// The sheets still open, newest measurement first, each once: reads over several lines can
    /// return the same sheet.
    /// </summary>
    public static IReadOnlyList<Sheet> OpenSheets(IEnumerable<Sheet> sheets) =>
        (sheets ?? Array.Empty<Sheet>()).Where(s => s.Status is "draft" or "measured").DistinctBy(s => s.Id)
            .OrderByDescending(s => s.MeasuredOn).ToList();

    /// <summary>
    /// The greeting for the hour: before noon is morning, from noon it is evening.
    /// </summary>
    public static string GreetingKey(int hour) => hour < 12 ? "home:greeting.morning" : "home:greeting.evening";

    /// <summary>
    /// The active projects, the one open in front of the user first.
    /// </summary>
    public static IReadOnlyList<ProjectSummary> ScopeFirst(IReadOnlyList<ProjectSummary> projects, string projectId)
    {
        ArgumentNullException.ThrowIfNull(projects);
        var live = projects.Where(p => p.Status == "active").ToList();
        var open = new List<ProjectSummary>();
        // Two passes put the open project ahead while keeping the others in their given order. A
        // projectId matching nothing leaves the active list in its original order.
        open.AddRange(live.Where(p => p.Id == projectId));
        open.AddRange(live.Where(p => p.Id != projectId));
        return open;
    }

    /// <summary>
    /// When a certificate came to rest — its last chain step's time, its own
    /// date when there is none.
    /// </summary>
    public static DateTimeOffset WaitingSince(IpcDetail ipc)
    {
        ArgumentNullException.ThrowIfNull(ipc);
        // With an empty chain, this falls back to the certificate's To.
        return ipc.Chain.LastOrDefault()?.At ?? ipc.To;
    }
}
