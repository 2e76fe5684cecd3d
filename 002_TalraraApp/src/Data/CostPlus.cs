namespace Talrara.App.Data;

/// <summary>The cost-plus configuration of one project.</summary>
public sealed record CostPlusContract(
    string ProjectId,
    string ContractBasis,
    bool Configured,                 // false ⇒ cost-plus but contract not configured ⇒ nothing distributable
    bool BasisLocked,
    decimal? ReceiptRequiredAbove,
    string OwnerDirectInBase,
    CpFeeRule FeeRule,
    bool MayEdit)
{
    /// <summary>
    /// Set only through an object initializer, not the positional constructor, so a
    /// CostPlusContract built from the constructor alone leaves it null; with expressions copy it
    /// unchanged.
    /// </summary>
    public string OwnerName { get; init; }
    /// <summary>
    /// Like OwnerName, outside the positional parameters, so it takes no part in deconstruction.
    /// </summary>
    public string OwnerPhone { get; init; }
}

/// <summary>A cost-report export request. StatementId/Ref are context for single documents.</summary>
public sealed record CostExportRequest(
    string Document, string Format, string? StatementId = null, string? Ref = null);

/// <summary>An export job as the client displays it.</summary>
public sealed record CostExportJob(
    string Id, string Ref, string Document, string Format, string StatementId, string DocRef,
    string State /*requested|ready|downloaded|failed*/, DateTimeOffset RequestedAt, DateTimeOffset? ReadyAt,
    string FailureText, string DownloadUrl);
