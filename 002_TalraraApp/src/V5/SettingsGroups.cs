namespace Talrara.App.V5;

/// <summary>
/// أقسام الإعداد، مجمّعة في بطاقات.
/// </summary>
public sealed record SettingsSection(string Key, string Icon, string Label, string Hint);
/// <summary>
/// Cards hold their sections in display order.
/// </summary>
public sealed record SettingsGroup(string Title, IReadOnlyList<SettingsSection> Sections);

/// <summary>
/// ما يُرى من أقسام الإعداد.
/// </summary>
public sealed record SettingsAccess(bool OfficeAdmin, bool? CanBill);
