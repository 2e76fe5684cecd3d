using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;
using Talrara.App.Services.Notify;

namespace Talrara.App;

/// <summary>
/// The process entry. The XAML compiler's generated Main is turned off (DISABLE_XAML_GENERATED_MAIN),
/// so this one starts the application the same way. One instance runs: a second activation (a
/// talrara: link from a notifier toast, a second start) is redirected to the first and this process
/// ends.
/// </summary>
public static class Program
{
    /// <summary>The kept instance's UI thread, once the application has started.</summary>
    private static DispatcherQueue? _ui;

    [STAThread]
    public static void Main(string[] args)
    {
        WinRT.ComWrappersSupport.InitializeComWrappers();
        var kept = AppInstance.FindOrRegisterForKey("Talrara.App");
        if (!kept.IsCurrent)
        {
            // Redirected off this STA thread, which waits for it before the process ends.
            var activation = AppInstance.GetCurrent().GetActivatedEventArgs();
            Task.Run(() => kept.RedirectActivationToAsync(activation).AsTask()).Wait();
            return;
        }
        kept.Activated += OnActivated;
        Application.Start(p =>
        {
            _ui = DispatcherQueue.GetForCurrentThread();
            SynchronizationContext.SetSynchronizationContext(
                new DispatcherQueueSynchronizationContext(_ui));
            _ = new App();
        });
    }

    /// <summary>
    /// A redirected activation, on a worker thread: on the UI thread the kept window is shown and
    /// brought forward, then the link on its command line, if it names a route, opens in place;
    /// before the application has started the link is held for the shell to take.
    /// </summary>
    private static void OnActivated(object? sender, AppActivationArguments args)
    {
        var route = args.Data is Windows.ApplicationModel.Activation.ILaunchActivatedEventArgs launch
            ? launch.Arguments.Split([' ', '"'], StringSplitOptions.RemoveEmptyEntries)
                .Select(NotifyToast.Parse).LastOrDefault(r => r is not null)
            : null;
        if (_ui is null) NotifyService.Hold(route);
        else _ui.TryEnqueue(() =>
        {
            NotifyService.Current?.ShowWindow();
            if (route is { } link) NotifyService.Open(link);
        });
    }
}
