using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;

namespace Talrara.App;

/// <summary>
/// The process entry. The XAML compiler's generated Main is turned off (DISABLE_XAML_GENERATED_MAIN),
/// so this one starts the application the same way.
/// </summary>
public static class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        WinRT.ComWrappersSupport.InitializeComWrappers();
        Application.Start(p =>
        {
            SynchronizationContext.SetSynchronizationContext(
                new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread()));
            _ = new App();
        });
    }
}
