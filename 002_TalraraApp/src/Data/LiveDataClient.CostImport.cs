using System.Globalization;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Talrara.App.V5;

namespace Talrara.App.Data;

/// <summary>
/// The online data client. It speaks the server's data contract, the same JSON
/// wire the web client speaks, and writes through the shared <see cref="IOutbox"/>,
/// so a write made off the server is queued and replayed on the way back.
/// </summary>
/// <remarks>
/// Every endpoint below is a documented API route; the field names on the wire are
/// the contract's own.
/// </remarks>
public sealed partial class LiveDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, ISyncSource, IDisposable, IR12DataClient, IContractClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    // ---------------------------------------------------------------------
    // Import commit.
    // ---------------------------------------------------------------------

    public Task<WriteOutcome<ProjectDetail>> CreateProjectOnBasisAsync(ProjectDraft draft, string basis, CostPlusConversion? costPlus = null) =>
        WriteAsync(HttpMethod.Post, "projects", "project", "createProject",
            WireMoneyTerms.CreateOnBasisBody(draft, basis, costPlus), Wire.ProjectDetail);

    /// <summary>
    /// Multipart upload of the picked file as <c>file</c> plus its name as <c>fileName</c> (the server reads the latter — never the multipart part's own name); the response is unwrapped by kind.
    /// </summary>
    public async Task<PreviewOutcome<CostImportPreview>> PreviewCostImportAsync(string projectId, byte[] data, string fileName)
    {
        // Only the bytes are required; a null or blank file name falls back to "ledger.csv" so the
        // multipart part, its content type and the fileName field always carry a name.
        ArgumentNullException.ThrowIfNull(data);
        var name = (fileName ?? string.Empty).Trim();
        var shown = name.Length > 0 ? name : "ledger.csv";
        try
        {
            // The fixed ImportBoundary keeps the multipart body identical for identical input
            // rather than varying with a generated boundary.
            using var form = new MultipartFormDataContent(ImportBoundary);
            var file = new ByteArrayContent(data);
            // The content type is chosen from the shown name, so a blank name is typed as the
            // fallback CSV.
            file.Headers.ContentType = new MediaTypeHeaderValue(CostPlusImportModel.ContentType(shown));
            form.Add(file, "file", shown);
            // The name is sent twice: once as the file part's own filename and once as a separate
            // fileName field, because the server reads only the field.
            form.Add(new StringContent(shown), "fileName");
            using var request = new HttpRequestMessage(HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/import/preview") { Content = form };
            await AuthoriseAsync(request).ConfigureAwait(false);
            using var response = await _http.SendAsync(request).ConfigureAwait(false);
            // A 404 here means the import route is not offered for this project or role, so it
            // becomes a fixed explanation with an OK button rather than a retry prompt.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return new PreviewOutcome<CostImportPreview>.Failed(
                    "الاستيراد غير متاح هنا",
                    "استيراد دفتر المصاريف لمشاريع الكلفة زائد الأتعاب، ولأدوار المؤسسة: المالك والمدير ومهندس المكتب الفني والمحاسب.",
                    "حسناً");
            }
            // 413 is checked before the generic transport mapping so an oversized upload gets the
            // "too-large" wording and a pick-another-file action instead of a retry.
            if (response.StatusCode == HttpStatusCode.RequestEntityTooLarge) return Unreadable("too-large");
            var transport = Transport(response.StatusCode);
            if (transport is not null)
            {
                var reason = await RefusalAsync(response, transport).ConfigureAwait(false);
                // An unreachable server is reported as the endpoint schema error; any other
                // refusal keeps the server's own words and offers a retry.
                return reason == Unreachable ? ImportOfflinePreview() : new PreviewOutcome<CostImportPreview>.Failed(reason.Words, reason.Text, "إعادة المحاولة");
            }
            // A body that cannot be parsed is treated like an unreachable endpoint, not as an
            // unreadable file.
            if (await ParseAsync(response).ConfigureAwait(false) is not { } root) return ImportOfflinePreview();
            // Only "ok" carries a preview; "failed" maps its failure code through Unreadable, and
            // any other kind falls to the generic unreadable message.
            return Wire.Str(root, "kind") switch
            {
                "ok" => new PreviewOutcome<CostImportPreview>.Ok(WireCostImport.Preview(Wire.Prop(root, "value").GetValueOrDefault())),
                "failed" => Unreadable(Wire.Str(root, "failure")),
                _ => Unreadable(string.Empty),
            };
        }
        catch (Exception exception) when (exception is HttpRequestException or TaskCanceledException) { return ImportOfflinePreview(); }
        catch (JsonException) { return Unreadable(string.Empty); }
    }

    /// <summary>
    /// Maps the server's failure code to the dialog text. Only "too-large" and "empty" have their
    /// own wording; every other code, including an empty string, gets the generic cannot-read
    /// message. Each result offers to choose another file.
    /// </summary>
    internal static PreviewOutcome<CostImportPreview> Unreadable(string failure) => failure switch
    {
        "too-large" => new PreviewOutcome<CostImportPreview>.Failed(
            "الملف أكبر من المسموح",
            "يُستورد حتى ألفي سطر في الملف الواحد. قسّم الدفتر على ملفين واستورد كلاً منهما.",
            "اختر ملفاً آخر"),
        "empty" => new PreviewOutcome<CostImportPreview>.Failed(
            "لا أسطر في الملف",
            "لم يُعثر على أي مصروف تحت رؤوس الأعمدة. تحقّق من أن الورقة الأولى هي دفتر المصاريف.",
            "اختر ملفاً آخر"),
        _ => new PreviewOutcome<CostImportPreview>.Failed(
            "تعذّرت قراءة الملف",
            "يُقرأ ملف CSV أو Excel (.xlsx) فيه عمود للمبلغ وعمودان آخران على الأقل (الشهر، المرحلة، البند، النوع، الأتعاب…).",
            "اختر ملفاً آخر"),
    };

    /// <summary>
    /// The committed file's bytes are its identity — the client never chooses <paramref name="fileSha"/>.
    /// </summary>
    public async Task<WriteOutcome<CostImportResult>> CommitCostImportAsync(
        string projectId, string fileSha, string fileName,
        IReadOnlyList<CostImportRow> rows, bool paperReceipts = false)
    {
        // Rows are required; the other arguments go into the body exactly as given.
        ArgumentNullException.ThrowIfNull(rows);
        // The body is serialised once, up front, so the idempotency key is derived from the exact
        // bytes that are sent.
        var body = JsonSerializer.Serialize(WireCostImport.CommitBody(fileSha, fileName, rows, paperReceipts), WireJson);
        // The key depends on both the file hash and the serialised body. Committing the same file
        // with the same rows and flags twice therefore reuses one key, while any change to the
        // rows produces a new key.
        var key = CostPlusImportModel.IdempotencyKey(fileSha, body);
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, $"projects/{Esc(projectId)}/cost-plus/import/commit")
            {
                Content = new StringContent(body, Encoding.UTF8, "application/json"),
            };
            await AuthoriseAsync(request).ConfigureAwait(false);
            // The key is added after authorisation, and without header validation, so its value
            // goes out as built.
            request.Headers.TryAddWithoutValidation("Idempotency-Key", key);
            using var response = await _http.SendAsync(request).ConfigureAwait(false);
            var transport = Transport(response.StatusCode);
            if (transport is not null)
            {
                var reason = await RefusalAsync(response, transport).ConfigureAwait(false);
                // This call does not go through the outbox. An unreachable server becomes
                // ImportNeedsConnection rather than a queued write, and every other refusal passes
                // through unchanged.
                return new WriteOutcome<CostImportResult>.Error(reason == Unreachable ? ImportNeedsConnection : reason);
            }
            if (await ParseAsync(response).ConfigureAwait(false) is not { } root) return new WriteOutcome<CostImportResult>.Error(ImportNeedsConnection);
            return Wire.Str(root, "kind") switch
            {
                "ok" => new WriteOutcome<CostImportResult>.Ok(WireCostImport.Result(Wire.Prop(root, "value").GetValueOrDefault())),
                "locked" => new WriteOutcome<CostImportResult>.Locked(Wire.Lock(Wire.Prop(root, "lock").GetValueOrDefault())),
                "blocked" => new WriteOutcome<CostImportResult>.Blocked(Wire.Breach(Wire.Prop(root, "breach").GetValueOrDefault())),
                "denied" => new WriteOutcome<CostImportResult>.Denied(Wire.Denial(Wire.Prop(root, "denial").GetValueOrDefault())),
                "error" when Wire.Prop(root, "error") is { } error => new WriteOutcome<CostImportResult>.Error(Wire.Error(error) with { Ref = Wire.StrOrNull(error, "ref") }),
                _ => new WriteOutcome<CostImportResult>.Error(ImportNeedsConnection),
            };
        }
        catch (Exception exception) when (exception is HttpRequestException or TaskCanceledException or JsonException)
        {
            // Transport failures, timeouts and malformed JSON all end as the same connection
            // error; nothing is retried here.
            return new WriteOutcome<CostImportResult>.Error(ImportNeedsConnection);
        }
    }

    // ---------------------------------------------------------------------
    // Queued writes — the outbox.
    // ---------------------------------------------------------------------

    /// <summary>
    /// One queued operation by id. Absent once it left the queue, so the caller's
    /// screen ends settled.
    /// </summary>
    public OutboxOp? LocalOperation(string id) =>
        _outbox.All().FirstOrDefault(op => string.Equals(op.ClientOpId, id, StringComparison.Ordinal));

    /// <summary>
    /// Every operation still on this device — the Waiting list's rows.
    /// </summary>
    public IReadOnlyList<OutboxOp> LocalOperations() => _outbox.All();

    /// <summary>
    /// Re-queue every failed operation and drain once, right away — one tap, not one
    /// per operation.
    /// </summary>
    public async Task<int> RetryAllAsync(CancellationToken token = default)
    {
        // Each failed operation is released back to the queue first, and then a single replay
        // drains everything. The returned count is the replay's count, not the number released.
        foreach (var op in _outbox.All().Where(o => StateOf(o) == "failed")) _outbox.Release(op.ClientOpId);
        return await ReplayAsync(token).ConfigureAwait(false);
    }

    // ---------------------------------------------------------------------
    // Team — the project's roster, read and replaced through the server.
    // ---------------------------------------------------------------------

    /// <inheritdoc />
    public Task<ReadOutcome<ProjectMembers>> ProjectMembersAsync(string projectId) =>
        ReadAsync($"projects/{Esc(projectId)}/members", TeamModel.Map);

    /// <inheritdoc />
    public Task<WriteOutcome<ProjectMembers>> SetProjectMembersAsync(string projectId, IReadOnlyList<ProjectMemberPick> members) =>
        OnlineAsync(HttpMethod.Put, $"projects/{Esc(projectId)}/members", TeamModel.Body(members), TeamModel.Map, null);

    /// <summary>
    /// Calendar date only, formatted with the invariant culture. The offset is not converted to UTC
    /// first, so the local date of the value is kept.
    /// </summary>
    private static string Iso(DateTimeOffset d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

    /// <summary>
    /// Money is sent as a whole-unit string: 1234.5 becomes "1235" and -2.5 becomes "-3". Rounding
    /// is away from zero and the format is invariant, so a comma decimal separator never appears.
    /// </summary>
    private static string Money(decimal d) =>
        decimal.Round(d, 0, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// Every caller-supplied path segment or query value passes through here, so "/", "?" and
    /// "&amp;" inside ids or search text cannot alter the route.
    /// </summary>
    private static string Q(string s) => Uri.EscapeDataString(s);

    /// <summary>
    /// The instant is converted to UTC before formatting, with whole seconds and a literal Z. For
    /// example, 14:05:09 at +03:00 is sent as 11:05:09Z.
    /// </summary>
    internal static string Instant(DateTimeOffset at) =>
        at.UtcDateTime.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);

    // ---------------------------------------------------------------------
    // V5 reads. The home widgets, Inbox, unified search, the change panel,
    // the IPC readiness summary and the payment ledger. Read shapes live in
    // <see cref="WireV5"/>.
    // ---------------------------------------------------------------------

    /// <summary>
    /// `GET /api/v1/me/work` with an optional `role` filter — the server
    /// builds the highest-scoring card per attention item first.
    /// </summary>
    public Task<ReadOutcome<MyWork>> MyWorkAsync(string? role = null) =>
        ReadAsync($"me/work{(string.IsNullOrEmpty(role) ? "" : $"?role={Q(role)}")}", WireV5.MyWork);

    /// <summary>
    /// `GET /api/v1/inbox` — one cursor over every entity.
    /// </summary>
    public Task<ReadOutcome<InboxPage>> InboxAsync(string? cursor = null) =>
        ReadAsync($"inbox{(string.IsNullOrEmpty(cursor) ? "" : $"?cursor={Q(cursor)}")}", WireV5.InboxPage);

    /// <summary>
    /// `GET /api/v1/portfolio` — every active project once, strongest
    /// attention first (never re-sorted client-side).
    /// </summary>
    public Task<ReadOutcome<Portfolio>> PortfolioAsync() =>
        ReadAsync("portfolio", WireV5.Portfolio);

    /// <summary>
    /// `GET /api/v1/search` — one ranked list across every entity and
    /// packet; arrives complete, never widens on demand.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<SearchHit>>> SearchAsync(
        string q, string scope = "all", string? projectId = null) =>
        ReadAsync(
            $"search?q={Q(q ?? string.Empty)}&scope={Q(scope)}{(string.IsNullOrEmpty(projectId) ? "" : $"&projectId={Q(projectId)}")}",
            element => (IReadOnlyList<SearchHit>)element.EnumerateArray().Select(WireV5.SearchHit).ToList());

    /// <summary>
    /// `GET /api/v1/activity/{entity}/{id}` — one entity's whole timeline,
    /// cursor-paged.
    /// </summary>
    public Task<ReadOutcome<ActivityPage>> ActivityAsync(
        string entity, string id, string? cursor = null) =>
        ReadAsync(
            $"activity/{Q(entity)}/{Q(id)}{(string.IsNullOrEmpty(cursor) ? "" : $"?cursor={Q(cursor)}")}",
            WireV5.ActivityPage);

    /// <summary>
    /// `GET /api/v1/projects/{projectId}/ipcs/{no}/readiness` — the certify
    /// readiness summary: blockers, last payment, and whether
    /// certifying now returns anything.
    /// </summary>
    public Task<ReadOutcome<IpcReadiness>> IpcReadinessAsync(string projectId, int no) =>
        ReadAsync(
            $"projects/{Q(projectId)}/ipcs/{no.ToString(CultureInfo.InvariantCulture)}/readiness",
            WireV5.IpcReadiness);

    /// <summary>
    /// `POST /api/v1/projects/{projectId}/ipcs/{no}/payments` — a money row
    /// beside the IPC, never on it.
    /// </summary>
    public Task<WriteOutcome<Payment>> RecordPaymentAsync(string projectId, int no, PaymentDraft draft)
    {
        // The amount is rounded to whole units before sending, so fractional payments never reach
        // the wire. A reference is passed through EntryDefaults.OrOmit.
        ArgumentNullException.ThrowIfNull(draft);
        return WriteAsync(
            HttpMethod.Post,
            $"projects/{Q(projectId)}/ipcs/{no.ToString(CultureInfo.InvariantCulture)}/payments",
            "payment",
            "recordPayment",
            WireV6.Body(
                ("amount", Money(draft.Amount)),
                ("paidOn", Iso(draft.PaidOn)),
                ("reference", EntryDefaults.OrOmit(draft.Reference)),
                ("note", draft.Note),
                ("reverses", draft.Reverses)),
            WireV5.Payment);
    }

    /// <summary>
    /// `GET /api/v1/projects/{projectId}/payments` — rows, paid-to-date and
    /// receivables against the owner's `paymentTermsDays`.
    /// </summary>
    public Task<ReadOutcome<PaymentLedger>> PaymentsAsync(string projectId) =>
        ReadAsync($"projects/{Q(projectId)}/payments", WireV5.PaymentLedger);

    // ---------------------------------------------------------------------
    // Queued writes — the option master, settings, sharing, journal, sheets,
    // the variation decision, the per-sheet IPC return.
    // ---------------------------------------------------------------------

    /// <summary>
    /// `POST /api/v1/prices` — a new option. Queued.
    /// </summary>
    public Task<WriteOutcome<PriceRow>> CreatePriceAsync(PriceDraft draft)
    {
        // The price is rounded to whole units, and the effective date is sent as a bare date.
        ArgumentNullException.ThrowIfNull(draft);
        return WriteAsync(
            HttpMethod.Post, "prices", "price", "createPrice",
            new
            {
                item = draft.Item,
                unit = draft.Unit,
                price = Money(draft.Price),
                supplier = draft.Supplier,
                tier = draft.Tier,
                region = draft.Region,
                effectiveOn = Iso(draft.EffectiveOn),
            },
            Wire.PriceRow);
    }

    /// <summary>
    /// `GET /api/v1/prices/{id}/history` — the option's own value truth.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<PricePoint>>> PriceHistoryAsync(string priceId) =>
        ReadAsync($"prices/{Q(priceId)}/history", element => (IReadOnlyList<PricePoint>)element.EnumerateArray().Select(WireV5.PricePoint).ToList());

    /// <summary>
    /// `POST /api/v1/prices/{id}/copy` — a value becomes a new dated version,
    /// never an edit in place.
    /// </summary>
    public Task<WriteOutcome<PriceRow>> CopyPriceAsync(string priceId) =>
        WriteAsync(
            HttpMethod.Post, $"prices/{Q(priceId)}/copy", "price", "copyPrice", new { },
            Wire.PriceRow);

    /// <summary>
    /// `PUT /api/v1/org/settings` — only the fields the draft sets; a field
    /// left null is not sent.
    /// </summary>
    public Task<WriteOutcome<Settings>> SaveSettingsAsync(SettingsDraft draft)
    {
        // The settings body is a dictionary rather than an object, so fields left unset are absent
        // from the JSON instead of being sent as null.
        ArgumentNullException.ThrowIfNull(draft);
        // Null means unchanged.
        var sent = new Dictionary<string, object>();
        if (draft.Company is not null)
        {
            sent["company"] = draft.Company;
        }
        if (draft.CompanyLine is not null)
        {
            sent["companyLine"] = draft.CompanyLine;
        }
        if (draft.StaleDays is { } days)
        {
            sent["staleDays"] = days;
        }
        if (draft.PaymentTermsDays is { } paymentTerms)
        {
            sent["paymentTermsDays"] = paymentTerms;
        }
        return WriteAsync(
            HttpMethod.Put, "org/settings", "settings", "saveSettings",
            sent,
            Wire.Settings);
    }

    /// <summary>
    /// `POST /api/v1/org/invites` — the outcome is the server's
    /// <c>externalText</c> when the invited person is external, otherwise null.
    /// </summary>
    public Task<WriteOutcome<object>> InviteAsync(InviteDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        var sent = new Dictionary<string, object>
        {
            ["email"] = draft.Email,
            ["name"] = draft.Name,
            ["role"] = draft.Role,
        };
        // Scoping is the call's payload: present only when projects were chosen.
        if (draft.Projects is { } chosen && chosen.Count > 0)
        {
            // Duplicate project ids are removed with an ordinal comparison, so ids differing only
            // in case stay distinct. An empty list is treated the same as no list.
            sent["projects"] = chosen.Distinct(System.StringComparer.Ordinal).ToList();
        }
        return WriteAsync(
            HttpMethod.Post, "org/invites", "person", "invitePerson",
            sent,
            v => (object?)(Wire.Flag(v, "external") ? Wire.StrOrNull(v, "externalText") ?? string.Empty : null));
    }

    /// <summary>
    /// `POST /api/v1/projects/{projectId}/journal`. Queued.
    /// </summary>
    public Task<WriteOutcome<JournalEntryDto>> CreateJournalEntryAsync(JournalDraft draft)
    {
        // When no time is given, the entry is stamped with the current UTC instant at the moment
        // of the call, not at the moment a queued entry is replayed.
        ArgumentNullException.ThrowIfNull(draft);
        return WriteAsync(
            HttpMethod.Post, $"projects/{Q(draft.ProjectId)}/journal", "journal", "createJournalEntry",
            new
            {
                projectId = draft.ProjectId,
                kind = draft.Kind,
                label = draft.Label,
                text = draft.Text,
                at = Instant(draft.At ?? DateTimeOffset.UtcNow),
            },
            Wire.JournalEntry);
    }

    /// <summary>
    /// `PUT /api/v1/sheets/{id}/formula` — a keyed formula carries its
    /// legacy text beside the key.
    /// </summary>
    public Task<WriteOutcome<Sheet>> SetSheetFormulaAsync(string sheetId, string formula) =>
        WriteAsync(
            HttpMethod.Put, $"sheets/{Q(sheetId)}/formula", "sheet", "setSheetFormula",
            formula is "count" or "percent"
                ? new Dictionary<string, object> { ["formula"] = Talrara.Calc.LineQty.LegacyFormula(formula), ["formulaKey"] = formula }
                : new Dictionary<string, object> { ["formula"] = formula },
            Wire.Sheet);

    /// <summary>
    /// `POST /api/v1/sheets/{id}/transition`, body `{action, reason?}` — one
    /// route, two consequences, decided by the action on the wire:
    /// `finalise`/`reopen` by any finaliser, `void` by an auditor with a
    /// reason, refused on the server when the reason is too short.
    /// </summary>
    public Task<WriteOutcome<Sheet>> TransitionSheetAsync(string sheetId, string action, string? reason = null)
    {
        // Endorsement is a route, not a sheet state:
        // `POST /api/v1/sheets/{id}/endorse`, sent without a body.
        if (action == "endorse")
        {
            // Endorse goes to its own route with a null body, so any reason passed in is dropped.
            return WriteAsync(
                HttpMethod.Post, $"sheets/{Q(sheetId)}/endorse", "sheet", "endorseSheet",
                null, Wire.Sheet);
        }
        // The reason is sent even when it is null, so the server receives the action and reason as
        // a pair.
        return WriteAsync(
            HttpMethod.Post, $"sheets/{Q(sheetId)}/transition", "sheet", "transitionSheet",
            new { action, reason },
            Wire.Sheet);
    }

    /// <summary>
    /// `POST /api/v1/variations/{id}/decision` — refuses a wrong basis
    /// ('IPC-9') and an unknown outcome ('IPC-V3') at the boundary.
    /// </summary>
    public Task<WriteOutcome<Variation>> DecideVariationAsync(string variationId, VariationDecision decision)
    {
        ArgumentNullException.ThrowIfNull(decision);
        return WriteAsync(
            HttpMethod.Post, $"variations/{Q(variationId)}/decision", "variation", "decideVariation",
            new
            {
                outcome = decision.Outcome,
                approvedQty = decision.ApprovedQty?.ToString(CultureInfo.InvariantCulture),
                note = decision.Note,
            },
            Wire.Variation);
    }

    /// <summary>
    /// `POST /api/v1/projects/{projectId}/ipcs/{no}/returns` — a subset of
    /// codes back to editing, each with its reason.
    /// </summary>
    public Task<WriteOutcome<IpcDetail>> ReturnIpcLinesAsync(
        string projectId, int no, IReadOnlyList<IpcLineReturn> lines)
    {
        ArgumentNullException.ThrowIfNull(lines);
        return WriteAsync(
            HttpMethod.Post, $"projects/{Q(projectId)}/ipcs/{no.ToString(CultureInfo.InvariantCulture)}/returns", "ipc", "returnIpcLines",
            new
            {
                lines = lines.Select(l => new { code = l.Code, reason = l.Reason }).ToArray(),
            },
            Wire.IpcDetail);
    }

    /// <summary>
    /// `GET /api/v1/projects/{projectId}/sheets` with the query serialised
    /// to its single canonical GET shape.
    /// </summary>
    public Task<ReadOutcome<SheetPage>> ProjectSheetsAsync(string projectId, SheetQuery? query = null) =>
        ReadAsync(ProjectSheetsPath(projectId, query, false), WireV5.SheetPage);
}
