using System.Collections.Generic;

namespace Talrara.App.Data;

/// <summary>
/// One certificate, seen for money rather than for measurement.
/// </summary>
public sealed record IpcPaymentState(int No, string Status, System.DateTimeOffset? CertifiedOn, System.DateTimeOffset? DueOn, decimal Net, decimal Collected, decimal Outstanding, int OverdueDays);

/// <summary>
/// Project-wide money figures carried by PaymentLedger beside its certificate rows. This record
/// only holds them and never derives or checks them, so whoever builds a ledger must keep them in
/// step with those rows.
/// </summary>
public sealed record PaymentTotals(decimal Net, decimal Collected, decimal Outstanding, decimal Overdue, decimal RetentionHeld);

/// <summary>
/// The whole money picture for a project: its payments, its certificates, the
/// totals across them and when the next one falls due.
/// </summary>
public sealed record PaymentLedger(string ProjectId, System.DateTimeOffset AsOf, int TermsDays, IReadOnlyList<Payment> Payments, IReadOnlyList<IpcPaymentState> Certificates, PaymentTotals Totals, System.DateTimeOffset? NextDue);
