/*
 * Turns billing JSON from the server into the app's billing records: seat counts, project
 * allowance, prices, priced project options, orders and receipts. Billing builds a BillingSummary
 * from one response by reading its nested "seats", "projects", "prices", "priceVisibility" and
 * "subscription" objects, and takes the plan from WireR10.Plan. Order and Receipt both use Line
 * for their "lines" arrays.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace Talrara.App.Data;

/// <summary>The workspace's plan, seats, project allowance, prices and priced project options.</summary>
public sealed record BillingSummary(PlanStatus Plan, SeatCountsInfo Seats,
    ProjectAllowanceInfo Projects, OfficePricesInfo Prices, bool NativeZone)
{
    public int ProjectPack { get; init; }
    public int ProjectSingles { get; init; }
    /// <summary>
    /// Starts as an empty array rather than null when no options are set.
    /// </summary>
    public IReadOnlyList<ProjectOptionInfo> Options { get; init; } = System.Array.Empty<ProjectOptionInfo>();

    /// <summary>Prices are shown when they are present and either the zone is native
    /// or the prices are quoted.</summary>
    public bool PricesShown => Prices is not null && (NativeZone || Prices.Quoted);

    /// <summary>Any project pack or single project bought on top of the plan.</summary>
    public bool HasAddons => ProjectPack > 0 || ProjectSingles > 0;
}

public static class WireR14
{
    /// <summary>
    /// "allowed" becomes null unless it is a JSON number, so a missing, null or string value yields
    /// null. Text is set after construction.
    /// </summary>
    public static ProjectAllowanceInfo Allowance(JsonElement e) => new(
        Wire.Int(e, "used"),
        Wire.Prop(e, "allowed") is { ValueKind: JsonValueKind.Number } a ? a.GetInt32() : null,
        Wire.Int(e, "included"),
        Wire.Int(e, "pack"),
        Wire.Int(e, "singles"),
        Wire.Int(e, "packSize", 1),
        Wire.Int(e, "override"),
        Wire.Flag(e, "unlimited"),
        Wire.Flag(e, "metered")) { Text = Wire.StrOrNull(e, "text") };

    public static OfficePricesInfo Prices(JsonElement e) => new(
        Wire.Dec(e, "seat"), Wire.Dec(e, "pack"), Wire.Dec(e, "single"), Wire.Flag(e, "quoted"));

    public static ProjectOptionInfo Option(JsonElement e) => new(
        Wire.Int(e, "projects"), Wire.Int(e, "pack"), Wire.Int(e, "singles"), Wire.DecOrNull(e, "monthly"));

    public static SeatCountsInfo Seats(JsonElement e) => new(
        Wire.Int(e, "total"), Wire.Int(e, "assigned"), Wire.Int(e, "open"), Wire.Int(e, "unpaid"));

    public static BillingLineInfo Line(JsonElement e) => new(
        Wire.Str(e, "kind"), Wire.Str(e, "label"), Wire.Int(e, "quantity"), Wire.Int(e, "months"),
        Wire.DecOrNull(e, "unitPrice"), Wire.Dec(e, "amount"));

    /// <summary>
    /// paidAt may be null while createdAt is always read as a stamp.
    /// </summary>
    public static BillingOrderInfo Order(JsonElement e) => new(
        Wire.Str(e, "id"), Wire.Int(e, "seats"), Wire.Int(e, "months"), Wire.Dec(e, "amount"),
        Wire.Str(e, "status"), Wire.Stamp(e, "createdAt"), Wire.StampOrNull(e, "paidAt"),
        Wire.List(e, "lines", Line));

    public static IReadOnlyList<BillingOrderInfo> Orders(JsonElement e) =>
        Wire.List(e, "orders", Order);

    public static BillingReceiptInfo Receipt(JsonElement e) => new(
        Wire.Str(e, "id"), Wire.Str(e, "receiptNo"), Wire.Str(e, "kindLabel"),
        Wire.Str(e, "methodLabel"), Wire.Dec(e, "amount"), Wire.Stamp(e, "receivedOn"),
        Wire.List(e, "lines", Line));

    /// <summary>
    /// Receipts sit under "items", while orders sit under "orders".
    /// </summary>
    public static IReadOnlyList<BillingReceiptInfo> Receipts(JsonElement e) =>
        Wire.List(e, "items", Receipt);

    /// <summary>Plan, seats, project allowance, prices, price visibility, the subscription's
    /// add-ons and the priced options, read from one billing response.</summary>
    public static BillingSummary Billing(JsonElement e)
    {
        var sub = Wire.Prop(e, "subscription");
        // A missing or non-object "seats", "projects" or "prices" passes null! through, so Seats,
        // Projects and Prices can be null at runtime. PricesShown checks Prices for null.
        // NativeZone is true only when "priceVisibility" is an object whose "native" flag is set.
        var summary = new BillingSummary(
            WireR10.Plan(e),
            Wire.Prop(e, "seats") is { ValueKind: JsonValueKind.Object } se ? Seats(se) : null!,
            Wire.Prop(e, "projects") is { ValueKind: JsonValueKind.Object } pr ? Allowance(pr) : null!,
            Wire.Prop(e, "prices") is { ValueKind: JsonValueKind.Object } pd ? Prices(pd) : null!,
            Wire.Prop(e, "priceVisibility") is { ValueKind: JsonValueKind.Object } v && Wire.Flag(v, "native"))
        {
            // Add-on counts come from "subscription". If it is absent or not an object, both stay
            // 0 and HasAddons is false. For example, projectPack 2 with projectSingles 0 makes
            // HasAddons true.
            ProjectPack = sub is { ValueKind: JsonValueKind.Object } s ? Wire.Int(s, "projectPack") : 0,
            ProjectSingles = sub is { ValueKind: JsonValueKind.Object } t ? Wire.Int(t, "projectSingles") : 0,
            Options = Wire.List(e, "projectOptions", Option),
        };
        return summary;
    }
}
