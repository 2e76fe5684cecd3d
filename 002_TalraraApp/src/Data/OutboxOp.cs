/*
 * Immutable record of one queued operation, with optional request, hold and ownership details
 * defaulting to null or false.
 */
namespace Talrara.App.Data;

public sealed record OutboxOp(
    string ClientOpId,
    string Entity,
    string Operation,
    DateTimeOffset QueuedAt,
    int Attempts,
    string LastError,
    string? Method = null,
    string? Path = null,
    string? Payload = null,
    bool Held = false,
    string? HeldKind = null,
    string? UserId = null,
    string? TenantId = null);
