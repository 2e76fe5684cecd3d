/*
 * Immutable records carry office prices, a project allowance and a final account, and only the
 * allowance derives values, namely whether its cap applies and whether it is reached.
 */
using System.Text.Json.Serialization;

namespace Talrara.App.Data;

public sealed record OfficePricesInfo(decimal Seat, decimal Pack, decimal Single, bool Quoted);

public sealed partial record ProjectAllowanceInfo(int Used, int? Allowed, int Included, int Pack, int Singles, int PackSize,
    int Override, bool Unlimited, bool Metered)
{
    public string Text { get; init; }

    /// <summary>Whether the plan caps the projects at all.</summary>
    public bool Limited => !Unlimited;

    /// <summary>
    /// Allowed is read only when Limited is true, because &amp;&amp; stops early; for example, Used
    /// 5 and Allowed 5 give true, while Unlimited gives false whatever the counts.
    /// </summary>
    public bool Full => Limited && Used >= Allowed!.Value;
}

public sealed record CpFinalAccount(string Id, bool Prepared, string Status, decimal TotalCost, decimal TotalFee,
    decimal Credits, decimal OwnerDirect, decimal Advances, decimal OwnerLiability, decimal Balance, string BalanceText,
    int StatementsApproved, IReadOnlyList<CpHandoverItem> HandoverItems, IReadOnlyList<string> Blockers,
    DateTimeOffset? EngineerSignedAt, string EngineerSignedBy, DateTimeOffset? OwnerSignedAt, string OwnerSignedBy,
    bool Closed, CpAllowed Allowed);
