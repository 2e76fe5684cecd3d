// Period-state ladder, handover finale, retention release and notifications.
namespace Talrara.App.Data;

/// <summary>v3/v5.1 surface reads carved out of [IDataClient] (same sibling-interface
/// rationale as [ISiteDataClient]): these were the web-app bridge funcs that had never
/// reached mobile — a screen's job was to show THEM, the master-detail templates' own words.</summary>
public interface IV51DataClient
{
  // ———— Period-state ladder - preparer ▸ client ▸ finance ▸ CEO ▸ export (v3 §4.3) ————

  /// <summary>The project's final account and tax invoice, or null before anyone has
  /// prepared one — Closeout's GET /api/v5/closeout/final/{projectId}
  /// (Server/src/closeout.js:322). Null is an answer, not an outage.</summary>
  Task<ReadOutcome<FinalAccount>> FinalAccountAsync(string projectId);

  /// <summary>Assemble — or refresh a DRAFT with — the reconciliation, the invoice and the
  /// completion certificate from what the Server already holds. Sealed documents are kept,
  /// never overwritten (Closeout's POST /api/v5/closeout/final/{projectId}).</summary>
  Task<WriteOutcome<FinalAccount>> PrepareFinalAccountAsync(string projectId, FinalAccountDraft draft);

  /// <summary>One toggle inside the writer's OWN half — the client writes
  /// 'client', the CEO 'ceo' (Closeout's POST /final/{projectId}/agree).</summary>
  Task<WriteOutcome<FinalAccount>> AgreeFinalAccountAsync(string projectId, string party);

  /// <summary>CEO sign-off: finance sealed the reconciliation and the invoice, both
  /// halves are in. NO gate is passed on the writer's behalf — the Server re-checks
  /// Finance.FinalAccountCertifiable and answers 422 final.agreements.
  /// (POST /final/{projectId}/certify — "approve" in the point's own idiom).</summary>
  Task<WriteOutcome<FinalAccount>> CertifyFinalAccountAsync(string projectId);

  /// <summary>Release one retention tranche — 'draft' at the milestone,
  /// 'completion' at the one the completion certificate fires, and only then
  /// (POST /retention/{projectId}). Sealed intermediate completions no longer
  /// release it — v9.3.B · 085 (Finance.ReleaseRetentionOn).</summary>
  Task<WriteOutcome<RetentionRelease>> ReleaseRetentionAsync(string projectId, string kind, DateTimeOffset date);

  // ———— v3 Cap.8 notification channel (07 §1) — reads + the writes the client owns ————

  /// <summary>The GUARANTEED definition of "offline" — the same endpoint a hosted page
  /// reads (NotifyConfig.Fetch)</summary>
  Task<ReadOutcome<NotifyConfig>> NotifyConfigAsync();

  /// <summary>The per-user cursor stream in id order — missing ids mean GONE, never a gap.
  /// The client's cursor lives client-side (localStorage, talrara.notify.cursor); the Server
  /// answers hasMore so the caller can resume right away instead of waiting a cycle.</summary>
  Task<ReadOutcome<NotifyEventPage>> NotifyEventsAsync(long after, int limit = 50);

  /// <summary>v4 Cap.14 §10 — register THIS device before asking Windows (07 §1.7).
  /// channel 'wns' carries a push URI; 'ntfy' and 'poll' carry "" (NotifyDevice.Channel*).</summary>
  Task<WriteOutcome<NotifyDevice>> RegisterNotifyDeviceAsync(string channel, string token);

  /// <summary>Which event types this user receives, with their labels — the screen seeds
  /// its toggles from it (NotifyPref.Match keeps the closed class compiled).</summary>
  Task<ReadOutcome<IReadOnlyList<NotifyPref>>> NotifyPreferencesAsync();

  /// <summary>Save the stated subset (<c>PUT /me/notify/preferences</c> — Email/07.Notifications.md §10).
  /// Sends every stated type, on and off — the channel says what a CHOICE removed
  /// (preferences.ts:141).</summary>
  Task<WriteOutcome<IReadOnlyList<NotifyPref>>> SetNotifyPreferencesAsync(IReadOnlyList<NotifyPref> prefs);

  /// <summary>Ask the channel to notify THIS user now — registered devices are found
  /// by the Server; the client never picks who hears the fired event (NotifyEvent.SyntheticType).</summary>
  Task<WriteOutcome<NotifyEvent>> SendTestNotificationAsync();
}
