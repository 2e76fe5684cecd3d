namespace Talrara.App.V5;

/// <summary>The cost-plus basis test by its short name; the rule itself is <see cref="ProjectBasis.IsCostPlus"/>.</summary>
public static class CostPlus
{
    public static bool Is(string? basis) => ProjectBasis.IsCostPlus(basis);
}
