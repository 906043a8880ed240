using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ControlLibrary;
using Bubbles.Properties;

namespace Bubbles {
    /// <summary>
    /// The program's start and state. Not a WPF Application: no field here has a WPF type.
    /// </summary>
    public static class App {
        public static bool isSaver;         // /s
        public static bool isPreview;       // /p <hwnd>
        public static bool isWallpaper;     // /p on the desktop
        public static bool isWinMode;       // no argument
        public static bool NoFrame;         // window without a frame
        public static bool OutSaver;        // sets the saver up through desk.cpl

        // The handle that Ctrl+S passes: the desktop
        private const long DesktopHandle = 65552;

        // Bubbles.xml and the screen images
        public static string WorkPath = Directory.CreateDirectory(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Bubbles")).FullName;

        public static string CollisionWave = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "collision.wav");
        public static string DivisionWave = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "division.wav");
        public static string CreateWave = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "create.wav");

        public static ScreenImage ScreenImage = new ScreenImage();

        public static class VerInfo {
            public static Version Version => typeof(App).Assembly.GetName().Version;
            public static int VersionNum => Version.Major;
        }

        [STAThread]
        public static void Main(string[] args) {
            Settings.Default.LoadSetting();
            NoFrame = Settings.Default.FrameBox;

            string arg = (0 < args.Length) ? args[0].ToLowerInvariant() : string.Empty;
            if (arg.StartsWith("/s")) {
                isSaver = true;
                Application.Run(new SaverForm(Screen.PrimaryScreen));
            }
            else if (arg.StartsWith("/p")) {
                string hwnd = (2 < arg.Length) ? arg.Substring(2) : (1 < args.Length) ? args[1] : "0";
                RunPreview(new IntPtr(long.Parse(hwnd)));
            }
            else if (arg.StartsWith("/c")) {
                new SettingDlg().ShowDialog();
            }
            else {
                isWinMode = true;
                new System.Windows.Application().Run(new MainWindow());
            }
        }

        private static void RunPreview(IntPtr hwnd) {
            isPreview = true;
            isWallpaper = DesktopHandle == hwnd.ToInt64();
            var saver = new SaverForm(hwnd);
            Win32API.SetParent(saver.Handle, hwnd);
            Application.Run(saver);
        }

        public static void AboutDlg(IntPtr owner) {
            MsgBox2.Show(new WinWrapper(owner), $"{Resources.AppName}\nVersion {VerInfo.Version}", Resources.M_Version, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // Ends the wallpaper: the other running instances of this program
        public static void CloseWall() {
            using (Process self = Process.GetCurrentProcess()) {
                foreach (Process p in Process.GetProcessesByName(self.ProcessName)) {
                    if (p.Id != self.Id) { p.Kill(); }
                    p.Dispose();
                }
            }
        }

        // Copies the running exe (and its .config) to a .scr beside it
        public static string SaverCopy() {
            string exe = Assembly.GetEntryAssembly().Location;
            string scr = Path.ChangeExtension(exe, ".scr");
            File.Copy(exe, scr, true);
            if (File.Exists(exe + ".config")) {
                File.Copy(exe + ".config", scr + ".config", true);
            }
            return scr;
        }
    }
}
