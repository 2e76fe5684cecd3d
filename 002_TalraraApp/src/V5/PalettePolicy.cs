namespace Talrara.App.V5;

/// <summary>A catalogue entry a page offers the palette. The palette owns ranking and navigation; the page owns its records.</summary>
public sealed record PaletteItem(
    string Id, PaletteGroup Group, string Title,
    string? Context = null, string? Code = null, string? NumberKey = null,
    string? Keywords = null, string Icon = "search", string? Shortcut = null, int? Recency = null);

/// <summary>What the box read out of a query.</summary>
public sealed record PaletteQuery(
    string Text, IReadOnlyList<PaletteGroup> Scope, PaletteGroup? NumberGroup, string? NumberKey);
