namespace Talrara.App.Data;

/// <summary>A region's current material, labour and plant rates, with the source they came
/// from and when they were current.</summary>
public sealed record PriceSeed(string Region, int Materials, int Labour, int Plant, string Source, DateTimeOffset AsOf);
