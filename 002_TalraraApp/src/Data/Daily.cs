namespace Talrara.App.Data;

/// <summary>A headcount row on a daily form.</summary>
public sealed record DailyManpower(string TradeKey, string TradeLabel, int Headcount, string? Hours = null);

/// <summary>An equipment row on a daily form.</summary>
public sealed record DailyEquipment(string Name, int Count, string State, string? Hours = null, string? Note = null);

/// <summary>A quantity performed on a daily form.</summary>
public sealed record DailyWork(string ItemCode, string? NodeId, string? Qty, string? Unit, string Note);

/// <summary>A material delivery on a daily form.</summary>
public sealed record DailyDelivery(string Material, decimal Qty, string Unit, string? Supplier = null, string? Note = null);
