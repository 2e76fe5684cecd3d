using Talrara.Generated.Client;
using Talrara.Generated.Model;

namespace Talrara.Generated.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface IOpsApi : IApi
{
    /// <summary>
    /// Events for OpsApi
    /// </summary>
    OpsApiEvents Events { get; }

    /// <summary>
    /// Ingest remote ops observation events
    /// </summary>
    /// <remarks>
    /// Accepts only POSTable event_types: client/android/web. Each event is revalidated server-side — events that fail clinical-content checks, duplicate prior events_id values, carry event_types not on the POST allowlist, or carry device ids not minted by the device-auth path are rejected without raising server contract faults. Server-stamped event_types (server/*) are rejected, restart sequences in server_runtime_id are quarantined, and retention windows are clamped. read and rule import are Rust-local and part of self-host reconciliation via the cloud interaction export contract. Per-request events_id values keep scope &#x60;(server_runtime_id, klient_instance_id)&#x60; and classify outcomes as &#x60;inserted&#x60;/&#x60;redeliveries_ignored&#x60;/&#x60;conflicts_detected&#x60;/&#x60;rejected&#x60;/&#x60;quarantined&#x60;. # Idempotency &#x60;idempotency_key&#x60; rides in the body, not a header (Ops is bearing-gated; the ingest body is the established pattern for Ops body-carried idempotency). It is OPTIONAL on this endpoint, departing from the platform-wide mutate MUST — replay dedups by the per-event &#x60;events_id&#x60; anyway. Re-use sweeps the whole batch into one idempotency outcome; a re-send with a NEW key is not detected as a replay.
    /// </remarks>
    /// <param name="opsEventBatch"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IIngestOpsEventsApiResponse</returns>
    Task<IIngestOpsEventsApiResponse> IngestOpsEventsAsync(OpsEventBatch opsEventBatch, CancellationToken cancellationToken = default);
    /// <summary>
    /// Ingest remote ops observation events
    /// </summary>
    /// <remarks>
    /// Accepts only POSTable event_types: client/android/web. Each event is revalidated server-side — events that fail clinical-content checks, duplicate prior events_id values, carry event_types not on the POST allowlist, or carry device ids not minted by the device-auth path are rejected without raising server contract faults. Server-stamped event_types (server/*) are rejected, restart sequences in server_runtime_id are quarantined, and retention windows are clamped. read and rule import are Rust-local and part of self-host reconciliation via the cloud interaction export contract. Per-request events_id values keep scope &#x60;(server_runtime_id, klient_instance_id)&#x60; and classify outcomes as &#x60;inserted&#x60;/&#x60;redeliveries_ignored&#x60;/&#x60;conflicts_detected&#x60;/&#x60;rejected&#x60;/&#x60;quarantined&#x60;. # Idempotency &#x60;idempotency_key&#x60; rides in the body, not a header (Ops is bearing-gated; the ingest body is the established pattern for Ops body-carried idempotency). It is OPTIONAL on this endpoint, departing from the platform-wide mutate MUST — replay dedups by the per-event &#x60;events_id&#x60; anyway. Re-use sweeps the whole batch into one idempotency outcome; a re-send with a NEW key is not detected as a replay.
    /// </remarks>
    /// <param name="opsEventBatch"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IIngestOpsEventsApiResponse?</returns>
    Task<IIngestOpsEventsApiResponse?> IngestOpsEventsOrDefaultAsync(OpsEventBatch opsEventBatch, CancellationToken cancellationToken = default);

    /// <summary>
    /// Read Ops ingest health counters and retention posture
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IOpsHealthApiResponse</returns>
    Task<IOpsHealthApiResponse> OpsHealthAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Read Ops ingest health counters and retention posture
    /// </summary>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IOpsHealthApiResponse?</returns>
    Task<IOpsHealthApiResponse?> OpsHealthOrDefaultAsync(CancellationToken cancellationToken = default);
}
