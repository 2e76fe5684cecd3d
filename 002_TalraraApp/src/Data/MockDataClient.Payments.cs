/*
 * The fixture client's session-side work for search, activity, IPC readiness and payments, prices,
 * settings and invites, journal entries, worksheet workflow and variations. Reads first ask for a
 * demo snapshot (DemoRead, DemoActivity, DemoSheetSnapshot return null when there is none) and
 * otherwise compute from the fixture History() and this session's own state. Most writes check
 * Offline first, then the caller's Role, then validate, and only then change private state such as
 * _payments, _ipcStatus, _prices, _settingsPatch, _journal, _sheetFormula, _sheetStatus and
 * _sheetReturn. Answers are built with Done/Task.FromResult, so no call here yields before it
 * returns.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Talrara.Calc;

namespace Talrara.App.Data;

/// <summary>
/// The fixture client: reads come from fixture data, and this session's own
/// writes (payments, prices, journal, settings, sheet workflow) are held here.
/// </summary>
public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient,
    IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    // ─── Search / activity ──────────────────────────────────────────────────

    /// <summary>Folds text for matching: Arabic-Indic and Persian digits to ASCII,
    /// diacritics and tatweel dropped, alef forms, alef maqsura and ta marbuta unified.</summary>
    private static string Fold(string s)
    {
        var sb = new StringBuilder();
        // A null input becomes empty; ToLowerInvariant only changes cased scripts such as Latin,
        // and Trim drops outer whitespace before any folding.
        var text = (s ?? string.Empty).ToLowerInvariant().Trim();
        foreach (var ch in text)
        {
            // Arabic-Indic digits map by offset from U+0660, e.g. U+0663 gives '0' + 3 = '3'.
            if (ch >= '\u0660' && ch <= '\u0669')
            {
                sb.Append((char)('0' + (ch - '\u0660')));
            }
            else if (ch >= '\u06F0' && ch <= '\u06F9')
            {
                // The U+06F0 block maps the same way, so both digit sets and ASCII digits fold to
                // one form.
                sb.Append((char)('0' + (ch - '\u06F0')));
            }
            else if (ch is (>= '\u064B' and <= '\u0652') or '\u0640')
            {
                // The U+064B–U+0652 range and U+0640 are dropped outright, so a word matches with
                // or without them.
                continue;
            }
            else
            {
                // The letter folds run only on characters that survived the digit and drop checks
                // above.
                sb.Append(ch switch
                {
                    'آ' or 'أ' or 'إ' or 'ٱ' => 'ا',
                    'ى' => 'ي',
                    'ة' => 'ه',
                    _ => ch,
                });
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// A demo snapshot under "search" is decoded with ListOf(WireV5.SearchHit) and narrowed by
    /// DemoSearch; a null from DemoRead falls through to LocalSearch over the same query, scope and
    /// project.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<SearchHit>>> SearchAsync(string q, string scope = "all", string? projectId = null) =>
        DemoRead<IReadOnlyList<SearchHit>>("search", ListOf<SearchHit>(WireV5.SearchHit), hits => DemoSearch(hits, q, scope, projectId))
        ?? Done(Read<IReadOnlyList<SearchHit>>(() => LocalSearch(q, scope, projectId)));

    public Task<ReadOutcome<ActivityPage>> ActivityAsync(string entity, string id, string? cursor = null) =>
        DemoActivity(entity, id) ?? Done(Read<ActivityPage>(() => ActivityOf(entity, id)));

    // ─── IPC readiness / payments ───────────────────────────────────────────

    public Task<ReadOutcome<IpcReadiness>> IpcReadinessAsync(string projectId, int no)
    {
        // Roles that cannot see cost get a denial before any snapshot or history is read.
        if (!SeesCost(Role))
        {
            return Done(DeniedRead<IpcReadiness>());
        }
        // The demo snapshot is consulted only while this session has not touched this certificate,
        // so session payments and status changes win over the fixture.
        if (!SessionTouchedIpc(projectId, no))
        {
            var demo = DemoRead<IpcReadiness>("readiness." + NoText(no) + "@" + projectId, WireV5.IpcReadiness, null);
            if (demo != null)
            {
                return demo;
            }
        }
        return Done(Read<IpcReadiness>(() =>
        {
            // First throws when History() has no certificate with this number; Item1 is the number
            // and Item5 the status.
            var (_, _, _, gross, status) = History().First(h => h.Item1 == no);
            var here = new NavTarget("ipc", projectId, null, null, no, null, null, null, null, null);

            // Every earlier certificate that is not yet certified or paid is listed by number and
            // blocks this one.
            List<string> prior = History()
                .Where(h => h.Item1 < no && h.Item5 is not ("certified" or "paid"))
                .Select(h => h.Item1.ToString(CultureInfo.InvariantCulture))
                .ToList();

            // Rejections are looked up only for submitted or rejected certificates; other statuses
            // have none.
            IReadOnlyList<IpcRejection> rejections = status is "submitted" or "rejected"
                ? RejectionsOf(no, status)
                : Array.Empty<IpcRejection>();

            // The default item shows as uncovered only in the breach scenario.
            List<string> uncovered = _scenario.Breach ? [DefaultItemCode] : [];

            var variation = V5Variation(projectId);
            // A pending variation is listed by its reference and only warns.
            List<string> undecided = variation.Status == "pending" ? [variation.Ref] : [];

            // Six checks, each "block" or "warn"; readiness at the end counts only those whose
            // state is "block", so warnings never stop it.
            IReadOnlyList<ReadinessCheck> checks =
            [
                ReadinessRow("lines-present", "block", [], null, here),
                ReadinessRow("prior-certified", "block", prior, null, here),
                ReadinessRow("sheets-approved", "warn", [], null, here),
                ReadinessRow("no-uncovered", "block", uncovered,
                    new NavTarget("boq", projectId, DefaultItemCode, null, null, null, null, null, null, null), here),
                ReadinessRow("rejections-resolved", "block", [.. rejections.Select(r => r.Code)], null, here),
                ReadinessRow("variations-decided", "warn", undecided,
                    new NavTarget("variation", projectId, null, null, null, variation.Id, null, null, null, null), here),
            ];

            // Next step from status; a certified certificate asks for a payment only while net
            // exceeds collected, e.g. net 1,000,000 and collected 600,000 leaves 400,000, giving
            // "record-payment"; fully collected or paid gives "none".
            var next = status switch
            {
                "draft" or "rejected" => "submit",
                "submitted" => "approve",
                "approved" => "certify",
                "certified" when NetOf(gross) - CollectedOf(no, gross) > 0m => "record-payment",
                _ => "none",
            };

            // Recording a payment needs a Finance role, submitting needs cost sight, "none" can
            // never be acted on, and approve or certify need a Decide role.
            var canAct = next switch
            {
                "record-payment" => Finance.Contains(Role),
                "submit" => SeesCost(Role),
                "none" => false,
                _ => Decide.Contains(Role),
            };

            return new IpcReadiness(projectId, no, status, Now, checks.All(c => c.State != "block"), next, canAct, checks);
        }));
    }

    public Task<WriteOutcome<Payment>> RecordPaymentAsync(string projectId, int no, PaymentDraft draft)
    {
        // The checks run in order: null draft throws, offline answers, non-Finance roles are
        // denied, a foreign demo project is refused, and only then is the amount validated.
        ArgumentNullException.ThrowIfNull(draft);
        var offline = Offline<Payment>();
        if (offline is not null)
        {
            return Task.FromResult(offline);
        }
        if (!Finance.Contains(Role))
        {
            return Task.FromResult<WriteOutcome<Payment>>(new WriteOutcome<Payment>.Denied(DenialOf()));
        }
        if (DemoForeign(projectId))
        {
            return Task.FromResult<WriteOutcome<Payment>>(Refused<Payment>());
        }

        var (_, _, _, gross, status) = History().First(h => h.Item1 == no);
        // Refused when the certificate is not certified or paid, the amount is zero, negative or
        // has a fraction, or it would push collection past net; e.g. net 1,000,000 with 900,000
        // collected refuses 150,000 and accepts 100,000.
        if (status is not ("certified" or "paid")
            || draft.Amount <= 0m
            || decimal.Truncate(draft.Amount) != draft.Amount
            || CollectedOf(no, gross) + draft.Amount > NetOf(gross))
        {
            return Task.FromResult<WriteOutcome<Payment>>(Refused<Payment>());
        }

        // The reference is trimmed, a null one stored as empty; the id comes from NextId("pay").
        var payment = new Payment(NextId("pay"), projectId, no, draft.Amount, draft.PaidOn,
            (draft.Reference ?? string.Empty).Trim(), draft.Note, "م. سامر خليل نوري", DateTimeOffset.UtcNow, draft.Reverses);
        // Newest first: payments are inserted at the front of the session list.
        _payments.Insert(0, payment);
        // Checked after the insert; once collection reaches net a certified certificate is marked
        // paid, and a paid one stays paid.
        if (status == "certified" && CollectedOf(no, gross) >= NetOf(gross))
        {
            _ipcStatus[no] = "paid";
        }
        return Task.FromResult<WriteOutcome<Payment>>(new WriteOutcome<Payment>.Ok(payment));
    }

    private Task<ReadOutcome<PaymentLedger>> PaymentsBase(string projectId)
    {
        // Same role gate as readiness; the demo ledger, when present, is passed through DemoLedger
        // for this project.
        if (!SeesCost(Role))
        {
            return Done(DeniedRead<PaymentLedger>());
        }
        var demo = DemoRead<PaymentLedger>(At("payments", projectId), WireV5.PaymentLedger, l => DemoLedger(projectId, l));
        if (demo != null)
        {
            return demo;
        }
        return Done(Read<PaymentLedger>(() =>
        {
            var states = new List<IpcPaymentState>();
            decimal certifiedTotal = 0m;
            decimal collectedTotal = 0m;
            decimal outstandingTotal = 0m;
            decimal overdueTotal = 0m;
            decimal retentionTotal = 0m;
            DateTimeOffset? nextDue = null;

            foreach (var (no, _, dated, gross, status) in History())
            {
                // Only certified and paid certificates enter the ledger and its totals.
                if (status is not ("certified" or "paid"))
                {
                    continue;
                }
                var net = NetOf(gross);
                var collected = CollectedOf(no, gross);
                // Clamped at zero so an overpaid certificate never shows a negative outstanding.
                var outstanding = Math.Max(0m, net - collected);
                var certifiedOn = CertifiedOn(dated, status);
                // Due is the certification date plus the payment terms in days; no certification
                // date means no due date and never overdue.
                DateTimeOffset? due = certifiedOn?.AddDays(Terms());
                var overdue = outstanding > 0m && due.HasValue && due.Value < Now;
                // Whole days past due, rounded down: due 10.5 days before Now gives 10; anything
                // not overdue gives 0.
                var daysOverdue = overdue && due.HasValue ? (int)Math.Floor((Now - due.Value).TotalDays) : 0;

                states.Add(new IpcPaymentState(no, status, certifiedOn, due, net, collected, outstanding, daysOverdue));
                certifiedTotal += net;
                collectedTotal += collected;
                outstandingTotal += outstanding;
                // Retention is summed unrounded per certificate and rounded once when the totals
                // are built.
                retentionTotal += LayerOf(gross).Retention;
                if (overdue)
                {
                    overdueTotal += outstanding;
                }
                // The earliest due date among certificates still owed, overdue ones included.
                if (outstanding > 0m && due.HasValue && (!nextDue.HasValue || due.Value < nextDue.Value))
                {
                    nextDue = due.Value;
                }
            }

            // The spread copies _payments, so the ledger lists the payments as they stood at this
            // read.
            return new PaymentLedger(projectId, Now, Terms(), [.. _payments], states,
                new PaymentTotals(certifiedTotal, collectedTotal, outstandingTotal, overdueTotal, Rounding.RoundIqd(retentionTotal)),
                nextDue);
        }));
    }

    // ─── Prices ─────────────────────────────────────────────────────────────

    public Task<WriteOutcome<PriceRow>> CreatePriceAsync(PriceDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        var offline = Offline<PriceRow>();
        if (offline is not null)
        {
            return Task.FromResult(offline);
        }
        if (!SeesCost(Role))
        {
            return Task.FromResult<WriteOutcome<PriceRow>>(new WriteOutcome<PriceRow>.Denied(DenialOf()));
        }
        // The price is rounded with RoundIqd, a missing supplier shows as a dash, origin is
        // "mine", and age is whole days from the effective date to Now, with a future date clamped
        // to 0.
        var row = new PriceRow(NextId("p"), draft.Item, draft.Unit, Rounding.RoundIqd(draft.Price), draft.EffectiveOn,
            draft.Supplier ?? "—", draft.Tier, draft.Region, "mine",
            Math.Max(0, (int)(Now - draft.EffectiveOn).TotalDays), false);
        // Inserted at the front so session prices come before fixture ones.
        _prices.Insert(0, row);
        return Task.FromResult<WriteOutcome<PriceRow>>(new WriteOutcome<PriceRow>.Ok(row));
    }

    public Task<ReadOutcome<IReadOnlyList<PricePoint>>> PriceHistoryAsync(string priceId) =>
        Done(Read<IReadOnlyList<PricePoint>>(() =>
        {
            // A session price has a single point, its own; otherwise every fixture PRICES entry
            // with this id becomes a point, and an unknown id gives an empty list.
            var own = _prices.FirstOrDefault(r => r.Id == priceId);
            if (own is not null)
            {
                return [new PricePoint(own.EffectiveOn, "added", own.Price, null, "م. سامر خليل نوري")];
            }
            return
            [
                .. _g.Node("PRICES").EnumerateArray()
                    .Where(p => GoldenData.Str(p, "id") == priceId)
                    .Select(p => new PricePoint(GoldenData.Date(p, "date"), "added", GoldenData.Dec(p, "price"), null, "م. سامر خليل نوري")),
            ];
        }));

    public async Task<WriteOutcome<PriceRow>> CopyPriceAsync(string priceId)
    {
        var offline = Offline<PriceRow>();
        if (offline is not null)
        {
            return offline;
        }
        if (!SeesCost(Role))
        {
            return new WriteOutcome<PriceRow>.Denied(DenialOf());
        }
        // The source is looked up among the rows PricesAsync returns for this query; a failed read
        // or an unknown id refuses the copy.
        var source = await PricesAsync(new PriceQuery(null, false, null, null)).ConfigureAwait(false)
            is ReadOutcome<IReadOnlyList<PriceRow>>.Ok ok
            ? ok.Value.FirstOrDefault(r => r.Id == priceId)
            : null;
        if (source is null)
        {
            return Refused<PriceRow>();
        }
        // The copy keeps item, unit, price, supplier, tier and region, but gets a new id, origin
        // "mine", today's date and a fresh age.
        var copy = source with { Id = NextId("p"), Origin = "mine", EffectiveOn = Now, AgeDays = 0, Stale = false };
        _prices.Insert(0, copy);
        return new WriteOutcome<PriceRow>.Ok(copy);
    }

    // ─── Settings / team ────────────────────────────────────────────────────

    public async Task<WriteOutcome<Settings>> SaveSettingsAsync(SettingsDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        var offline = Offline<Settings>();
        if (offline is not null)
        {
            return offline;
        }
        // Only owner and admin roles may change settings.
        if (Role is not ("owner" or "admin"))
        {
            return new WriteOutcome<Settings>.Denied(DenialOf());
        }
        // Null fields keep the earlier patch value, so drafts merge field by field and a null
        // never clears a value already set.
        _settingsPatch = new SettingsDraft(
            draft.Company ?? _settingsPatch.Company,
            draft.CompanyLine ?? _settingsPatch.CompanyLine,
            draft.StaleDays ?? _settingsPatch.StaleDays,
            draft.PaymentTermsDays ?? _settingsPatch.PaymentTermsDays);
        // The settings are read again so the answer shows the merged result; if that read fails
        // the answer is a refusal while the patch stays stored.
        return await SettingsAsync().ConfigureAwait(false) is ReadOutcome<Settings>.Ok ok
            ? new WriteOutcome<Settings>.Ok(ok.Value)
            : Refused<Settings>();
    }

    public Task<WriteOutcome<object>> InviteAsync(InviteDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        var offline = Offline<object>();
        if (offline is not null)
        {
            return Task.FromResult(offline);
        }
        // Nothing is stored; owner or admin get Ok with a null value, every other role a denial.
        WriteOutcome<object> outcome = Role is "owner" or "admin"
            ? new WriteOutcome<object>.Ok(null!)
            : new WriteOutcome<object>.Denied(DenialOf());
        return Task.FromResult(outcome);
    }

    // ─── Journal ────────────────────────────────────────────────────────────

    public Task<WriteOutcome<JournalEntryDto>> CreateJournalEntryAsync(JournalDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        // Text shorter than three characters after trimming is refused.
        if (draft.Text.Trim().Length < 3)
        {
            return Task.FromResult<WriteOutcome<JournalEntryDto>>(Refused<JournalEntryDto>());
        }
        // The label falls back to the kind, and the entry is flagged while the scenario's
        // connection state is "offline".
        var entry = new JournalEntryDto(NextId("J"), draft.Kind, draft.Label ?? draft.Kind, DateTimeOffset.UtcNow,
            "م. سامر خليل نوري", draft.Text, 0, _scenario.Connection?.State == "offline",
            null, null, null, null, null);
        _journal.Insert(0, entry);
        return Task.FromResult<WriteOutcome<JournalEntryDto>>(new WriteOutcome<JournalEntryDto>.Ok(entry));
    }

    /// <summary>
    /// The live session list, newest first, not a copy.
    /// </summary>
    public IReadOnlyList<JournalEntryDto> SessionJournal => _journal;

    // ─── BOQ worksheets ─────────────────────────────────────────────────────

    private Lock SheetLock() =>
        new Lock("الذرعة معتمدة", Now, "المقيم", new Correction("dated-addendum", "التصحيح بورقة تصحيح مؤرّخة."));

    public Task<WriteOutcome<Sheet>> SetSheetFormulaAsync(string sheetId, string formula)
    {
        // Only Measure roles may set the formula; the demo snapshot for the sheet is checked after
        // that gate.
        if (!Measure.Contains(Role))
        {
            return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Denied(DenialOf()));
        }
        var demo = DemoSheetSnapshot(sheetId);
        if (demo != null)
        {
            return demo;
        }
        // The sheet is always built for the default project, whatever sheetId names, once no
        // snapshot answers.
        var sheet = BuildSheet(DefaultProjectId);
        if (sheet.Lock is not null || sheet.Status == "approved")
        {
            // A locked or approved sheet answers with its own lock, or with SheetLock when it has
            // none.
            return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Locked(sheet.Lock ?? SheetLock()));
        }
        _sheetFormula = formula;
        // The sheet is rebuilt after storing so the answer carries the new formula.
        return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Ok(BuildSheet(DefaultProjectId)));
    }

    public Task<WriteOutcome<Sheet>> TransitionSheetAsync(string sheetId, string action, string? reason = null)
    {
        var offline = Offline<Sheet>();
        if (offline is not null)
        {
            return Task.FromResult(offline);
        }
        var demo = DemoSheetSnapshot(sheetId);
        if (demo != null)
        {
            return demo;
        }
        var sheet = BuildSheet(DefaultProjectId);
        if (sheet.Lock is not null || sheet.Status == "approved")
        {
            return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Locked(sheet.Lock ?? SheetLock()));
        }

        // Allowed moves: draft→measured→checked→approved, endorse keeps checked, and return steps
        // back one stage; any other pair is refused.
        string? next = (action, sheet.Status) switch
        {
            ("submit", "draft") => "measured",
            ("check", "measured") => "checked",
            ("approve", "checked") => "approved",
            ("endorse", "checked") => "checked",
            ("return", "measured") => "draft",
            ("return", "checked") => "measured",
            _ => null,
        };
        if (next == null)
        {
            return Task.FromResult<WriteOutcome<Sheet>>(Refused<Sheet>());
        }

        // Submit needs Measure, approve and a return from checked need Decide, and check, endorse
        // or a return from measured need Check.
        var allowed = action switch
        {
            "submit" => Measure,
            "approve" => Decide,
            "return" when sheet.Status == "checked" => Decide,
            _ => Check,
        };
        if (!allowed.Contains(Role))
        {
            return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Denied(DenialOf()));
        }

        if (action == "return")
        {
            // A return needs a reason of at least three characters after trimming; the record
            // keeps the status it left.
            if ((reason ?? string.Empty).Trim().Length < 3)
            {
                return Task.FromResult<WriteOutcome<Sheet>>(Refused<Sheet>());
            }
            _sheetReturn = new SheetReturn(reason!.Trim(), "م. كريم ناصر", DateTimeOffset.UtcNow, sheet.Status);
        }
        else
        {
            // Any other move drops the last return record.
            _sheetReturn = null;
        }

        if (next == "approved" && sheet.Breach is { } breach)
        {
            // Approval is blocked while the sheet carries a breach, and the status is left
            // unchanged.
            return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Blocked(breach));
        }

        _sheetStatus = next;
        return Task.FromResult<WriteOutcome<Sheet>>(new WriteOutcome<Sheet>.Ok(BuildSheet(DefaultProjectId)));
    }

    // ─── Variations ─────────────────────────────────────────────────────────

    private Variation V5Variation(string projectId)
    {
        var classic = ClassicVariation(projectId);
        // With no session decision the fixture variation is returned unchanged.
        if (_variationDecision is not { } decision)
        {
            return classic;
        }
        // The decision tuple gives status, approved quantity and note, in that order.
        var decided = classic with
        {
            Status = decision.Item1,
            ApprovedQty = decision.Item2,
            DecidedBy = "مدير المشروع",
            DecidedOn = Now,
            DecisionNote = decision.Item3,
        };
        // Every chain step is marked done, keeping its own time or taking Now when it has none.
        decided = decided with { Chain = [.. classic.Chain.Select(step => step with { State = "done", At = step.At ?? Now })] };
        return decided;
    }
}
