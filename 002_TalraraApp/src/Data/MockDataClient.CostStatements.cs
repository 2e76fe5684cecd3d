/*
 * Implements the in-memory cost-plus statement workflow, its budget and dashboard reads, cost
 * exports, attachment uploads, daily site logs and project approval chains. A statement is drafted
 * from unstated cost lines up to a date, then moved by submit, approve or question through one
 * shared helper, and approval locks the lines it carries. Every method that reads or changes the
 * shared lists and dictionaries does so while holding _cpGate, so a draft and the line stamping
 * that follows it are not interleaved with other calls. Daily logs are keyed by project and
 * calendar day and use a version number to reject stale saves.
 */
using System.Globalization;
using Talrara.App.V5;
using Talrara.Calc;

namespace Talrara.App.Data;

public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    public Task<WriteOutcome<CostStatement>> DraftCostStatementAsync(string projectId, DateTimeOffset periodTo, DateTimeOffset? periodFrom = null)
    {
        lock (_cpGate)
        {
            // The previous approved statement supplies the carried-forward fee base and fee to
            // date, so the fee is charged only on new cost.
            var all = Statements(projectId);
            var prev = all.LastOrDefault(s => s.Status == "approved");
            // Only one statement may be open at a time, so a draft is refused while another is
            // still draft, submitted or questioned.
            if (all.Any(s => s.Status is "draft" or "submitted" or "questioned"))
                return Task.FromResult<WriteOutcome<CostStatement>>(new WriteOutcome<CostStatement>.Error(new ReadError("يوجد كشف مفتوح", "أكمل الكشف المفتوح أولاً", false)));

            var lines = Lines(projectId);
            // Eligible lines are counted, not yet on a statement, free of open questions,
            // submitted or approved, and dated on or before periodTo. Lines already stamped with a
            // StatementId are never picked up twice.
            var base_ = lines.Where(l => Counts(l) && l.StatementId is null && !l.OpenQuestion && l.Status is "submitted" or "approved" && l.OccurredOn <= periodTo).ToList();
            if (base_.Count == 0)
                return Task.FromResult<WriteOutcome<CostStatement>>(new WriteOutcome<CostStatement>.Error(new ReadError("لا يُنشأ كشف الآن", "لا مصاريف حتى هذا التاريخ", false)));

            // Statement numbers follow the list length; with two existing statements this draft
            // becomes number 3, with id "cs-{projectId}-3".
            var no = all.Count + 1;
            var payableCost = base_.Sum(l => l.Iqd ?? 0);
            var paid = base_.Where(l => l.Payable).Sum(l => l.Iqd ?? 0);
            var credits = base_.Where(l => l.Kind == "credit").Sum(l => l.Iqd ?? 0);
            var direct = base_.Where(l => l.PaymentMethod == "owner-direct").Sum(l => l.Iqd ?? 0);
            var fee = base_.Where(l => l.InFeeBase).Sum(l => l.Iqd ?? 0);
            // Fee is cumulative. For example, a previous base of 1,000,000 plus 500,000 of
            // fee-base cost here gives 1,500,000. The fee is accrued on that whole amount, and the
            // fee already billed is subtracted to give only this period's fee due.
            var cum = (prev?.Totals.BaseCumulative ?? 0m) + fee;
            var accrued = Talrara.Calc.Rounding.RoundIqd(cum * MockFeeRate);
            var prevFee = prev?.Totals.FeeToDate ?? 0m;
            var feeDue = accrued - prevFee;
            var fl = FloatOf(projectId);
            // Amount due is paid cost plus fee due. The projected liability adds that amount to
            // the float's existing liability, and the balance subtracts funding. A negative float
            // marks the engineer as owed money, with the amount shown as a positive figure.
            var totals = new CostStatementTotals(
                payableCost, paid, credits, direct, fee, cum, accrued, prevFee, feeDue, paid + feeDue,
                0,
                fl.Advances, fl.Float, fl.Liability + paid + feeDue, fl.Funding, fl.Liability + paid + feeDue - fl.Funding)
            { DueToEngineer = fl.Float < 0, DueToEngineerText = fl.Float < 0 ? "بعد هذا الكشف تصبح العهدة سالبة: صرف المهندس " + Math.Abs(fl.Float).ToString("#,0", CultureInfo.InvariantCulture) + " دينار من ماله، مستحق للمهندس" : null };
            var id = $"cs-{projectId}-{no}";
            // The final flag marks a line dated on or before the previous statement's end, meaning
            // it falls inside an earlier period but was not stated then.
            var stLines = base_.Select(l => new CostStatementLine(l.Id, l.No, l.OccurredOn, l.CategoryLabel, l.Description, l.Supplier, l.Iqd ?? 0, l.InFeeBase, l.Payable, l.Kind, l.WbsLabel ?? string.Empty, prev is not null && l.OccurredOn <= prev.PeriodTo)).ToArray();
            var catBreak = base_.GroupBy(l => l.CategoryCode).Select(g => new CpBreakdownRow(g.Key, g.First().CategoryLabel, g.Sum(l => l.Iqd ?? 0), g.First().InFeeBase)).ToArray();
            var wbsBreak = base_.GroupBy(l => l.WbsLabel ?? string.Empty).Select(g => new CpBreakdownRow(g.Key, g.Key, g.Sum(l => l.Iqd ?? 0), true)).ToArray();
            // The period start is the explicit periodFrom, else the day after the previous
            // statement's PeriodTo, else the earliest included line's date.
            var open = new CostStatement(id, projectId, no, periodFrom ?? prev?.PeriodTo.AddDays(1) ?? base_.Min(l => l.OccurredOn), periodTo, "draft", stLines, catBreak, wbsBreak, totals,
                null, 0, lines.Count(l => l.OpenQuestion),
                null, null, null, null, false, Array.Empty<CostReviewMessage>(), CpAllowed.None);
            all.Add(open);
            // Each included line is stamped with this statement's id and number, which excludes it
            // from later drafts and lets approval find it.
            foreach (var l in base_)
                Replace(lines, l with { StatementId = id, StatementNo = no });
            return Task.FromResult<WriteOutcome<CostStatement>>(new WriteOutcome<CostStatement>.Ok(open with { Allowed = StatementAllowed(open) }));
        }
    }

    /// <summary>
    /// Shared transition for statement actions. The step function returns the next state, or null
    /// to refuse. An unknown id yields NotFound, and a null step yields Denied; otherwise the
    /// stored statement is replaced in place.
    /// </summary>
    private Task<WriteOutcome<CostStatement>> Move(string statementId, Func<CostStatement, CostStatement?> step)
    {
        lock (_cpGate)
        {
            var found = Statement(statementId, out var all);
            if (found is null || all is null) return Task.FromResult<WriteOutcome<CostStatement>>(new WriteOutcome<CostStatement>.Error(LiveDataClient.NotFound));
            var next = step(found);
            if (next is null) return Task.FromResult<WriteOutcome<CostStatement>>(new WriteOutcome<CostStatement>.Denied(new Denial("كشف المصاريف", "مدير المشروع أو مالك المؤسسة", "لمدير المشروع أو مالك المؤسسة", "القراءة")));
            all[all.FindIndex(x => x.Id == found.Id)] = next;
            // Approval locks every line carrying this statement's id and clears its permissions,
            // so approved costs can no longer be edited.
            if (next.Status == "approved" && _cpLines.TryGetValue(found.ProjectId, out var lines))
                foreach (var l in lines.Where(l => l.StatementId == found.Id).ToList())
                    Replace(lines, l with { Status = "locked", Allowed = CpAllowed.None });
            return Task.FromResult<WriteOutcome<CostStatement>>(new WriteOutcome<CostStatement>.Ok(next with { Allowed = StatementAllowed(next) }));
        }
    }

    public Task<WriteOutcome<CostStatement>> SubmitCostStatementAsync(string statementId)
        => Move(statementId, s => Client || s.Status is not ("draft" or "questioned") ? null
            : s with { Status = "submitted", SubmittedAt = Now, SubmittedBy = "م. سامر" });

    public Task<WriteOutcome<CostStatement>> ApproveCostStatementAsync(string statementId)
        => Move(statementId, s => s.Status != "submitted" ? null
            : s with { Status = "approved", ApprovedAt = Now, ApprovedBy = Client ? "صاحب العمل" : "م. سامر", Locked = true, SelfApproved = !Client });

    public Task<WriteOutcome<CostStatement>> QuestionCostStatementAsync(string statementId, string comment)
        => Move(statementId, s => s.Status is not ("submitted" or "approved") ? null
            : Question(s with { Status = "submitted" }, comment));

    public Task<ReadOutcome<CostBudget>> CostBudgetAsync(string projectId)
    {
        lock (_cpGate)
        {
            var live = Lines(projectId).Where(l => Counts(l) && l.Payable).ToList();
            var rows = MockBudgetRows.Select(r => RowWithSpend(live, r)).ToArray();
            // The last total is all counted payable spend minus the spend assigned to budget rows.
            var budget = new CostBudget(rows, rows.Sum(r => r.Amount), rows.Sum(r => r.Actual), rows.Sum(r => r.Forecast), live.Sum(l => l.Iqd ?? 0) - rows.Sum(r => r.Actual));
            return Done<CostBudget>(Read(() => budget));
        }
    }

    public Task<ReadOutcome<CostPlusDashboard>> CostDashboardAsync(string projectId)
    {
        lock (_cpGate)
        {
            // Struck lines are dropped first, so every count, total and the recent-lines list
            // ignores them.
            var all = Lines(projectId).Where(l => !l.Struck).ToList();
            var costLines = all.Where(Counts).ToList();
            var fl = FloatOf(projectId);
            var approvedSpend = costLines.Where(l => l.Payable).Sum(l => l.Iqd ?? 0);
            var open = Statements(projectId).Any(s => s.Status is "draft" or "submitted" or "questioned");
            var unstated = costLines.Where(l => l.StatementId is null && !l.OpenQuestion).ToList();
            var unreviewed = UnreviewedOf(unstated);
            // The client side gets no draft plan. A draft is offered only when no statement is
            // open and at least one unstated line exists, and the next number is the statement
            // count plus one.
            var plan = Client ? null : new CpStatementDraftPlan(!open && unstated.Count > 0, Statements(projectId).Count + 1, null,
                Now.Date,
                unstated.Count, unstated.Where(l => l.Payable).Sum(l => l.Iqd ?? 0), 0, costLines.Count(l => l.OpenQuestion), 0,
                open ? "يوجد كشف مفتوح: أكمله أولاً" : "كشف حتى اليوم يجمع المصاريف غير المكشوفة")
            { Unreviewed = unreviewed.Count, UnreviewedLines = unreviewed, UnreviewedText = unreviewed.Count > 0 ? CostPlusRowModel.UnreviewedWords(unreviewed.Count) : null };
            var nonReimb = all.Where(l => l.NonReimbursable).ToList();
            var result = new CostPlusDashboard(projectId, CostPlusParty, true, approvedSpend, fl.FeeToDate, fl.Float, fl.DueToEngineer,
                3_300_000m, Math.Round(approvedSpend / 3_300_000m, 4),
                costLines.Count(l => l.Status == "submitted"), all.Count(l => l.OpenQuestion), 0, fl.LowFloat, fl.LowFloatText,
                plan, all.Take(10).Select(l => l with { Allowed = LineAllowed(l) }).ToArray(), null, Now)
            { NonReimbursableTotal = nonReimb.Sum(l => l.Iqd ?? 0), NonReimbursableLines = nonReimb.Count };
            return Done<CostPlusDashboard>(Read(() => result));
        }
    }

    public Task<ReadOutcome<IReadOnlyList<CostExportJob>>> CostExportsAsync(string projectId)
    {
        lock (_cpGate)
        {
            // Jobs are listed newest first by reversing insertion order.
            var jobs = _cpExports.Where(j => j.Id.StartsWith("cx-" + projectId, StringComparison.Ordinal)).Reverse().ToList();
            return Done<IReadOnlyList<CostExportJob>>(Read<IReadOnlyList<CostExportJob>>(() => jobs));
        }
    }

    public Task<WriteOutcome<CostExportJob>> RequestCostExportAsync(string projectId, CostExportRequest request)
    {
        ArgumentNullException.ThrowIfNull(request);
        lock (_cpGate)
        {
            // Ids and reference numbers come from the job count. The first job gets suffix 1 and
            // reference number 101, padded to at least three digits. Jobs are created already
            // marked ready.
            var job = new CostExportJob($"cx-{projectId}-{_cpExports.Count + 1}", $"ت-2026-{_cpExports.Count + 101:000}", request.Document, request.Format, request.StatementId,
                request.Ref ?? "كشف المصاريف", "ready", Now, Now, null, null);
            _cpExports.Add(job);
            return Task.FromResult<WriteOutcome<CostExportJob>>(new WriteOutcome<CostExportJob>.Ok(job));
        }
    }

    public Task<WriteOutcome<AttachmentDto>> UploadAttachmentAsync(string projectId, byte[] data, string fileName, string contentType, string kind = "photo")
    {
        ArgumentNullException.ThrowIfNull(data);
        // The bytes are not stored. Only a descriptor is returned, with its size taken from the
        // data length and its id from the first eight hex digits of a new Guid.
        return Task.FromResult<WriteOutcome<AttachmentDto>>(new WriteOutcome<AttachmentDto>.Ok(new AttachmentDto("at-" + Guid.NewGuid().ToString("N")[..8], projectId, kind, contentType, data.LongLength, null, Now)));
    }

    /// <summary>
    /// Uses the date part of the value in its own offset, formatted invariantly, so every time on
    /// one day maps to the same record.
    /// </summary>
    private static string DayKey(string projectId, DateTimeOffset day) => projectId + "|" + day.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

    public Task<ReadOutcome<DailyLog>> DailyLogAsync(string projectId, DateTimeOffset day)
    {
        lock (_cpGate)
            return _days.TryGetValue(DayKey(projectId, day), out var log)
                ? Done<DailyLog>(Read(() => log))
                : Done<DailyLog>(new ReadOutcome<DailyLog>.Empty(EmptyReason.NoRecords));
    }

    /// <summary>Saves the day and its crews as one record; the day is locked once issued.</summary>
    public Task<WriteOutcome<DailyLog>> SaveDailyLogAsync(string projectId, DateTimeOffset day, DailyLogDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        lock (_cpGate)
        {
            // An issued day is refused with a Locked outcome that points to a dated addendum as
            // the way to correct it.
            var key = DayKey(projectId, day);
            _days.TryGetValue(key, out var current);
            if (current is not null && current.Issued)
                return Task.FromResult<WriteOutcome<DailyLog>>(new WriteOutcome<DailyLog>.Locked(new Lock("صدر سجل اليوم", current.IssuedAt ?? Now, current.PreparedBy ?? string.Empty, new Correction("addendum", "ملحق مؤرّخ"))));
            // Optimistic concurrency: a new day expects draft version 0, and a save stores version
            // plus one. After a first save stores version 1, a second editor still holding version
            // 0 gets an error instead of overwriting.
            if ((current?.Version ?? 0) != draft.Version)
                return Task.FromResult<WriteOutcome<DailyLog>>(new WriteOutcome<DailyLog>.Error(new ReadError("عدّل أحد آخر هذا اليوم", "افتح السجل من جديد ثم احفظ", false)));
            var log = new DailyLog(
                current?.Id ?? "dl-" + key, projectId, day.Date, draft.Weather, draft.TempC, draft.Wind,
                draft.Manpower, draft.Equipment, draft.Work, draft.Notes,
                draft.Manpower.Sum(m => m.Headcount), "م. سامر", null, false,
                draft.Version + 1, true, true,
                draft.Deliveries, draft.Pours);
            _days[key] = log;
            return Task.FromResult<WriteOutcome<DailyLog>>(new WriteOutcome<DailyLog>.Ok(log));
        }
    }

    /// <summary>Issues the visible day; the day and its crews are then locked for everyone.</summary>
    public Task<WriteOutcome<DailyLog>> IssueDailyLogAsync(string projectId, DateTimeOffset day)
    {
        lock (_cpGate)
        {
            var key = DayKey(projectId, day);
            // Only a saved day can be issued. Issuing sets the issue time and clears both edit and
            // issue permissions.
            if (!_days.TryGetValue(key, out var log))
                return Task.FromResult<WriteOutcome<DailyLog>>(new WriteOutcome<DailyLog>.Error(new ReadError("احفظ السجل قبل إصداره", "احفظ السجل قبل إصداره", false)));
            var issued = log with { Issued = true, IssuedAt = Now, MayEdit = false, MayIssue = false };
            _days[key] = issued;
            return Task.FromResult<WriteOutcome<DailyLog>>(new WriteOutcome<DailyLog>.Ok(issued));
        }
    }

    /// <summary>The trade and equipment lists the day is built from.</summary>
    public Task<ReadOutcome<DailyLogVocabulary>> DailyLogVocabularyAsync()
        => Done<DailyLogVocabulary>(Read(() => new DailyLogVocabulary(
            [new DailyTrade("mason", "خلفة"), new DailyTrade("labourer", "عامل"), new DailyTrade("steel-fixer", "حداد تسليح"),
             new DailyTrade("carpenter", "نجار قالب"), new DailyTrade("electrician", "كهربائي"), new DailyTrade("plumber", "سبّاك")],
            ["حفارة", "شفل", "كرين", "مضخة خرسانة", "هزاز", "خلاطة"])));

    public Task<ReadOutcome<ProjectApprovalChain>> ProjectApprovalChainAsync(string projectId)
    {
        lock (_cpGate)
        {
            // Without a stored chain, a default is built with one empty step per chain key. The
            // default is returned but not stored.
            var chain = _chains.TryGetValue(projectId, out var set) ? set : new ProjectApprovalChain(
                ChainKeys.Select(k => new ProjectChainStep(k, [], [], [])).ToArray(), true, null);
            return Done<ProjectApprovalChain>(Read(() => chain));
        }
    }
}
