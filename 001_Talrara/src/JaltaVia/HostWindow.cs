using System.Runtime.InteropServices;
using static JaltaVia.Native;

namespace JaltaVia;

/// The hidden window the tray icon answers to.
internal sealed partial class HostWindow : IDisposable
{
    /// <summary>
    /// Private callback message id for tray notifications, at or above WM_APP.
    /// </summary>
    private const uint WM_TRAY = 0x8031;
    private const uint WM_ENDSESSION = 0x0016;
    private const uint CmdOpen = 1;
    private const uint CmdInfo = 2;
    private const uint CmdQuit = 3;

    private static HostWindow? _current;

    /// The menu's three item texts, read each time the menu is shown.
    private readonly Func<(string open, string info, string quit)> _menu;
    private readonly uint _taskbarCreated;
    private readonly nint _icon;

    private nint _hwnd;
    private string _tip;
    private bool _added;

    public event Action? Open;
    public event Action? Stopping;
    public event Action? Resumed;

    /// A hidden top-level window rather than a message-only one: only top-level windows
    /// receive TaskbarCreated and power broadcasts. Without Enabled no icon is added.
    public unsafe HostWindow(string tip, Func<(string open, string info, string quit)> menu, bool Enabled)
    {
        _tip = tip;
        _menu = menu;
        // Set before the window exists, so the messages sent during creation already reach it.
        _current = this;
        nint instance = GetModuleHandleW(null);
        fixed (char* name = ClassName)
        {
            WNDCLASSEXW wc = new()
            {
                cbSize = (uint)sizeof(WNDCLASSEXW),
                lpfnWndProc = &WndProc,
                hInstance = instance,
                lpszClassName = name,
            };
            // A class left registered by an earlier window in this process is reused.
            _ = RegisterClassExW(&wc);
        }

        _hwnd = CreateWindowExW(0, ClassName, ClassName, WS_POPUP, 0, 0, 0, 0, 0, 0, instance, 0);
        _taskbarCreated = RegisterWindowMessageW("TaskbarCreated");
        _icon = LoadIcon();
        if (Enabled)
        {
            AddIcon();
        }
    }

    private const string ClassName = "JaltaVia.Host";

    /// The icon's data for this window: one icon (id 1), the tray callback message and
    /// the tip, cut to the 127 characters the shell keeps.
    private unsafe NOTIFYICONDATAW Data(uint flags)
    {
        NOTIFYICONDATAW d = new()
        {
            cbSize = (uint)sizeof(NOTIFYICONDATAW),
            hWnd = _hwnd,
            uID = 1,
            uFlags = flags,
            uCallbackMessage = WM_TRAY,
            hIcon = _icon,
        };
        int n = Math.Min(_tip.Length, 127);
        for (int i = 0; i < n; i++)
        {
            d.szTip[i] = _tip[i];
        }

        d.szTip[n] = '\0';
        return d;
    }

    public unsafe void SetTip(string tip)
    {
        _tip = tip;
        if (_added)
        {
            NOTIFYICONDATAW d = Data(NIF_TIP | NIF_SHOWTIP);
            _ = Shell_NotifyIconW(NIM_MODIFY, &d);
        }
    }

    /// From another thread: the main thread is blocked in the message loop.
    public void Close() => _ = PostMessageW(_hwnd, WM_CLOSE, 0, 0);

    public unsafe void Run()
    {
        MSG m;
        // GetMessageW returns -1 on error, which also ends the loop.
        while (GetMessageW(&m, 0, 0, 0) > 0)
        {
            _ = TranslateMessage(&m);
            _ = DispatchMessageW(&m);
        }
    }

    public void Dispose()
    {
        RemoveIcon();
        if (_hwnd != 0)
        {
            _ = DestroyWindow(_hwnd);
            _hwnd = 0;
        }

        if (_icon != 0)
        {
            _ = DestroyIcon(_icon);
        }
    }

    private unsafe void AddIcon()
    {
        NOTIFYICONDATAW d = Data(NIF_ICON | NIF_TIP | NIF_MESSAGE | NIF_SHOWTIP);
        // Version 4 is set only after a successful add; it changes how lParam carries tray events
        // in OnMessage.
        _added = Shell_NotifyIconW(NIM_ADD, &d);
        if (_added)
        {
            d.uTimeoutOrVersion = NOTIFYICON_VERSION_4;
            _ = Shell_NotifyIconW(NIM_SETVERSION, &d);
        }
    }

    private unsafe void RemoveIcon()
    {
        if (_added)
        {
            NOTIFYICONDATAW d = Data(0);
            _ = Shell_NotifyIconW(NIM_DELETE, &d);
            _added = false;
        }
    }

    /// The executable's own first icon: the small one when there is one, else the
    /// large one.
    private static unsafe nint LoadIcon()
    {
        string? path = Environment.ProcessPath;
        nint large = 0;
        nint small = 0;
        if (path != null && ExtractIconExW(path, 0, &large, &small, 1) > 0)
        {
            // ExtractIconExW can fill both handles; the unused large one is destroyed here so only
            // the returned handle needs freeing.
            if (large != 0 && small != 0)
            {
                _ = DestroyIcon(large);
                return small;
            }

            return small == 0 ? large : small;
        }

        return 0;
    }

    private unsafe void ShowMenu()
    {
        (string open, string info, string quit) = _menu();
        nint h = CreatePopupMenu();
        _ = AppendMenuW(h, 0, CmdOpen, open);
        _ = AppendMenuW(h, 0x1, CmdInfo, info);
        _ = AppendMenuW(h, 0x800, 0, null);
        _ = AppendMenuW(h, 0, CmdQuit, quit);
        POINT p;
        _ = GetCursorPos(&p);
        // Foreground plus the posted message afterwards make the menu close when the user clicks
        // elsewhere.
        _ = SetForegroundWindow(_hwnd);
        // TPM_RETURNCMD returns the chosen id instead of sending WM_COMMAND; zero means dismissed.
        // The CmdInfo item is created with flag 0x1 (grayed) and its choice is not acted on.
        uint r = TrackPopupMenuEx(h, TPM_LEFTALIGN | TPM_RIGHTBUTTON | TPM_RETURNCMD | TPM_LAYOUTRTL, p.X, p.Y, _hwnd, 0);
        _ = PostMessageW(_hwnd, 0, 0, 0);
        _ = DestroyMenu(h);
        if (r == CmdOpen)
        {
            Open?.Invoke();
        }
        else if (r == CmdQuit)
        {
            Stopping?.Invoke();
        }
    }

    [UnmanagedCallersOnly]
    private static nint WndProc(nint hwnd, uint msg, nint wParam, nint lParam)
    {
        // An unmanaged callback must not let an exception escape; any failure falls back to
        // default handling.
        HostWindow? w = _current;
        try
        {
            if (w?.OnMessage(hwnd, msg, wParam, lParam) is { } r)
            {
                return r;
            }
        }
        catch
        {
        }

        return DefWindowProcW(hwnd, msg, wParam, lParam);
    }

    private nint? OnMessage(nint hwnd, uint msg, nint wParam, nint lParam)
    {
        switch (msg)
        {
            case WM_TRAY:
            {
            // With version 4 the low word of lParam holds the event.
            uint ev = (uint)(lParam & 0xFFFF);
                if (ev is NIN_SELECT or NIN_KEYSELECT)
                {
                    Open?.Invoke();
                }
                else if (ev == WM_CONTEXTMENU)
                {
                    ShowMenu();
                }

                return 0;
            }

            case WM_POWERBROADCAST:
                // Resumed from sleep.
                if (wParam is PBT_APMRESUMEAUTOMATIC or PBT_APMRESUMESUSPEND)
                {
                    Resumed?.Invoke();
                }

                // Power broadcasts answer TRUE whether or not it was a resume.
                return 1; // TRUE
            case WM_QUERYENDSESSION:
                // Returning 1 accepts the session end; the notifier stops only once it really ends.
                return 1; // TRUE
            case WM_ENDSESSION:
                // A non-zero wParam means the session ends, by logoff or shutdown.
                if (wParam != 0)
                {
                    Stopping?.Invoke();
                }

                return 0;
            case WM_CLOSE:
                RemoveIcon();
                _ = DestroyWindow(hwnd);
                _hwnd = 0;
                return 0;
            case WM_DESTROY:
                PostQuitMessage(0);
                return 0;
        }

        // RegisterWindowMessage gives 0 on failure, which must not match message 0; after an
        // Explorer restart the icon is gone and must be added again.
        if (msg == _taskbarCreated && _taskbarCreated != 0 && _icon != 0)
        {
            _added = false;
            AddIcon();
            return 0;
        }

        return null;
    }
}
