namespace Talrara.App.Services;

/// <summary>
/// One pending (or held) outbox entry. A write is recorded here when it cannot
/// reach the server — offline, or the device has unsynced rows and the write
/// was blocked. The JSON body is the shared <see cref="Store.IStoreFetch"/>
/// wire format, so re-sending <c>{Method} {Path} Payload}</c> is byte-identical
/// to the original write. <c>ClientOpId</c> is the idempotency key; a replay
/// carries it so the server de-dupes against <c>processed_mutations</c>.
/// </summary>
public sealed record OutboxEntry(
    string ClientOpId,
    string Entity,
    string Operation,
    string Payload,
    DateTimeOffset QueuedAt,
    int Attempts,
    DateTimeOffset NextAttemptAt,
    string LastError,
    string? Method = null,
    string? Path = null,
    bool Held = false,
    string? HeldKind = null,
    // The signed-in user this row was queued by. A write is replayed
    // under THAT user's token at drain time, so a pending row can never
    // be replayed against a different account than the one that queued it.
    // Nullable because rows queued before this field existed, or while no user was signed in,
    // carry none; the drain refuses to replay those (it holds them instead).
    string? UserId = null,
    // The customer-portal tenant the row was queued under, null on the
    // main deployment (DEPLOYMENT.md §3.1). Kept on the entry for audit; the
    // replay itself is routed by the owning user's account, which always carries
    // its own tenant, rather than by this stored value.
    string? TenantId = null);
