namespace Talrara.App.Data;

/// <summary>
/// Whether a Final Account operation is allowed, with the text to show and,
/// optionally, the party concerned and a hint at the relevant setting.
/// </summary>
public sealed record FinalActionGate(bool Allowed, string Text,
    string? Party = null, string? SettingsHint = null);

/// <summary>The gates for agreeing and certifying a final account.</summary>
public sealed record FinalActions(FinalActionGate Agree, FinalActionGate Certify);
