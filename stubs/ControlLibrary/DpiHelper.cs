// Stand-in for the maker's ControlLibrary (not to be had): the DPI of a screen or a window.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;

namespace ControlLibrary
{
    public static class DpiHelper
    {
        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromPoint(System.Drawing.Point pt, uint dwFlags);
        [DllImport("shcore.dll")]
        private static extern int GetDpiForMonitor(IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY);
        [DllImport("user32.dll")]
        private static extern uint GetDpiForWindow(IntPtr hwnd);

        public static DpiScale GetDpi(Screen scr)
        {
            GetDpi(scr, out float x, out float y);
            return new DpiScale(x / 96.0, y / 96.0);
        }

        // Per-monitor DPI from Windows 8.1 on; before that, the system DPI
        public static void GetDpi(Screen scr, out float x, out float y)
        {
            try {
                var centre = new System.Drawing.Point(scr.Bounds.Left + scr.Bounds.Width / 2, scr.Bounds.Top + scr.Bounds.Height / 2);
                if (0 == GetDpiForMonitor(MonitorFromPoint(centre, 2), 0, out uint dx, out uint dy)) {
                    x = dx; y = dy; return;
                }
            }
            catch (Exception) { }
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) {
                x = g.DpiX; y = g.DpiY;
            }
        }

        public static float GetDisplayScaleFactor(IntPtr hwnd)
        {
            try { return GetDpiForWindow(hwnd) / 96f; }
            catch (Exception) {
                using (Graphics g = Graphics.FromHwnd(hwnd)) { return g.DpiX / 96f; }
            }
        }
    }
}
