namespace Talrara.App.Data;

/// <summary>The method identifiers the estimator may carry on a proposed rate's mix (ADR-042).</summary>
public static class MixMethods
{
    /// <summary>ACI 211.1-91 absolute-volume method, no admixture.</summary>
    public const string Plain = "aci211-plain";

    /// <summary>The same, with the ASTM C494 Type A water-reducer toggle ON (ADR-042).</summary>
    public const string WaterReducer = "aci211-wr";

    /// <summary>The method a wire value names, or <see langword="null"/> when it names none this build knows.</summary>
    /// <remarks>Unknown is a distinct state: the caller must name the loss, not collapse it to
    /// <c>aci211-plain</c>.</remarks>
    public static string? Parse(string? id) => id is not null && All.Contains(id, StringComparer.Ordinal) ? id : null;

    /// <summary>Every method this lane's composer admits.</summary>
    /// <remarks>Derived from <see cref="Plain"/> and <see cref="WaterReducer"/> rather than listed apart from
    /// them, so admitting a third method is changing these constants, not hunting a second list.</remarks>
    public static IReadOnlyList<string> All { get; } = [Plain, WaterReducer];
}

/// <summary>One menu row of method-identifier → plain label.</summary>
public sealed record MixMethodOption(string Id, string Label);
