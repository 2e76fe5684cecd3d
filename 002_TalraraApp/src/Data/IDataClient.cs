namespace Talrara.App.Data;

/// <summary>
/// The Screen sees this and nothing else. Why: every state it draws —
/// empty, populated, slow, down, archived — needs its own shape, and a
/// test can stand one of those up without sign-in, the network, or a
/// machine controlling the clock (Server/src/_lib/boq.ts:61).
///
/// Why not ZIP-15: that one is a single ZIP field, where MRV turns a
/// refusal into a human decision afterwards. Here a thrown call would
/// mean the row, the chip, the screen and the print were four places
/// that had to agree about one quantity (Server/src/_lib/boq.ts:39).
/// Every Server call therefore ends in a word the Screen can draw.
/// </summary>
public interface IDataClient
{
  // ─────── projects & dashboard ───────

  Task<ReadOutcome<IReadOnlyList<ProjectSummary>>> ProjectsAsync();
  /// <summary>
  /// One project's full record, keyed by the same id string the summaries above hand out. The
  /// result is a ReadOutcome rather than a thrown error, so a missing project comes back as a state
  /// the Screen can draw.
  /// </summary>
  Task<ReadOutcome<ProjectDetail>> ProjectAsync(string id);
  /// <summary>
  /// The work breakdown comes back as a single root node, so the whole tree arrives in one read.
  /// </summary>
  Task<ReadOutcome<WbsNode>> WbsAsync(string id);
  /// <summary>
  /// Dashboard figures for one project. Like every read here, the caller branches on the outcome
  /// instead of catching.
  /// </summary>
  Task<ReadOutcome<Dashboard>> DashboardAsync(string id);
  /// <summary>
  /// The list may be empty. An empty list is a populated answer with nothing in it, not a failure.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<Alert>>> AttentionAsync(string id);

  // ─────── boq.list & prices.list (v4.12) ───────

  /// <summary>
  /// BOQ lines of one project.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<BoqLine>>> BoqAsync(string id);
  /// <summary>
  /// Totals are a separate read from BoqAsync. A screen that shows both can get one outcome and not
  /// the other, and must draw each on its own.
  /// </summary>
  Task<ReadOutcome<BoqTotals>> BoqTotalsAsync(string id);

  /// <summary>
  /// The price book. No id — a price applies across projects, which is why
  /// Maintenance/03 has no project scope on it (docs/adr/0001 §6).
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<PriceRow>>> PricesAsync(PriceQuery q);

  /// <summary>Raise a project's prices by a percentage.</summary>
  Task<WriteOutcome<IReadOnlyList<PriceRow>>> UpliftPricesAsync(string id, decimal pct);

  // ─────── measuring sheets ───────

  Task<ReadOutcome<IReadOnlyList<Sheet>>> SheetsAsync(string id, string code);
  /// <summary>
  /// Keyed by the sheet's own id, not by project and code as in SheetsAsync.
  /// </summary>
  Task<ReadOutcome<Sheet>> SheetAsync(string sheetId);
  /// <summary>
  /// Takes a draft and hands back the saved Sheet. Callers should redraw from the returned value,
  /// not from the draft they sent.
  /// </summary>
  Task<WriteOutcome<Sheet>> SaveSheetAsync(SheetDraft draft);


  // ─────── ipcs.list & variations.list (v4.13) ───────

  /// <summary>
  /// The payment certificates of one project — every row the server holds,
  /// INCLUDING the draft a preparer has not issued yet.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<IpcSummary>>> IpcsAsync(string id);

  /// <summary>One certificate with everything that prices it — the bill, the
  /// retention line, the adjustment, the settlement, the balance. One query,
  /// because the chit the assessor stops at is, by its own rule, all of it
  /// together.</summary>
  Task<ReadOutcome<IpcDetail>> IpcAsync(string id, int no);

  /// <summary>
  /// Issue a draft certificate: prepared becomes issued and the chit is
  /// printable. Refused (Writes.IpcIssueRefused) on a certificate already
  /// issued — re-issuing would re-date a chit somebody may already hold,
  /// and a chit's date IS the date the money is due.
  /// </summary>
  Task<WriteOutcome<IpcDetail>> IssueIpcAsync(string id, int no);

  // ———— Submit a site-prepared certificate up the ladder (v5.1 E §9) ————
  // Only the preparer's own draft moves; the line the preparer's row returned
  // is repaired and sent again (foundation.md decision E).
  Task<WriteOutcome<IpcDetail>> SubmitIpcAsync(string id, int no);

  /// <summary>The inputs the cap reconciliation adds to a certificate — the
  /// retention rate and the performance bond (the stamp's "3%"), each live at
  /// today's contract terms with any project override applied over them.
  /// Each comes with what that rate WAS at this number's date and what the
  /// adjustments archived SINCE held out, so the reconciliation VISIBLY
  /// crosses them off the bank instead of silently over- or under-deducting
  /// from terms that have moved. Both write-free: they only READ the project.
  /// </summary>
  Task<ReadOutcome<CertificationTerms>> CertificationTermsAsync(string id, int no);

  /// <summary>Client signoff on a submitted certificate. Advisory only: does
  /// not gate paying, and never gates system-initiated payments.</summary>
  Task<WriteOutcome<IpcDetail>> CertifyIpcAsync(string id, int no);

  /// <summary>One policy's settlement ladder, asked for by its code. The code is
  /// the grouping key the read endpoint returned — and it is the key a writer
  /// still on the OLD single-ladder contract always got back, so their ladder
  /// reads exactly as it did.</summary>
  Task<ReadOutcome<IpcDetail>> SettlementForAsync(string id, int no, string code);


  // ─────── prices.calc & boq rate analysis (v4.14a) ───────

  /// <summary>One measure's built-up rate, container by container, against what
  /// this project pays for it — the screen's drill-in, numbers ordered as stored
  /// and formatted in the request's own numbering.</summary>
  Task<ReadOutcome<RateAnalysis>> RateAnalysisAsync(string id, string code);

  /// <summary>Make-vs-buy: what the register level's open factory-mix candidates
  /// would deliver THIS line's volume for, against what its analysis — the priced
  /// mix the line uses as shown, however built — does. Informational: computing
  /// it writes nothing and frees no factory.</summary>
  Task<ReadOutcome<MakeVsBuy>> MakeVsBuyAsync(string id, string code, decimal volume);

  // ─────── mix.lab (v4.14b) ───────

  /// <summary>The catalogue a mix candidate is built over — the CEMENT grades and
  /// materials with their prices written beside them, the admixture product
  /// types, and the one authority every number in the lab carries.</summary>
  Task<ReadOutcome<MixReference>> MixReferenceAsync();

  /// <summary>One factory mix for the first method the reference offered.</summary>
  Task<ReadOutcome<MixDesign>> MixAsync(string grade, string exposure, decimal volume);

  // ─────── journal, reports, organisation ───────

  Task<ReadOutcome<IReadOnlyList<JournalEntryDto>>> JournalAsync(string id);
  /// <summary>
  /// The report is asked for one calendar day. The DateTimeOffset carries an offset, so the same
  /// instant can fall on different days in different zones.
  /// </summary>
  Task<ReadOutcome<Report>> ReportAsync(string id, DateTimeOffset day);
  /// <summary>
  /// Takes no project id. The organisation is read for the signed-in account as a whole.
  /// </summary>
  Task<ReadOutcome<Org>> OrgAsync();
  /// <summary>
  /// Takes no scope argument. Settings are read without naming a project or an organisation.
  /// </summary>
  Task<ReadOutcome<Settings>> SettingsAsync();

  // ─────── onboarding & project creation ───────

  Task<ReadOutcome<Onboarding>> OnboardingAsync();
  /// <summary>
  /// Stores one named onboarding step as done or not done. The step is a free string, so an unknown
  /// name is only caught by the server.
  /// </summary>
  Task<WriteOutcome<Onboarding>> SaveOnboardingAsync(string step, bool done);
  /// <summary>
  /// The templates to choose from before CreateProjectAsync.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<ProjectTemplate>>> ProjectTemplatesAsync();
  /// <summary>
  /// Builds a WBS from a shape name and named dimension counts without saving anything. The
  /// dictionary maps each dimension name to its count.
  /// </summary>
  Task<ReadOutcome<WbsNode>> PreviewWbsAsync(string shape, IReadOnlyDictionary<string, int> dims);
  /// <summary>
  /// Returns the created project's detail, so the caller can go straight to it without another
  /// read.
  /// </summary>
  Task<WriteOutcome<ProjectDetail>> CreateProjectAsync(ProjectDraft draft);

  // ─────── import & price seeds ───────

  Task<PreviewOutcome<ImportPreview>> PreviewImportAsync(string fileName);
  /// <summary>
  /// Takes back the preview object that PreviewImportAsync returned. A preview built any other way
  /// has no guarantee of matching what the server parsed.
  /// </summary>
  Task<WriteOutcome<IReadOnlyList<BoqLine>>> CommitImportAsync(ImportPreview preview);
  /// <summary>
  /// Reads the seed for one region. ApplyPriceSeedAsync below is the call that writes it.
  /// </summary>
  Task<ReadOutcome<PriceSeed>> PriceSeedAsync(string region);
  /// <summary>
  /// Writes the region's seed into the price book and returns the resulting price rows.
  /// </summary>
  Task<WriteOutcome<IReadOnlyList<PriceRow>>> ApplyPriceSeedAsync(string region);

  // ─────── offline queue ───────

  Task<ReadOutcome<IReadOnlyList<QueueItem>>> QueueAsync();
  /// <summary>
  /// Ids here are queue item ids, not project ids.
  /// </summary>
  Task<WriteOutcome<QueueItem>> RetryQueuedAsync(string id);
  /// <summary>
  /// The payload type is object because a discarded item leaves nothing to return. Callers should
  /// read only the outcome's kind.
  /// </summary>
  Task<WriteOutcome<object>> DiscardQueuedAsync(string id);
  /// <summary>
  /// The ConflictKeep value says which side of the conflict survives. Once resolved, the item is
  /// returned for the Screen to redraw.
  /// </summary>
  Task<WriteOutcome<QueueItem>> ResolveConflictAsync(string id, ConflictKeep keep);

  // ─────── variations ───────

  Task<ReadOutcome<IReadOnlyList<Variation>>> VariationsAsync(string id);
  /// <summary>
  /// A variation draft is built from a measuring sheet's id, not a project id.
  /// </summary>
  Task<ReadOutcome<VariationDraft>> DraftVariationAsync(string sheetId);
  /// <summary>
  /// Submits the draft that DraftVariationAsync returned and gives back the stored Variation.
  /// </summary>
  Task<WriteOutcome<Variation>> SubmitVariationAsync(VariationDraft draft);

  // ─────── exports & connection ───────

  Task<WriteOutcome<ExportJob>> RequestExportAsync(ExportSpec spec);
  /// <summary>
  /// Lists every export job for one project, whatever stage each has reached.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<ExportJob>>> ExportJobsAsync(string id);
  /// <summary>
  /// Retries by job id. The returned job replaces the caller's old copy.
  /// </summary>
  Task<WriteOutcome<ExportJob>> RetryExportAsync(string jobId);
  /// <summary>
  /// Registers a callback and returns the Unsubscribe to call on cleanup. Keep the returned
  /// delegate, or the handler stays registered.
  /// </summary>
  Unsubscribe OnExportEvent(Action<ExportJob> fn);
  /// <summary>
  /// Synchronous on purpose: it reports the current state without a network call.
  /// </summary>
  ConnectionState Connection();
  /// <summary>
  /// Same Unsubscribe pattern as OnExportEvent, for connection changes.
  /// </summary>
  Unsubscribe OnConnectionChange(Action<ConnectionState> fn);
}
