/*
 * Serves cost-plus project data from in-memory collections: final-account exports, resubmitted
 * cost statements, change orders, piecework agreements and their payments, the final account,
 * concrete mix lines and project terms. The order, piecework, export and final-account collections
 * are read and written only under _cpGate, and terms under _termsGate. The Client flag divides the
 * work: the contractor side raises and withdraws orders and prepares and first-signs the final
 * account, while the client side decides orders and gives the closing signature. Every result
 * comes back as a ReadOutcome or WriteOutcome variant. Rule breaks and role mismatches produce a
 * refusal or denial rather than an exception, and an unknown id produces an error.
 */
using System.Globalization;
using Talrara.Calc;

namespace Talrara.App.Data;

public sealed partial class MockDataClient : ICostImportClient, ICostPlusDataClient, IR12DataClient, IMixClient,
    IMoneyTermsClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient, ISiteDataClient, IDataClient
{
    /// <summary>
    /// Дата в часовом поясе, в котором ведётся журнал. Будущее не принимается (§113).
    /// </summary>
    private static DateTimeOffset SiteDay
    {
        // Now is shifted to a fixed UTC+3 offset before its date is taken. For example, 22:30 UTC
        // becomes 01:30 the next day at +3, so SiteDay is midnight of that next day with the +3
        // offset.
        get { var le = Now.ToOffset(TimeSpan.FromHours(3)); return new DateTimeOffset(le.Date, le.Offset); }
    }

    /// <summary>Поле не принято. Запись не принимается молча; вызывающий
    /// показывает отказ рядом с полем.</summary>
    private static WriteOutcome<T>.Error FieldRefusal<T>(string field, string message) =>
        new(new ReadError("لم يكتمل الإجراء", message, false)
            { Message = message, Field = field, Kind = ErrorKind.Field });

    // ---------------------------------------------------------------------------------
    // Итоговый счёт: выгрузки и заявления о затратах.
    // ---------------------------------------------------------------------------------

    public Task<ReadOutcome<IReadOnlyList<FinalExportJob>>> FinalExportsAsync(string projectId)
    {
        lock (_cpGate)
        {
            // Jobs are appended in request order, so reversing puts the newest first. The copy
            // means a later request cannot change a list already handed out.
            var list = new List<FinalExportJob>(); list.AddRange(_finalExports.Where(j => j.ProjectId == projectId).Reverse());
            IReadOnlyList<FinalExportJob> ready = list;
            // A project with no exports gets Empty(NoRecords) rather than Ok with an empty list.
            return Done(ready.Count == 0 ? (ReadOutcome<IReadOnlyList<FinalExportJob>>)new ReadOutcome<IReadOnlyList<FinalExportJob>>.Empty(EmptyReason.NoRecords)
                                         : new ReadOutcome<IReadOnlyList<FinalExportJob>>.Ok(ready));
        }
    }

    public Task<WriteOutcome<FinalExportJob>> RequestFinalExportAsync(string projectId, string format)
    {
        // The format check is an exact, case-sensitive match done before the lock, so "PDF" is
        // refused and nothing is recorded.
        if (format is not ("pdf" or "docx" or "xlsx")) return Task.FromResult<WriteOutcome<FinalExportJob>>(Refused<FinalExportJob>());
        lock (_cpGate)
        {
            // The number counts exports across all projects, so the third export overall is "fx-3"
            // whatever its project. The job is born in the "ready" state with both timestamps set
            // to Now.
            var job = new FinalExportJob(
                "fx-" + (_finalExports.Count + 1).ToString(CultureInfo.InvariantCulture), "الحساب الختامي",
                projectId, "final-account", format, "الحساب الختامي", "ready", Now, Now, null,
                "https://example.invalid/final-account." + format);
            _finalExports.Add(job);
            return Task.FromResult<WriteOutcome<FinalExportJob>>(new WriteOutcome<FinalExportJob>.Ok(job));
        }
    }

    /// <summary>Повторная подача заявления, поставленного под вопрос: только подрядчик,
    /// и новая подача ссылается на номер прежней.</summary>
    public Task<WriteOutcome<CostStatement>> ResubmitCostStatementAsync(string statementId) =>
        Move(statementId, s =>
        {
            // Only a questioned statement can be resubmitted, and only from the contractor side.
            // The lambda returns null in every other case. The status text is cleared and
            // CarriedFrom keeps the earlier number.
            if (s.Status != "questioned" || Client) return null;
            return s with
            {
                Status = "submitted", SubmittedAt = Now, StatusText = null,
                CarriedFrom = s.No,
            };
        });

    /// <summary>Финансовое состояние на выбранную дату: источник не различает даты и отдаёт ту же сводку.</summary>
    public Task<ReadOutcome<CostPlusDashboard>> CostDashboardToAsync(string projectId, DateTimeOffset planTo) => CostDashboardAsync(projectId);

    /// <summary>
    /// The second argument is true only for date and amount. Each column lists the header spellings
    /// it accepts, and the category column accepts three Arabic spellings plus an English word.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<CpLedgerColumn>>> LedgerColumnsAsync() => Done<IReadOnlyList<CpLedgerColumn>>(new ReadOutcome<IReadOnlyList<CpLedgerColumn>>.Ok(new CpLedgerColumn[]
    {
                    new("date",        true,  "التاريخ",      new[]{"التاريخ","date"}),
                    new("amount",      true,  "المبلغ",       new[]{"المبلغ","amount"}),
                    new("phase",       false, "المرحلة",      new[]{"المرحلة","phase"}),
                    new("item",        false, "البند",        new[]{"البند","item"}),
                    new("kind",        false, "النوع",        new[]{"النوع","kind"}),
                    new("category",    false, "الفئة",        new[]{"الفئة","الفئه","الصنف","category"}),
                    new("supplier",    false, "المورّد",      new[]{"المورد","supplier"}),
                    new("invoiceNo",   false, "رقم الفاتورة", new[]{"رقم الفاتورة","invoice"}),
                    new("feeApplies",  false, "الأتعاب",      new[]{"الأتعاب","fee"}),
                    new("corrects",    false, "يصحّح",        new[]{"يصحح","corrects"}),
    }));

    // ---------------------------------------------------------------------------------
    // Приказы на изменение. Подрядчик заводит и отзывает приказ, заказчик одобряет или отклоняет.
    // Приказы хранятся в памяти, по проекту.
    // ---------------------------------------------------------------------------------

    /// <summary>Приказы проекта; список заводится при первом обращении.</summary>
    private List<CpVariation> CpOrders(string projectId)
    {
        // The list is created and stored on first use, so items added through the returned
        // reference persist. Every shown caller holds _cpGate.
        if (!_cpVariations.TryGetValue(projectId, out var list)) { list = new List<CpVariation>(); _cpVariations[projectId] = list; }
        return list;
    }

    /// <summary>Доступное действие по приказу: одно на роль, и только пока приказ ждёт решения.</summary>
    private CpAllowed OrderAllowed(string status)
    {
        if (status != "pending") return CpAllowed.None;
        // Only a pending order offers an action: the client side gets Decide and the contractor
        // side gets Archive.
        return Client ? CpAllowed.None with { Decide = true } : CpAllowed.None with { Archive = true };
    }

    public Task<ReadOutcome<IReadOnlyList<CpVariation>>> CpVariationsAsync(string projectId)
    {
        lock (_cpGate)
        {
            // Allowed is recomputed on every read for the current role, because the stored value
            // reflects the role that wrote the order. Orders come back newest first.
            var marked = new List<CpVariation>(); marked.AddRange(CpOrders(projectId).Select(v => v with { Allowed = OrderAllowed(v.Status) }).Reverse());
            IReadOnlyList<CpVariation> list = marked;
            return Done(list.Count == 0 ? (ReadOutcome<IReadOnlyList<CpVariation>>)new ReadOutcome<IReadOnlyList<CpVariation>>.Empty(EmptyReason.NoRecords)
                                      : new ReadOutcome<IReadOnlyList<CpVariation>>.Ok(list));
        }
    }

    /// <summary>
    /// Новый приказ заводит подрядчик; номер и статус проставляет источник.
    /// </summary>
    public Task<WriteOutcome<CpVariation>> RaiseCpVariationAsync(string projectId, CpVariationDraft draft)
    {
        // A null draft throws instead of producing an outcome.
        ArgumentNullException.ThrowIfNull(draft);
        // Будущее не принимается (§113): дата приказа не позже сегодняшнего дня на площадке.
        if (draft.OrderedOn is { } ordered && ordered.Date > SiteDay.Date)
            return Task.FromResult<WriteOutcome<CpVariation>>(FieldRefusal<CpVariation>(
                "orderedOn", "تاريخ أمر التغيير " + ordered.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " بعد اليوم في الموقع. اكتب تاريخ صدور الأمر فعلاً."));
        // The future-date check runs first, so a client sending a future date gets the field
        // refusal rather than this generic refusal.
        if (draft.Title.Trim().Length == 0 || Client) return Task.FromResult<WriteOutcome<CpVariation>>(Refused<CpVariation>());
        lock (_cpGate)
        {
            var orders = CpOrders(projectId);
            // For the third order in project "p1", the id is "cv-p1-3" and the number is 3. The
            // fee is EstimatedCost × MockFeeRate passed through RoundIqd, and a missing GmpDelta
            // becomes 0. A GroupRef that is blank after trimming is stored as null.
            var item = new CpVariation(
                "cv-" + projectId + "-" + (orders.Count + 1), orders.Count + 1,
                draft.Title.Trim(), draft.Description ?? string.Empty,
                draft.EstimatedCost, Rounding.RoundIqd(draft.EstimatedCost * MockFeeRate), draft.GmpDelta ?? 0m,
                "pending", "م. سامي", Now, null, null, string.Empty, decimal.Zero,
                -draft.EstimatedCost, 0, OrderAllowed("pending"))
            { OrderedOn = draft.OrderedOn, GroupRef = draft.GroupRef?.Trim() is { Length: > 0 } groupRef ? groupRef : null };
            orders.Add(item);
            return Task.FromResult<WriteOutcome<CpVariation>>(new WriteOutcome<CpVariation>.Ok(item));
        }
    }

    /// <summary>
    /// Решение по приказу: заказчик одобряет или отклоняет, подрядчик отзывает.
    /// Решённый приказ больше не меняется.
    /// </summary>
    public Task<WriteOutcome<CpVariation>> DecideCpVariationAsync(string variationId, string decision, string? note = null)
    {
        lock (_cpGate)
        {
            // Only the order id is given, so every project's list is searched until a match is
            // found.
            foreach (var orders in _cpVariations.Values)
            {
                var i = orders.FindIndex(v => v.Id == variationId);
                if (i < 0) continue;
                var o = orders[i];
                // Уже решённый приказ или решение не своей стороны: отказ.
                if (o.Status != "pending" || (decision == "withdraw" ? Client : !Client))
                    return Task.FromResult<WriteOutcome<CpVariation>>(new WriteOutcome<CpVariation>.Denied(DenialOf()));
                // approve maps to approved and reject maps to rejected, and any other value maps
                // to withdrawn. The role check above lets only the contractor side send
                // "withdraw". After the decision, OrderAllowed returns None because the status is
                // no longer pending.
                var status = decision switch { "approve" => "approved", "reject" => "rejected", _ => "withdrawn" };
                orders[i] = o with
                {
                    Status = status,
                    DecidedBy = Client ? "صاحب العمل" : "م. سامي",
                    DecidedAt = Now, DecisionNote = note ?? string.Empty,
                    Allowed = OrderAllowed(status)
                };
                return Task.FromResult<WriteOutcome<CpVariation>>(new WriteOutcome<CpVariation>.Ok(orders[i]));
            }
        }
        // An id found in no project gives NotFound, which callers can tell apart from the Denied
        // given for a wrong role or a decided order.
        return Task.FromResult<WriteOutcome<CpVariation>>(new WriteOutcome<CpVariation>.Error(LiveDataClient.NotFound));
    }

    // ---------------------------------------------------------------------------------
    // Сдельная работа: соглашения с бригадами и выплаты по ним.
    // ---------------------------------------------------------------------------------

    /// <summary>
    /// Соглашения сдельной работы по проекту, в порядке заведения.
    /// </summary>
    public Task<ReadOutcome<IReadOnlyList<PieceworkAgreement>>> PieceworkAsync(string projectId)
    {
        lock (_cpGate)
        {
            // The spread copies the stored list, so callers get a snapshot in creation order, not
            // reversed as orders and exports are.
            IReadOnlyList<PieceworkAgreement> list = _piecework.TryGetValue(projectId, out var l) ? [.. l] : Array.Empty<PieceworkAgreement>();
            return Done(list.Count == 0 ? (ReadOutcome<IReadOnlyList<PieceworkAgreement>>)new ReadOutcome<IReadOnlyList<PieceworkAgreement>>.Empty(EmptyReason.NoRecords)
                                      : new ReadOutcome<IReadOnlyList<PieceworkAgreement>>.Ok(list));
        }
    }

    /// <summary>
    /// Новое соглашение. Без позиции сметы соглашение ручное: количество пишется с каждой выплатой.
    /// </summary>
    public Task<WriteOutcome<PieceworkAgreement>> CreatePieceworkAsync(string projectId, PieceworkDraft draft)
    {
        ArgumentNullException.ThrowIfNull(draft);
        // A blank crew, trade or unit, or a rate of zero or less, is refused before anything is
        // stored.
        if (draft.CrewName.Trim().Length == 0 || draft.Trade.Trim().Length == 0 || draft.Unit.Trim().Length == 0 || draft.Rate <= decimal.Zero)
            return Task.FromResult<WriteOutcome<PieceworkAgreement>>(Refused<PieceworkAgreement>());
        lock (_cpGate)
        {
            if (!_piecework.TryGetValue(projectId, out var list)) { list = new List<PieceworkAgreement>(); _piecework[projectId] = list; }
            // Without an item code the agreement is manual. Every money and quantity total starts
            // at zero, with no payments.
            var manual = draft.ItemCode is null;
            var item = new PieceworkAgreement(
                "pw-" + projectId + "-" + (list.Count + 1), draft.CrewName.Trim(), draft.Trade.Trim(), draft.Unit.Trim(),
                draft.Rate, draft.Scope ?? string.Empty, draft.ItemCode,
                draft.RetentionPct ?? 0m, "active",
                decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, Array.Empty<PieceworkPayment>())
            { Manual = manual, ManualText = manual ? "لا بند مقاس لهذا الاتفاق: تُكتب الكمية المنجزة مع كل دفعة." : null };
            list.Add(item);
            return Task.FromResult<WriteOutcome<PieceworkAgreement>>(new WriteOutcome<PieceworkAgreement>.Ok(item));
        }
    }

    /// <summary>
    /// Выплата по соглашению: брутто = ставка × количество, удержание по проценту, нетто — разница.
    /// Количество пишется вручную только для соглашения без позиции сметы.
    /// </summary>
    public Task<WriteOutcome<PieceworkAgreement>> PayPieceworkAsync(string agreementId, DateTimeOffset paidOn, decimal? qty = null)
    {
        lock (_cpGate)
        {
            foreach (var list in _piecework.Values)
            {
                var i = list.FindIndex(a => a.Id == agreementId);
                if (i < 0) continue;
                var a = list[i];
                // A manual agreement needs a quantity above zero: null, zero and negative values
                // all get a field refusal on "qty".
                if (a.Manual && (qty is not (> decimal.Zero))) return Task.FromResult<WriteOutcome<PieceworkAgreement>>(FieldRefusal<PieceworkAgreement>("qty", "اكتب الكمية المنجزة في هذه الفترة: لا بند مقاس لهذا الاتفاق."));
                // A measured agreement refuses any supplied quantity, even zero.
                if (!a.Manual && qty is not null) return Task.FromResult<WriteOutcome<PieceworkAgreement>>(FieldRefusal<PieceworkAgreement>("qty", "كمية هذا الاتفاق من الذرعات المعتمدة: لا تُكتب باليد."));
                // For an agreement tied to a measured item, qty must be null at this point, so the
                // amount is the approved measured quantity not yet paid.
                var amount = a.Manual ? qty.GetValueOrDefault() : a.MeasuredQty - a.PaidQty;
                // For a manual payment of 12.5 units at a rate of 8,000 with RetentionPct 0.05,
                // gross is 100,000 and the hold is 5,000 before RoundIqd. Net is gross minus hold,
                // 95,000. RetentionPct is multiplied as stored, with no division by 100.
                var gross = Rounding.RoundIqd(amount * a.Rate);
                var hold = Rounding.RoundIqd(gross * a.RetentionPct);
                // Payment ids count only this agreement's payments, so "pp-1" repeats across
                // agreements.
                var p = new PieceworkPayment(
                    "pp-" + (a.Payments.Count + 1), amount, gross, hold, gross - hold, paidOn);
                // For manual agreements MeasuredQty grows with PaidQty, so their difference never
                // changes. For a measured agreement with 40 measured and 25 paid, this payment
                // covers 15, and the next one covers 0 until more quantity is measured.
                list[i] = a with
                {
                    Payments = [.. a.Payments, p],
                    PaidQty = a.PaidQty + amount,
                    MeasuredQty = a.Manual ? a.MeasuredQty + amount : a.MeasuredQty,
                    PaidNet = a.PaidNet + p.Net,
                    RetentionHeld = a.RetentionHeld + hold
                };
                return Task.FromResult<WriteOutcome<PieceworkAgreement>>(new WriteOutcome<PieceworkAgreement>.Ok(list[i]));
            }
        }
        return Task.FromResult<WriteOutcome<PieceworkAgreement>>(new WriteOutcome<PieceworkAgreement>.Error(LiveDataClient.NotFound));
    }

    private CpFinalAccount CpFinalOf(string projectId)
    {
        // A stored account is returned with Allowed recomputed for the current role.
        if (_cpFinals.TryGetValue(projectId, out var f)) return f with { Allowed = CpFinalAllowed(f) };
        // With nothing stored, an unprepared account with no id is built from the project's
        // current balance. Only the contractor side may submit it.
        var balance = FloatOf(projectId);
        return new CpFinalAccount(null, false, null, balance.Spent, balance.FeeToDate, decimal.Zero, decimal.Zero,
                                  balance.Advances, balance.Liability, balance.BalanceDue, balance.BalanceText,
                                  0, Array.Empty<CpHandoverItem>(), Array.Empty<string>(), null, null, null, null, false, Client ? CpAllowed.None : CpAllowed.None with { Submit = true });
    }

    private CpAllowed CpFinalAllowed(CpFinalAccount f)
    {
        // A closed account allows nothing. The client may sign only after the engineer's
        // signature. The contractor may submit or sign only a draft.
        if (f.Closed) return CpAllowed.None;
        return Client ? CpAllowed.None with { Sign = f.Status == "engineer-signed" }
                      : CpAllowed.None with { Submit = f.Status == "draft", Sign = f.Status == "draft" };
    }

    public Task<ReadOutcome<CpFinalAccount>> CpFinalAccountAsync(string projectId)
    {
        // This read is always Ok. A project with no prepared account still gets the synthesized
        // one.
        lock (_cpGate) return Done(new ReadOutcome<CpFinalAccount>.Ok(CpFinalOf(projectId)));
    }

    /// <summary>
    /// Подготовка итогового счёта подрядчиком: черновик с перечнем передаваемого.
    /// После подписи или закрытия счёт уже не готовится заново.
    /// </summary>
    public Task<WriteOutcome<CpFinalAccount>> PrepareCpFinalAccountAsync(string projectId, IReadOnlyList<CpHandoverItem> handoverItems)
    {
        ArgumentNullException.ThrowIfNull(handoverItems);
        lock (_cpGate)
        {
            var current = CpFinalOf(projectId);
            // Only the contractor side may prepare, and only before any signature. A draft can be
            // prepared again, which replaces its handover items.
            if (Client || current.Status is "engineer-signed" or "owner-signed" || current.Closed)
                return Task.FromResult<WriteOutcome<CpFinalAccount>>(new WriteOutcome<CpFinalAccount>.Denied(DenialOf()));
            // The first preparation freezes the balance figures taken from FloatOf, because
            // CpFinalOf returns the stored record from then on. Items with blank descriptions are
            // dropped, and the copy keeps later edits to the caller's list out of the stored
            // account.
            var final = current with
            {
                Id = current.Id ?? "cpf-" + projectId,
                Prepared = true, Status = "draft",
                HandoverItems = new List<CpHandoverItem>(handoverItems
                    .Where(i => i.Description.Trim().Length > 0)),
            };
            _cpFinals[projectId] = final;
            return Task.FromResult<WriteOutcome<CpFinalAccount>>(
                new WriteOutcome<CpFinalAccount>.Ok(final with { Allowed = CpFinalAllowed(final) }));
        }
    }

    /// <summary>
    /// Подпись: подрядчик подписывает черновик, заказчик только после; подпись заказчика
    /// закрывает счёт, и закрытый счёт не перезапишется (§201).
    /// </summary>
    public Task<WriteOutcome<CpFinalAccount>> SignCpFinalAccountAsync(string finalId)
    {
        lock (_cpGate)
        {
            // The loop runs over a copy of the entries, so writing back into _cpFinals inside it
            // does not alter the collection being enumerated.
            foreach (var (projectId, f) in _cpFinals.ToList())
            {
                if (f.Id != finalId) continue;
                // The account moves from draft to engineer-signed by the contractor side, then to
                // owner-signed by the client side, which also sets Closed.
                var signed = f.Status switch
                {
                    "draft" when !Client => f with { Status = "engineer-signed", EngineerSignedAt = Now, EngineerSignedBy = "م. سامي" },
                    "engineer-signed" when Client => f with
                    {
                        Status = "owner-signed", OwnerSignedAt = Now, OwnerSignedBy = "صاحب العمل", Closed = true,
                    },
                    _ => null,
                };
                // Every other combination is denied. Examples are the client signing a draft, the
                // contractor signing twice, or anyone signing a closed account.
                if (signed is null) return Task.FromResult<WriteOutcome<CpFinalAccount>>(
                    new WriteOutcome<CpFinalAccount>.Denied(DenialOf()));
                _cpFinals[projectId] = signed;
                return Task.FromResult<WriteOutcome<CpFinalAccount>>(
                    new WriteOutcome<CpFinalAccount>.Ok(signed with { Allowed = CpFinalAllowed(signed) }));
            }
        }
        // An account that was never prepared is not in _cpFinals and has no id, so signing it
        // gives NotFound.
        return Task.FromResult<WriteOutcome<CpFinalAccount>>(new WriteOutcome<CpFinalAccount>.Error(LiveDataClient.NotFound));
    }

    #region v5.1: состав бетона по методу

    /// <summary>Состав смеси по выбранному методу; неизвестный метод заменяется методом по умолчанию.</summary>
    public async Task<ReadOutcome<MixDesign>> MixByMethodAsync(string grade, string exposure, decimal volume, string method)
    {
        // An unrecognised method falls back to the default key, so MethodWords is indexed with a
        // known key.
        var key = MixMethods.Parse(method) ?? "aci211-plain";
        // MixAsync is not given the method, so the quantities do not depend on it; only Method and
        // MethodLabel change.
        var r = await MixAsync(grade, exposure, volume).ConfigureAwait(false);
        // Denied, Empty and error outcomes from MixAsync pass through unchanged.
        return r is ReadOutcome<MixDesign>.Ok ok
            ? new ReadOutcome<MixDesign>.Ok(ok.Value with { Method = key, MethodLabel = MethodWords[key] })
            : r;
    }

    /// <summary>Строки расхода материалов на 1 м³ бетона для позиции сметы.</summary>
    public async Task<ReadOutcome<RateMixLines>> RateMixLinesAsync(string projectId, string itemCode, string grade, string exposure, string method)
    {
        // A role without cost visibility is denied before the bill of quantities is read.
        if (!SeesCost(Role)) return new ReadOutcome<RateMixLines>.Denied(DenialOf());
        var boq = await BoqAsync(projectId).ConfigureAwait(false);
        // If the bill of quantities read is not Ok, the line stays null and the result is Empty.
        var line = boq is ReadOutcome<IReadOnlyList<BoqLine>>.Ok b ? b.Value.FirstOrDefault(l => l.Code == itemCode) : null;
        // Only an item measured in cubic metres gets mix lines. A missing item and any other unit
        // both give Empty(Filtered).
        if (line is null || line.UnitText != "م³") return new ReadOutcome<RateMixLines>.Empty(EmptyReason.Filtered);
        // A volume of 1 makes every quantity a per-cubic-metre figure.
        var mix = await MixByMethodAsync(grade, exposure, 1m, method).ConfigureAwait(false);
        if (mix is not ReadOutcome<MixDesign>.Ok m) return new ReadOutcome<RateMixLines>.Empty(EmptyReason.Filtered);
        var d = m.Value;
        // Cement and water are divided by 1000 and rounded to three places, so a cement figure of
        // 350 becomes 0.350 tonnes. Unit prices are fixed here, and water alone is marked NoWaste.
        var lines = new BuildupLine[]
        {
            new("سمنت", "طن",  decimal.Round(d.CementPerM3 / 1000m, 3), 125_000),
            new("رمل", "م³",  d.SandPerM3,   18_000),
            new("حصى", "م³",  d.GravelPerM3, 22_000),
            new("ماء", "م³",  decimal.Round(d.WaterPerM3 / 1000m, 3), 2_000) { NoWaste = true },
        };
        // The grade fills two arguments, the compliance flag is true only when the mix reports no
        // breach, and no notes are attached.
        return new ReadOutcome<RateMixLines>.Ok(new RateMixLines(grade, exposure, grade, d.Breach is null, lines, Array.Empty<string>(), d.Method));
    }
    #endregion

    #region v6: условия проекта

    internal decimal CertifiedRecovery { get; set; }

    /// <summary>Основание договора, заданное для проекта, или <c>null</c>.</summary>
    internal string? BasisOf(string projectId) { lock (_termsGate) return _basis.TryGetValue(projectId, out var b) ? b : null; }

    /// <summary>Условия проекта с заданным основанием договора и блокировкой условий оплаты по сценарию.</summary>
    private ProjectTerms TermsOf(string projectId)
    {
        // A project with no stored terms gets one where every field is null and the flag is false.
        var t = _terms.TryGetValue(projectId, out var x) ? x : new ProjectTerms(null, null, null, null, null, null, null, null, null, null, null, null, null, null, false);
        // A configured contract basis overrides the stored one, and the scenario decides whether
        // payment terms are locked. BasisOf takes _termsGate again, which C# locks allow on the
        // same thread.
        return t with { ContractBasis = BasisOf(projectId) ?? t.ContractBasis, PaymentTermsLocked = _scenario.Lock };
    }
    /// <summary>
    /// The terms are built inside the lock, and Read only wraps the value that was already
    /// computed.
    /// </summary>
    public Task<ReadOutcome<ProjectTerms>> ProjectTermsAsync(string projectId) { lock (_termsGate) { var t = TermsOf(projectId); return Done(Read(() => t)); } }

    #endregion
}
