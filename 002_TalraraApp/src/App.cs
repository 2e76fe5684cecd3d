using Microsoft.UI.Xaml;

namespace Talrara.App;

/// <summary>
/// The application (App.xaml): App.xaml merges XamlControlsResources; on launch it reads the
/// notifier's activation link, then opens the one MainWindow with this launch's options.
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
