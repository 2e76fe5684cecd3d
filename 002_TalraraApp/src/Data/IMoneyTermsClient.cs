// Money and workday terms, regions, advances and cost-plus activation.
namespace Talrara.App.Data;

// ─────────────────────────── clients (v6.5) ───────────────────────────

public interface IMoneyTermsClient
{
  // ———— Project terms (contract retention + billing windows + factory drying) ————

  /// <summary>One project's terms as RAW rates and day numbers — null on the nullable fields is
  /// "inherit", and the screen resolves those against the READ master with <c>Effective</c>.</summary>
  Task<ReadOutcome<ProjectTerms>> ProjectTermsAsync(string projectId);

  /// <summary>Write the full terms set; null writes no override (inherit). One optimistic
  /// version — the server refuses out-of-range values with owner words (Server/src/
  /// terms.ts; v9.3.B · 080).</summary>
  Task<WriteOutcome<ProjectTerms>> PutProjectTermsAsync(string projectId,
    ProjectTerms terms, string opId = null);

  // ———— Regions (week off + holiday dates) ————

  Task<ReadOutcome<IReadOnlyList<Region>>> RegionsAsync();

  // ———— Mobilisation & secured advances ————

  /// <summary>Literal advance payments of a project — never a rewritten gross. Each row resolves
  /// to exactly one method (Maintenance/02.PropertyDictionary.md §4.3; Server/src/advances.ts:307-336).</summary>
  Task<ReadOutcome<IReadOnlyList<AdvancePayment>>> AdvancePaymentsAsync(string projectId);

  /// <summary>Record a payment — checked against THIS project's master only (072's global code check
  /// is gone; Email/06.Accounting.md:335), and against the remaining advanceable headroom:
  /// the mobilisation cap carries the materials advances inside itself, so no two caps can both be
  /// true at once (06 §5.7).</summary>
  Task<WriteOutcome<IReadOnlyList<AdvancePayment>>> RecordAdvancePaymentAsync(string projectId,
    AdvancePaymentDraft draft, string opId = null);

  /// <summary>The ledger is append-only: archive and reverse are the only ways a row leaves (a
  /// payment cannot be edited into correctness, advances.ts:338-347). Reversal needs the typed
  /// confirmation and the reason.</summary>
  Task<WriteOutcome<IReadOnlyList<AdvancePayment>>> ArchiveAdvancePaymentAsync(string projectId, string advanceId);

  /// <summary>Cost-plus activation/conversion of a live lump-sum/unit-rate project (v8.7 §10.3
  /// ACTIVATE / CONVERT on the Server). `pricingMethod` is NOT part of this patch — the binding
  /// contract in terms.ts cuts cost-plus ACTIVATION only (RAW_COST_VOCABULARY, "همنوع" vs
  /// "مرتبط"), and v8.7 BUILD locks CP identity immutability.</summary>
  Task<WriteOutcome<CostPlusContract>> ConvertToCostPlusAsync(string projectId,
    CostPlusConversion conversion, string opId = null);

  // ———— Operation creation (foundation.md decision Q) ————
  //
  // The working app's creation dialog scoped each lens inside the payload it
  // sent; this is the one endpoint BOTH the account server and the architecture
  // server run, so the terms and shape scoping cross here too. A donor that
  // fills his rules and types a contract rate must LEAVE with that rate, unless
  // the screen says the fill is for him.
  Task<WriteOutcome<ProjectDetail>> CreateProjectOnBasisAsync(ProjectDraft draft,
    string basis, CostPlusConversion costPlus = null);
}
