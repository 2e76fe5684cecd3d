using System.Text.Json;

namespace Talrara.App.Data;

/// <summary>
/// The whole of sync health in one place (F11 §4).
///
/// The same six numbers ask four opinions out across the screens — the
/// sidebar's chip, the project bar, Profile, the page banners — and before
/// this the opinions had drifted. Each screen filtered its own copy of the
/// queue, so the chip sat green on "All saved to Talrara" while the page
/// behind it said "Waiting to send" and the sheet behind that said "Couldn't
/// send", all at once. A user the chip had just reassured went on to close
/// the app (§3 rule 5).
///
/// It drifted for a second reason too. The rows a page is working in come
/// straight off the bridge (<c>TalraraBridge.outboxAll</c>) and are never
/// written to the database — so a count built from the database cannot be the
/// one the page is talking about. <see cref="ForSheets"/> is how a page
/// counts the rows that concern it instead; <see cref="SheetsUnsent"/> says
/// which source that count is fit to speak for.
///
/// The frame's <see cref="Sync"/> answers the chip and Profile. This class
/// holds the arithmetic.
///
/// It names no bridge type: <see cref="Sync"/> reads the three numbers the
/// <see cref="Bridge.ITalraraBridge"/> interface already names (<c>state</c>,
/// <c>queue</c>, <c>queueLocal</c>), and <see cref="ForSheets"/> reads the
/// rows <c>TalraraBridge.outboxAll</c> already returns. Putting this on the
/// interface instead would have obliged the FakeBridge to move with it, for
/// no gain — it holds one item and could not take the fifteen-minute lapse that
/// <see cref="Stale"/> is about.
/// </summary>
public sealed record SyncSummary(
    string State,
    int Pending,
    int Sending,
    int Rejected,
    int Conflict,
    int OlderBuild,
    DateTimeOffset? LastRoundTrip,
    DateTimeOffset? LastContact,
    bool LastFlushOk,
    DateTimeOffset? OldestUnsent)
{
    /// <summary>How long a "waiting to send" state may stand before we believe it.</summary>
    public static readonly TimeSpan StaleAfter = TimeSpan.FromMinutes(15);

    /// <summary>
    /// Anything that has not reached the server — including what this
    /// browser holds but has not yet handed to the machine.
    /// </summary>
    public int Unsent => Pending + Sending + Rejected + Conflict + OlderBuild;

    /// <summary>Rejected, conflicting, or from a build this one is older than: the user is waiting on them.</summary>
    public int NeedsYou => Rejected + Conflict + OlderBuild;

    /// <summary>No more than a moment of work: nothing unsent, and nothing left stuck at closing.</summary>
    public bool SafeToClose => Unsent == 0 && LastFlushOk;

    /// <summary>F11 §4.6 uses this to grey the chip's count rather than recount.</summary>
    public bool Connected => State != "offline" && LastContact.HasValue && LastFlushOk;

    /// <summary>
    /// F11 §4, F.5G — <c>Stale()</c>.
    ///
    /// LastAckAt is the most recent round-trip: successful flush, flush-all,
    /// forced flush, or authenticated heartbeat.
    /// </summary>
    public bool Stale(DateTimeOffset now)
    {
        // Offline is never stale, since nothing is expected to move, and an empty queue has
        // nothing to be late. Both return false before any clock is read.
        if (State == "offline" || Unsent == 0) return false;

        // The baseline is the later of the last round-trip and the oldest unsent row, so a row
        // queued after the last contact starts its own clock. If neither is known, the baseline
        // falls back to now, and the difference is zero, so the state is not stale.
        DateTimeOffset baseline = Later(LastRoundTrip, OldestUnsent) ?? now;
        // This is a strict comparison. With a baseline at 10:00, a time of 10:15 exactly is still
        // fresh and 10:16 is stale.
        return now - baseline > StaleAfter;
    }

    /// <summary>
    /// What the chip and Profile say in a word — F3 §1.3's vocabulary for
    /// the sync chip (§4.1):
    /// online / syncing / offline / stale / checking / unconfirmed.
    ///
    /// Profile reads it now rather than showing it, so it says the same
    /// thing the chip does. F.5G deliberately does not add a diagnostic
    /// state; chip high/low artwork remains a presentation choice.
    /// </summary>
    public string Word(DateTimeOffset now)
    {
        // The order of these checks decides the word. Offline and syncing win over everything
        // else, so a missing heartbeat never shows "checking" while the state says offline.
        if (State == "offline") return "offline";
        if (State == "syncing") return "syncing";
        // With no contact yet, the answer stays "checking" even when LastFlushOk is false, so a
        // failed drain before any heartbeat never reads as "unconfirmed".
        if (!LastContact.HasValue) return "checking";   // no verdict either way yet
        if (LastFlushOk) return Stale(now) ? "stale" : "online";

        // The server answered the heartbeat but a drain then failed. A
        // user should not read that as "check your internet" (§4.2).
        return "unconfirmed";
    }

    /// <summary>Build the summary from the shell's two frames and the rows behind them.</summary>
    public static SyncSummary Of(ConnectionState c, IEnumerable<QueueItem>? queue)
    {
        ArgumentNullException.ThrowIfNull(c);
        // Materialised once, because the queue is read several times below. A lazy sequence would
        // be enumerated again on each pass, and a null queue counts as empty.
        var rows = queue is null ? new List<QueueItem>() : queue.ToList();

        // OpenIn rather than Where: the build-of-record switch already
        // removes an older build's rows from every screen, so a badge that
        // recounted them anyway would speak at rows the user could not reach.
        int Count(string state) => QueueMerge.OpenIn(rows, state).Count;

        // Min over an empty sequence of nullable values gives null rather than throwing, so a
        // queue with nothing open leaves OldestUnsent null.
        DateTimeOffset? oldest = rows
            .Where(q => q.State != "sent" && QueueMerge.Open(q))
            .Select(q => (DateTimeOffset?)q.At)
            .Min();

        // Profile's timestamps and the chip's verdict read the same well;
        // before F.5G round-trip lived in the bridge queue-status frame.
        DateTimeOffset? round = c.LastRoundTrip
            ?? (c.LastSyncAt > DateTimeOffset.UnixEpoch ? c.LastSyncAt : null);

        // Profile's and the chip's verdicts read the same heartbeat.
        DateTimeOffset? contact = c.LastContact
            ?? (c.LastSyncAt > DateTimeOffset.UnixEpoch ? c.LastSyncAt : null);

        // An empty or missing state reads as "online". The "failed" rows land in Rejected and
        // "legacy" rows in OlderBuild, so the wire names and the field names differ.
        return new SyncSummary(
            State: string.IsNullOrEmpty(c.State) ? "online" : c.State,
            Pending: Count("pending"),
            Sending: Count("sending"),
            Rejected: Count("failed"),
            Conflict: Count("conflict"),
            OlderBuild: Count("legacy"),
            LastRoundTrip: round,
            LastContact: contact,
            LastFlushOk: c.FlushOk,
            OldestUnsent: oldest);
    }

    /// <summary>
    /// How many unsent rows concern a given page — the badge its header shows.
    ///
    /// A page gets its rows here rather than from its own database tables.
    /// The database table is written once, way down in
    /// <c>TalraraBridge.flushOnce</c>, on a three-second timer — a push that
    /// was refused is there at once in the well (<c>outboxAll</c>), but in
    /// the tables waits up to three more seconds from there. What paints is
    /// reality as of three seconds ago, and a sync that has beaten on for a
    /// few seconds keeps it that way for as long as it runs. The only figure
    /// no screen had was the sync onto the server at the end of every session
    /// — and a small office is precisely a session of sync: offline all day,
    /// rectify at 6pm. <c>TalraraBridge.outboxAll</c> carries the bclLog
    /// corrections and whatever sync has not reached the database yet, so it
    /// is the same list the queue drawer prints and the same one
    /// <see cref="Sync"/> counts out of.
    ///
    /// Two kinds concern this project's page:
    /// <list type="bullet">
    /// <item><description>its saveSheet pushes — the page echoes its projectId
    /// and its build with every one, and the payload is the body the server
    /// was shown, not this browser's own opinion of delivery
    /// (<see cref="QueueMerge.ReachedServer"/>);</description></item>
    /// <item><description>a measurement_line push for a sheet it has open (the
    /// paste buttons, §Sheet/markPrinted).</description></item>
    /// </list>
    /// The attendance screen's cells are timelog rows with no projectId, and a
    /// page's table names its two tiers (§Attendance) — project rows and staff
    /// rows — so neither kind is this badge's to count.
    /// </summary>
    public static int ForSheets(IEnumerable<OutboxOp>? rows, IEnumerable<string> sheetIds, string? projectId = null)
    {
        // A null list counts as zero unsent, which is the same answer an unread well gives a
        // badge.
        if (rows is null) return 0;

        // A blank row speaks for nothing (QueueMerge.Open's definition), and
        // saying it would be the same I4 miscount — the Dart page's count
        // kept its open entries, so the port does too.
        var open = rows
            .Where(op => !string.IsNullOrEmpty(op.Method) && !string.IsNullOrEmpty(op.Path))
            .ToList();

        // Ids compare ordinally, so they are case-sensitive. A null sheetIds is treated as empty,
        // which still lets the projectId step below supply ids.
        var ids = new HashSet<string>(sheetIds ?? Array.Empty<string>(), StringComparer.Ordinal);
        if (!string.IsNullOrEmpty(projectId))
        {
            // A create persists the id it will PATCH under. The effect is
            // returned before the fetch lands, and a table edit or a hole
            // stamp can run before it does — an edit of a row the server
            // already holds (the hole query returns null for one the page
            // has not loaded yet), so without this the badge stays silent
            // until the window closes. The projectId names the page, and
            // the id is the build's own.
            foreach (var op in open)
                if (op.Operation == "saveSheet" && ProjectOf(op) == projectId)
                    if (SheetOf(op) is { } id) ids.Add(id);
        }

        // With no sheet to match, nothing can be counted, so the rows are never parsed.
        if (ids.Count == 0) return 0;

        // Each open row is counted once even when several share a sheet. Three lines on one sheet
        // give a count of 3.
        return open.Count(op => SheetOf(op) is { } id && ids.Contains(id));
    }

    /// <summary>
    /// Whether a page's own tally is a fact or a guess — F11 §4.
    ///
    /// When the page's rows could not be read, the page has no tally of its
    /// own and shows the whole well's unsent count, which is never taken as
    /// real. When they were read, the tally is the rows that concern its
    /// sheets (<see cref="ForSheets"/>), and it is taken as real only when
    /// nothing is out.
    /// </summary>
    public static (int Unsent, bool CountIsReal) SheetsUnsent(
        bool pageRead, SyncSummary sync, IEnumerable<OutboxOp>? rows,
        IEnumerable<string> sheetIds, string? projectId)
    {
        ArgumentNullException.ThrowIfNull(sync);
        // An unread page gets the whole well's count, flagged as not real, even when that count is
        // zero.
        if (!pageRead) return (sync.Unsent, false);

        int n = ForSheets(rows, sheetIds, projectId);
        // Only a zero is taken as fact. Any positive tally is shown but stays a guess.
        return (n, n == 0);
    }

    // The projectId a saveSheet PATCH carries in its payload — the same
    // title-tolerant read TalraraBridge.saveSheet makes of its body.
    internal static string? ProjectOf(OutboxOp op)
    {
        // A missing payload names no project, so such a push never adds a sheet id.
        if (string.IsNullOrEmpty(op.Payload)) return null;
        try
        {
            // The parse is disposed on exit because JsonDocument rents pooled buffers.
            using var doc = JsonDocument.Parse(op.Payload);
            return doc.RootElement.ValueKind == JsonValueKind.Object
                && doc.RootElement.TryGetProperty("projectId", out var v)
                && v.ValueKind == JsonValueKind.String
                ? v.GetString() : null;
        }
        catch (JsonException) { return null; }
    }

    // The row's sheet id: a saveSheet carries it in its payload (which may be
    // a hole stamp rather than a build); any other kind reads the id out of
    // its own path segment.
    internal static string? SheetOf(OutboxOp op)
    {
        // Runs over the tallies, against rows any page wrote — one that does
        // not parse speaks for no sheet rather than taking the badge down with it.
        if (op.Operation == "saveSheet" && !string.IsNullOrEmpty(op.Payload))
        {
            try
            {
                // A payload that parses but is not an object, or that has a blank or non-string
                // id, falls through to the path just like a parse failure.
                using var doc = JsonDocument.Parse(op.Payload);
                if (doc.RootElement.ValueKind == JsonValueKind.Object
                    && doc.RootElement.TryGetProperty("id", out var v)
                    && v.ValueKind == JsonValueKind.String
                    && v.GetString() is { Length: > 0 } id)
                    return id;
            }
            catch (JsonException) { /* read the path instead */ }
        }

        // Only saveSheet and measurement_line rows can name a sheet. Every other kind returns null
        // and is never counted.
        if (op.Operation != "saveSheet" && op.Entity != "measurement_line") return null;

        // Empty segments are dropped, so "/sheets/abc", "sheets/abc" and "sheets//abc" all yield
        // the same id.
        var seg = (op.Path ?? string.Empty).Split('/', StringSplitOptions.RemoveEmptyEntries);
        if (seg.Length < 2 || seg[0] != "sheets") return null;
        // The segment is unescaped so that it matches the ids a page holds. For example, "a%20b"
        // is read as "a b".
        return Uri.UnescapeDataString(seg[1]);
    }

    /// <summary>
    /// Null loses to any value, so the later known time wins. When both are null, the result is
    /// null.
    /// </summary>
    private static DateTimeOffset? Later(DateTimeOffset? a, DateTimeOffset? b)
        => a is null ? b : b is null ? a : a > b ? a : b;
}

/// <summary>
/// Something that can answer the shell's question — "is everything saved?"
///
/// Having one name for the seam changes nothing about where the number comes
/// from: the chip still confirms it against the server (F11 §4.3). Until now
/// the contract was simply whatever every DataService happened to carry.
/// </summary>
public interface ISyncSource
{
    /// <summary>
    /// Every unsent row of the open project — this browser's own hold first
    /// (<c>TalraraBridge.outboxAll</c>), deduped against the project's queue
    /// (<c>ITalraraBridge.FetchProjectQueue</c>) — so a page's badge counts what
    /// the page shows rather than the three-second database copy. Ordered the
    /// way the drawer orders it. Empty until the well is read once, which is
    /// the same as "nothing unsent" to a badge.
    ///
    /// Read rather than awaited: a page does not re-render on a settled read
    /// (F3 §3.6), and the Dart page's bridge did not either.
    /// </summary>
    public IReadOnlyList<OutboxOp> DeviceRows() => Array.Empty<OutboxOp>();

    /// <summary>
    /// The current answer. F.5H moved round-trip, flush, and sync state onto
    /// tiny bridge frames; it no longer recomputes queue diagnostics.
    /// </summary>
    SyncSummary Sync();
}
