/*
 * Declares the Win32 calls, structs and constants that a window-less tray icon needs, all bound
 * through P/Invoke to shell32, user32 and kernel32. The calls cover registering a window class,
 * creating a hidden popup window, pumping its messages, placing and updating a notification-area
 * icon, and showing a popup menu at the cursor. The structs use sequential layout so their
 * addresses can go straight to native code. The class is unsafe because the structs hold fixed
 * buffers and a native function pointer.
 */
using System.Runtime.InteropServices;

namespace JaltaVia;

/// The shell32 and user32 calls the tray window and the entry point make, with the
/// structs and constants they pass.
internal static unsafe class Native
{
    public const uint WM_DESTROY = 0x0002;
    public const uint WM_CLOSE = 0x0010;
    public const uint WM_QUERYENDSESSION = 0x0011;
    public const uint WM_CONTEXTMENU = 0x007B;
    public const uint WM_POWERBROADCAST = 0x0218;
    public const uint WM_USER = 0x0400;

    /// <summary>
    /// These arrive as the wParam of WM_POWERBROADCAST, one for a resume a user started and one for
    /// any resume.
    /// </summary>
    public const nint PBT_APMRESUMESUSPEND = 0x0007;
    public const nint PBT_APMRESUMEAUTOMATIC = 0x0012;

    public const uint NIM_ADD = 0x0;
    public const uint NIM_MODIFY = 0x1;
    public const uint NIM_DELETE = 0x2;
    /// <summary>
    /// Reads uTimeoutOrVersion and applies only to an icon that NIM_ADD has already placed.
    /// </summary>
    public const uint NIM_SETVERSION = 0x4;

    public const uint NIF_MESSAGE = 0x01;
    public const uint NIF_ICON = 0x02;
    public const uint NIF_TIP = 0x04;
    /// <summary>
    /// Under version 4 the tooltip appears only when this flag is set together with NIF_TIP.
    /// </summary>
    public const uint NIF_SHOWTIP = 0x80;

    /// With version 4 a click arrives as NIN_SELECT, Enter or Space as NIN_KEYSELECT.
    public const uint NIN_SELECT = WM_USER + 0;
    /// <summary>
    /// Worked value: 0x0400 | 0x1 gives 0x0401.
    /// </summary>
    public const uint NIN_KEYSELECT = NIN_SELECT | 0x1;

    public const uint NOTIFYICON_VERSION_4 = 4;

    public const uint TPM_LEFTALIGN = 0x0000;
    public const uint TPM_RIGHTBUTTON = 0x0002;
    /// <summary>
    /// Makes TrackPopupMenuEx return the chosen item's id, or 0 when the menu is dismissed, instead
    /// of posting WM_COMMAND.
    /// </summary>
    public const uint TPM_RETURNCMD = 0x0100;
    public const uint TPM_LAYOUTRTL = 0x8000;

    /// <summary>
    /// The value is above int.MaxValue, so it is declared as uint.
    /// </summary>
    public const uint WS_POPUP = 0x80000000;

    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MSG
    {
        public nint hwnd;
        public uint message;
        public nint wParam;
        public nint lParam;
        public uint time;
        public POINT pt;
        public uint lPrivate;
    }

    /// <summary>
    /// cbSize must be set to the size of this struct before any Shell_NotifyIconW call. The fixed
    /// buffers sit inline, so the struct has no managed references and can be passed by pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NOTIFYICONDATAW
    {
        public uint cbSize;
        public nint hWnd;
        public uint uID;
        public uint uFlags;
        public uint uCallbackMessage;
        public nint hIcon;
        /// <summary>
        /// Holds at most 127 characters plus the terminating null.
        /// </summary>
        public fixed char szTip[128];
        public uint dwState;
        public uint dwStateMask;
        public fixed char szInfo[256];
        /// uTimeout and uVersion share this field.
        public uint uTimeoutOrVersion;
        public fixed char szInfoTitle[64];
        public uint dwInfoFlags;
        public Guid guidItem;
        public nint hBalloonIcon;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WNDCLASSEXW
    {
        public uint cbSize;
        public uint style;
        /// <summary>
        /// A C# function pointer of this kind must target a static method marked
        /// UnmanagedCallersOnly.
        /// </summary>
        public delegate* unmanaged<nint, uint, nint, nint, nint> lpfnWndProc;
        public int cbClsExtra;
        public int cbWndExtra;
        public nint hInstance;
        public nint hIcon;
        public nint hCursor;
        public nint hbrBackground;
        public char* lpszMenuName;
        public char* lpszClassName;
        public nint hIconSm;
    }

    /// <summary>
    /// PreserveSig = false turns a failing HRESULT into a thrown exception.
    /// </summary>
    [DllImport("shell32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
    public static extern void SetCurrentProcessExplicitAppUserModelID(string appId);

    [DllImport("shell32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool Shell_NotifyIconW(uint message, NOTIFYICONDATAW* data);

    /// <summary>
    /// Returns the number of icons extracted; every handle it returns must later be released with
    /// DestroyIcon.
    /// </summary>
    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    public static extern uint ExtractIconExW(string file, int index, nint* large, nint* small, uint icons);

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DestroyIcon(nint icon);

    /// <summary>
    /// Returns 0 on WM_QUIT and -1 on error, so a message loop should continue only while the
    /// result is greater than 0.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern int GetMessageW(MSG* msg, nint hwnd, uint min, uint max);

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool TranslateMessage(MSG* msg);

    [DllImport("user32.dll")]
    public static extern nint DispatchMessageW(MSG* msg);

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool PostMessageW(nint hwnd, uint msg, nint wParam, nint lParam);

    [DllImport("user32.dll")]
    public static extern void PostQuitMessage(int exitCode);

    [DllImport("user32.dll")]
    public static extern nint DefWindowProcW(nint hwnd, uint msg, nint wParam, nint lParam);

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DestroyWindow(nint hwnd);

    [DllImport("user32.dll")]
    public static extern ushort RegisterClassExW(WNDCLASSEXW* wc);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern nint CreateWindowExW(uint exStyle, string className, string windowName, uint style,
        int x, int y, int width, int height, nint parent, nint menu, nint instance, nint param);

    /// <summary>
    /// Returns the same id for the same name in every process.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern uint RegisterWindowMessageW(string name);

    /// <summary>
    /// Passing null gives the handle of the running executable.
    /// </summary>
    [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
    public static extern nint GetModuleHandleW(string? module);

    [DllImport("user32.dll")]
    public static extern nint CreatePopupMenu();

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool AppendMenuW(nint menu, uint flags, nuint id, string? text);

    [DllImport("user32.dll")]
    public static extern uint TrackPopupMenuEx(nint menu, uint flags, int x, int y, nint hwnd, nint tpm);

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool DestroyMenu(nint menu);

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool GetCursorPos(POINT* point);

    /// <summary>
    /// Calling this on the owner window before TrackPopupMenuEx lets the menu close when the user
    /// clicks elsewhere.
    /// </summary>
    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool SetForegroundWindow(nint hwnd);
}
