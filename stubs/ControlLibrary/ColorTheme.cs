// Stand-in for the maker's ControlLibrary (not to be had): the light or dark theme of a WPF window.
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace ControlLibrary
{
    public class ColorTheme
    {
        private bool _dark;
        private bool _caption;

        // force: dark whatever Windows is set to; caption: the title bar follows the theme
        public void Setup(Window window, bool force, bool caption)
        {
            _dark = force || Libs.isDarkMode();
            _caption = caption;
            window.Background = new SolidColorBrush(_dark ? Color.FromRgb(51, 51, 51) : Color.FromRgb(249, 249, 249));
            window.Foreground = _dark ? Brushes.White : Brushes.Black;
            if (caption) { Win32API.SetDarkModeCaption(new WindowInteropHelper(window).Handle, _dark); }
        }

        // True when Windows switched between light and dark, and the window followed
        public bool CheckTheme(Window window, int msg, IntPtr lParam, bool force)
        {
            if (Win32API.WM_SETTINGCHANGE != msg || "ImmersiveColorSet" != Marshal.PtrToStringAuto(lParam)) { return false; }
            if ((force || Libs.isDarkMode()) == _dark) { return false; }
            Setup(window, force, _caption);
            return true;
        }
    }
}
