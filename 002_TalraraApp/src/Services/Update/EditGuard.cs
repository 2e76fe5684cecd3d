namespace Talrara.App.Services.Update;

/// <summary>
/// Whether an edit is open anywhere in the window. Editors call <see cref="Open"/> as they open
/// and dispose the returned handle as they close; a required update is held back while any is
/// open, and the gate is checked again on <see cref="Changed"/>.
/// </summary>
public static class EditGuard
{
    private static int _open;

    /// <summary>True while at least one editor is open.</summary>
    public static bool IsEditing => Volatile.Read(ref _open) > 0;

    /// <summary>Raised when <see cref="IsEditing"/> flips, on the thread that flipped it.</summary>
    public static event Action? Changed;

    /// <summary>Marks one editor open until the handle is disposed (once).</summary>
    public static IDisposable Open()
    {
        if (Interlocked.Increment(ref _open) == 1) Changed?.Invoke();
        return new Handle();
    }

    private sealed class Handle : IDisposable
    {
        private int _closed;

        public void Dispose()
        {
            if (Interlocked.Exchange(ref _closed, 1) != 0) return;
            if (Interlocked.Decrement(ref _open) == 0) Changed?.Invoke();
        }
    }
}
