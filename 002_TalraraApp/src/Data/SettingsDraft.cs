
namespace Talrara.App.Data;

/// <summary>
/// Save the settings form — the fields the Settings screen edits, and
/// nothing else: the rest of the settings is not the user's to change.
/// </summary>
public sealed record SettingsDraft(
    string? Company = null,
    string? CompanyLine = null,
    int? StaleDays = null,
    int? PaymentTermsDays = null);
