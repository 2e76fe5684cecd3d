namespace Talrara.Design;

/// <summary>Fixed Arabic words the kit shows in place of data.</summary>
public static class Ar
{
    /// <summary>Shown in a history line whose row has since been deleted.</summary>
    public const string DeletedRow = "سطر محذوف";
}
