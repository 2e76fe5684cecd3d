using System;
using System.Collections.Generic;

namespace Talrara.App.Data
{
    // Read models the IPC server hands to clients.

    /// <summary>
    /// A payment as a client sees it.
    /// </summary>
    public sealed record Payment(
        string Id,
        string ProjectId,
        int No,
        decimal Amount,
        DateTimeOffset PaidOn,
        string Reference,
        string Note,
        string RecordedBy,
        DateTimeOffset RecordedAt,
        string Reverses)
    {
        /// <summary>Whether the owner may reverse this payment.</summary>
        public Allowed Allowed { get; init; }

        /// <summary>
        /// Null when the payment has not been archived; a value records when it was archived.
        /// </summary>
        public DateTimeOffset? ArchivedAt { get; init; }
    }

    /// <summary>
    /// What the owner will say about one candidate before any signing happens.
    /// </summary>
    public sealed record IpcReadiness(
        string ProjectId,
        int No,
        string Status,
        DateTimeOffset AsOf,
        bool Ready,
        string Next,
        bool MayAct,
        IReadOnlyList<ReadinessCheck> Checks)
    {
        /// <summary>
        /// Defaults to an empty array rather than null, so a report built without advisories still
        /// yields an empty list that clients can enumerate without a null check; an init value
        /// replaces it.
        /// </summary>
        public IReadOnlyList<ReadinessAdvisory> Advisories { get; init; } =
            Array.Empty<ReadinessAdvisory>();
    }

    /// <summary>
    /// One advisory attached to a readiness report.
    /// </summary>
    public sealed record ReadinessAdvisory(
        string Check,
        string State,
        string Target,
        string Message);

    /// <summary>
    /// What a client proposes to record.
    /// </summary>
    public sealed record PaymentDraft(
        decimal Amount,
        DateTimeOffset PaidOn,
        string Reference,
        string? Note = null,
        string? Reverses = null);
}
