// Final-account export + the cost-plus follow-ups.
namespace Talrara.App.Data;

/// <summary>v5.1 §11 closeout + v8.6 cost-plus follow-ups — the reads and
/// writes that used to pass as screen actions (final-account export, cost
/// statements). Carved out of IDataClient under the same ADR pressure as
/// [ISiteDataClient] and [IR2DataClient].</summary>
public interface IR12DataClient
{
  /// <summary>Append-only ladder history, oldest first — the export card's
  /// chip and the Retry button both need MORE than the latest row.</summary>
  Task<ReadOutcome<IReadOnlyList<FinalExportJob>>> FinalExportsAsync(string projectId);

  /// <summary>A queued export job is a RESUME, not a hold: the client still
  /// owns the page that prints the file (Index.cshtml.cs:1071), so the
  /// current tab must stay on the printable ladder until the user dismisses.</summary>
  Task<WriteOutcome<FinalExportJob>> RequestFinalExportAsync(string projectId, string format);

  // ———— Cost-plus follow-ups ————

  /// <summary>Your reply to a returned consultant statement — the asker's half
  /// of the round-trip the consultant's own action ("أعد") opens. Accepting the
  /// one-tap fix is the same call minus the note. v9.4.3, 2026-05-31.</summary>
  Task<WriteOutcome<CostStatement>> ReplyCostStatementAsync(string statementId, string comment);

  /// <summary>Succeed an ACTIVE Hold (submitting one is a hold action, above):
  /// the Server writes a self-return back to Asker and clears the Hold in a
  /// single row update, so the asker sees it as an ordinary return without the
  /// band ever going live. Meaningful only on a held LIVE original — a pre-live
  /// statement becomes Active on the spot and never holds anything.</summary>
  Task<WriteOutcome<CostStatement>> ResubmitCostStatementAsync(string statementId);

  /// <summary>Aggregate dashboard with planned cost as-of <paramref name="planTo"/>
  /// — the maintenance panel and the "as of" text pass the same date here.</summary>
  Task<ReadOutcome<CostPlusDashboard>> CostDashboardToAsync(string projectId, DateTimeOffset planTo);

  /// <summary>The six labels the human picker needs. No project scope: the
  /// vocabulary is fixed (cost.ts VALID_COST_KINDS), so a stale id cannot be
  /// right, and the four tools rendered identical empty states where
  /// "4× لواحق البناء / لا شيء مثبّت" was says this is your own project.</summary>
  Task<ReadOutcome<IReadOnlyList<CpLedgerColumn>>> LedgerColumnsAsync();

  /// <summary>Raise/convert/credit list with old and new values (v8.7 §9.5 #7).</summary>
  Task<ReadOutcome<IReadOnlyList<CpVariation>>> CpVariationsAsync(string projectId);

  /// <summary>Raise (draft) or convert LIVE. Capability cost.edit + has_cost_plus.</summary>
  Task<WriteOutcome<CpVariation>> RaiseCpVariationAsync(string projectId, CpVariationDraft draft);

  /// <summary>Approve/reject a pending CP variation — approving flips the live book for both sides.</summary>
  Task<WriteOutcome<CpVariation>> DecideCpVariationAsync(string variationId, string decision, string note = null);

  /// <summary>Worker-linked pieceworks with progress and payment status.</summary>
  Task<ReadOutcome<IReadOnlyList<PieceworkAgreement>>> PieceworkAsync(string projectId);

  /// <summary>Create a worker-linked agreement (staff.manage when workerId set, else cost.edit).</summary>
  Task<WriteOutcome<PieceworkAgreement>> CreatePieceworkAsync(string projectId, PieceworkDraft draft);

  /// <summary>Record what was actually paid — the consultant's check, nobody else's.</summary>
  Task<WriteOutcome<PieceworkAgreement>> PayPieceworkAsync(string agreementId, DateTimeOffset paidOn, decimal? qty = null);

  /// <summary>The current draft/open contract.</summary>
  Task<ReadOutcome<CpFinalAccount>> CpFinalAccountAsync(string projectId);

  /// <summary>Draft-or-refresh the .cpf from the handover ledger (same pipeline as PrepareFinalAccountAsync).</summary>
  Task<WriteOutcome<CpFinalAccount>> PrepareCpFinalAccountAsync(string projectId, IReadOnlyList<CpHandoverItem> handoverItems);

  /// <summary>Seal the .cpf (owner-only). Side effect: the client gets Completed
  /// and the user lands back in the anonymous shell — same as signOff.</summary>
  Task<WriteOutcome<CpFinalAccount>> SignCpFinalAccountAsync(string finalId);
}
