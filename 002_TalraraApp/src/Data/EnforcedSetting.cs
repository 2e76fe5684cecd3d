// One setting that policy has locked. `Value` is carried as display text, and
// `Reason` says why the setting can't be changed.
namespace Talrara.App.Data;

/// <summary>
/// Value is plain text, so settings of any type share one list.
/// </summary>
public sealed record EnforcedSetting(
    string Key, string Label, string Value, string Reason);
