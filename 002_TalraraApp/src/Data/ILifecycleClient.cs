namespace Talrara.App.Data;

/// <summary>How a lifecycle call ended — the owner's six states, one each.</summary>
public enum LifecycleKind { Ok, Refused, Expired, Limited, Maintenance, Unreachable }
/// <summary>Unregisters a changed.* watcher — a method rather than IDisposable so a
/// viewmodel's cleanup, the web app's location.hash = '' and the tests' [finish] all read alike.</summary>
public delegate void Unsubscribe();

/// <summary>The account server calls the Screen sees. One call per action,
/// and every call ends in a word the Screen can draw.</summary>
public interface ILifecycleClient
{
  /// <summary>Who this app is signed in as (Server me.ts — OWNER-ONLY,
  /// reads status off /me instead of a client-supplied pair, foundation.md decision Q).
  /// Not ignoresQueue: /me.ts:28-29 answers identically for a stale pair
  /// and no pair — a login would be to lie about a pair/device the server
  /// already refuses to name (docs/security/auth.md:114). See
  /// [SessionKeeper]/[IClientTransport.WhoDetailedAsync].</summary>
  Task<LifecycleResult<IdentityInfo>> MeAsync(CancellationToken token = default);

  /// <summary>The sign-in window's "Having trouble?" line (auth.ts's own is
  /// settings-gated). ignoresQueue (decision P): Accounts.PublicSupportAsync's
  /// own remark — a Setting to edit, Server/auth.ts captured_at→HEAD^.</summary>
  Task<LifecycleResult<PublicSupportInfo>> PublicSupportAsync(CancellationToken token = default);

  /// <summary>ignoresQueue: subscription.ts:158's own remark — the wall
  /// itself; a BLOCKED write never calls this off the back of its own failure,
  /// only the dedicated screens ask (docs/adr/0003-offline-writes.md §3).</summary>
  Task<LifecycleResult<PlanStatus>> PlanAsync(CancellationToken token = default);
  /// <summary>The path maps its default-false .trialAvailable to null
  /// when the whole field is absent — Accounts.cs:1915. Booking.ashx's
  /// first carve-out IS this screen's ONLY server call (Server/src/
  /// subscription.ts:193), and foundation.md decision P mostly-by-fallback:
  /// never queued (a bill has no offline shape). ignoresQueue: subscription.ts:158's own remark.</summary>
  Task<LifecycleResult<BillingSummary>> BillingAsync(CancellationToken token = default);
  /// <summary>ignoresQueue: Accounts.PublicSupportAsync's own remark.</summary>
  Task<LifecycleResult<IReadOnlyList<BillingOrderInfo>>> OrdersAsync(CancellationToken token = default);
  /// <summary>ignoresQueue: Accounts.PublicSupportAsync's own remark.</summary>
  Task<LifecycleResult<IReadOnlyList<BillingReceiptInfo>>> ReceiptsAsync(CancellationToken token = default);

  /// <summary>Whether two-factor is on — for the phrase gate before it is turned off. Its own
  /// [ignoresQueue] half is the overriding case (foundation.md Q over decision P for this path —
  /// offline-writes.md §2.4): reported off on a failed read would invite the user to turn off a
  /// protection that IS on, so the caller reads OnOrUnknown as REFUSED (Accounts.TwoFactorState).</summary>
  Task<LifecycleResult<bool>> TwoFactorOnAsync(CancellationToken token = default);
  /// <summary>
  /// confirm is a typed string checked alongside the Reauth proof. Deleting the account needs both.
  /// </summary>
  Task<LifecycleResult<AccountDeletedInfo>> DeleteAccountAsync(Reauth reauth, string confirm, CancellationToken token = default);

  /// Finish a reset the sign-in flow detected on the response only, which the
  /// shared request path swallowed — the account server's one consumer, and
  /// its design wants re-sign-in to FOLLOW ending an account (Email/04.Security.md).
  Task<LifecycleResult<bool>> LeaveOrgAsync(Reauth reauth, CancellationToken token = default);

  /// <summary>The DEPARTING owner's half — the person the seat moves to. Only
  /// the current owner opens this, typing their own phrase; the server checks
  /// the name exists and is seated there (Email/09.Accounts.md §Leaving an
  /// organisation). Hands over the CURRENT plan and leaves every limit where it
  /// found it — a per-account override does not belong to a seat (decision R).</summary>
  Task<LifecycleResult<string>> TransferOwnershipAsync(string userId, Reauth reauth,
    CancellationToken token = default);

  // ── organisation closure ────────────────────────────────────────────
  //
  // Decided in every retention body at v7.1 (Email/09 §Closing the
  // organisation, Data/04 §Organisation closure, Email/04 §Organisation
  // closure), which is why it HAS a screen and this client has slept for
  // three minors (see [ILifecycleClient]'s header).

  /// The pending closure, or null. Owner-only — an endpoint nobody shows is no
  /// control at all, and the banner's whole point is that the person who did
  /// the closing has gone.
  Task<LifecycleResult<OrgClosureInfo>> ClosureAsync(CancellationToken token = default);

  /// Ask to close, behind the SAME typed proof as deleting an operation —
  /// closing one is the same decision one step up, and the proof plus the
  /// audit ARE how the server knows it was not a person's fingers on a form.
  Task<LifecycleResult<OrgClosureInfo>> RequestClosureAsync(Reauth reauth,
    string reason, CancellationToken token = default);

  /// Withdraw the request. Everything is exactly where it was — this is the
  /// stated answer to "did I just destroy my work?".
  Task<LifecycleResult<OrgClosureInfo>> CancelClosureAsync(CancellationToken token = default);

  /// Ask for a second copy of the operation (foundation.md decision S) — the
  /// user does NOT pick a shape: the server reads the project's declared cost
  /// basis and cuts that shape, so deciding here is a way to ask for the wrong
  /// thing. Only the project's owner asks; only the system shapes run.
  Task<LifecycleResult<OrgExportInfo>> RequestOrgExportAsync(Reauth reauth,
  CancellationToken token = default);

  /// The organisation's copies, newest first. Capability-gated server-side
  /// (`project.admin`) — was a dead client before v7.6.
  Task<LifecycleResult<IReadOnlyList<OrgExportInfo>>> OrgExportsAsync(CancellationToken token = default);
}
