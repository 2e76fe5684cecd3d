/*
 * Immutable records carrying percentage rates, advance amounts and deduction names, plus approval
 * steps and signature slots that pair a role with an optional name and timestamp.
 */
namespace Talrara.App.Data;

// ── IPC Engine Input/Output ───────────────────────────────────────────────────

public sealed record IpcRules(
    decimal  RetentionPct,
    decimal  AdvanceRecoveryPct,
    decimal  TaxPct,
    decimal  Advance)
{
    public decimal? AdvancePaid { get; init; }
    /// <summary>
    /// Defaults to an empty array, so callers that omit it in an initializer get no deductions
    /// rather than null.
    /// </summary>
    public IReadOnlyList<string> Deductions { get; init; } = Array.Empty<string>();
}

public sealed record ApprovalStep(
    string          Role,
    string          Name,
    string          State,
    DateTimeOffset? At = null);

public sealed record SignatureSlotDto(
    string          Role,
    bool            Signed,
    string?         Name = null,
    DateTimeOffset? Date = null);
