using System.Globalization;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Talrara.App.Services;
using Talrara.App.V5;

namespace Talrara.App.Data;

/// <summary>
/// The Worker-backed client. Reads go straight to the Worker. Writes are sent online or kept in
/// the device outbox, which replay drains in enqueue order.
/// </summary>
public sealed partial class LiveDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, ISyncSource, IDisposable, IR12DataClient, IContractClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>
    /// Maps a replay answer to its fate. 401 asks for sign-in, timeouts, too-early,
    /// upgrade-required, rate limits and any 5xx are retried later, and every other status (404,
    /// 409 or 422, for example) is refused and held.
    /// </summary>
    internal static Fate Settle(HttpStatusCode status) => (int)status switch
    {
        401 => Fate.SignIn,
        408 or 425 or 426 or 429 => Fate.Wait,
        >= 500 => Fate.Wait,
        _ => Fate.Refused,
    };

    /// <summary>Checks the link, replays and reads the server queue on an interval while this runs
    /// (<see cref="Loop"/>). Idempotent to call again.</summary>
    public void StartReplay(TimeSpan every)
    {
        // A second call while a loop exists does nothing, so intervals never stack; the loop runs
        // until its token is cancelled.
        if (_replayLoop is not null) return;
        _replayLoop = new CancellationTokenSource();
        _ = Loop(every, _replayLoop.Token);
    }

    /// <summary>
    /// Sends queued writes in enqueue order, at most fifty per drain, and settles each one's fate.
    /// Returns how many were accepted. 408/425/426/429 and 5xx stop the drain and stay queued.
    /// 401 stops it for sign-in. Any other refusal becomes a held row that the user discards or
    /// corrects.
    /// </summary>
    public async Task<int> ReplayAsync(CancellationToken token = default)
    {
        // One drain at a time: a second concurrent drain would re-send what the first left pending.
        if (!await _replaying.WaitAsync(0, token).ConfigureAwait(false)) return 0;
        var taken = 0;
        try
        {
            // Rows held only because they were saved over go back to pending before the drain, so
            // a row that another save superseded gets its turn again instead of staying held.
            foreach (var op in _outbox.All().Where(SavedOver.HeldForIt)) _outbox.Release(op.ClientOpId);
            var session = Account?.Invoke();
            // Up to 500 due rows are read, and those the current session may not send are dropped
            // before the cap of fifty, so rows from another account never use up this drain's
            // quota.
            foreach (var op in _outbox.Pending(DateTimeOffset.UtcNow, 500).Where(o => OutboxAccount.MaySend(o, session)).Take(50))
            {
                token.ThrowIfCancellationRequested();
                // Approval needs a connection, so such an operation is held rather than resent.
                if (OnlineOnly.Is(op.Operation)) { _outbox.Hold(op.ClientOpId, "الاعتماد يحتاج اتصالاً: اعتمد وأنت متصل"); continue; }
                // A row recorded without a method or path cannot be replayed; it is held rather than guessed.
                if (op.Method is not { Length: >0 } verb || op.Path is not { Length: >0 } path) { _outbox.Hold(op.ClientOpId, op.LastError ?? Refused.Text); continue; }
                var (fate, message, stateful) = await ApplyWriteAsync(op, new HttpMethod(verb), path, token).ConfigureAwait(false);
                switch (fate)
                {
                    case Fate.Refused:
                        // A refused row is held and the loop moves on, since one refusal should
                        // not block the rows behind it; the stateful flag goes with the hold.
                        _outbox.Hold(op.ClientOpId, message ?? Refused.Text, stateful);
                        Flushed(true);
                        continue;
                    case Fate.Wait:
                    case Fate.SignIn:
                        Flushed(false);
                        // Returning here leaves this row and every later one queued, which keeps
                        // enqueue order: a later write never reaches the Worker ahead of an
                        // earlier one that is still waiting.
                        return taken;
                    default:
                        _outbox.Acknowledge(op.ClientOpId);
                        Flushed(true);
                        taken++;
                        break;
                }
            }
        }
        finally { _replaying.Release(); }
        // The drain semaphore is already released here, so stamping the sync time never holds up
        // another drain; it happens only when something was accepted, and not at all on the early
        // return for Wait or SignIn.
        if (taken > 0) SetConnection(_connection with { LastSyncAt = DateTimeOffset.UtcNow });
        return taken;
    }

    /// <summary>All queued operations on this device, held ones included, as queue rows.</summary>
    public IReadOnlyList<QueueItem> LocalQueue()
    {
        var local = new List<QueueItem>();
        local.AddRange(_outbox.All().Select(op => new QueueItem(op.ClientOpId, op.Entity,
            RowLabel(op, id => _sheetRefs.TryGetValue(id, out var reference) ? reference : null), op.LastError ?? string.Empty, op.QueuedAt,
            StateOf(op), op.Attempts, [DiscardLosesFor(op)]) { Local = true, HeldKind = op.Held ? op.HeldKind : null }));
        return local;
    }

    /// <summary>The rows themselves, for the panel's local tab to hold and to release.</summary>
    public IReadOnlyList<OutboxOp> DeviceRows() => _outbox.All();

    /// <summary>
    /// What an operation is called on a row. The row shows the operation's label, then what the
    /// payload says it concerns. For a saved sheet, that is the sheet reference and the item.
    /// </summary>
    public static string RowLabel(OutboxOp op, Func<string, string?> sheetRef)
    {
        ArgumentNullException.ThrowIfNull(op);
        ArgumentNullException.ThrowIfNull(sheetRef);
        var head = OperationLabel(op.Operation);
        try
        {
            // A payload that is missing or empty gives no document; malformed JSON throws and
            // falls back to the bare label in the catch below.
            using var document = op.Payload is { Length: > 0 } text ? JsonDocument.Parse(text) : null;
            var body = document?.RootElement is { ValueKind: JsonValueKind.Object } root ? root : default;
            if (op.Operation == "saveSheet")
            {
                if (body.ValueKind != JsonValueKind.Object) return head;
                var item = Wire.Str(body, "itemCode");
                var id = Wire.Str(body, "id");
                // The sheet reference is looked up only when the payload has an id; "ref · item"
                // is shown when both are known, otherwise whichever one is present.
                var sheets = id.Length > 0 ? sheetRef(id) : null;
                var reference = (sheets, item) switch
                {
                    ({ Length: > 0 }, { Length: > 0 }) => $"{sheets} · {item}",
                    ({ Length: > 0 } s, _) => s,
                    (_, { Length: > 0 } i) => i,
                    _ => string.Empty,
                };
                return reference.Length > 0 ? $"{head} — {reference}" : head;
            }
            var detail = ItemOf(op, body);
            return detail.Length > 0 ? $"{head} — {detail}" : head;
        }
        catch (JsonException) { return head; }
    }

    /// <summary>The item an operation concerns, as the payload or path gives it, kept to one short line.</summary>
    internal static string ItemOf(OutboxOp op, JsonElement body)
    {
        ArgumentNullException.ThrowIfNull(op);
        var has = body.ValueKind == JsonValueKind.Object;
        string S(string key) => has ? Wire.Str(body, key) : string.Empty;
        var (code, text) = op.Operation switch
        {
            "addBoqLine" => (S("code"), S("desc")),
            "updateBoqLine" => (LastSegment(op.Path), S("desc")),
            "createPrice" => (string.Empty, S("item")),
            "saveCostLine" => (string.Empty, S("description")),
            "submitVariation" or "raiseVariation" => (S("itemCode"), string.Empty),
            "updateProject" or "createProject" => (string.Empty, S("name")),
            "createIpc" when S("to") is { Length: > 0 } to => (string.Empty, V5Copy.Current.T("shell:r8.queue.ipcTo", ("date", to))),
            _ => (string.Empty, string.Empty),
        };
        // Each part is capped at 40 runes, so a joined detail is at most about 83 characters.
        code = QueueText(code, 40);
        text = QueueText(text, 40);
        if (code.Length > 0 && text.Length > 0) return $"{code} · {text}";
        return code.Length > 0 ? code : text;
    }

    /// <summary>The last non-empty segment of a path, unescaped.</summary>
    private static string LastSegment(string? path)
    {
        if (path is not { Length: > 0 }) return string.Empty;
        var segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
        // Empty segments are skipped, so "boq/lines/A%2F1/" gives "A/1".
        return segments.Length > 0 ? Uri.UnescapeDataString(segments[^1]) : string.Empty;
    }

    /// <summary>
    /// Makes text fit on one line of a queue row. Line breaks become spaces, and control and bidi
    /// override characters are removed. Text longer than <paramref name="max"/> characters is
    /// shortened and ends with an ellipsis.
    /// </summary>
    internal static string QueueText(string? s, int max)
    {
        if (string.IsNullOrWhiteSpace(s)) return string.Empty;
        var single = new System.Text.StringBuilder(s.Length);
        foreach (var r in s.EnumerateRunes())
        {
            var v = r.Value;
            // Tab, line feed, vertical tab, form feed, carriage return, NEL and the Unicode line
            // and paragraph separators each become one space, so a multi-line description stays on
            // one row.
            if (v is 9 or 10 or 11 or 12 or 13 or 133 or 0x2028 or 0x2029) single.Append(' ');
            else if (v < 32) { }
            else if ((v >= 127 && v <= 159) || v is >= 8234 and <= 8238 or >= 8294 and <= 8297 || v == 0xFFFD) { }
            else single.Append(r);
        }
        var one = single.ToString().Trim();
        var runes = new List<System.Text.Rune>();
        foreach (var r in one.EnumerateRunes()) runes.Add(r);
        // The cut counts runes, not UTF-16 units, so a surrogate pair is never split. With max 40,
        // a 45-rune text keeps 40 runes, trims them and adds "…".
        return runes.Count > max
            ? string.Concat(runes.Take(max).Select(x => x.ToString())).Trim() + "…"
            : one;
    }

    /// <summary>
    /// The words shown for discarding a row. They depend on whether the row was saved over or
    /// refused, or whether it simply never reached the server.
    /// </summary>
    public static string DiscardLosesFor(OutboxOp op)
    {
        ArgumentNullException.ThrowIfNull(op);
        if (SavedOver.HeldForIt(op)) return DiscardSavedOver;
        // A held row that is failed always gets the refused wording, never the generic one.
        return op.Held && StateOf(op) == "failed" ? DiscardRefused : DiscardLoses; // never generic while failed
    }

    private static string DiscardRefused => V5Copy.Current.T("shell:r7sync.discardRefused");

    private static string DiscardSavedOver => V5Copy.Current.T("shell:r7sync.discardSavedOver");

    /// <summary>
    /// Gives a row's state. A row without a method or path is "legacy", a held row is "failed",
    /// and any other row is "pending".
    /// </summary>
    public static string StateOf(OutboxOp op)
    {
        ArgumentNullException.ThrowIfNull(op);
        // A row missing either its method or its path counts as legacy, even when it is held.
        if (op.Method is not { Length: > 0 } || op.Path is not { Length: > 0 }) return "legacy";
        return op.Held ? "failed" : "pending";
    }

    /// <summary>Discards the rows an older build queued without a method or path; returns how many.</summary>
    public int DiscardOlderBuild()
    {
        var discarded = 0;
        foreach (var op in _outbox.All().Where(o => StateOf(o) == "legacy"))
        {
            // Acknowledging removes the row in the same way an accepted send does.
            _outbox.Acknowledge(op.ClientOpId);
            discarded++;
        }
        return discarded;
    }

    /// <summary>The Arabic label of a queued operation.</summary>
    public static string OperationLabel(string? operation) => operation switch
    {
        "createProject" => "إنشاء مشروع",
        "updateProject" => "تعديل مشروع",
        "saveSheet" => "حفظ ذرعة",
        "archiveSheetLine" => "حذف سطر ذرعة",
        "restoreSheetLine" => "استعادة سطر ذرعة",
        "transitionSheet" or "endorseSheet" => "تغيير حالة ذرعة",
        "addBoqLine" => "إضافة بند",
        "updateBoqLine" => "تعديل بند",
        "createPrice" => "إضافة سعر",
        "copyPrice" => "نسخ سعر",
        "createJournalEntry" => "إضافة قيد يومية",
        "updateJournalEntry" or "correctJournalEntry" => "قيد يومي",
        "saveDailyLog" => "حفظ اليومية",
        "submitVariation" => "تقديم أمر تغيير",
        "raiseVariation" => "إنشاء أمر تغيير",
        "amendVariation" => "أمر تغيير",
        "recordPayment" => "دفعة",
        "createIpc" => "إنشاء مستخلص",
        "createSettlementIpc" => "مستخلص تسوية",
        "issueIpc" => "إصدار مستخلص",
        "submitIpc" => "تقديم مستخلص",
        "saveCostLine" => "إضافة بند كلفة",
        "archiveCostLine" => "حذف بند كلفة",
        "reviewCostLine" => "مراجعة بند كلفة",
        "resolveConflict" => "حلّ تعارض",
        "saveSettings" => "إعدادات المؤسسة",
        "invitePerson" => "دعوة عضو",
        _ => "تعديل محفوظ على هذا الجهاز",
    };

    private async Task<WriteOutcome<T>> WriteOnlineAsync<T>(
        HttpMethod method, string path, object? payload, Func<JsonElement, T> map,
        string opId, CancellationToken token = default, ReadError? offline = null, bool live = false)
    {
        // Every transport or parse failure below is reported as this refusal, the caller's own
        // offline wording when one is given.
        var gone = offline ?? OnlineOnly.Refusal;
        JsonElement? body;
        try
        {
            using var request = new HttpRequestMessage(method, path);
            await AuthoriseAsync(request, token).ConfigureAwait(false);

            // The same key for every retry of one operation, so the Worker applies it once.
            request.Headers.TryAddWithoutValidation("Idempotency-Key", IdempotencyKey(opId));

            // Only attended writes carry the live header.
            if (live) request.Headers.TryAddWithoutValidation(LiveHeader, "1");

            if (payload is not null)
                request.Content = JsonContent.Create(payload);

            using var response = await _http.SendAsync(request, token).ConfigureAwait(false);

            // A 503 counts as maintenance only with the maintenance header or while the tracker is
            // already on; otherwise it goes through the transport mapping like any other status.
            if (response.StatusCode == HttpStatusCode.ServiceUnavailable && (response.Headers.Contains("X-Talrara-Maintenance") || MaintenanceTracker.On))
                return new WriteOutcome<T>.Error(MaintenanceTracker.Refusal());
            var transport = Transport(response.StatusCode);
            if (transport is not null)
            {
                var named = await RefusalAsync(response, transport, token).ConfigureAwait(false);
                // An unreachable answer reads as this write's own offline refusal.
                return new WriteOutcome<T>.Error(ReferenceEquals(named, Unreachable) ? gone : named);
            }
            body = await ParseAsync(response, token).ConfigureAwait(false);
        }
        catch (HttpRequestException)
        {
            return new WriteOutcome<T>.Error(gone);
        }
        catch (TaskCanceledException)
        {
            // A cancelled token or an HTTP timeout both arrive here and are reported as offline,
            // not rethrown.
            return new WriteOutcome<T>.Error(gone);
        }
        catch (JsonException)
        {
            return new WriteOutcome<T>.Error(gone);
        }

        // An empty response body parses to null and is treated as offline, not as success.
        if (body is not { } json) return new WriteOutcome<T>.Error(gone);

        return Wire.Str(json, "kind") switch
        {
            "ok" => new WriteOutcome<T>.Ok(map(Wire.Prop(json, "value").GetValueOrDefault())),
            "locked" => new WriteOutcome<T>.Locked(Wire.Lock(Wire.Prop(json, "lock").GetValueOrDefault())),
            "blocked" => new WriteOutcome<T>.Blocked(Wire.Breach(Wire.Prop(json, "breach").GetValueOrDefault())),
            "denied" => new WriteOutcome<T>.Denied(Wire.Denial(Wire.Prop(json, "denial").GetValueOrDefault())),
            "error" => new WriteOutcome<T>.Error(Wire.Error(Wire.Prop(json, "error").GetValueOrDefault())),
            _ => new WriteOutcome<T>.Error(gone),
        };
    }

    private async ValueTask AuthoriseAsync(HttpRequestMessage request, CancellationToken token = default)
    {
        if (_bearer is null) return;
        // A failure to fetch a token propagates rather than the request going out bare.
        var value = await _bearer(token).ConfigureAwait(false);
        // An empty token leaves the request without an Authorization header instead of sending an
        // empty bearer.
        if (!string.IsNullOrEmpty(value))
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", value);
    }

    /// <summary>
    /// Gives the words for a password-change refusal. The Worker's own words are used when they
    /// are in Arabic, and the shell's words otherwise. Returns null when the answer is not that
    /// refusal.
    /// </summary>
    public static string? PasswordGateWords(int status, string body) =>
        !SessionProblem.IsPasswordChangeRequired(status, body)
            ? null
            : SessionProblem.Of(body).Item2 is { } words
              && words.Any(ch => ch is >= '\u0600' and <= '\u06ff')
                ? words
                : C.T("shell:r13.passwordGate.text");

    private static async Task<JsonElement?> ParseAsync(HttpResponseMessage response, CancellationToken token = default)
    {
        var text = await response.Content.ReadAsStringAsync(token).ConfigureAwait(false);
        if (text.Length == 0) return null;
        using var document = JsonDocument.Parse(text);
        // Cloned because the document is disposed when this method returns.
        return document.RootElement.Clone();
    }

    /// <summary>How a status reads as a transport refusal; null for success.</summary>
    public static ReadError? Transport(HttpStatusCode status) => status switch
    {
        HttpStatusCode.OK or HttpStatusCode.Created or HttpStatusCode.Accepted => null,
        HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden => Unauthorized,
        HttpStatusCode.NotFound => NotFound,
        // 426: the Worker wants a newer build.
        HttpStatusCode.UpgradeRequired => UpdateRequired,
        HttpStatusCode.InternalServerError or HttpStatusCode.NotImplemented => ServerFault,
        _ => (int)status is >= 400 and < 500 and not 408 and not 425 and not 429
            ? Refused : Unreachable,
    };

    private static string Esc(string s) => Uri.EscapeDataString(s);

    /// <summary>
    /// Whether a path addresses no project. That is the case when the project segment or
    /// <c>projectId=</c> is empty, or, on reads, for the price list without a
    /// <c>projectId=</c>.
    /// </summary>
    internal static bool NoProject(string path, bool read = true) =>
        path.StartsWith("projects//", StringComparison.Ordinal)
        || path == "projects/" || path.StartsWith("projects/?", StringComparison.Ordinal)
        || path.EndsWith("projectId=", StringComparison.Ordinal) || path.Contains("projectId=&", StringComparison.Ordinal)
        || path == "activity/project/" || path.StartsWith("activity/project/?", StringComparison.Ordinal)
        || (read && path.StartsWith("prices", StringComparison.Ordinal) && (path.Length == 6 || path[6] == '?') && !path.Contains("projectId=", StringComparison.Ordinal));

    private static string Day(DateTimeOffset d) => Wire.IsoDay(d);

    /// <summary>
    /// Invariant culture keeps the decimal point as "." whatever the user's locale.
    /// </summary>
    private static string Num(decimal d) => d.ToString(CultureInfo.InvariantCulture);

    public Task<ReadOutcome<IReadOnlyList<ProjectSummary>>> ProjectsAsync()
        => ReadAsync("projects", v => (IReadOnlyList<ProjectSummary>)[.. v.EnumerateArray().Select(Wire.ProjectSummary)]);

    public Task<ReadOutcome<ProjectDetail>> ProjectAsync(string id)
        => ReadAsync($"projects/{Esc(id)}", Wire.ProjectDetail);

    public Task<ReadOutcome<WbsNode>> WbsAsync(string id) => ReadAsync($"projects/{Esc(id)}/wbs", Wire.WbsNode);

    public Task<ReadOutcome<Dashboard>> DashboardAsync(string id) => ReadAsync($"projects/{Esc(id)}/dashboard", Wire.Dashboard);

    public Task<ReadOutcome<IReadOnlyList<Alert>>> AttentionAsync(string id)
        => ReadAsync($"projects/{Esc(id)}/attention", v => (IReadOnlyList<Alert>)[.. v.EnumerateArray().Select(Wire.Alert)]);

    public Task<ReadOutcome<IReadOnlyList<BoqLine>>> BoqAsync(string id)
        => ReadAsync($"projects/{Esc(id)}/boq", v => (IReadOnlyList<BoqLine>)[.. v.EnumerateArray().Select(Wire.BoqLine)]);

    public Task<ReadOutcome<BoqTotals>> BoqTotalsAsync(string id) => ReadAsync($"projects/{Esc(id)}/boq/totals", Wire.BoqTotals);

    public Task<ReadOutcome<IReadOnlyList<Sheet>>> SheetsAsync(string id, string code) =>
        ReadAsync($"projects/{Esc(id)}/items/{Esc(code)}/sheets",
            v => (IReadOnlyList<Sheet>)[.. v.EnumerateArray().Select(Wire.Sheet)]);
}
