namespace Talrara.App.Data;

/// <summary>v5.0.1 — the task-oriented surface's calls, carved out of [IDataClient] (same
/// sibling-interface rationale as [ISiteDataClient]/[IV51DataClient]). Identifier names
/// grep 1:1 with the v5 bindings ({@code MyWorkAsync}, {@code InboxAsync},
/// {@code PortfolioAsync}, {@code SearchAsync}, {@code ActivityAsync}).</summary>
public interface IV5DataClient
{
  /// <summary>
  /// A null role leaves the choice of role to the server.
  /// </summary>
  Task<ReadOutcome<MyWork>> MyWorkAsync(string role = null);
  /// <summary>
  /// Paged by an opaque cursor. Null asks for the first page. Pass back the cursor from the
  /// previous page unchanged.
  /// </summary>
  Task<ReadOutcome<InboxPage>> InboxAsync(string cursor = null);
  /// <summary>
  /// Takes no scope argument. The portfolio is read for the signed-in account as a whole.
  /// </summary>
  Task<ReadOutcome<Portfolio>> PortfolioAsync();
  /// <summary>
  /// scope defaults to "all". A null projectId searches without narrowing to one project.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<SearchHit>>> SearchAsync(string q, string scope = "all", string projectId = null);
  /// <summary>
  /// Activity for any entity, named by a kind string plus its id, paged the same way as InboxAsync.
  /// </summary>
  Task<ReadOutcome<ActivityPage>> ActivityAsync(string entity, string id, string cursor = null);

  // ——— v5.0.2 reads and writes — payments, prices, membership, settings ———

  Task<ReadOutcome<IpcReadiness>> IpcReadinessAsync(string projectId, int no);
  /// <summary>
  /// A payment is recorded against one certificate, named by project and certificate number.
  /// </summary>
  Task<WriteOutcome<Payment>> RecordPaymentAsync(string projectId, int no, PaymentDraft draft);
  /// <summary>The ledger plus headroom — the balance line and, in the reversal
  /// dialog, the draft's own number read back (payment.js:202-203).
  /// Server/src/payments.ts:1044-1048; v9.3.B · 084 (tax-offset headroom).</summary>
  Task<ReadOutcome<PaymentLedger>> PaymentsAsync(string projectId);
  /// <summary>
  /// Creates a price row from a draft and returns the stored row with its server-assigned id.
  /// </summary>
  Task<WriteOutcome<PriceRow>> CreatePriceAsync(PriceDraft draft);
  /// <summary>
  /// The price's history as points, keyed by the price row id.
  /// </summary>
  Task<ReadOutcome<IReadOnlyList<PricePoint>>> PriceHistoryAsync(string priceId);

  // ———— v8.8 item wizard — create, history, copy (Server/prices.ts) ————

  /// <summary>Add-an-item: what the wizard let the user read but never
  /// choose — change-basis, reason, and which rule the value came under.
  /// basis 'contract' asks on a fund pinned by an order (OrderFundPinned);
  /// editing an ALREADY-pinned item is the only refusal basis can lose,
  /// and committing one the server cannot produce writes a row nothing
  /// reads back (760ee8b2b0ac, PatchPriceAsync remark).</summary>
  Task<WriteOutcome<PriceRow>> CopyPriceAsync(string priceId);

  // ———— v6 Cap.3 / SETTINGS LOOP 3 — organisation logo (06 §10.3) ————
  Task<WriteOutcome<Settings>> SaveSettingsAsync(SettingsDraft draft);

  // ———— v6 Cap.4 / MEMBERS LOOP 1 — the group's roles and people (06 §3; v7) ————
  Task<WriteOutcome<object>> InviteAsync(InviteDraft draft);

  // ———— v4.3.3 §7 site tools — the journal's first writes (v8.5 site-to-office) ————
  Task<WriteOutcome<JournalEntryDto>> CreateJournalEntryAsync(JournalDraft draft);

  // ———— v8.7.18 Screen 09 product-completion writes — the Screen 10 precedent ————
  // Each mirrors its web lookup's own condition: SetSheetFormulaAsync keeps the measuring sheet
  // line's existing label/unit and changes only the math (index.html:3132); TransitionSheetAsync is the
  // state-machine transition POST only — the web app's "send back then return to Rates page" follow-up is
  // a known coherence gap, not mirrored here (index.html:10445); DecideVariationAsync never sends the
  // note — the Talrara.Variation.VariationDecisionNote remark already decided that (index.html:11551-11557).
  Task<WriteOutcome<Sheet>> SetSheetFormulaAsync(string sheetId, string formula);
  /// <summary>
  /// action names the state-machine step. reason is optional and is sent only when the step asks
  /// for one.
  /// </summary>
  Task<WriteOutcome<Sheet>> TransitionSheetAsync(string sheetId, string action, string reason = null);
  /// <summary>
  /// Decides a variation with the decision value alone. No note is sent.
  /// </summary>
  Task<WriteOutcome<Variation>> DecideVariationAsync(string variationId, VariationDecision decision);

  // ———— v5.1 §9 — return certificate lines to the site with a reason ————
  /// <summary>Per-row reasons; each returned row's measuring sheet goes back to rejected — the
  /// preparer's fix walks the R3 ladder again (foundation.md decision E).</summary>
  Task<WriteOutcome<IpcDetail>> ReturnIpcLinesAsync(string projectId, int no,
    IReadOnlyList<IpcLineReturn> lines);

  // ———— v8.7.9 Measurement ▸ Sheets — the generic list half (v7) ————
  // Server/src/sheets.ts:717 — kind "" is every kind; unscoped, the sheets tool ignores
  // Session.SelectedProjectId and adjusts its own filters instead.
  // projectId "" is every project in the organisation (sheets.ts projectFilter) — the
  // portfolio "needs review" list reads unscoped on purpose: that tool has no project scope,
  // and its own unscoped ⇄ one-project pill is its scope control (index.html:6484-6512).
  Task<ReadOutcome<SheetPage>> ProjectSheetsAsync(string projectId, SheetQuery query = null);

  // ———— Project ▸ BOQ adding a line — the list half (v8.7 §9.1) ————
  /// <summary>Server/boq.ts:116 — parent_code resolves silently: unknown/archived/other-project
  /// parents write null. expectedVersion 0 is the create sentinel; the client's SaveLockedAsync
  /// heals a second tab's detected change by rebasing (Server/boq.ts:144). A 409 carries the
  /// version the user must rebase onto (VersionConflictException.ServerVersion).</summary>
  Task<WriteOutcome<BoqLine>> AddBoqLineAsync(string projectId, BoqLineDraft draft);
}
