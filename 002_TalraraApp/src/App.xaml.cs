using System.Collections.Generic;
using System.IO;
using Talrara.App.Data;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App;

/// <summary>
/// The application: App.xaml merges XamlControlsResources; on launch it reads the notifier's
/// activation link, then opens the one MainWindow with this launch's options.
/// </summary>
public partial class App : Application
{
    private MainWindow? _window;

    public App() => InitializeComponent();

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        // LaunchActivatedEventArgs.Arguments is empty for unpackaged desktop apps; the process
        // command line carries the flags. The first element is the executable itself.
        var argv = Environment.GetCommandLineArgs().Skip(1).ToArray();
        Services.Notify.NotifyService.ReadActivation();
        _window = new MainWindow(AppHost.Parse(argv));
        _window.Activate();
    }
}

/// <summary>
/// Layout for one placeholder block shown while content loads; Columns and Depths are lists whose
/// use depends on Kind.
/// </summary>
public sealed record SkeletonBlock(string Kind, int Count, double Height, IReadOnlyList<int> Columns, IReadOnlyList<int> Depths);

public sealed record StateAction(string Label, string Icon, string Variant);

/// <summary>
/// Over marks a spending limit that has been exceeded; Value is split into parts.
/// </summary>
public sealed record LimitFigure(string Label, IReadOnlyList<FigurePart> Value, bool Over);

public sealed record EmptyCopy(string Icon, string Title, string Text, string Action, string ActionIcon, string Alt);
public sealed record ErrorCopy(string Title, string Text, string Alt);
/// <summary>
/// Progress is null when no progress figure applies.
/// </summary>
public sealed record ConnectionCopy(string Title, string Text, int Queued, double? Progress);

public sealed record LockedCopy(string Icon, string Title, string Text, string Path, IReadOnlyList<StateAction> Actions);
