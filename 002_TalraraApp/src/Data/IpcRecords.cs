/*
 * Immutable records holding a numbered Ipc's period, lines, layers, approval chain and signatures,
 * plus its certification terms, shaped for System.Text.Json.
 */
using System.Text.Json.Serialization;

namespace Talrara.App.Data;

/// <summary>
/// Lock, Breach and Rejections are optional and stay null when the JSON leaves them out.
/// </summary>
public sealed record IpcDetail(
    string ProjectId,
    int No,
    DateTimeOffset From,
    DateTimeOffset To,
    string Status,
    DateTimeOffset AsOf,
    IReadOnlyList<IpcLine> Lines,
    IpcRules Rules,
    IpcLayer Prev,
    IpcLayer Cur,
    IpcLayer Cum,
    IReadOnlyList<ApprovalStep> Chain,
    IReadOnlyList<SignatureSlotDto> Signatures,
    Lock? Lock = null,
    Breach? Breach = null,
    IReadOnlyList<IpcRejection>? Rejections = null)
{
    public Allowed? Allowed { get; init; }

    /// <summary>
    /// Only these three members carry fixed snake_case JSON names; every other member follows the
    /// serializer's naming policy.
    /// </summary>
    [JsonPropertyName("archived_at")]
    public DateTimeOffset? ArchivedAt { get; init; }

    [JsonPropertyName("settles")]
    public int? Settles { get; init; }

    [JsonPropertyName("self_approved")]
    public bool SelfApproved { get; init; }
}

public sealed record CertificationTerms(
    IReadOnlyList<string> FreezesRates,
    decimal Retention,
    decimal AdvanceRecovered,
    decimal Tax,
    decimal Net,
    IReadOnlyList<string> Permanent,
    string CorrectionPath);
