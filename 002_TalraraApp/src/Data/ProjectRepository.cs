using Microsoft.Data.Sqlite;

namespace Talrara.App.Data;

/// <summary>One row of the Projects list.</summary>
/// <param name="Shape">The project-form box ID (SETUP-010): project.shape, or null.</param>
/// <param name="Kind">The project-type box ID: project.kind, or null.</param>
public sealed record ProjectSummary(
    string Id,
    string Name,
    string ContractNo,
    string? Shape,
    string? Kind,
    string Status,
    decimal ContractValue,
    string Role,
    int Attention)
{
    /// <summary>The priced-BOQ total (mqd_line amount sum), or null when none.</summary>
    public decimal? BoqValue { get; init; }

    /// <summary>ContractValue minus BoqValue, null unless both exist.</summary>
    public decimal? ValueGap { get; init; }

    /// <summary>The state colors + transition rules, via Talrara.Connector.</summary>
    public Allowed? Allowed { get; init; }

    /// <summary>The soft-archive timestamp; null = live.</summary>
    public DateTimeOffset? ArchivedAt { get; init; }

    /// <summary>The compute mechanism's binding basis: cost_plus / provisional_quantity_based, or null.</summary>
    public string? ContractBasis { get; init; }

    /// <summary>The Cost-plus reimbursable budget; null unless cost_plus.</summary>
    public decimal? CostPlusBudget { get; init; }

    /// <summary>The Cost-plus fee rate; null unless cost_plus.</summary>
    public decimal? FeePct { get; init; }

    /// <summary>The closed note's timestamp; null unless closed.</summary>
    public DateTimeOffset? ClosedAt { get; init; }

    /// <summary>The closed note's reason code; null unless closed.</summary>
    public string? ClosedReason { get; init; }

    /// <summary>The closed note's free text; null unless closed.</summary>
    public string? ClosedText { get; init; }
}

/// <summary>The workspace project's read model.</summary>
public sealed record ProjectDetail(
    string Id,
    string Name,
    string ContractNo,
    string? Shape,
    string? Kind,
    string Status,
    decimal ContractValue,
    string Role,
    int Attention,
    string Company,
    string CompanyLine,
    string LastNode)
{
    /// <summary>
    /// The priced-BOQ total; nullable so that having no BOQ stays distinct from a zero total.
    /// </summary>
    public decimal? BoqValue { get; init; }
    /// <summary>
    /// As on ProjectSummary, ContractValue minus BoqValue, null unless both exist; e.g. 1,000,000
    /// less 940,000 gives 60,000, and a negative gap means the priced BOQ exceeds the contract.
    /// </summary>
    public decimal? ValueGap { get; init; }
    public string? ContractBasis { get; init; }
    /// <summary>
    /// The closed note's timestamp, reason code and text; null unless closed.
    /// </summary>
    public DateTimeOffset? ClosedAt { get; init; }
    public string? ClosedReason { get; init; }
    public string? ClosedText { get; init; }
    public Allowed? Allowed { get; init; }
    /// <summary>
    /// The soft-archive timestamp; null = live.
    /// </summary>
    public DateTimeOffset? ArchivedAt { get; init; }
}
