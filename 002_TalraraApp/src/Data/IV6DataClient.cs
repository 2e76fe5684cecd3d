namespace Talrara.App.Data;

/// <summary>v6 Cap.6/7 — the pattern-B LIST halves (every screen's state of truth) plus
/// the Members lane: archive and restore, for every kind v6 owns (Maintenance/02.PropertyDictionary.md §4.9).
/// Grep 1:1 with the web twins (v6ProjectList, v6Archive, ProjectsWS …); WriteOutcome.Next
/// is always the echoed X-Talrara-Next of the WRITE (v7.1 §C.2 family (b)), never the stale
/// pre-write read.</summary>
public interface IV6DataClient
{
  // ———— Reads — each returns the CURRENT (!archived) or the ARCHIVED list ————
Task<ReadOutcome<IReadOnlyList<ProjectSummary>>> ProjectsAsync(bool archived);
  /// <summary>
  /// The archived flag picks which list comes back. Current and archived lists are never merged.
  /// </summary>
  Task<ReadOutcome<WbsNode>> WbsAsync(string projectId, bool archived);
  /// <summary>Early pattern-B sample — superseded by
  /// [BoqListScreen.DetailKinds], the web app's own repartition; kept so the
  /// released client's callers and compiled tests keep their shape.</summary>
  Task<ReadOutcome<IReadOnlyList<BoqLine>>> BoqAsync(string projectId, bool archived);
  /// <summary>
  /// Same current/archived split, for certificates.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<IpcSummary>>> IpcsAsync(string projectId, bool archived);
  /// <summary>
  /// Same current/archived split, for variations.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<Variation>>> VariationsAsync(string projectId, bool archived);
  /// <summary>
  /// Same current/archived split, for journal entries.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<JournalEntryDto>>> JournalAsync(string projectId, bool archived);
  /// <summary>v8.7.15/v8.7.16 — the measuring-sheet register, the screen's
  /// own state of truth (foundation.md decision J), plus HOLDERS, the locked rate
  /// field's readiness verdict and RETURNS, the edit gate's draft payload:
  /// one on the wire. Absent from a pure-keyset state, "" from one whose build wrote none, so an older
  /// server's reply is already the whole answer; nothing returns during the load, so
  /// the bill's thread never waits behind the whole log.</summary>
  Task<ReadOutcome<SheetPage>> ProjectSheetsAsync(string projectId, SheetQuery query, bool archived);
  /// <summary>
  /// The IDataClient price read with the archived split added.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<PriceRow>>> PricesAsync(PriceQuery q, bool archived);
  /// <summary>
  /// The organisation read with the archived split added.
  /// </summary>
  Task<ReadOutcome<Org>> OrgAsync(bool archived);

  // ———— Writes — the sub-line shape first: one line out of a sheet's own log ————
  // Optimistic with the server's refusal words
  // (org.unknown / sheet.locked / sheet.line.unknown, web 11303-11313).
  Task<WriteOutcome<Sheet>> ArchiveSheetLineAsync(string sheetId, string lineId);
  // Restore refuses TOGETHER with the row's own sheet — one Server check
  // (Server/sheets.cs:334), this brick's twin of Server/sheets.ts:327.
  Task<WriteOutcome<Sheet>> RestoreSheetLineAsync(string sheetId, string lineId);

  // ———— Writes — whole records
  // A best-effort replayable write refused LOUD with a name this client was built before —
  // "something this version of the app hasn't shipped" — because that is the
  // offline queue's whole line (foundation.md decision K; web ZIP-18 unknown-op).
  // Archiving a sheet that has a certificate against it refuses with sheet.has_ipc,
  // which is no queued failure at all but a project's own rule — the owner's
  // archive register surfaces it in words instead (IpcForSheet falls out there).
  // ———— Writes — whole records ————
  // One project at a time (foundation.md decision A). BeginOp is cut ONCE at home
  // entry (ShellCommandActions.SelectProject) and replayed on every write — Rule
  // 16, offline captures converge instead of compounding — and a foreground
  // read while one waits never goes out beneath it (FIFO already promises
  // the order; >1024 queued means a device that cannot hold its own
  // solvency story, so this stops rather than retiring its own writes).
  // Offline (ZIP-18): nullable result, null = queued — the caller does NOT
  // advance, because a tentative success is a half-baked promise.
  Task<WriteOutcome<Sheet>> ArchiveSheetAsync(string sheetId);
  /// <summary>
  /// The pair to ArchiveSheetAsync. It has the same result shape, so a queued outcome is handled
  /// the same way.
  /// </summary>
  Task<WriteOutcome<Sheet>> RestoreSheetAsync(string sheetId);
  // Cap.1 creates — pattern B (Maintenance/02.PropertyDictionary.md §4.2):
  // one ownership check, done once on the archiving table (Server/ipcs.ts:630).
  Task<WriteOutcome<IpcDetail>> CreateIpcAsync(string projectId, IpcCreateDraft draft = null);
  /// <summary>
  /// A settlement certificate — a subcontractor's or a supplier's final account, drawn on the
  /// project's own number line above every client certificate. Each line carries the MEASURING
  /// SHEET it is settled against ('s9:&lt;id&gt;' — v7.5): the server rejects a line with no
  /// resolvable sheet and CLAIMS every sheet it bills against this same period. Settled against
  /// the client bill, min(payable, retention there) comes off what the payee draws RIGHT NOW —
  /// and goes nowhere else: the bank it reads has no constant-price account beside it
  /// (financeBank.settlementDue, decision P). The transition that produces it lives outside the
  /// field RPC, so this is the only screen that turns it on.
  /// <para>
  /// The client's COST statement for the same month (Maintenance/02.PropertyDictionary.md §4.5; ZIP-11 follow-up): the contractor's
  /// own book, built from what they spent — per-project costs first, company overhead paid
  /// this month as the fallback — and reconciled against what was SETTLED. What can be cut is
  /// measured against the client's own terms; what CAN be reimbursed comes off the payee's
  /// rupees and nobody else's.
  /// </para></summary>
  Task<WriteOutcome<IpcDetail>> CreateSettlementIpcAsync(string projectId, int no, IReadOnlyList<SettlementLineDraft> lines);

  /// <summary>Discard the certificate at <paramref name="no"/> — permitted only
  /// while the ladder has not marked it issued (Server/ipcs.ts:994;
  /// Maintenance/02.PropertyDictionary.md §4.2, ZIP-15).</summary>
  Task<WriteOutcome<IpcSummary>> DiscardIpcAsync(string projectId, int no);

  // ———— The measure's own fields (v7.1 §A.2 — a rate IS a defined identity) ————
  // NOT archive and NOT cost.edit — the owner's own grouping, the same
  // rule the group has written since 999 (ZIP-5, Server/boq.ts:1400). Optimistic
  // by version, NO rebase: the authored fields ARE the whole content, so a second
  // tab's edit is answered 409 with its own words for the eighth kind (31.1) —
  // silently overwriting them would retire a recorded action without its
  // recipient ever seeing it.
  // The code is the key on both sides of the wire, never the row's own id.
  // The level's own rate is deliberately NOT here: it belongs with every
  // other factory-price write in v6.10 (08), and this screen renders
  // price = null as the silence the web page shows beside a level owned
  // elsewhere. (ZIP-21)
  Task<WriteOutcome<BoqLine>> UpdateBoqLineAsync(string projectId, string code, BoqLinePatch patch);

  // ———— Project ▸ BOQ — archive and restore, one item at a time (v8.7 §9.2) ————
  /// <summary>Archive an ACTIVE line (boq.ipc_lines stays its only external guard, Server/boq.ts:180).
  /// The server guards the archive edge only (Server/boq.ts:189): archive is its own kind, foundation
  /// decision K. ZIP-18: compiled but NEVER called — the screen converges by re-fetch instead,
  /// the edit gate's standing rule; WebDiff/v618.md:60.</summary>
  Task<WriteOutcome<BoqLine>> ArchiveBoqLineAsync(string projectId, string code);
  /// <summary>Restore an ARCHIVED line if its code is still free among ACTIVE lines (Server/boq.ts:222).
  /// Expects the ARCHIVED list — hands back nothing on the active one, the converging screen cannot use it.
  /// ZIP-18: compiled but never called, same reason as [ArchiveBoqLineAsync] — WebDiff/v618.md:60.</summary>
  Task<WriteOutcome<BoqLine>> RestoreBoqLineAsync(string projectId, string code);

  // ———— Header — the owner's own existing patch wire, this cap's first caller ————
  // v8.7.7 sends ONLY the base rates (documented in this client's own 2fb0cc57c2f9 remark).
  // v8.7.9 now authors the owner's own exceptional-inclusion fields too — Header
  // twins sheets_json.includeOwn/ownAllow (index.html:13687-13688), coerced
  // 0|1/0|1 exactly as the web side (ZIP-8). v8.9 reopened v8.7.16's own ceiling
  // for the CONTRACT days on the Server's own documented PATCH behaviour
  // (foundation.md decision C, maintenance-decisions.md grafting a).
  /// <param name="patch">v8.9 (foundation.md decision C): the CONTRACT days
  /// counter and its exceptional-inclusion coercion — Header twins
  /// workDaysPer{Week,Month} and govDayAllow/otherDayAllow (index.html:13705-13707),
  /// same 0|1/0|1 coercion as everywhere else. Optimistic by version; Rebased heals a second tab's change.</param>
  Task<WriteOutcome<ProjectDetail>> UpdateProjectAsync(string projectId, ProjectPatch patch);

  /// <summary>Archive the project outright: one kind, one toggle (project ▸ work ▸ breadth —
  /// the spec's own archive rule). Cheap to take off in early setup — archive it, start
  /// over, restore (v9.2 co-design, Bash proptest: cheap permutation discovery). Every
  /// execution record (ipcs, variations, payments, reports) is REFUSED, never cascaded:
  /// stalling the record database is worse than leaving one unused project row (ZIP-9).
  /// confirmContractNo proves the user is not merely clicking (Server/projects.ts:874).</summary>
  Task<WriteOutcome<ProjectDetail>> ArchiveProjectAsync(string projectId, string confirmContractNo);
  /// <summary>
  /// Needs no typed confirmation, unlike ArchiveProjectAsync: bringing a project back destroys
  /// nothing.
  /// </summary>
  Task<WriteOutcome<ProjectDetail>> RestoreProjectAsync(string projectId);

  /// <summary>
  /// Raising a variation — its first caller (maintenance
  /// 07.Projects.md § Variations audit): the number, the date and the value are all enterable
  /// BEFORE the raise, because the deep-link reaches the form a screen away from the work
  /// being raised on, and putting the fields here puts the raise back on the BOQ line.
  /// ALWAYS a DRAFT, whatever the factual entries support — a variation actually occurred on
  /// site regardless of approval, and 0% is a permitted percentage (maintenance/03; WebDiff/v610.md).
  /// </summary>
  Task<WriteOutcome<Variation>> RaiseVariationAsync(string projectId, VariationRaise draft);

  /// <summary>The remaining v8.6 writes (Maintenance/02.PropertyDictionary.md §4.2 adds two the plan
  /// predicted): amend a DRAFT variation's entries (variations.ts:480) and
  /// withdraw one awaiting the other side (variations.ts:582) — every accepted
  /// request is a recorded act, never a retire (ZIP-4). Restore is a DISTINCT
  /// kind again, because the web's own verb is: "if that reference is free…"
  /// (index.html:11479), and silently discarding an edit taken while the row
  /// was away would be its own lie — the AmendVariation remark has the
  /// full account.</summary>
  Task<WriteOutcome<Variation>> AmendVariationAsync(string variationId, VariationPatch patch);
  /// <summary>
  /// Withdraws by variation id with no body, so no reason travels with it.
  /// </summary>
  Task<WriteOutcome<Variation>> WithdrawVariationAsync(string variationId);
  /// <summary>Re-enter one at the draft step with the SAME values — the v8.7.2 2026-05
  /// lifecycle's own pair to withdraw, never a way back from approved. Server/
  /// variations.ts:874: 409 not_draft off one's own queue, never a field's error —
  /// a second tab's outcome reports through Rebased with the server's words.</summary>
  Task<WriteOutcome<Variation>> RestoreVariationAsync(string variationId);

  // ———— Counter a variation for change: the asker's third route (v8.7) ————
  /// <summary>Re-ask a raised one without retracting it — the asker's answer to a
  /// pushback, and one of the four kinds v8.7.17's own ladder counts ("ترجع طلب")
  /// (WebDiff/v617.md:178). Owner's wire, compiled-never-called (this unit's remark):
  /// <c>POST /api/v5/variations/{id}/counter</c>, the owner's own body
  /// <c>{reason, justification}</c> — two words, not three (the BELOW-RATE remark's saw).</summary>
  Task<WriteOutcome<Variation>> CounterVariationAsync(string variationId, string reason, string justification);

  /// <summary>journal.ts:202 — the journal writer's Edit action and Form's own save. The
  /// wire's bare-number whole-metres shape is owned by [JournalDraft]
  /// (the OperationDraft remark there). Owner's full-record Code, not a partial one (ZIP-9).</summary>
  Task<WriteOutcome<JournalEntryDto>> UpdateJournalEntryAsync(string entryId, JournalPatch patch);

  /// <summary>Archive a site entry (journal.ts:255, Maintenance/02.PropertyDictionary.md §4.2). Body omitted
  /// entirely for the plain case — ArchiveBody's own line, because a body with every
  /// field null still opens a correction arm. ZIP-18: compiled but NEVER called — the
  /// screen converges by re-fetch instead, the edit gate's standing rule; WebDiff/v618.md:60.</summary>
  Task<WriteOutcome<JournalEntryDto>> ArchiveJournalEntryAsync(string entryId);
  /// <summary>… and restore one whose record has a free code again (journal.ts:277).
  /// ZIP-18: compiled but never called, same reason as [ArchiveJournalEntryAsync].</summary>
  Task<WriteOutcome<JournalEntryDto>> RestoreJournalEntryAsync(string entryId);

  /// <summary>What was actually done, on a record written the day it happened (ZIP-9,
  /// only while today and its issuer — journal.ts:437). Empty fields keep what stood.</summary>
  Task<WriteOutcome<JournalEntryDto>> CorrectJournalEntryAsync(string entryId, JournalCorrection draft);

  // ———— WBS — node reads/writes (v5.0.12) ————
  /// <summary>Add a node under a parent (Server wbs.js:207) — the Screen's "إضافة
  /// بند جديد" read from the top bar (index.html:7778).</summary>
  Task<WriteOutcome<WbsNode>> AddWbsNodeAsync(string projectId, WbsNodeDraft draft);
  /// <summary>Edit ONE node's fields — exactly the supplied keys, nulls ignored
  /// (Server worksheet.cs:1101), v7.1 §A.2: their omission sets "" not "leave as is".</summary>
  Task<WriteOutcome<WbsNode>> UpdateWbsNodeAsync(string projectId, string nodeId, WbsNodePatch patch);
  /// <summary>Archive one node.</summary>
  Task<WriteOutcome<WbsNode>> ArchiveWbsNodeAsync(string projectId, string nodeId);
  /// <summary>Bring an archived node back.</summary>
  Task<WriteOutcome<WbsNode>> RestoreWbsNodeAsync(string projectId, string nodeId);

  // ———— Rate analysis — the write half of rate.js (v5.0.13) ————
  /// <summary>Save a measure's whole built-up rate (worksheet.cs:200): the factory mix and
  /// manual lines replace what stood, one transaction. v6.2.4 adds drying-time
  /// and concrete-and-form lines (docs/foundation.md decision L). measure_type is deliberately
  /// NOT this draft's: v7.1 §A.2 — a rate's identity is immutable, the screen that
  /// could change it was gone (ZIP-6).</summary>
  Task<WriteOutcome<RateAnalysis>> SaveRateAnalysisAsync(string projectId, string code, RateAnalysisDraft draft);

  // ———— Prices — the two one-field corrections the whole-record patch refuses (v6.4) ————
  /// <summary>Soft-close one supply row and the building in one screen that uses it
  /// (Server/prices.ts:833). Always its OWN kind, never Patch
  /// (Maintenance/03.EngineeringCheckpoint.md § Verification): a price is never retired outside the
  /// archive register, archived rate analyses named beside their buildings.</summary>
  Task<WriteOutcome<PriceRow>> ArchivePriceAsync(string priceId);
  /// <summary>Bring one closed supply row back (Server/prices.ts:900) — refused while
  /// another ACTIVE row holds the same factory and grade behind the coalesce, so
  /// a second line never appears (the reference rung's race lens, v8.7 §11).
  /// NOT BatchKind.Patch — the coalesce is one identity per factory
  /// and grade, and a collision is its own wire fact (price.ts:28-44), same shape as
  /// BOQ archive vs rebase.</summary>
  Task<WriteOutcome<PriceRow>> RestorePriceAsync(string priceId);

  // ———— The member's role and grid (v6.7; v6.8 on the Server) ————
  /// <summary>Refused wire first, then the Server's own three checks:
  /// membership.js:87 (caller gate), :97/:102 (self and last-owner)
  /// — v7.1 removed the role-rank alternate gate. Optimistic by version; the REMOVED
  /// remark explains why a duplicate Member/Archive does not exist.</summary>
  Task<WriteOutcome<Person>> RemoveMemberAsync(string personId);
  /// <summary>Anonymous-newest — silent rebulk could replace the owner's own
  /// authored cells (foundation.md decision A), which a successful answer must never do.
  /// Restoring a PERSON is not the same as restoring their access:
  /// re-invite for a fresh one — honest, and the grant history stays
  /// the record of what happened while they were away.</summary>
  Task<WriteOutcome<Person>> RestoreMemberAsync(string personId);

  // ───────── (v6.11) — refunds and registers ─────────

  /// <summary>DEDICATED kind — never a MessagePack over the whole payment row
  /// (the offline-write record's remark: silent stomps the ledger/BOQ must never see,
  /// PayoutsAsync refund remark). Result is held on conflict: a refused retry returns
  /// the held result instead of re-asking the person (Talrara.Payment.V8ReversalData.losing remark).</summary>
  Task<WriteOutcome<Payment>> ReversePaymentAsync(string projectId, int no, string paymentId, PaymentReversal draft);

  /// <summary>
  /// Reverses one release by id as of the given date. The reversal carries its own date, separate
  /// from the date of the release.
  /// </summary>
  Task<WriteOutcome<RetentionRelease>> ReverseRetentionReleaseAsync(string projectId, string releaseId, DateTimeOffset date);
}
