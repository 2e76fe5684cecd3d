/*
 * Keeps a project's payment terms, advance payments, cost-plus basis and fee, and cost-ledger
 * imports in in-memory dictionaries. Terms, advances, basis and fee share _termsGate, and
 * imported-file bookkeeping uses _cpGate. Importing takes two calls. PreviewCostImportAsync hashes
 * the uploaded bytes and returns a fixed set of sample ledger rows, marking rows already booked
 * under that hash. CommitCostImportAsync then books each row as a cost line and records, under the
 * same hash, which line each row became, so committing the same file again counts those rows as
 * repeated instead of booking them twice. Team lookups turn people's role words into role ids and
 * build a project's team when none is assigned.
 */
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Talrara.App.V5;
using Talrara.Calc;

namespace Talrara.App.Data;


public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient
    , IV51DataClient, IV6DataClient
{
    public Task<WriteOutcome<ProjectTerms>> PutProjectTermsAsync(
        string projectId, ProjectTerms terms, string? opId = null)
    {
        // Checks run in a fixed order: a null terms object throws, offline returns a connection
        // error, a double retention limit returns a field error, and a locked change returns
        // Locked. Only then is anything stored.
        System.ArgumentNullException.ThrowIfNull(terms);
        if (_scenario.Connection?.State == "offline")
        {
            return Task.FromResult<WriteOutcome<ProjectTerms>>(
                new WriteOutcome<ProjectTerms>.Error(LiveDataClient.NeedsConnection));
        }
        lock (_termsGate)
        {
            var t = TermsOf(projectId);
            // A retention cap is a percentage or an amount. Both null is accepted, meaning no cap.
            if (terms.RetentionLimitPct is not null && terms.RetentionLimitAmount is not null)
            {
                return Task.FromResult<WriteOutcome<ProjectTerms>>(
                    new WriteOutcome<ProjectTerms>.Error(
                        new ReadError("طلب غير مقبول", "سقف المحتجزات نسبة أو مبلغ، لا الاثنان",
                            false) { Message = "سقف المحتجزات نسبة أو مبلغ، لا الاثنان",
                            Field = "retentionLimitAmount", Kind = ErrorKind.Field }));
            }
            // Only these seven payment fields are frozen by the lock. A locked project still saves
            // changes to other fields such as commencement and duration, which also moves the
            // derived completion date.
            if (t.PaymentTermsLocked &&
                (terms.RetentionPct != t.RetentionPct ||
                 terms.AdvancePaymentPct != t.AdvancePaymentPct ||
                 terms.AdvanceRecoveryPct != t.AdvanceRecoveryPct ||
                 terms.TaxPct != t.TaxPct ||
                 terms.RetentionLimitPct != t.RetentionLimitPct ||
                 terms.RetentionLimitAmount != t.RetentionLimitAmount ||
                 terms.AdvanceRecoveryStartPct != t.AdvanceRecoveryStartPct))
            {
                return Task.FromResult<WriteOutcome<ProjectTerms>>(
                    new WriteOutcome<ProjectTerms>.Locked(new Lock(
                        "شروط الدفع ثابتة بعد أول مستخلص: التعديل بملحق عقد",
                        Now, "المؤسسة",
                        new Correction("new-version", "ملحق عقد يحمل الشروط الجديدة"))));
            }
            // completionOn is derived from commencementOn and the duration,
            // never taken from the caller.
            string? derivedCompletion = null;
            // Completion stays null when commencement or duration is missing or the date is not in
            // yyyy-MM-dd form. A duration of 90 days gives the commencement day plus 90 calendar
            // days.
            if (terms.CommencementOn is { } com && terms.DurationDays is { } dur &&
                DateOnly.TryParseExact(com, "yyyy-MM-dd",
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out var d0))
            {
                derivedCompletion = d0.AddDays(dur)
                    .ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Every other field comes from the caller's terms. A basis or lock flag sent by the
            // caller is ignored.
            var stored = terms with
            {
                // The basis and the lock stay as stored.
                ContractBasis = t.ContractBasis,
                CompletionOn = derivedCompletion,
                PaymentTermsLocked = t.PaymentTermsLocked
            };
            // The whole entry is replaced, so a field sent as null is stored as null.
            _terms[projectId] = stored;
            return Task.FromResult<WriteOutcome<ProjectTerms>>(
                new WriteOutcome<ProjectTerms>.Ok(stored));
        }
    }

    public Task<ReadOutcome<IReadOnlyList<Region>>> RegionsAsync()
        => Done(Read<IReadOnlyList<Region>>(() => Regions));

    // ---------- advance payments ----------

    private List<AdvancePayment> AdvancesOf(string projectId)
    {
        // The empty list is stored on first access, so callers get the live list and can add or
        // remove items in place. Every caller here holds _termsGate around it.
        if (!_advances.TryGetValue(projectId, out var list))
        {
            _advances[projectId] = list = [];
        }
        return list;
    }

    public Task<ReadOutcome<IReadOnlyList<AdvancePayment>>> AdvancePaymentsAsync(
        string projectId)
    {
        lock (_termsGate)
        {
            // The copy is taken inside the lock, so the returned list does not change when
            // advances are added or archived later.
            IReadOnlyList<AdvancePayment> items = new List<AdvancePayment>(AdvancesOf(projectId));
            // An empty list becomes Empty only when the scenario outcome is "ok". Otherwise it
            // goes through Read like a non-empty list.
            return Done(items.Count == 0 && _scenario.Outcome == "ok"
                ? new ReadOutcome<IReadOnlyList<AdvancePayment>>.Empty(EmptyReason.NoRecords)
                : Read(() => items));
        }
    }

    public Task<WriteOutcome<IReadOnlyList<AdvancePayment>>> RecordAdvancePaymentAsync(
        string projectId, AdvancePaymentDraft draft, string? opId = null)
    {
        System.ArgumentNullException.ThrowIfNull(draft);
        if (_scenario.Connection?.State == "offline")
        {
            return Task.FromResult<WriteOutcome<IReadOnlyList<AdvancePayment>>>(
                new WriteOutcome<IReadOnlyList<AdvancePayment>>.Error(
                    LiveDataClient.NeedsConnection));
        }
        // The amount must be a positive whole number of dinars. For example, 1500.5 fails because
        // it truncates to 1500. A paid-on day later than today also fails. This check runs before
        // the lock is taken.
        if (draft.Amount <= 0 || draft.Amount != decimal.Truncate(draft.Amount)
            || SiteClock.Day(draft.PaidOn).CompareTo(SiteClock.IsoToday(Now)) > 0)
        {
            return Task.FromResult<WriteOutcome<IReadOnlyList<AdvancePayment>>>(
                new WriteOutcome<IReadOnlyList<AdvancePayment>>.Error(
                    new ReadError("طلب غير مقبول",
                        "مبلغ السلفة أكبر من صفر وتاريخها لا يتجاوز اليوم",
                        false) { Message = "مبلغ السلفة أكبر من صفر وتاريخها لا يتجاوز اليوم",
                        Field = "amount", Kind = ErrorKind.Field }));
        }
        lock (_termsGate)
        {
            var list = AdvancesOf(projectId);
            // The id comes from the list length after earlier entries. An id still held by a
            // listed advance is skipped, so no two listed advances share one.
            var next = list.Count + 1;
            // For example, if adv-2 was archived and adv-1 and adv-3 remain, Count is 2, so next
            // starts at 3. adv-3 is taken, so the new id is adv-4.
            while (list.Any(x => x.Id == "adv-" + next))
            {
                next++;
            }
            // Reference and note are trimmed, and null becomes an empty string. RecordedAt is the
            // client's current time.
            list.Add(new AdvancePayment(
                Id: "adv-" + next,
                ProjectId: projectId,
                Amount: draft.Amount,
                PaidOn: draft.PaidOn,
                Reference: draft.Reference?.Trim() ?? string.Empty,
                Note: draft.Note?.Trim() ?? string.Empty,
                RecordedBy: "م. يوسف أسعد",
                RecordedAt: Now));
            // The caller receives a copy of the project's full list, not only the new entry.
            return Task.FromResult<WriteOutcome<IReadOnlyList<AdvancePayment>>>(
                new WriteOutcome<IReadOnlyList<AdvancePayment>>.Ok(new List<AdvancePayment>(list)));
        }
    }

    public Task<WriteOutcome<IReadOnlyList<AdvancePayment>>> ArchiveAdvancePaymentAsync(
        string projectId, string advanceId)
    {
        lock (_termsGate)
        {
            var list = AdvancesOf(projectId);
            // Archiving is refused when the remaining advances would sum to less than what has
            // already been recovered. For example, advances of 10,000,000 and 5,000,000 with
            // 12,000,000 recovered: removing the 5,000,000 leaves 10,000,000, below 12,000,000, so
            // the request is refused.
            if (list.FirstOrDefault(a => a.Id == advanceId) is { } a
                && list.Sum(x => x.Amount) - a.Amount < CertifiedRecovery)
            {
                return Task.FromResult<WriteOutcome<IReadOnlyList<AdvancePayment>>>(
                    new WriteOutcome<IReadOnlyList<AdvancePayment>>.Error(
                        new ReadError("طلب غير مقبول", AdvanceRecoveredWords, false)
                        { Message = AdvanceRecoveredWords, Field = "amount",
                          Kind = ErrorKind.Field }));
            }
            // An unknown id skips the check above, removes nothing and returns the unchanged list.
            list.RemoveAll(a => a.Id == advanceId);
            return Task.FromResult<WriteOutcome<IReadOnlyList<AdvancePayment>>>(
                new WriteOutcome<IReadOnlyList<AdvancePayment>>.Ok(new List<AdvancePayment>(list)));
        }
    }

    // ---------- cost-plus ----------

    public async Task<WriteOutcome<CostPlusContract>> ConvertToCostPlusAsync(
        string projectId, CostPlusConversion conversion, string? opId = null)
    {
        System.ArgumentNullException.ThrowIfNull(conversion);
        if (_scenario.Connection?.State == "offline")
        {
            return new WriteOutcome<CostPlusContract>.Error(LiveDataClient.NeedsConnection);
        }
        // FeePct is a fraction, so 0.1 means ten percent and 1 means one hundred percent.
        if (conversion.FeePct < 0 || conversion.FeePct > 1)
        {
            return new WriteOutcome<CostPlusContract>.Error(
                new ReadError("طلب غير مقبول", "اكتب نسبة من صفر حتى مئة بالمئة", false)
                { Message = "اكتب نسبة من صفر حتى مئة بالمئة", Field = "feePct",
                  Kind = ErrorKind.Field });
        }
        lock (_termsGate)
        {
            // Only a project that is not already on a cost-plus basis can be converted.
            if (V5.CostPlus.Is(TermsOf(projectId).ContractBasis))
            {
                return new WriteOutcome<CostPlusContract>.Error(
                    new ReadError("طلب غير مقبول", "المشروع ليس بجدول كميات: لا شيء للتحويل",
                        false) { Message = "المشروع ليس بجدول كميات: لا شيء للتحويل",
                        Field = "contractBasis", Kind = ErrorKind.Field });
            }
            // Only the basis and the fee change; rates and state are untouched.
            _basis[projectId] = "cost-plus-pct";
            // The fee is stored with the basis so FeeOf can return it later.
            _fee[projectId] = conversion.FeePct;
        }
        // The contract is read after the lock is released. Its fee rule is then overwritten with
        // the percentage just sent, so the result shows the new fee whatever the read returns for
        // it.
        var read = await CostPlusContractAsync(projectId).ConfigureAwait(false);
        return read is ReadOutcome<CostPlusContract>.Ok ok
            ? new WriteOutcome<CostPlusContract>.Ok(ok.Value with
              { FeeRule = new CpFeeRule("percentage", conversion.FeePct, null) })
            : new WriteOutcome<CostPlusContract>.Error(
                new ReadError("تعذّر التحويل", "أعد المحاولة.", true));
    }

    public async Task<WriteOutcome<ProjectDetail>> CreateProjectOnBasisAsync(
        ProjectDraft draft, string basis, CostPlusConversion? costPlus = null)
    {
        // Both checks run before the project is created, so a wrong basis or fee creates nothing.
        if (costPlus is not null)
        {
            if (basis != "cost-plus-pct")
            {
                return new WriteOutcome<ProjectDetail>.Error(
                    new ReadError("طلب غير مقبول", CostPlusBasisWords, false)
                    { Message = CostPlusBasisWords, Field = "costPlus", Kind = ErrorKind.Field });
            }
            if (costPlus.FeePct < 0 || costPlus.FeePct > 1)
            {
                return new WriteOutcome<ProjectDetail>.Error(
                    new ReadError("طلب غير مقبول", "اكتب نسبة من صفر حتى مئة بالمئة", false)
                    { Message = "اكتب نسبة من صفر حتى مئة بالمئة", Field = "costPlus.feePct",
                      Kind = ErrorKind.Field });
            }
        }
        // Basis and fee are recorded only for a cost-plus basis. For any other basis the creation
        // outcome is returned unchanged.
        var outcome = await CreateProjectAsync(draft).ConfigureAwait(false);
        if (outcome is WriteOutcome<ProjectDetail>.Ok ok
            && V5.CostPlus.Is(basis))
        {
            lock (_termsGate)
            {
                _basis[ok.Value.Id] = basis;
                // The percentage is recorded only when it was sent.
                if (costPlus is not null)
                {
                    _fee[ok.Value.Id] = costPlus.FeePct;
                }
            }
            return new WriteOutcome<ProjectDetail>.Ok(ok.Value with { ContractBasis = basis });
        }
        return outcome;
    }

    internal decimal? FeeOf(string projectId)
    {
        lock (_termsGate)
        {
            // Returns null for a project that never had a fee recorded, including cost-plus
            // projects created without one.
            return _fee.TryGetValue(projectId, out var fee) ? fee : null;
        }
    }

    public Task<PreviewOutcome<CostImportPreview>> PreviewCostImportAsync(
        string projectId, byte[] data, string fileName)
    {
        System.ArgumentNullException.ThrowIfNull(data);
        // When Client is set, the import is refused before the data is examined.
        if (Client)
        {
            return Task.FromResult<PreviewOutcome<CostImportPreview>>(
                new PreviewOutcome<CostImportPreview>.Failed(
                    "الاستيراد غير متاح هنا", "استيراد دفتر المصاريف لأدوار المؤسسة.", "حسناً"));
        }
        if (data.Length == 0)
        {
            return Task.FromResult<PreviewOutcome<CostImportPreview>>(
                LiveDataClient.Unreadable("empty"));
        }
        // The rows the reader pulls out of the sheet: a duplicate, a fee flag at odds
        // with its category, a credit, a reversal, a non-reimbursable row and an
        // unreadable month.
        var sha = Convert.ToHexStringLower(SHA256.HashData(data));
        var today = Now.Date;
        // The rows are fixed and do not depend on the uploaded bytes. Only the hash and file name
        // come from the input.
        CostImportRow[] fileRows =
        [
            MockLedgerRow(2, "material", 9196000m, 20, "الأسس", "حفر الأسس مع التدعيم", "cat-1",
                true, "مكتب الرافدين", "INV-101", today),
            MockLedgerRow(3, "labour", 4250000m, 18, "الهيكل", "أجور نجارين وحدادين", "cat-3",
                true, "أبو علي", "W-12", today),
            MockLedgerRow(4, "material", 9196000m, 17, "الأسس", "حفر الأسس مع التدعيم", "cat-1",
                true, "مكتب الرافدين", "INV-101", today) with
                { DuplicateOfRow = 2, Issues =
                    [new CostImportIssue("duplicateInFile", false,
                        "مكرر؟ نفس المورد ورقم الفاتورة في السطر 2", "invoiceNo")] },
            MockLedgerRow(5, "subcontract", 12400000m, 15, "الإنهاء", "لياسة بالمتر — مقاول ثانوي",
                "cat-4", false, "شركة دجلة", "S-7", today) with
                { Issues =
                    [new CostImportIssue("feeFlag", true,
                        "الأتعاب «لا» والصنف «أعمال بالمقطوعية» يدخل في قاعدة الأتعاب: "
                        + "صحّح العمود أو الصنف", "feeApplies")] },
            MockLedgerRow(6, "credit", -1250000m, 12, "الأسس", "إشعار دائن — إرجاع حديد", "cat-1",
                true, "معمل الكوفة", "CN-3", today),
            MockLedgerRow(7, "reversal", -9196000m, 10, "الأسس", "قيد عكسي — المكرر", "cat-1",
                true, "مكتب الرافدين", "INV-101", today) with { CorrectsRow = 4 },
            MockLedgerRow(8, "non-reimbursable", 600000m, 8, "الهيكل", "غرامة تأخير بلدية",
                "cat-8", false, "البلدية", "F-1", today) with { NonReimbursable = true },
            MockLedgerRow(9, "material", 2100000m, -1, "الإنهاء", "بلاط أرضيات", "cat-2",
                true, "معرض بغداد", "INV-220", today) with
                { Issues = [new CostImportIssue("date", true,
                    "الشهر «الثالث عشر» لا يُقرأ تاريخاً", "date")] }
        ];
        var rows = fileRows.ToList();
        lock (_cpGate)
        {
            // After a commit of the same bytes, each booked row with no issues of its own gets a
            // non-blocking alreadyImported issue naming the row and the line it became. Rows that
            // already have issues keep them unchanged.
            if (_cpImported.TryGetValue(sha, out var booked))
            {
                rows = rows.Select(r => booked.ContainsKey(r.Row) && r.Issues.Count == 0
                    ? r with { Issues = [new CostImportIssue("alreadyImported", false, r.Row
                        + "-" + booked[r.Row].ToString(CultureInfo.InvariantCulture)
                        + "  قُيِّد قبل قيوداً", "date")] }
                    : r).ToList();
            }
        }
        var admitted = rows.Where(V5.CostPlusImportModel.Lands).ToList();
        // The amount covers every admitted row, credits and reversals included. The fee base is
        // only the rows marked as carrying the fee, and ten percent of it, rounded to whole
        // dinars, is the last total. For example, 600,000 gives 60,000.
        var amount = admitted.Sum(r => r.Iqd);
        var feeBase = admitted.Where(r => r.FeeApplies is true).Sum(r => r.Iqd);
        // The counts cover all rows, admitted rows, blocked rows, non-reimbursable rows and rows
        // with no fee flag. The fee base is passed twice, followed by the rounded fee.
        var totals = new CostImportTotals(
            rows.Count, admitted.Count, rows.Count(V5.CostPlusImportModel.IsBlocked),
            rows.Count(r => r.NonReimbursable), rows.Count(r => r.FeeApplies is null),
            amount, feeBase, feeBase, Rounding.RoundIqd(feeBase * MockFeeRate));
        CostImportColumn[] columns =
        [
            new(0, "الشهر", "date"), new(1, "المرحلة", "phase"), new(2, "البند", "item"),
            new(3, "النوع", "kind"), new(4, "المبلغ (دينار)", "amount"), new(5, "الأتعاب", "feeApplies"),
            new(6, "المورد", "supplier"), new(7, "رقم الفاتورة", "invoiceNo")
        ];
        // A missing or blank name falls back to ledger.csv. The format is xlsx only for a name
        // ending in .xlsx in any case, and csv otherwise.
        var name = fileName?.Trim() ?? string.Empty;
        return Task.FromResult<PreviewOutcome<CostImportPreview>>(
            new PreviewOutcome<CostImportPreview>.Ok(new CostImportPreview(
                FileName: name.Length > 0 ? name : "ledger.csv",
                FileSha: sha,
                Format: fileName?.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) == true
                    ? "xlsx"
                    : "csv",
                SheetName: string.Empty,
                HeaderRow: 1,
                Columns: columns,
                Rows: rows,
                Totals: totals,
                IssueCount: rows.Count(V5.CostPlusImportModel.IsBlocked),
                SkippedRows: 0,
                MayDecideNonReimbursable: true)));
    }

    public Task<WriteOutcome<CostImportResult>> CommitCostImportAsync(
        string projectId, string fileSha, string fileName, IReadOnlyList<CostImportRow> rows,
        bool paperReceipts = false)
    {
        System.ArgumentNullException.ThrowIfNull(rows);
        if (Client)
        {
            return Task.FromResult<WriteOutcome<CostImportResult>>(
                new WriteOutcome<CostImportResult>.Error(LiveDataClient.NotFound));
        }
        // One blocked row refuses the whole batch and nothing is booked. The error names the
        // lowest-numbered blocked row and that row's first blocking issue.
        if (rows.OrderBy(r => r.Row).FirstOrDefault(V5.CostPlusImportModel.IsBlocked)
            is { } refused)
        {
            var blocking = refused.Issues.First(i => i.Blocking);
            return Task.FromResult<WriteOutcome<CostImportResult>>(
                new WriteOutcome<CostImportResult>.Error(
                    new ReadError("رُفض الاستيراد", blocking.Message, false)
                    {
                        Message = "السطر "
                            + refused.Row.ToString(CultureInfo.InvariantCulture)
                            + ": " + blocking.Message,
                        Field = blocking.Field,
                        Ref = refused.Row.ToString(CultureInfo.InvariantCulture),
                        Kind = ErrorKind.Refused
                    }));
        }
        lock (_cpGate)
        {
            // The map for a file hash goes from row number to booked line number. It is created
            // before booking, so an empty batch still leaves an entry for the hash.
            if (!_cpImported.TryGetValue(fileSha, out var map))
            {
                map = [];
                _cpImported[fileSha] = map;
            }
            var lines = Lines(projectId);
            var booked = 0;
            var repeated = 0;
            var nonReimbursable = 0;
            int? first = null;
            int? last = null;
            decimal total = 0m;
            foreach (var row in rows.OrderBy(r => r.Row))
            {
                // A row already booked from this file is counted as repeated and skipped. This is
                // what keeps a second commit of the same file from booking twice.
                if (map.ContainsKey(row.Row))
                {
                    repeated++;
                    continue;
                }
                // Credits stay credits, reversals become adjustments, and every other kind,
                // including non-reimbursable rows, is booked as a cost.
                var kind = row.Kind switch
                {
                    "credit" => "credit",
                    "reversal" => "adjustment",
                    _ => "cost"
                };
                // When the corrected row was booked from this file, in this commit or an earlier
                // one, the link points to that line's id. Otherwise the row's own CorrectsLineId
                // is used, even when CorrectsRow is set.
                var corrects = row.CorrectsRow is { } cr && map.TryGetValue(cr, out var crNo)
                    ? lines.FirstOrDefault(l => l.No == crNo)?.Id
                    : row.CorrectsLineId;
                // The sign is carried by the quantity. A row of -1,250,000 books as quantity -1 at
                // unit price 1,250,000. A missing category, date or description falls back to a
                // default.
                var rowDraft = new CostLineDraft(
                    CategoryId: row.CategoryId ?? "cat-10",
                    OccurredOn: V5.CostPlusImportModel.Day(row.Date) ?? Now.Date,
                    Description: row.Item ?? row.CategoryLabel ?? "مصروف مستورد",
                    Qty: row.Iqd < 0 ? -1 : 1,
                    Unit: "مقطوعية",
                    UnitPrice: Math.Abs(row.Iqd))
                {
                    Supplier = row.Supplier,
                    InvoiceNo = row.InvoiceNo,
                    BudgetId = row.BudgetId,
                    Kind = kind,
                    CorrectsLineId = corrects,
                    CreditReason = kind == "credit" ? "return" : null,
                    PaymentMethod = "cash"
                };
                var line = Book(projectId, lines, rowDraft, "submitted");
                if (row.NonReimbursable)
                {
                    // The non-reimbursable flag is set after booking, so the flagged line is
                    // written back in place of the booked one.
                    line = line with { NonReimbursable = true };
                    Replace(lines, line);
                    nonReimbursable++;
                }
                // The map is updated before the next row, because rows are taken in row order and
                // a later reversal may need this line's number.
                map[row.Row] = line.No;
                booked++;
                first ??= line.No;
                last = line.No;
                // A line with no Iqd value adds nothing to the total.
                total += line.Iqd ?? 0m;
            }
            return Task.FromResult<WriteOutcome<CostImportResult>>(
                new WriteOutcome<CostImportResult>.Ok(new CostImportResult(
                    booked, repeated, nonReimbursable, 0, first, last, total, fileSha)));
        }
    }

    /// The org.people.role boundary: frontend words to backend ids, never shown.
    public static string RoleOfPerson(Person p)
    {
        System.ArgumentNullException.ThrowIfNull(p);
        // A person can carry two words (admin·viewer): the one first in
        // TeamModel.Rank wins.
        return p.Role.Split('·')
            .Select(w => RoleOfWord.GetValueOrDefault(w.Trim()))
            .OfType<string>()
            .OrderBy(TeamModel.Rank.ToList().IndexOf)
            .FirstOrDefault() ?? "viewer";
    }

    private async Task<IReadOnlyList<Person>?> TeamPeopleAsync()
        => await OrgBase().ConfigureAwait(false) is ReadOutcome<Org>.Ok org ? org.Value.People : null;

    private Dictionary<string, string> TeamOf(string projectId, IReadOnlyList<Person> people)
    {
        // A project's assigned set wins; otherwise its members outside the
        // tenant-wide roles are taken from the people list.
        if (_teams.TryGetValue(projectId, out var assigned))
        {
            // The stored dictionary itself is returned, so any change a caller makes to it changes
            // the project's assigned team.
            return assigned;
        }
        var set = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (var p in people)
        {
            var role = RoleOfPerson(p);
            // People are included only when their strongest role is not tenant-wide and their
            // project list contains this id, compared ordinally.
            if (!TeamModel.TenantWide.Contains(role)
                && p.Projects.Contains(projectId, StringComparer.Ordinal))
            {
                set[p.Id] = role;
            }
        }
        return set;
    }
}
