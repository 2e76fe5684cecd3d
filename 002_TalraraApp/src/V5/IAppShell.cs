using Microsoft.UI.Xaml;

namespace Talrara.App.V5;

/// <summary>
/// What pages call back into the shell for. Pages hold IAppShell, never the
/// concrete window.
/// </summary>
public interface IAppShell
{
    V5Context Ctx { get; }
    void Go(V5Route route);
    void SetInboxCount(int count);

    /// <summary>Tells the shell that something the user asked for was done. Default no-op.</summary>
    virtual void Notified() { }
}
