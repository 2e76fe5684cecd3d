using Talrara.App.V5;

namespace Talrara.App;

/// <summary>
/// What one launch asked for, as <see cref="AppHost.Parse"/> reads it from the command line.
/// ModeExplicit is true only when --live or --mock was given; UseMock then says which.
/// </summary>
public sealed record LaunchOptions(
    string ScreenId, ScreenStateId State, double? Width, string? FlowId,
    bool UseMock, DesignMode? Design, string? Route, string? Theme, string? Role, double? Height,
    string? ProjectId, bool ModeExplicit);
