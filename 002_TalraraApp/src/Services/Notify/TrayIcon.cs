/*
 * Shows a notification-area icon for one window and hears its clicks through a comctl32 subclass
 * of that same window. The constructor subclasses the window, registers the TaskbarCreated
 * message, loads the executable's icon and adds the tray icon at version 4. OnMessage then turns
 * tray callbacks into the Open event or a popup menu whose Open and Quit items raise the matching
 * events. Dispose deletes the icon, removes the subclass and frees the loaded icon handle, and
 * does nothing when called again.
 */
using System.Runtime.InteropServices;

namespace Talrara.App.Services.Notify;

/// <summary>
/// The window's tray icon (Shell_NotifyIcon), answering through a subclass of the window itself:
/// a click opens the window, the context menu offers open, the stream's state (greyed) and quit.
/// The menu texts are read each time it is shown. Re-added after Explorer restarts.
/// </summary>
public sealed class TrayIcon : IDisposable
{
    /// <summary>
    /// Callback message the shell sends to the window for this icon; it lies in the WM_APP range,
    /// above the system's own messages.
    /// </summary>
    private const uint WM_TRAY = 0x8032;
    private const uint CmdOpen = 1;
    private const uint CmdState = 2;
    private const uint CmdQuit = 3;
    /// <summary>
    /// RemoveWindowSubclass in Dispose passes this id together with _proc, so both must stay the
    /// ones used at install.
    /// </summary>
    private static readonly nuint SubclassId = 0x7461;

    private readonly nint _hwnd;
    private readonly Func<(string Open, string State, string Quit)> _menu;
    private readonly SubclassProc _proc;
    /// <summary>
    /// Zero when registration failed; OnMessage checks this so an ordinary message 0 is not taken
    /// for a taskbar restart.
    /// </summary>
    private readonly uint _taskbarCreated;
    private readonly nint _icon;
    private string _tip;
    /// <summary>
    /// _added is true only while the shell has accepted NIM_ADD; SetTip and Dispose skip their
    /// shell calls otherwise.
    /// </summary>
    private bool _added, _disposed;

    public TrayIcon(nint hwnd, string tip, Func<(string Open, string State, string Quit)> menu)
    {
        _hwnd = hwnd;
        _tip = tip ?? string.Empty;
        _menu = menu ?? throw new ArgumentNullException(nameof(menu));
        // Held in a field: the native side keeps only the pointer.
        _proc = OnMessage;
        _ = SetWindowSubclass(_hwnd, _proc, SubclassId, 0);
        _taskbarCreated = RegisterWindowMessageW("TaskbarCreated");
        _icon = LoadIcon();
        AddIcon();
    }

    public event Action? Open;
    public event Action? Quit;

    public void SetTip(string tip)
    {
        _tip = tip ?? string.Empty;
        if (!_added) return;
        // Under version 4 the shell shows the standard tooltip only when NIF_SHOWTIP is set
        // alongside NIF_TIP.
        var d = Data(NIF_TIP | NIF_SHOWTIP);
        _ = Shell_NotifyIconW(NIM_MODIFY, ref d);
    }

    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        if (_added)
        {
            var d = Data(0);
            _ = Shell_NotifyIconW(NIM_DELETE, ref d);
            _added = false;
        }
        _ = RemoveWindowSubclass(_hwnd, _proc, SubclassId);
        if (_icon != 0) _ = DestroyIcon(_icon);
    }

    /// <summary>
    /// The pair of hWnd and uID 1 names the icon to the shell, so modify and delete reach the icon
    /// that AddIcon created.
    /// </summary>
    private NOTIFYICONDATAW Data(uint flags) => new()
    {
        cbSize = (uint)Marshal.SizeOf<NOTIFYICONDATAW>(),
        hWnd = _hwnd,
        uID = 1,
        uFlags = flags,
        uCallbackMessage = WM_TRAY,
        hIcon = _icon,
        // The shell keeps 127 characters of the tip.
        szTip = _tip.Length > 127 ? _tip[..127] : _tip,
        szInfo = string.Empty,
        szInfoTitle = string.Empty,
    };

    private void AddIcon()
    {
        var d = Data(NIF_ICON | NIF_TIP | NIF_MESSAGE | NIF_SHOWTIP);
        _added = Shell_NotifyIconW(NIM_ADD, ref d);
        if (_added)
        {
            // Version 4 changes the callback format: the event arrives in the low word of lParam,
            // which OnMessage depends on.
            d.uTimeoutOrVersion = NOTIFYICON_VERSION_4;
            _ = Shell_NotifyIconW(NIM_SETVERSION, ref d);
        }
    }

    private nint OnMessage(nint hwnd, uint msg, nint wParam, nint lParam, nuint id, nuint data)
    {
        if (msg == WM_TRAY)
        {
            // Under version 4 the low word holds the event and the high word the icon id; for
            // example, lParam 0x0001007B gives 0x7B, WM_CONTEXTMENU, and opens the menu.
            var ev = (uint)(lParam & 0xFFFF);
            if (ev is NIN_SELECT or NIN_KEYSELECT) Open?.Invoke();
            else if (ev == WM_CONTEXTMENU) ShowMenu();
            return 0;
        }
        // After an Explorer restart the icon is gone and must be added again.
        if (msg == _taskbarCreated && _taskbarCreated != 0)
        {
            // Cleared first so that, if the new add fails, SetTip and Dispose still treat the icon
            // as absent.
            _added = false;
            AddIcon();
            return 0;
        }
        return DefSubclassProc(hwnd, msg, wParam, lParam);
    }

    private void ShowMenu()
    {
        var (open, state, quit) = _menu();
        var h = CreatePopupMenu();
        _ = AppendMenuW(h, 0, CmdOpen, open);
        // The state line is greyed: it only shows text and can never be returned as a choice.
        _ = AppendMenuW(h, MF_GRAYED, CmdState, state);
        _ = AppendMenuW(h, MF_SEPARATOR, 0, null);
        _ = AppendMenuW(h, 0, CmdQuit, quit);
        _ = GetCursorPos(out var p);
        // Foreground plus the posted message afterwards close the menu on a click elsewhere.
        _ = SetForegroundWindow(_hwnd);
        // TPM_RETURNCMD returns the chosen id instead of posting WM_COMMAND; a dismissed menu
        // returns 0, which matches neither item, and TPM_LAYOUTRTL lays the menu out right to
        // left.
        var r = TrackPopupMenuEx(h, TPM_RIGHTBUTTON | TPM_RETURNCMD | TPM_LAYOUTRTL, p.X, p.Y, _hwnd, 0);
        _ = PostMessageW(_hwnd, 0, 0, 0);
        // The menu is destroyed before any event is raised, so it is freed whatever the handler
        // then does.
        _ = DestroyMenu(h);
        if (r == CmdOpen) Open?.Invoke();
        else if (r == CmdQuit) Quit?.Invoke();
    }

    /// <summary>The executable's own first small icon, else its large one.</summary>
    private static nint LoadIcon()
    {
        var path = Environment.ProcessPath;
        if (path is null) return 0;
        var large = new nint[1];
        var small = new nint[1];
        // The call returns the number of icons it extracted, so 0 means the executable has no icon
        // at index 0 and the tray shows none.
        if (ExtractIconExW(path, 0, large, small, 1) == 0) return 0;
        if (small[0] != 0)
        {
            // Only one handle is kept and later freed in Dispose, so the unused large icon is
            // destroyed here.
            if (large[0] != 0) _ = DestroyIcon(large[0]);
            return small[0];
        }
        return large[0];
    }

    private const uint NIM_ADD = 0, NIM_MODIFY = 1, NIM_DELETE = 2, NIM_SETVERSION = 4;
    private const uint NIF_MESSAGE = 0x1, NIF_ICON = 0x2, NIF_TIP = 0x4, NIF_SHOWTIP = 0x80;
    private const uint NOTIFYICON_VERSION_4 = 4;
    private const uint NIN_SELECT = 0x400, NIN_KEYSELECT = 0x401, WM_CONTEXTMENU = 0x7B;
    private const uint MF_GRAYED = 0x1, MF_SEPARATOR = 0x800;
    private const uint TPM_RIGHTBUTTON = 0x2, TPM_RETURNCMD = 0x100, TPM_LAYOUTRTL = 0x8000;

    private delegate nint SubclassProc(nint hwnd, uint msg, nint wParam, nint lParam, nuint id, nuint data);

    [StructLayout(LayoutKind.Sequential)]
    private struct POINT { public int X, Y; }

    /// <summary>
    /// Field order and the ByValTStr sizes of 128, 256 and 64 characters must match the native
    /// layout, since cbSize and every offset come from it; 128 includes the terminator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct NOTIFYICONDATAW
    {
        public uint cbSize;
        public nint hWnd;
        public uint uID;
        public uint uFlags;
        public uint uCallbackMessage;
        public nint hIcon;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szTip;
        public uint dwState;
        public uint dwStateMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string szInfo;
        public uint uTimeoutOrVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szInfoTitle;
        public uint dwInfoFlags;
        public Guid guidItem;
        public nint hBalloonIcon;
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    private static extern bool Shell_NotifyIconW(uint message, ref NOTIFYICONDATAW data);

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    private static extern uint ExtractIconExW(string file, int index, nint[] large, nint[] small, uint icons);

    [DllImport("comctl32.dll")]
    private static extern bool SetWindowSubclass(nint hwnd, SubclassProc proc, nuint id, nuint data);

    [DllImport("comctl32.dll")]
    private static extern bool RemoveWindowSubclass(nint hwnd, SubclassProc proc, nuint id);

    [DllImport("comctl32.dll")]
    private static extern nint DefSubclassProc(nint hwnd, uint msg, nint wParam, nint lParam);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern uint RegisterWindowMessageW(string name);

    [DllImport("user32.dll")]
    private static extern bool DestroyIcon(nint icon);

    [DllImport("user32.dll")]
    private static extern nint CreatePopupMenu();

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern bool AppendMenuW(nint menu, uint flags, nuint id, string? text);

    [DllImport("user32.dll")]
    private static extern bool DestroyMenu(nint menu);

    [DllImport("user32.dll")]
    private static extern bool GetCursorPos(out POINT p);

    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(nint hwnd);

    [DllImport("user32.dll")]
    private static extern uint TrackPopupMenuEx(nint menu, uint flags, int x, int y, nint hwnd, nint tpm);

    [DllImport("user32.dll")]
    private static extern bool PostMessageW(nint hwnd, uint msg, nint wParam, nint lParam);
}
