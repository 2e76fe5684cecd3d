/*
 * Exposes the client's data operations as thin async wrappers that each map one call to an HTTP
 * path under the client's base address. Reads go through ReadAsync, which takes a relative path
 * and a parser that turns the JSON reply into a model. Writes go through WriteAsync, which takes
 * the HTTP method, the path, two fixed strings naming the area and the operation, an optional
 * body, and the reply parser. List and tree reads add the archived flag with Archived. The
 * notification stream bypasses both helpers: it builds and authorises its own request and hands
 * the raw response stream back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Talrara.App.Services.Notify;
using Talrara.App.V5;

namespace Talrara.App.Data;

/// <summary>The live HTTP implementation of <see cref="IDataClient"/>.</summary>
public sealed partial class LiveDataClient
{
    /// <summary>BOQ line; `unit` is the base word, `unitLabel` the operator's trimmed spelling.</summary>
    public Task<WriteOutcome<BoqLine>> AddBoqLineAsync(string projectId, BoqLineDraft draft)
    {
        // The method is not async, so a null draft throws ArgumentNullException straight from the
        // call rather than inside the returned task. Without this check, the field reads below
        // would fail with a NullReferenceException instead.
        ArgumentNullException.ThrowIfNull(draft);
        // The unit goes on the wire twice: the base word from UnitWords.Base and the operator's
        // trimmed spelling as unitLabel. The contract figure uses the invariant culture, so the
        // text sent does not change with the machine's locale.
        return WriteAsync(
            HttpMethod.Post,
            $"projects/{Q(projectId)}/boq/lines",
            "boq",
            "addBoqLine",
            WireV6.Body(
                ("code", EntryDefaults.OrOmit(draft.Code)),
                ("desc", EntryDefaults.OrOmit(draft.Desc)),
                ("unit", UnitWords.Base(draft.Unit)),
                ("unitLabel", draft.Unit.Trim()),
                ("contract", draft.Contract.ToString(CultureInfo.InvariantCulture)),
                ("rate", Money(draft.Rate))),
            Wire.BoqLine);
    }

    /// <summary>A path segment, percent-escaped.</summary>
    private static string Esc51(string s) => Uri.EscapeDataString(s);

    /// <summary>GET projects/{id}/final-account.</summary>
    public Task<ReadOutcome<FinalAccount>> FinalAccountAsync(string projectId) =>
        ReadAsync($"projects/{Esc51(projectId)}/final-account", WireV51.FinalAccount);

    /// <summary>POST projects/{id}/final-account.</summary>
    public Task<WriteOutcome<FinalAccount>> PrepareFinalAccountAsync(
        string projectId, FinalAccountDraft draft)
    {
        // Rejects a null draft synchronously, before any field of it is read to build the body.
        ArgumentNullException.ThrowIfNull(draft);
        // The body is an anonymous object whose property names become the JSON field names. The
        // delay charge per day is rounded to a whole number with halves going away from zero, so
        // 12.5 becomes "13", -12.5 becomes "-13" and 12.4 becomes "12". It is then sent as an
        // invariant-culture string. Both percentages are converted to double before serialisation.
        return WriteAsync(
            HttpMethod.Post,
            $"projects/{Esc51(projectId)}/final-account",
            "final",
            "prepareFinalAccount",
            new
            {
                handoverOn = WireV51.Day(draft.HandoverOn),
                dlpDays = draft.DlpDays,
                handoverReleasePct = (double)draft.HandoverReleasePct,
                delayDays = draft.DelayDays,
                delayPerDay = decimal.Round(draft.DelayPerDay, 0, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture),
                delayCapPct = (double)draft.DelayCapPct,
                note = draft.Note,
            },
            WireV51.FinalAccount);
    }

    /// <summary>
    /// The body holds a single party field with the value exactly as given. The reply is parsed
    /// into a FinalAccount by the same parser that the final-account read uses.
    /// </summary>
    public Task<WriteOutcome<FinalAccount>> AgreeFinalAccountAsync(string projectId, string party) =>
        WriteAsync(
            HttpMethod.Post,
            $"projects/{Esc51(projectId)}/final-account/agree",
            "final",
            "agreeFinalAccount",
            new { party },
            WireV51.FinalAccount);

    /// <summary>
    /// Certification passes a null body, so the request depends only on the project in the path.
    /// </summary>
    public Task<WriteOutcome<FinalAccount>> CertifyFinalAccountAsync(string projectId) =>
        WriteAsync(
            HttpMethod.Post,
            $"projects/{Esc51(projectId)}/final-account/certify",
            "final",
            "certifyFinalAccount",
            null,
            WireV51.FinalAccount);

    /// <summary>
    /// The release date is reduced to a day by WireV51.Day before sending. Unlike the other
    /// final-account writes, the reply is parsed as a single RetentionRelease, not the whole
    /// account.
    /// </summary>
    public Task<WriteOutcome<RetentionRelease>> ReleaseRetentionAsync(
        string projectId, string kind, DateTimeOffset date) =>
        WriteAsync(
            HttpMethod.Post,
            $"projects/{Esc51(projectId)}/final-account/retention-releases",
            "final",
            "releaseRetention",
            new { kind, releaseOn = WireV51.Day(date) },
            WireV51.Release);

    /// <summary>
    /// Reads the notification settings with no query string and no project scope.
    /// </summary>
    public Task<ReadOutcome<NotifyConfig>> NotifyConfigAsync() =>
        ReadAsync("notify/config", WireV51.Config);

    /// <summary>GET notify/events — one page of events after the <paramref name="after"/> cursor,
    /// at most <paramref name="limit"/> of them.</summary>
    public Task<ReadOutcome<NotifyEventPage>> NotifyEventsAsync(long after, int limit = 50) =>
        ReadAsync(
            $"notify/events?after={after.ToString(CultureInfo.InvariantCulture)}" +
            $"&limit={limit.ToString(CultureInfo.InvariantCulture)}&caps=costplus",
            WireV51.EventPage);

    /// <summary>
    /// The platform field is fixed to "windows"; the channel and token are passed through
    /// unchanged.
    /// </summary>
    public Task<WriteOutcome<NotifyDevice>> RegisterNotifyDeviceAsync(string channel, string token) =>
        WriteAsync(
            HttpMethod.Post,
            "notify/devices",
            "notify",
            "registerNotifyDevice",
            new { platform = "windows", channel, token },
            WireV51.Device);

    /// <summary>
    /// WireV51.Prefs parses the reply into a list of preferences; SetNotifyPreferencesAsync reuses
    /// it for its reply.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<NotifyPref>>> NotifyPreferencesAsync() =>
        ReadAsync("notify/preferences", WireV51.Prefs);

    public Task<WriteOutcome<IReadOnlyList<NotifyPref>>> SetNotifyPreferencesAsync(
        IReadOnlyList<NotifyPref> prefs)
    {
        // Rejects a null list before the projection below walks it.
        ArgumentNullException.ThrowIfNull(prefs);
        // Each preference is reduced to its kind and alert, in the order of the input list. An
        // empty list sends an empty preferences array.
        return WriteAsync(
            HttpMethod.Put,
            "notify/preferences",
            "notify",
            "setNotifyPreferences",
            new { preferences = prefs.Select(p => new { kind = p.Kind, alert = p.Alert }).ToArray() },
            WireV51.Prefs);
    }

    /// <summary>POST notify/test — the reply's `event` is the test notification.</summary>
    public Task<WriteOutcome<NotifyEvent>> SendTestNotificationAsync() =>
        WriteAsync(
            HttpMethod.Post,
            "notify/test",
            "notify",
            "sendTestNotification",
            null,
            v => WireV51.Event(Wire.Prop(v, "event") ?? default));

    /// <summary>Opens the server-sent event stream, resuming after <paramref name="after"/> when
    /// given. A refused stream throws <see cref="StreamRefusedException"/>; the caller owns the
    /// returned stream.</summary>
    public async Task<Stream> OpenNotifyStreamAsync(long? after, CancellationToken token)
    {
        using HttpRequestMessage request = new(HttpMethod.Get, "notify/stream?caps=costplus");
        // Asks for a server-sent event stream and marks the request no-cache, so no cache layer
        // answers it with a stored copy.
        request.Headers.Accept.ParseAdd("text/event-stream");
        request.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue { NoCache = true };
        // Last-Event-ID is the standard header for resuming an event stream. It is added only when
        // a cursor is given; with null the header is left off. TryAddWithoutValidation skips
        // HttpClient's header format checks.
        if (after is { } cursor) request.Headers.TryAddWithoutValidation("Last-Event-ID", cursor.ToString(CultureInfo.InvariantCulture));
        await AuthoriseAsync(request, token).ConfigureAwait(false);
        // ResponseHeadersRead makes SendAsync return once the headers arrive, so it does not wait
        // to buffer a body that stays open. On success the response is deliberately not disposed,
        // because that would close the stream returned below.
        HttpResponseMessage response = await _http
            .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token)
            .ConfigureAwait(false);
        // On refusal, the status and the Retry-After delay (measured from the current UTC time)
        // are read before the response is disposed. The exception carries both so the caller can
        // decide when to reconnect.
        if (!response.IsSuccessStatusCode)
        {
            HttpStatusCode status = response.StatusCode;
            TimeSpan? retryAfter = StreamRefusedException.RetryAfterOf(response, DateTimeOffset.UtcNow);
            response.Dispose();
            throw new StreamRefusedException(status, retryAfter);
        }
        // Only the content stream escapes this method. Disposing it is how the caller ends the
        // connection.
        return await response.Content.ReadAsStreamAsync(token).ConfigureAwait(false);
    }

    /// <summary>
    /// Formats an IPC number for a path segment with the invariant culture, so 12 becomes "12" on
    /// any locale.
    /// </summary>
    private static string No6(int no) => no.ToString(CultureInfo.InvariantCulture);

    /// <summary>Append "archived=true" to a list/tree GET (only the Archived view carries it);
    /// "?" vs "&" by whether the path already queries.</summary>
    public static string Archived(string path, bool archived) =>
        archived ? path + (path.Contains('?') ? "&" : "?") + "archived=true" : path;

    // ---- READS --------------------------------------------------------------------------

    public Task<ReadOutcome<IReadOnlyList<ProjectSummary>>> ProjectsAsync(bool archived) =>
        ReadAsync($"projects{Archived("", archived)}", v => (IReadOnlyList<ProjectSummary>)
            [.. v.EnumerateArray().Select(Wire.ProjectSummary)]);

    /// <summary>
    /// Archived is given an empty path here, so it returns either "" or "?archived=true". The
    /// result is then appended after "wbs", giving for example "projects/{id}/wbs?archived=true".
    /// </summary>
    public Task<ReadOutcome<WbsNode>> WbsAsync(string projectId, bool archived) =>
        ReadAsync($"projects/{Esc(projectId)}/wbs{Archived("", archived)}", Wire.WbsNode);

    /// <summary>
    /// EnumerateArray needs the reply root to be a JSON array. Each element is parsed by
    /// Wire.BoqLine, and the cast makes the collection expression build a read-only list.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<BoqLine>>> BoqAsync(string projectId, bool archived) =>
        ReadAsync($"projects/{Esc(projectId)}/boq{Archived("", archived)}", v => (IReadOnlyList<BoqLine>)
            [.. v.EnumerateArray().Select(Wire.BoqLine)]);

    /// <summary>
    /// Same shape as the BOQ read: an array reply mapped element by element, here through
    /// Wire.IpcSummary.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<IpcSummary>>> IpcsAsync(string projectId, bool archived) =>
        ReadAsync($"projects/{Esc(projectId)}/ipcs{Archived("", archived)}", v => (IReadOnlyList<IpcSummary>)
            [.. v.EnumerateArray().Select(Wire.IpcSummary)]);

    /// <summary>
    /// Same array mapping, parsed with Wire.Variation and filtered by the archived flag.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<Variation>>> VariationsAsync(
        string projectId, bool archived) =>
        ReadAsync($"projects/{Esc(projectId)}/variations{Archived("", archived)}",
            v => (IReadOnlyList<Variation>)[.. v.EnumerateArray().Select(Wire.Variation)]);

    /// <summary>
    /// Same array mapping, parsed with Wire.JournalEntry.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<JournalEntryDto>>> JournalAsync(
        string projectId, bool archived) =>
        ReadAsync($"projects/{Esc(projectId)}/journal{Archived("", archived)}",
            v => (IReadOnlyList<JournalEntryDto>)[.. v.EnumerateArray().Select(Wire.JournalEntry)]);

    /// <summary>
    /// The query and the archived flag are folded into the path by ProjectSheetsPath; the paged
    /// reply is parsed by WireV5.SheetPage.
    /// </summary>
    public Task<ReadOutcome<SheetPage>> ProjectSheetsAsync(
        string projectId, SheetQuery? query, bool archived) =>
        ReadAsync(ProjectSheetsPath(projectId, query, archived), WireV5.SheetPage);

    /// <summary>
    /// Builds the query in a fixed order: archived, status, itemCode, mine, cursor, limit. Empty
    /// strings, a null query, Mine false or null and a null Limit add nothing. A Limit of 0 is
    /// still sent as "limit=0". For example, archived true with Limit 20 and nothing else gives
    /// "projects/{id}/sheets?archived=true&amp;limit=20".
    /// </summary>
    private static string ProjectSheetsPath(string projectId, SheetQuery? query, bool archived)
    {
        List<string> queryParts = [];
        if (archived) queryParts.Add("archived=true");
        if (query?.Status is { Length: > 0 } status) queryParts.Add("status=" + Q(status));
        if (query?.ItemCode is { Length: > 0 } itemCode) queryParts.Add("itemCode=" + Q(itemCode));
        if (query?.Mine is true) queryParts.Add("mine=true");
        if (query?.Cursor is { Length: > 0 } cursor) queryParts.Add("cursor=" + Q(cursor));
        if (query?.Limit is { } limit)
            queryParts.Add("limit=" + limit.ToString(CultureInfo.InvariantCulture));

        // The "?" is added only when at least one part exists, so a plain request ends at
        // "/sheets".
        return "projects/" + Q(projectId) + "/sheets" +
            (queryParts.Count > 0 ? "?" + string.Join("&", queryParts) : "");
    }

    // ---- PRICES -------------------------------------------------------------------------

    /// <summary>GET the price rows matching <paramref name="q"/>.</summary>
    public Task<ReadOutcome<IReadOnlyList<PriceRow>>> PricesAsync(PriceQuery q, bool archived) =>
        ReadAsync(PricesPath(q, archived), v => PriceRows(v, q));

    /// <summary>
    /// The organisation read also takes the archived flag, using the same empty-path pattern as the
    /// project reads.
    /// </summary>
    public Task<ReadOutcome<Org>> OrgAsync(bool archived) =>
        ReadAsync($"org{Archived("", archived)}", Wire.Org);

    // ---- WRITES -------------------------------------------------------------------------

    public Task<WriteOutcome<Sheet>> ArchiveSheetLineAsync(string sheetId, string lineId) =>
        WriteAsync(HttpMethod.Post, $"sheets/{Esc(sheetId)}/lines/{Esc(lineId)}/archive",
            "measurement_line", "archiveSheetLine", null, Wire.Sheet);

    /// <summary>
    /// Uses the same area string as archiving a line, and the reply is the whole Sheet rather than
    /// the single line.
    /// </summary>
    public Task<WriteOutcome<Sheet>> RestoreSheetLineAsync(string sheetId, string lineId) =>
        WriteAsync(HttpMethod.Post, $"sheets/{Esc(sheetId)}/lines/{Esc(lineId)}/restore",
            "measurement_line", "restoreSheetLine", null, Wire.Sheet);

    // ---- Sheet lifecycle ----------------------------------------------------------------

    public Task<WriteOutcome<Sheet>> ArchiveSheetAsync(string sheetId) =>
        WriteAsync(HttpMethod.Post, $"sheets/{Esc(sheetId)}/archive",
            "sheet", "archiveSheet", null, Wire.Sheet);

    /// <summary>
    /// Restores a whole sheet with no body; the reply is parsed as a Sheet, like the archive call.
    /// </summary>
    public Task<WriteOutcome<Sheet>> RestoreSheetAsync(string sheetId) =>
        WriteAsync(HttpMethod.Post, $"sheets/{Esc(sheetId)}/restore",
            "sheet", "restoreSheet", null, Wire.Sheet);

    // ---- IPC WRITES ---------------------------------------------------------------------

    /// <summary>POST .../ipcs — creates an IPC; the body comes from the optional draft.</summary>
    public Task<WriteOutcome<IpcDetail>> CreateIpcAsync(string projectId, IpcCreateDraft? draft = null) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/ipcs", "ipc", "createIpc",
            WireV6.IpcCreate(draft), Wire.IpcDetail);

    /// <summary>POST .../ipcs/{no}/settlement — records a settlement IPC with its lines.</summary>
    public Task<WriteOutcome<IpcDetail>> CreateSettlementIpcAsync(
        string projectId, int no, IReadOnlyList<SettlementLineDraft> lines)
    {
        // A null list throws at once; an empty list is passed on to WireV6.Settlement unchanged.
        ArgumentNullException.ThrowIfNull(lines);
        return WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/ipcs/{No6(no)}/settlement",
            "ipc", "createSettlementIpc", WireV6.Settlement(lines), Wire.IpcDetail);
    }

    /// <summary>POST .../ipcs/{no}/archive — discards the IPC; the reply is its summary.</summary>
    public Task<WriteOutcome<IpcSummary>> DiscardIpcAsync(string projectId, int no) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/ipcs/{No6(no)}/archive",
            "ipc", "discardIpc", null, Wire.IpcSummary);

    /// <summary>PATCH a BOQ line by `code`.</summary>
    public Task<WriteOutcome<BoqLine>> UpdateBoqLineAsync(string projectId, string code, BoqLinePatch patch)
    {
        // Rejects a null patch before WireV6.BoqPatch builds the PATCH body from it. The line is
        // addressed by its code in the path.
        ArgumentNullException.ThrowIfNull(patch);
        return WriteAsync(HttpMethod.Patch, $"projects/{Esc(projectId)}/boq/lines/{Esc(code)}",
            "boq_line", "updateBoqLine", WireV6.BoqPatch(patch), Wire.BoqLine);
    }

    /// <summary>POST .../boq/lines/{code}/archive — no body.</summary>
    public Task<WriteOutcome<BoqLine>> ArchiveBoqLineAsync(string projectId, string code) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/boq/lines/{Esc(code)}/archive",
            "boq_line", "archiveBoqLine", null, Wire.BoqLine);

    /// <summary>
    /// Mirrors ArchiveBoqLineAsync with the restore path and operation name. Both send no body and
    /// parse a BoqLine.
    /// </summary>
    public Task<WriteOutcome<BoqLine>> RestoreBoqLineAsync(string projectId, string code) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/boq/lines/{Esc(code)}/restore",
            "boq_line", "restoreBoqLine", null, Wire.BoqLine);

    // ---- Project lifecycle & metadata ---------------------------------------------------

    /// <summary>PATCH project — the fields of <paramref name="patch"/>.</summary>
    public Task<WriteOutcome<ProjectDetail>> UpdateProjectAsync(string projectId, ProjectPatch patch)
    {
        // Rejects a null patch before WireV6.ProjectPatch turns it into the body; the reply is the
        // full project detail.
        ArgumentNullException.ThrowIfNull(patch);
        return WriteAsync(HttpMethod.Patch, $"projects/{Esc(projectId)}",
            "project", "updateProject", WireV6.ProjectPatch(patch), Wire.ProjectDetail);
    }

    /// <summary>POST .../archive with the contract no. to confirm.</summary>
    public Task<WriteOutcome<ProjectDetail>> ArchiveProjectAsync(string projectId, string confirmContractNo) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/archive",
            "project", "archiveProject", new { confirmContractNo }, Wire.ProjectDetail);

    /// <summary>POST .../restore — no body.</summary>
    public Task<WriteOutcome<ProjectDetail>> RestoreProjectAsync(string projectId) =>
        WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/restore",
            "project", "restoreProject", null, Wire.ProjectDetail);

    // ---- Variation lifecycle ------------------------------------------------------------

    /// <summary>POST .../variations/raise — raises a new variation from the draft.</summary>
    public Task<WriteOutcome<Variation>> RaiseVariationAsync(string projectId, VariationRaise draft)
    {
        // Rejects a null draft before WireV6.Raise builds the body; the reply is the created
        // variation.
        ArgumentNullException.ThrowIfNull(draft);
        return WriteAsync(HttpMethod.Post, $"projects/{Esc(projectId)}/variations/raise",
            "variation", "raiseVariation", WireV6.Raise(draft), Wire.Variation);
    }

    /// <summary>PATCH variations/{id} — amends the variation from the patch.</summary>
    public Task<WriteOutcome<Variation>> AmendVariationAsync(string variationId, VariationPatch patch)
    {
        // Rejects a null patch before WireV6.Amend builds the body. The variation is addressed by
        // its own id, with no project in the path.
        ArgumentNullException.ThrowIfNull(patch);
        return WriteAsync(HttpMethod.Patch, $"variations/{Esc(variationId)}",
            "variation", "amendVariation", WireV6.Amend(patch), Wire.Variation);
    }
}
