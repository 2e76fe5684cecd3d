/*
 * Keeps the cost-plus workspace in memory: expense lines, the owner's funding log, the float
 * derived from both, and cost statements, each stored per project in the _cpLines, _cpFunding and
 * _cpStatements dictionaries. Lines, Funding and Statements create a project's list on first
 * access; Lines and Funding also seed demo entries. Records are immutable, so every change builds
 * a copy with `with` and swaps it into its list. The action flags (Allowed) are recomputed on
 * every read and write from the current viewing party. Reads return through Done(Read(...));
 * writes return a WriteOutcome case (Ok, Denied, Error or Locked) through Task.FromResult.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Runtime.CompilerServices;
using Talrara.Calc;

namespace Talrara.App.Data;

/// <summary>
/// In-memory data client behind the Task-returning interfaces. It seeds demo data per
/// project and never touches a live database.
/// </summary>
public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient,
    IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient,
    IV5DataClient, IV51DataClient, IV6DataClient
{
    private readonly GoldenData _g;

    /// <summary>The project every surface uses today.</summary>
    public const string DefaultProjectId = "nahrain";

    /// <summary>Pinned demo item code.</summary>
    public const string DefaultItemCode = "3.1";

    /// <summary>Pinned demo sheet.</summary>
    public const string DemoSheetId = "s-2026-047";

    private readonly DemoFixtures _demo;

    /// <summary>
    /// Toast for an advance reversal blocked by already-recovered money.
    /// </summary>
    internal const string AdvanceRecoveredWords =
        "لا يُحذف قيد السلفة هذا: ما استُرِدّ من السلفة في المستخلصات المصدَّقة أكبر مما يبقى مسجَّلاً مدفوعاً بعد حذفه، " +
        "والمستخلص المصدَّق لا يُعدَّل";

    /// <summary>
    /// Toast for a fee percentage saved on a project whose contract basis is not cost-plus.
    /// </summary>
    internal const string CostPlusBasisWords =
        "نسبة الأتعاب تُحفظ مع مشروع على أساس «الكلفة زائداً نسبة» فقط. اختر هذا الأساس في شروط العقد أو احذف النسبة";

    private string _sheetStatus;
    private string _sheetFormula;
    private SheetReturn _sheetReturn;
    private (string Decision, decimal? Amount, string Reason)? _variationDecision;

    private int _seq;
    private FinalAccountDraft _finalInputs;
    private int _finalRevision;
    private DateTimeOffset? _finalCertifiedAt;

    private const string Me = "م. سامر خليل";

    private List<SheetLine> _sheetLines;

    /// <summary>The message shown when nothing changed.</summary>
    private const string NothingChanged = "لم يتغيّر شيء. السجل كما كان.";

    /// <summary>True when the cost-plus workspace is viewed by the client (the owner).</summary>
    private bool Client => CostPlusParty == "client";

    /// <summary>
    /// Works out which actions a line offers the current party. Struck lines and lines already
    /// locked or in a statement offer nothing. A non-reimbursable line offers only a reply.
    /// Otherwise the client view sets the third flag while the line is not approved and the fourth
    /// while no question is open. The engineer view sets the first two flags and sets the fifth
    /// only while a question is open. Both views set the sixth flag.
    /// </summary>
    private CpAllowed LineAllowed(CostLine l)
    {
        if (l.Struck || l.Status is "locked" or "in-statement")
        {
            return CpAllowed.None;
        }

        if (l.NonReimbursable)
        {
            // Starts from the all-false value and turns on only Reply.
            return CpAllowed.None with { Reply = true };
        }

        return Client
            ? new CpAllowed(false, false, l.Status != "approved", !l.OpenQuestion, false, true, false, false, false)
            : new CpAllowed(true, true, false, false, l.OpenQuestion, true, false, false, false);
    }

    /// <summary>
    /// Per-project cost-line book, seeded lazily with four demo lines on first use.
    /// </summary>
    private List<CostLine> Lines(string projectId)
    {
        // The new list is stored in the dictionary before the seed lines are booked, so later
        // calls find it whatever Book does. Book inserts at index 0, so the seed line booked last
        // (No 4) ends up first and the list runs newest first.
        if (!_cpLines.TryGetValue(projectId, out var lines))
        {
            lines = new List<CostLine>();
            _cpLines[projectId] = lines;
            DateTimeOffset today = Now.Date;
            Book(projectId, lines, new CostLineDraft("cat-1", today.AddDays(-6), "سمنت مقاوم 50 كيس", 50m, "كيس", 9500m)
                { Supplier = "معمل الكوفة", PaymentMethod = "cash" }, "approved");
            Book(projectId, lines, new CostLineDraft("cat-3", today.AddDays(-4), "أجور خلفة وعمال", 6m, "يوم", 85000m)
                { Supplier = "أبو علي", PaymentMethod = "cash" }, "submitted");
            Book(projectId, lines, new CostLineDraft("cat-5", today.AddDays(-2), "حفارة نصف يوم", 1m, "مقطوعية", 350000m)
                { Supplier = "مكتب الرافدين", PaymentMethod = "transfer" }, "submitted");
            Book(projectId, lines, new CostLineDraft("cat-9", today.AddDays(-1), "ثريات: دفعها صاحب العمل", 1m, "مقطوعية", 2400000m)
                { Supplier = "معرض بغداد", PaymentMethod = "owner-direct" }, "submitted");
        }

        return lines;
    }

    /// <summary>
    /// Books a draft as the next line of a project. No and the id suffix are lines.Count + 1, so
    /// the fourth line of "nahrain" becomes "cl-nahrain-4". Archiving replaces a line rather than
    /// removing it, which keeps the count rising. An unknown CategoryId falls back to the first
    /// seed category.
    /// </summary>
    private CostLine Book(string projectId, List<CostLine> lines, CostLineDraft d, string status = "submitted")
    {
        var category = SeedCategories.FirstOrDefault(x => x.Id == d.CategoryId) ?? SeedCategories[0];
        // The amount is quantity times unit price, rounded by RoundIqd. For example, 50 × 9,500
        // gives 475,000 before rounding.
        var iqd = Rounding.RoundIqd(d.Qty * d.UnitPrice);
        CorrectedNo(lines, d.CorrectsLineId, out var corrected);

        // Each receipt id r becomes a photo receipt whose id is "rc-" + r. A null ReceiptIds gives
        // an empty list.
        IReadOnlyList<CostLineReceipt> receipts =
            [.. (d.ReceiptIds ?? Array.Empty<string>()).Select(r => new CostLineReceipt("rc-" + r, "photo", r, string.Empty, Now, "م. يوسف"))];

        // An owner-direct category forces the payment method to "owner-direct". Such a line joins
        // the fee base only when the draft sets OwnerDirectFee to true.
        var line = new CostLine(
            $"cl-{projectId}-{lines.Count + 1}",
            projectId,
            lines.Count + 1,
            category.Id,
            category.Code,
            category.Label,
            category.InFeeBase || (category.OwnerDirect && d.OwnerDirectFee.GetValueOrDefault()),
            category.Payable,
            d.WbsNodeId,
            d.WbsNodeId == null ? null : "المرحلة",
            d.OccurredOn,
            d.Supplier ?? string.Empty,
            d.Description,
            d.Qty,
            d.Unit,
            d.UnitPrice,
            "IQD",
            iqd,
            category.OwnerDirect ? "owner-direct" : d.PaymentMethod ?? "cash",
            d.Kind ?? "cost",
            corrected?.Id ?? d.CorrectsLineId,
            d.CreditReason,
            d.Note ?? string.Empty,
            "م. يوسف",
            Now,
            status,
            null,
            null,
            false,
            null,
            false,
            receipts,
            Array.Empty<CostLineFlag>(),
            CpAllowed.None)
        {
            OwnerDirectFee = d.OwnerDirectFee
        };

        // Allowed can only be computed once the line exists, because LineAllowed reads the line's
        // own Status and Struck.
        line = line with { Allowed = LineAllowed(line) };
        // Booked runs before the insert, so the duplicate search never finds the new line itself.
        line = Booked(line, d, lines);
        lines.Insert(0, line);
        return line;
    }

    /// <summary>
    /// True for lines that count toward money totals. Struck and non-reimbursable lines are
    /// excluded.
    /// </summary>
    private static bool Counts(CostLine l) => !l.Struck && !l.NonReimbursable;

    /// <summary>
    /// Resolves the budget label, normalises the invoice number and flags a repeated
    /// invoice from the same supplier.
    /// </summary>
    private static CostLine Booked(CostLine line, CostLineDraft d, List<CostLine> lines)
    {
        // Looks the budget id up in MockBudgetRows. An unknown id yields the default tuple, whose
        // Item2 is null, so BudgetId and BudgetLabel are both cleared.
        var budgetId = d.BudgetId;
        var budgetLabel = !string.IsNullOrEmpty(budgetId)
            ? MockBudgetRows.FirstOrDefault(r => r.Item1 == budgetId).Item2
            : null;

        // A blank or whitespace-only invoice number is stored as null, so it never takes part in
        // duplicate matching.
        var trimmed = d.InvoiceNo?.Trim();
        var inv = !string.IsNullOrEmpty(trimmed) ? trimmed : null;

        // A duplicate needs a non-empty invoice number and supplier. Invoice numbers must match
        // exactly, while suppliers are compared trimmed and case-insensitively. Struck lines are
        // ignored. For example, " 118 " from "Kufa " matches an earlier "118" from "kufa".
        var duplicate = inv != null && line.Supplier.Trim().Length > 0
            ? lines.FirstOrDefault(x => !x.Struck && x.InvoiceNo == inv &&
                string.Equals(x.Supplier.Trim(), line.Supplier.Trim(), StringComparison.OrdinalIgnoreCase))
            : null;

        IReadOnlyList<CostLineFlag> flags;
        if (duplicate is null)
        {
            flags = line.Flags;
        }
        else
        {
            // The line is still booked; it only gains a medium flag citing the earlier line's No.
            flags =
            [
                .. line.Flags,
                new CostLineFlag("duplicate-receipt", "medium",
                    "نفس رقم الفاتورة " + inv + " من المورد نفسه في المصروف " + duplicate.No.ToString(CultureInfo.InvariantCulture))
            ];
        }

        return line with
        {
            BudgetId = budgetLabel == null ? null : d.BudgetId,
            BudgetLabel = budgetLabel,
            InvoiceNo = inv,
            Flags = flags
        };
    }

    /// <summary>
    /// Lists the submitted lines in ascending No order. A missing amount is reported as 0.
    /// </summary>
    private static List<CpDraftUnreviewedLine> UnreviewedOf(IEnumerable<CostLine> waiting) =>
        waiting
            .Where(l => l.Status == "submitted")
            .OrderBy(l => l.No)
            .Select(l => new CpDraftUnreviewedLine(l.Id, l.No, l.OccurredOn, l.Description, l.Iqd.GetValueOrDefault()))
            .ToList();

    private static void CorrectedNo(List<CostLine> lines, string id, out CostLine line)
    {
        // A null id skips the scan and yields null.
        line = id == null ? null : lines.FirstOrDefault(l => l.Id == id);
    }

    /// <summary>
    /// Scans every project's list, because only the line id is known. It returns the owning list as
    /// well so the caller can Replace in place. Ids embed the project id, so the first match is the
    /// only one.
    /// </summary>
    private static CostLine Find(Dictionary<string, List<CostLine>> all, string lineId, out List<CostLine> list)
    {
        foreach (var lines in all.Values)
        {
            var line = lines.FirstOrDefault(x => x.Id == lineId);
            if (line is not null)
            {
                list = lines;
                return line;
            }
        }

        list = null;
        return null;
    }

    private static void Replace(List<CostLine> list, CostLine line)
    {
        // The line must already be in the list. Otherwise FindIndex returns -1 and the indexer
        // throws ArgumentOutOfRangeException.
        list[list.FindIndex(x => x.Id == line.Id)] = line;
    }

    /// <summary>
    /// The fourth argument becomes true as soon as any statement has left draft. The fee rate comes
    /// from FeeOf, falling back to MockFeeRate. The last flag is true only for the engineer view.
    /// </summary>
    public Task<ReadOutcome<CostPlusContract>> CostPlusContractAsync(string projectId) =>
        Done<CostPlusContract>(this.Read<CostPlusContract>(() => new CostPlusContract(
            projectId,
            "cost-plus-pct",
            true,
            Statements(projectId).Any(s => s.Status != "draft"),
            1000000m,
            "no",
            new CpFeeRule("percentage", FeeOf(projectId) ?? MockFeeRate, null),
            !Client)));

    public Task<ReadOutcome<IReadOnlyList<CostCategory>>> CostCategoriesAsync(string projectId) =>
        Done<IReadOnlyList<CostCategory>>(this.Read<IReadOnlyList<CostCategory>>(() => SeedCategories));

    public Task<ReadOutcome<IReadOnlyList<CostLine>>> CostLinesAsync(string projectId, CostLineQuery query = null, bool archived = false)
    {
        lock (_cpGate)
        {
            // When archived is true, only struck lines are returned; when false, only live ones. A
            // null query, or any null field in it, applies no filter. From and To are inclusive.
            // The result is built inside the lock, so the delegate given to Read returns a fixed
            // snapshot.
            var all = Lines(projectId)
                .Where(l => l.Struck == archived)
                .Where(l => query?.Status == null || l.Status == query.Status)
                .Where(l => query?.CategoryId == null || l.CategoryId == query.CategoryId)
                .Where(l => query?.From is not { } from || l.OccurredOn >= from)
                .Where(l => query?.To is not { } to || l.OccurredOn <= to)
                .Select(l => l with { Allowed = LineAllowed(l) })
                .ToList();
            return Done<IReadOnlyList<CostLine>>(this.Read<IReadOnlyList<CostLine>>(() => all));
        }
    }

    public Task<WriteOutcome<CostLine>> SaveCostLineAsync(string projectId, CostLineDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        // The client is refused before any validation runs.
        if (Client)
        {
            return Task.FromResult<WriteOutcome<CostLine>>(
                new WriteOutcome<CostLine>.Denied(new Denial("المصاريف", "المهندس", "للمهندس", "القراءة والاعتماد")));
        }

        // Only a zero quantity is rejected, so a negative quantity passes. For example, -2 × 1,000
        // books a line of -2,000. A blank description or a unit price of zero or less also fails,
        // and every failure is reported against the unitPrice field.
        if (draft.Description.Trim().Length == 0 || draft.UnitPrice <= 0m || draft.Qty == 0m)
        {
            return Task.FromResult<WriteOutcome<CostLine>>(
                new WriteOutcome<CostLine>.Error(new ReadError("المبلغ أكبر من صفر", "المبلغ أكبر من صفر", false) { Field = "unitPrice" }));
        }

        lock (_cpGate)
        {
            return Task.FromResult<WriteOutcome<CostLine>>(
                new WriteOutcome<CostLine>.Ok(Book(projectId, Lines(projectId), draft)));
        }
    }

    public Task<ReadOutcome<CpDuplicateProbe>> CheckCostLineDuplicateAsync(string projectId, CpDuplicateCheck check)
    {
        ArgumentNullException.ThrowIfNull(check);
        lock (_cpGate)
        {
            var inv = check.InvoiceNo.Trim();
            // ExcludeLineId keeps a line being edited from matching itself; the rules otherwise
            // mirror Booked.
            var duplicate = inv.Length > 0 && check.Supplier.Trim().Length > 0
                ? Lines(projectId).FirstOrDefault(x => !x.Struck && x.Id != check.ExcludeLineId && x.InvoiceNo == inv &&
                    string.Equals(x.Supplier.Trim(), check.Supplier.Trim(), StringComparison.OrdinalIgnoreCase))
                : null;

            // With no match, the probe carries only false and nulls. With a match, it carries the
            // earlier line's id, No, date, amount and the same wording Booked puts on its flag.
            var probe = duplicate is null
                ? new CpDuplicateProbe(false, null, null, null, null, null)
                : new CpDuplicateProbe(true, duplicate.Id, duplicate.No, duplicate.OccurredOn, duplicate.Iqd,
                    "نفس رقم الفاتورة " + inv + " من المورد نفسه في المصروف " + duplicate.No.ToString(CultureInfo.InvariantCulture));

            return Done<CpDuplicateProbe>(this.Read<CpDuplicateProbe>(() => probe));
        }
    }

    public Task<WriteOutcome<CostLine>> ArchiveCostLineAsync(string lineId, string reason)
    {
        lock (_cpGate)
        {
            var line = Find(_cpLines, lineId, out var list);
            // An unknown id yields NotFound before any change is made.
            if (line is null || list == null)
            {
                return Task.FromResult<WriteOutcome<CostLine>>(new WriteOutcome<CostLine>.Error(LiveDataClient.NotFound));
            }

            // A line already locked or in a statement cannot be archived. The Locked outcome
            // points the user to an adjustment entry instead.
            if (line.Status is "locked" or "in-statement")
            {
                return Task.FromResult<WriteOutcome<CostLine>>(new WriteOutcome<CostLine>.Locked(
                    new Lock("المصروف ضمن كشف: لا يُحذف", Now, "صاحب العمل", new Correction("adjustment", "قيد عكسي"))));
            }

            // The line stays in its list, marked struck with the reason, so CostLinesAsync with
            // archived set to true still returns it.
            var archivedLine = line with { Struck = true, ArchivedReason = reason, Allowed = CpAllowed.None };
            Replace(list, archivedLine);
            return Task.FromResult<WriteOutcome<CostLine>>(new WriteOutcome<CostLine>.Ok(archivedLine));
        }
    }

    public Task<WriteOutcome<CostLine>> ReviewCostLineAsync(string lineId, string decision, string comment = null)
    {
        lock (_cpGate)
        {
            var line = Find(_cpLines, lineId, out var list);
            if (line is null || list == null)
            {
                return Task.FromResult<WriteOutcome<CostLine>>(new WriteOutcome<CostLine>.Error(LiveDataClient.NotFound));
            }

            // "approve" and "resolve" clear OpenQuestion, and "question" sets it.
            // "non-reimbursable" keeps the status but takes the line out of the fee base, and
            // Counts then drops it from the float totals. An unrecognised decision leaves the line
            // unchanged but still returns Ok.
            var reviewed = decision switch
            {
                "approve" => line with { Status = "approved", OpenQuestion = false },
                "question" => line with { Status = "questioned", OpenQuestion = true },
                "resolve" => line with { Status = "submitted", OpenQuestion = false },
                "non-reimbursable" => line with { NonReimbursable = true, InFeeBase = false },
                _ => line
            };
            reviewed = reviewed with { Allowed = LineAllowed(reviewed) };
            Replace(list, reviewed);
            return Task.FromResult<WriteOutcome<CostLine>>(new WriteOutcome<CostLine>.Ok(reviewed));
        }
    }

    private List<CostStatement> Statements(string projectId)
    {
        // Unlike lines and funding, statements start as an empty list with no seed.
        if (!_cpStatements.TryGetValue(projectId, out var statements))
        {
            statements = new List<CostStatement>();
            _cpStatements[projectId] = statements;
        }

        return statements;
    }

    /// <summary>
    /// Per-project funding log, seeded lazily with one owner advance.
    /// </summary>
    private List<OwnerFundingEntry> Funding(string projectId)
    {
        // Seeds one 5,000,000 advance dated ten days back, with id suffix -1. RecordFundingAsync
        // numbers later entries from Count + 1, so the next entry is -2.
        if (!_cpFunding.TryGetValue(projectId, out var funding))
        {
            funding =
            [
                new OwnerFundingEntry("fd-" + projectId + "-1", "advance", 5000000m, Now.Date.AddDays(-10), "وصل 118",
                    null, false, "م. يوسف", Now.AddDays(-10))
            ];
            _cpFunding[projectId] = funding;
        }

        return funding;
    }

    /// <summary>
    /// Derives the float from lines and funding. The balance is advances minus spending on payable
    /// lines paid by cash or transfer, so owner-direct lines never reduce it. For example, a
    /// 5,000,000 advance with 1,335,000 of such spending leaves 3,665,000: not negative and not
    /// under 1,000,000, so neither warning is raised.
    /// </summary>
    private CostFloat FloatOf(string projectId)
    {
        var counted = Lines(projectId).Where(Counts).ToList();
        var funding = Funding(projectId);

        var advances = funding.Where(f => f.Kind == "advance").Sum(f => f.Iqd);
        var spent = counted
            .Where(l => l.Payable && l.PaymentMethod is "cash" or "transfer")
            .Sum(l => l.Iqd.GetValueOrDefault());
        // Only the fee from the last approved statement in list order is added. Earlier statements
        // are not summed.
        var feeApproved = Statements(projectId).LastOrDefault(s => s.Status == "approved")?.Totals.FeeToDate ?? 0m;
        var feePaid = funding.Where(f => f.Kind == "fee-payment").Sum(f => f.Iqd);
        var earned = counted
            .Where(l => l.Payable && l.Status is "approved" or "locked" or "in-statement")
            .Sum(l => l.Iqd.GetValueOrDefault()) + feeApproved;
        // Received sums every funding entry of every kind, including fee payments and reversal
        // entries, at their recorded amounts.
        var received = funding.Sum(f => f.Iqd);
        var balance = advances - spent;

        // An entry is shown as reversed when some other entry's Reverses points at it.
        IReadOnlyList<OwnerFundingEntry> entries =
            [.. funding.Select(f => f with { Reversed = funding.Any(x => x.Reverses == f.Id) })];

        return new CostFloat(
            balance,
            balance < 0m,
            advances,
            spent,
            feeApproved,
            feePaid,
            earned,
            received,
            earned - received,
            earned - received >= 0m ? "على صاحب العمل" : "لدى المهندس لصاحب العمل",
            balance < 1000000m,
            balance < 1000000m ? "العهدة أقل من مليون دينار" : null,
            entries,
            Now);
    }

    public Task<ReadOutcome<CostFloat>> CostFloatAsync(string projectId)
    {
        lock (_cpGate)
        {
            var costFloat = FloatOf(projectId);
            return Done<CostFloat>(this.Read<CostFloat>(() => costFloat));
        }
    }

    public Task<WriteOutcome<CostFloat>> RecordFundingAsync(string projectId, OwnerFundingDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        lock (_cpGate)
        {
            var funding = Funding(projectId);
            var reverses = draft.Reverses;
            // Each entry can be reversed only once, which is checked against the Reverses field of
            // existing entries.
            if (reverses != null && funding.Any(x => x.Reverses == reverses))
            {
                return Task.FromResult<WriteOutcome<CostFloat>>(
                    new WriteOutcome<CostFloat>.Error(new ReadError("عُكس هذا القيد من قبل", "عُكس هذا القيد من قبل", false)));
            }

            funding.Add(new OwnerFundingEntry(
                $"fd-{projectId}-{funding.Count + 1}",
                draft.Kind,
                Rounding.RoundIqd(draft.Amount),
                draft.ReceivedOn,
                draft.Reference ?? string.Empty,
                draft.Reverses,
                false,
                "م. يوسف",
                Now));
            // Returns the float recomputed after the new entry is added, so the caller gets fresh
            // totals without a second read.
            return Task.FromResult<WriteOutcome<CostFloat>>(new WriteOutcome<CostFloat>.Ok(FloatOf(projectId)));
        }
    }

    private static CostStatementSummary Summary(CostStatement s) =>
        new(s.Id, s.No, s.PeriodFrom, s.PeriodTo, s.Status, s.Totals.PayableCost, s.Totals.PeriodFee,
            s.Totals.TotalDue, s.Lines.Count, s.SubmittedAt, s.ApprovedAt, s.Locked);

    public Task<ReadOutcome<IReadOnlyList<CostStatementSummary>>> CostStatementsAsync(string projectId)
    {
        lock (_cpGate)
        {
            // Summaries are returned newest first by No.
            var list = Statements(projectId)
                .OrderByDescending(s => s.No)
                .Select(Summary)
                .ToList();
            return Done<IReadOnlyList<CostStatementSummary>>(this.Read<IReadOnlyList<CostStatementSummary>>(() => list));
        }
    }

    private CostStatement Statement(string id, out List<CostStatement> list)
    {
        // Searches every project's statements, because only the statement id is known.
        foreach (var statements in _cpStatements.Values)
        {
            var statement = statements.FirstOrDefault(s => s.Id == id);
            if (statement is not null)
            {
                list = statements;
                return statement;
            }
        }

        list = null;
        return null;
    }

    /// <summary>
    /// Only two cases offer actions. The engineer on a draft or questioned statement gets the sixth
    /// and seventh flags. The client on a submitted statement gets the third, fourth and sixth
    /// flags. Every other status and party combination gets nothing.
    /// </summary>
    private CpAllowed StatementAllowed(CostStatement s) => s.Status switch
    {
        "draft" or "questioned" when !Client => new CpAllowed(false, false, false, false, false, true, true, false, false),
        "submitted" when Client => new CpAllowed(false, false, true, true, false, true, false, false, false),
        _ => CpAllowed.None
    };

    public Task<ReadOutcome<CostStatement>> CostStatementAsync(string statementId)
    {
        lock (_cpGate)
        {
            var statement = Statement(statementId, out _);
            if (statement is null)
            {
                // A missing statement returns the NotFound error directly, without going through
                // Read.
                return Done<CostStatement>(new ReadOutcome<CostStatement>.Error(LiveDataClient.NotFound));
            }

            var view = statement with { Allowed = StatementAllowed(statement) };
            return Done<CostStatement>(this.Read<CostStatement>(() => view));
        }
    }
}
