// Stand-in for the XAML compiler's output for App.xaml, built only where the compiler cannot run
// (not Windows: the project removes Page/ApplicationDefinition items there and excludes this folder
// on Windows). It does what App.xaml declares: merge XamlControlsResources into the app resources.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Talrara.App;

public partial class App : Application
{
    private bool _contentLoaded;

    public void InitializeComponent()
    {
        if (_contentLoaded) return;
        _contentLoaded = true;
        Resources.MergedDictionaries.Add(new XamlControlsResources());
    }
}
