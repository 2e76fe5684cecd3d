namespace Talrara.App.Data;

/// <summary>Structured, queryable contract terms for a project (spec §4.8). Every field is
/// nullable — nothing is invented. Figures are percentages (0–100) unless the name says Amount.</summary>
public sealed record ProjectTerms(
    string? EmployerName = null,
    string? ConsultantName = null,
    string? ResidentEngineerName = null,
    string? Governorate = null,
    string? City = null,
    string? CommencementOn = null,          // ISO date (project start of work)
    int? DurationDays = null,
    decimal? AdvancePaymentPct = null,      // % of contract value
    decimal? AdvanceRecoveryPct = null,     // % recovered per certificate
    decimal? RetentionPct = null,           // % withheld per certificate
    decimal? TaxPct = null,                 // VAT, e.g. 14
    decimal? RetentionLimitPct = null,      // cap on total retention, % of contract value
    decimal? RetentionLimitAmount = null,   // cap on total retention, absolute amount
    decimal? AdvanceRecoveryStartPct = null, // physical progress below which the advance is recovered in full
    bool RequiresEndorsement = false        // whether work variations need leader endorsement
)
{
    /// <summary>The procurement form: "boq" (priced) or "lump" (lump sum).</summary>
    public string ContractBasis { get; init; } = "boq";

    /// <summary>The contract's agreed completion date (ISO, YYYY-MM-DD). Null = unknown.</summary>
    public string? CompletionOn { get; init; }

    /// <summary>When true, the payment terms — the AdvancePaymentPct / AdvanceRecoveryPct /
    /// RetentionPct / TaxPct / RetentionLimit* fields above — are locked.</summary>
    public bool PaymentTermsLocked { get; init; }

    /// <summary>The implementing contractor's name, if known.</summary>
    public string? ContractorName { get; init; }
}
