// Stand-in for the maker's ControlLibrary (not to be had): the Win32 calls Bubbles makes,
// as thin P/Invoke declarations that do the real thing on Windows.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Globalization;

namespace ControlLibrary
{
    public static class Win32API
    {
        public const int GWL_EXSTYLE        = -20;
        public const int GWL_STYLE          = -16;
        public const long WS_EX_TOOLWINDOW  = 0x00000080;
        public const long WS_CHILD          = 0x40000000;
        public const int CS_DBLCLKS         = 0x0008;
        public const int SC_SIZE            = 0xF000;
        public const int SC_MOVE            = 0xF010;
        public const int SC_MINIMIZE        = 0xF020;
        public const int SC_MAXIMIZE        = 0xF030;
        public const int SC_CLOSE           = 0xF060;
        public const int SC_RESTORE         = 0xF120;
        public const int MF_BYCOMMAND       = 0x0000;
        public const int WM_SIZE            = 0x0005;
        public const int WM_SETTINGCHANGE   = 0x001A;
        public const int WM_SYSCOMMAND      = 0x0112;
        public const int SIZE_RESTORED      = 0;

        public enum WM : uint { SYSCOMMAND = 0x0112 }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left, Top, Right, Bottom;
            public int Width() { return Right - Left; }
            public int Height() { return Bottom - Top; }
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
        private static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern IntPtr GetWindowLong32(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern IntPtr SetWindowLong32(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        // 32-bit user32 has no ...Ptr exports, only the plain ones
        public static long GetWindowLongPtr(IntPtr hWnd, int nIndex)
        {
            return (8 == IntPtr.Size ? GetWindowLongPtr64(hWnd, nIndex) : GetWindowLong32(hWnd, nIndex)).ToInt64();
        }
        public static IntPtr SetWindowLongPtr(IntPtr hWnd, int nIndex, IntPtr dwNewLong)
        {
            return 8 == IntPtr.Size ? SetWindowLongPtr64(hWnd, nIndex, dwNewLong) : SetWindowLong32(hWnd, nIndex, dwNewLong);
        }

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hWnd, ref RECT lpRect);
        [DllImport("user32.dll")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);
        [DllImport("user32.dll")]
        public static extern bool RemoveMenu(IntPtr hMenu, int uPosition, int uFlags);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool InsertMenu(IntPtr hMenu, int uPosition, int uFlags, int uIDNewItem, string lpNewItem);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool ModifyMenu(IntPtr hMenu, int uPosition, int uFlags, int uIDNewItem, string lpNewItem);
        [DllImport("user32.dll")]
        private static extern bool SetMenuItemBitmaps(IntPtr hMenu, int uPosition, int uFlags, IntPtr hBitmapUnchecked, IntPtr hBitmapChecked);
        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);
        [DllImport("user32.dll")]
        private static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);
        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern uint RegisterWindowMessage(string lpString);
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, WM msg, IntPtr wParam, IntPtr lParam);
        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);
        [DllImport("uxtheme.dll", EntryPoint = "#135")]
        private static extern int SetPreferredAppMode(int appMode);
        [DllImport("uxtheme.dll", EntryPoint = "#136")]
        private static extern void FlushMenuThemes();

        // 0 as a size takes the system's small icon size
        public static Icon BmpToIcon(Bitmap bmp, int width, int height)
        {
            if (0 == width || 0 == height) { width = SystemInformation.SmallIconSize.Width; height = SystemInformation.SmallIconSize.Height; }
            using (var sized = new Bitmap(bmp, width, height)) {
                return Icon.FromHandle(sized.GetHicon());
            }
        }

        public static bool SetMenuItemFromIcon(IntPtr hMenu, int id, Icon icon)
        {
            using (Bitmap bmp = icon.ToBitmap()) {
                IntPtr hbmp = bmp.GetHbitmap(System.Drawing.SystemColors.Menu);
                return SetMenuItemBitmaps(hMenu, id, MF_BYCOMMAND, hbmp, hbmp);
            }
        }

        // A rectangle on no screen gets the position 0, 0
        public static void CheckScreen(ref int x, ref int y, ref int right, ref int bottom)
        {
            var rect = Rectangle.FromLTRB(x, y, right, bottom);
            foreach (Screen scr in Screen.AllScreens) {
                if (scr.WorkingArea.IntersectsWith(rect)) { return; }
            }
            x = y = 0;
        }

        public static void SetDarkModeCaption(IntPtr hWnd, bool dark)
        {
            int on = dark ? 1 : 0;
            try { DwmSetWindowAttribute(hWnd, 20, ref on, sizeof(int)); }  // DWMWA_USE_IMMERSIVE_DARK_MODE
            catch (Exception) { }
        }

        public static void SetDarkModeSystemMenu(bool dark)
        {
            try {
                SetPreferredAppMode(dark ? 2 : 0);  // ForceDark : Default
                FlushMenuThemes();
            }
            catch (Exception) { }
        }

        // SetForegroundWindow is refused to a thread that has no input; borrow the foreground thread's
        public static void SetForceForegroundWindow(IntPtr hWnd)
        {
            uint foreThread = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            uint thisThread = GetCurrentThreadId();
            if (foreThread != thisThread) { AttachThreadInput(thisThread, foreThread, true); }
            SetForegroundWindow(hWnd);
            if (foreThread != thisThread) { AttachThreadInput(thisThread, foreThread, false); }
        }

        // "left,top,width,height"
        public static string GetWindowPosition(Window window)
        {
            return FormattableString.Invariant($"{window.Left},{window.Top},{window.ActualWidth},{window.ActualHeight}");
        }

        public static void SetWindowPosition(string position, Window window, bool withSize, bool onScreen)
        {
            string[] s = (position ?? string.Empty).Split(',');
            var v = new double[4];
            if (4 != s.Length) { return; }
            for (int i = 0; i < 4; i++) {
                if (!double.TryParse(s[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])) { return; }
            }
            double left = v[0], top = v[1], width = v[2], height = v[3];
            if (onScreen) {
                int x = (int)left, y = (int)top, r = (int)(left + width), b = (int)(top + height);
                CheckScreen(ref x, ref y, ref r, ref b);
                if (0 == x && 0 == y) { return; }
            }
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Left = left;
            window.Top = top;
            if (withSize) { window.Width = width; window.Height = height; }
        }

        // Right click on the caption, or a click on the window icon, asks for the window menu
        public static void SystemMenu(Action show, int msg, IntPtr wParam, ref bool handled)
        {
            long w = wParam.ToInt64();
            if ((0x00A4 == msg && 2 == w) || (WM_SYSCOMMAND == msg && 0xF090 == (w & 0xFFF0))) {
                show();
                handled = true;
            }
        }
    }
}
