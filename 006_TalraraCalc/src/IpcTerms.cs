using System.Collections.Generic;

namespace Talrara.Calc;

/// <summary>An optional user-named "other" line after the built-in ones.</summary>
public sealed record IpcOther(decimal? Pct = null, decimal? Fixed = null);

/// <summary>Booked-so-far history for a continuation bill (MATH §6).</summary>
public sealed record IpcLedger(
    decimal Recovered,
    IReadOnlyList<decimal> Others,
    decimal Other,
    decimal? Retained = null,
    decimal? Taxed = null,
    decimal? RecoveryBase = null);

/// <summary>The IPC terms of BILLING.md §7; tax/retention/advance are percents.</summary>
public sealed record IpcTerms(
    IpcRules Rules,
    decimal? AdvancePaid,
    IReadOnlyList<IpcOther> Others,
    IpcLedger? Ledger = null,
    bool Settlement = false,
    decimal? RetentionLimit = null,
    decimal? RecoveryStart = null,
    bool Booked = false);

/// <summary>One this-bill layer (absent where the recipe carries no such step).</summary>
public sealed record TermsLayer(
    decimal Work,
    decimal Retention,
    decimal Advance,
    decimal Tax,
    decimal Other,
    IReadOnlyList<decimal> Others,
    decimal Net);
