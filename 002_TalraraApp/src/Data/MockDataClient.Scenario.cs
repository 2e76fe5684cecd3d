/*
 * Adds scenario switches and small builders to the mock client, producing activity entries,
 * readiness rows, gated payments and rate rows from in-memory data.
 */
using System.Text.Json;
using Talrara.App;
using Talrara.App.V5;
using static Talrara.Calc.Rounding;

namespace Talrara.App.Data;

public sealed partial class MockDataClient : ICostPlusDataClient, ISiteDataClient, IDataClient, IR12DataClient, IMixClient, IMoneyTermsClient, ICostImportClient, ITeamDataClient, IV5DataClient, IV51DataClient, IV6DataClient
{
    /// <summary>
    /// Default is a clean project: outcome ok, unlocked, no breach, nothing denied.
    /// </summary>
    public sealed record Scenario(
        string Outcome = "ok",
        bool Lock = false,
        bool Breach = false,
        ConnectionState? Connection = null,
        Denial? Denial = null);

    /// <summary>
    /// Appends one entry with a fixed actor and DefaultProjectId; optional reference, from/to,
    /// amount and quantity stay null unless given.
    /// </summary>
    private static void Act(List<ActivityEntry> entries, string key, DateTimeOffset at, string action, NavTarget target, string? reference = null, string? from = null, string? to = null, decimal? amount = null, decimal? qty = null)
        => entries.Add(new ActivityEntry(key, at, "م. سامر خليل ناصر", action,
            DefaultProjectId, reference, from, to, amount, qty, target));

    /// <summary>
    /// Status is "pass" only when refs is empty; the count keeps the full total but the list holds
    /// the first 20, so 25 refs give count 25, list 20.
    /// </summary>
    private static ReadinessCheck ReadinessRow(string key, string bad, IReadOnlyList<string> refs, NavTarget? target, NavTarget here)
        => new(key, refs.Count > 0 ? bad : "pass", refs.Count, [.. refs.Take(20)], target ?? here);

    /// <summary>
    /// Returns a copy with Allowed set from PaymentGates; the input record is unchanged.
    /// </summary>
    private Payment Gated(Payment p) => p with { Allowed = PaymentGates(p) };

    /// <summary>
    /// Maps the buildup line's fields into RateRow's positional order.
    /// </summary>
    internal static Talrara.Calc.RateRow Rate(BuildupLine l) => new(l.Qty, l.Rate, l.Name, l.Unit, l.NoWaste);
}
