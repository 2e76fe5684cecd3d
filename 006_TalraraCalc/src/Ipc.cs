/*
 * Immutable records carrying percentage rules, a per-layer breakdown of work amounts, and numbered
 * certificates with a status.
 */
namespace Talrara.Calc;
public sealed record IpcRules(decimal RetentionPct, decimal AdvanceRecoveryPct, decimal TaxPct);
public sealed record IpcLayerResult(decimal Work, decimal Retention, decimal Advance, decimal Tax, decimal Net);
public sealed record IpcCertificate(int No, decimal Value, string Status);
