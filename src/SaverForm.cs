/*
 * Hosts a BubbleDraw control in one of three modes, chosen by the constructor used. The modes are
 * a borderless topmost screen saver per monitor, a child-style window sized to a preview host's
 * client area, or a framed or frameless popup window. The popup window's position and size come
 * from Settings and are written back when it closes. In saver mode a key press, a click, a mouse
 * move of more than 3 pixels, or focus going to another thread's window closes the form. The
 * primary saver form opens extra forms for the other monitors when enough GPU memory is reported.
 * In window mode, WndProc follows dark-mode changes, runs the custom system menu commands and
 * refreshes the bubble background after a resize or move, while keyboard shortcuts drive
 * configuration, background capture and setup.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows.Forms;
using ControlLibrary;
using Bubbles.Properties;

namespace Bubbles {
    public class SaverForm : Form {
        private IContainer components;
        private BubbleDraw bubbleDraw1;

        /// <summary>
        /// Last mouse position seen in saver mode; a value of 0 means none has been recorded yet,
        /// so the first move can never close the form.
        /// </summary>
        private int _oldX, _oldY;
        private bool DarkMode;
        /// <summary>
        /// Set only by the screen constructor; it decides sound, whether other monitors get forms,
        /// and whether losing focus is handled.
        /// </summary>
        private bool isPrimary;
        private bool _preview;

        /// <summary>
        /// Command IDs for the inserted system menu items; WndProc compares WM_SYSCOMMAND's WParam
        /// against these same values.
        /// </summary>
        private const int SC_VERSION = 1000;
        private const int SC_CONFIGURE = 1010;
        private const int SC_SAVERCONFIG = 1020;


        // For Screen Saver
        public SaverForm(Screen saverTargetScreen) {
            InitializeComponent();

            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Normal;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            // Size and location come from the screen's full Bounds, so the borderless form covers
            // the whole monitor, taskbar area included.
            ClientSize = saverTargetScreen.Bounds.Size;
            Location = saverTargetScreen.Bounds.Location;

            isPrimary = saverTargetScreen.Primary;
            this.LostFocus += SaverForm_LostFocus;

            // No Task Switch
            long extendedWindowStyle = Win32API.GetWindowLongPtr(this.Handle, Win32API.GWL_EXSTYLE);
            // The existing extended style is read and OR-ed so other bits stay; tool windows are
            // left out of the task switcher, and reading Handle above creates the native window
            // early.
            extendedWindowStyle |= Win32API.WS_EX_TOOLWINDOW;
            Win32API.SetWindowLongPtr(this.Handle, Win32API.GWL_EXSTYLE, (IntPtr)extendedWindowStyle);

            // WallPaper
            bubbleDraw1.BakType = BackType.Saver;
            // Only the primary screen's form has sound on, so several monitors don't each play it.
            bubbleDraw1.Sound = isPrimary;
            // Input is wired on the child control; every one of these handlers closes the form
            // while App.isSaver is set.
            bubbleDraw1.KeyDown += SaverForm_KeyDown;
            bubbleDraw1.MouseClick += SaverForm_MouseClick;
            bubbleDraw1.MouseMove += SaverForm_MouseMove;
        }


        // For Preview
        public SaverForm(IntPtr hwnd) {
            InitializeComponent();

            var rect = default(Win32API.RECT);
            bool r = Win32API.GetClientRect(hwnd, ref rect);

            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Normal;
            StartPosition = FormStartPosition.Manual;
            TopMost = false;
            // If GetClientRect fails the form falls back to 200x100; for example, a host client
            // rect of 152x112 gives a 152x112 form.
            ClientSize = (r) ? new System.Drawing.Size(rect.Width(), rect.Height()) : new Size(200, 100);
            Location = new Point(0, 0);

            long windowStyle = Win32API.GetWindowLongPtr(this.Handle, Win32API.GWL_STYLE);
            windowStyle |= Win32API.WS_CHILD;
            // Only the WS_CHILD style bit is added here; no parent window is assigned in this
            // constructor.
            Win32API.SetWindowLongPtr(this.Handle, Win32API.GWL_STYLE, (IntPtr)windowStyle);

            // WallPaper
            bubbleDraw1.BakType = BackType.Preview;
            bubbleDraw1.Sound = false;
            // The control receives the host window handle.
            bubbleDraw1.HWND = hwnd;
        }


        /// <summary>
        /// Read when the native window is created, so App.NoFrame must already be set by then;
        /// CS_DBLCLKS lets the frameless window receive double-click messages.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                if (App.NoFrame) {
                    cp.Style |= 0x00020000;
                    cp.ClassStyle |= Win32API.CS_DBLCLKS;
                }
                return cp;
            }
        }


        // For Window or WallPaper Popup
        public SaverForm() {
            InitializeComponent();

            int wdt = Settings.Default.WinWidth;
            int hgt = Settings.Default.WinHeight;
            // Any saved width under 60 or height under 40, including unset zeros, resets both to
            // 600x400; for example, 50x300 becomes 600x400.
            if (wdt < 60 | hgt < 40) { wdt = 600; hgt = 400; }

            Text = Resources.AppName;
            FormBorderStyle = App.NoFrame ? FormBorderStyle.None : FormBorderStyle.Sizable;
            SizeGripStyle = App.NoFrame ? SizeGripStyle.Hide : SizeGripStyle.Show;
            WindowState = FormWindowState.Normal;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = true;
            TopMost = false;
            ClientSize = new Size(wdt, hgt);
            MinimizeBox = true;
            ControlBox = true;
            ShowIcon = true;

            int px = Settings.Default.WinPosX;
            int py = Settings.Default.WinPosY;
            int pw = Settings.Default.WinPosX + Settings.Default.WinWidth;
            int ph = Settings.Default.WinPosY + Settings.Default.WinHeight;
            // The saved values are passed as left, top, right and bottom, and CheckScreen may
            // change all four by reference.
            Win32API.CheckScreen(ref px, ref py, ref pw, ref ph);
            // A 0,0 result centers the window on the primary working area; with a 1920x1040 area
            // and a 600x400 window that gives 660,320.
            if (px == 0 && py == 0) {
                Rectangle rect = Screen.PrimaryScreen.WorkingArea;
                px = (int)((rect.Width - wdt) / 2.0);
                py = (int)((rect.Height - hgt) / 2.0);
            }
            Location = new Point(px, py);


            // Location is already set, so the frame and caption offsets added to px and py only
            // move the point handed to bubbleDraw1.DrawPos.
            if (!App.NoFrame) {
                px += SystemInformation.FrameBorderSize.Width * 2;
                py += SystemInformation.FrameBorderSize.Height * 2 + SystemInformation.CaptionHeight;

                // Translate System Menu
                IntPtr hSysMenu = Win32API.GetSystemMenu(Handle, 0);
                // Restore and Maximize are dropped from the menu, which matches MaximizeBox being
                // false in InitializeComponent.
                Win32API.RemoveMenu(hSysMenu, Win32API.SC_RESTORE, Win32API.MF_BYCOMMAND);
                Win32API.RemoveMenu(hSysMenu, Win32API.SC_MAXIMIZE, Win32API.MF_BYCOMMAND);

                // An empty-text entry goes in at position 3, then the three custom commands at
                // positions 4 to 6 under the IDs WndProc dispatches on.
                Win32API.InsertMenu(hSysMenu, 3, 0x0C00, 0, string.Empty);
                Win32API.InsertMenu(hSysMenu, 4, 0x0400, SC_CONFIGURE, Resources.M_Config);   // Configuration
                Win32API.InsertMenu(hSysMenu, 5, 0x0400, SC_SAVERCONFIG, Resources.M_Saver);   // ScreenSaver Configuration
                Win32API.InsertMenu(hSysMenu, 6, 0x0400, SC_VERSION, Resources.M_Version);    // Version
                // The built-in items keep their command IDs and get only resource text in place of
                // their default captions.
                Win32API.ModifyMenu(hSysMenu, Win32API.SC_MOVE, Win32API.MF_BYCOMMAND, Win32API.SC_MOVE, Resources.M_Move);
                Win32API.ModifyMenu(hSysMenu, Win32API.SC_SIZE, Win32API.MF_BYCOMMAND, Win32API.SC_SIZE, Resources.M_Resize);
                Win32API.ModifyMenu(hSysMenu, Win32API.SC_MINIMIZE, Win32API.MF_BYCOMMAND, Win32API.SC_MINIMIZE, Resources.M_Mini);
                Win32API.ModifyMenu(hSysMenu, Win32API.SC_CLOSE, Win32API.MF_BYCOMMAND, Win32API.SC_CLOSE, Resources.M_Close);

                // Each menu item gets an icon built from a bitmap in ControlLibrary's resources.
                Win32API.SetMenuItemFromIcon(hSysMenu, SC_CONFIGURE, Win32API.BmpToIcon(ControlLibrary.Properties.Resources.Config, 0, 0));
                Win32API.SetMenuItemFromIcon(hSysMenu, SC_SAVERCONFIG, Win32API.BmpToIcon(ControlLibrary.Properties.Resources.Saver, 0, 0));
                Win32API.SetMenuItemFromIcon(hSysMenu, SC_VERSION, Win32API.BmpToIcon(ControlLibrary.Properties.Resources.Help, 0, 0));
                Win32API.SetMenuItemFromIcon(hSysMenu, Win32API.SC_MOVE, Win32API.BmpToIcon(ControlLibrary.Properties.Resources.Move, 0, 0));
                Win32API.SetMenuItemFromIcon(hSysMenu, Win32API.SC_SIZE, Win32API.BmpToIcon(ControlLibrary.Properties.Resources.Size, 0, 0));
                Win32API.SetMenuItemFromIcon(hSysMenu, Win32API.SC_MINIMIZE, Win32API.BmpToIcon(ControlLibrary.Properties.Resources.Minimum, 0, 0));
                Win32API.SetMenuItemFromIcon(hSysMenu, Win32API.SC_CLOSE, Win32API.BmpToIcon(ControlLibrary.Properties.Resources.Close, 0, 0));
            }

            bubbleDraw1.DrawPos = new Point(px, py);
            bubbleDraw1.BakType = BackType.Popup;
            bubbleDraw1.KeyDown += SaverForm_KeyDown;

            // Save the window size when closing.
            Closing += (s, e) => {
                int iw = 0, ih = 0;
                float scale = ControlLibrary.DpiHelper.GetDisplayScaleFactor(this.Handle);
                if (1.0 != scale) {
                    iw = (int)(SystemInformation.FrameBorderSize.Width * scale);
                    ih = (int)(SystemInformation.CaptionHeight / 2.0 * scale);
                }
                Settings.Default.WinPosX = Location.X;
                Settings.Default.WinPosY = Location.Y;
                Settings.Default.WinWidth = ClientSize.Width + iw;
                Settings.Default.WinHeight = ClientSize.Height + ih;
                Settings.Default.SaveSetting();
            };

            // Applies the current theme once at startup; later changes arrive through
            // WM_SETTINGCHANGE.
            ChangeTheme(Libs.isDarkMode());
        }

        /// <summary>
        /// Records the applied state in DarkMode so WndProc reapplies the theme only when it
        /// actually changes.
        /// </summary>
        private void ChangeTheme(bool dark) {
            Win32API.SetDarkModeCaption(this.Handle, dark);     // Titlebar is dark mode
            Win32API.SetDarkModeSystemMenu(dark);               // dark mode SystemMenu if you ViVeTool the patch
            DarkMode = dark;
        }

        /// <summary>
        /// Loads the window icon from an embedded resource; it is called from Shown in every mode.
        /// </summary>
        private void InitializeScreenSaver() {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            this.Icon = new Icon(myAssembly.GetManifestResourceStream("Bubbles.Resources.Bubbles.ico"));
        }


        /// <summary>
        /// One-shot delay before capturing all screens, 800 ms by default; Tick is raised later
        /// through this thread's dispatcher, so subscribing just after Start still catches it.
        /// </summary>
        public void DesktopCapture(int msec = 800) {
            DispatcherTimer timer1 = new DispatcherTimer() {
                Interval = TimeSpan.FromMilliseconds(msec)
            };
            timer1.Start();
            timer1.Tick += (s, a) => {
                timer1.Stop();
                App.ScreenImage.CaptureAll();
            };
        }


        protected override void WndProc(ref System.Windows.Forms.Message m) {
            // Default handling runs first, and the extra handling below only applies in window
            // mode.
            base.WndProc(ref m);
            if (!App.isWinMode) { return; }

            // Color mode change (when use GPO's Dark Mode)
            if (Win32API.WM_SETTINGCHANGE == m.Msg) {
                string str = Marshal.PtrToStringAuto(m.LParam);
                // A WM_SETTINGCHANGE whose lParam string is "ImmersiveColorSet" is the cue to
                // re-check dark mode.
                if ("ImmersiveColorSet" == str) {
                    bool dark = Libs.isDarkMode();
                    if (DarkMode != dark) { ChangeTheme(dark); }
                }
            }
            // Other SystemMenu command
            else if (Win32API.WM_SYSCOMMAND == m.Msg) {
                // Only the three custom IDs are acted on here; built-in commands were already
                // handled by base.WndProc.
                switch (m.WParam.ToInt32()) {
                case SC_VERSION:
                    App.AboutDlg(m.HWnd);
                    break;
                case SC_CONFIGURE:
                    ShowConfiguration();
                    break;
                case SC_SAVERCONFIG:
                    SaverSetup();
                    break;
                }
            }

            // Create wallpaper when window size or position changes
            ResizeWindow(m);
        }

        /// <summary>
        /// When the window is minimized, a desktop capture is scheduled for 800 ms later. A
        /// restore, or the end of a move or size loop, rebuilds the bubble background from the
        /// window's current Location.
        /// </summary>
        private void ResizeWindow(System.Windows.Forms.Message m) {
            bool bkg = false;
            if (Win32API.WM_SIZE == m.Msg) {
                switch (m.WParam.ToInt32()) {
                case 1: // SIZE_MINIMIZED
                    DesktopCapture();
                    break;
                case Win32API.SIZE_RESTORED:
                    bkg = true;
                    break;
                }
            }
            if (0x0232 == m.Msg) { bkg = true; }   // WM_EXITSIZEMOVE
            if (bkg) {
                bubbleDraw1.SetBackImage(Location.X, Location.Y);
            }
        }


        private void SaverForm_Shown(object sender, System.EventArgs e) {
            // Only the primary saver form opens forms for the non-primary screens, and only when
            // Libs.GetGPUMemory() reports at least 4.0; it then forces itself to the foreground.
            if (App.isSaver & isPrimary) {
                if (4.0 <= Libs.GetGPUMemory()) {
                    foreach (Screen scr in Screen.AllScreens) {
                        if (!scr.Primary) {
                            SaverForm saver = new SaverForm(scr);
                            saver.Show();
                        }
                    }
                }
                Win32API.SetForceForegroundWindow(this.Handle);
            }
            InitializeScreenSaver();
        }

        /// <summary>
        /// If the new foreground window runs on this thread, such as another saver form opened in
        /// Shown, the primary form takes focus back. Any other foreground window closes it;
        /// secondary forms skip this check.
        /// </summary>
        private void SaverForm_LostFocus(object sender, EventArgs e) {
            if (App.isSaver & isPrimary) {
                IntPtr foregroundWindow = Win32API.GetForegroundWindow();
                uint focusThreadId = Win32API.GetWindowThreadProcessId(foregroundWindow, IntPtr.Zero);
                uint saverThreadId = Win32API.GetWindowThreadProcessId(this.Handle, IntPtr.Zero);
                if (focusThreadId == saverThreadId) {
                    Activate(); return;
                }
                Close();
            }
        }


        private void ShowConfiguration() {
            bubbleDraw1.ShowConfiguration();
        }
        private void SaverSetup() {
            // _preview guards against starting the setup twice. It is cleared by Exited, either
            // when the external process ends, right after SetSaver returns, or when the setup fails.
            if (_preview) return;
            _preview = true;

            void Exited(object s, EventArgs d) {
                _preview = false;
            }

            try {
                string screenSaver = App.SaverCopy();
                // The external rundll32 InstallScreenSaver dialog is used when App.OutSaver is set
                // or Shift is held; otherwise Libs.SetSaver runs in-process and the guard is
                // cleared at once.
                if (App.OutSaver || Control.ModifierKeys.HasFlag(Keys.Shift)) {
                    var process = new Process();
                    process.StartInfo.FileName = "rundll32.exe";
                    process.StartInfo.Arguments = $"desk.cpl,InstallScreenSaver {screenSaver}";
                    process.Exited += Exited;
                    // Exited events are raised only because EnableRaisingEvents is set; the second
                    // handler disposes the Process once the dialog ends.
                    process.Exited += (s, d) => process.Dispose();
                    process.EnableRaisingEvents = true;
                    process.Start();
                }
                else {
                    Libs.SetSaver(screenSaver, this.Handle);
                    Exited(null, EventArgs.Empty);
                }
            }
            catch { Exited(null, EventArgs.Empty); }
        }


        #region EventProc
        //キー操作
        private void SaverForm_KeyDown(object sender, KeyEventArgs e) {
            // In saver mode any key closes the form; in preview that is not a wallpaper, keys are
            // ignored.
            if (App.isSaver) { this.Close(); return; }
            if (App.isPreview && !App.isWallpaper) {
                return; 
            }

            // Modifiers are masked so Ctrl or Shift count even when combined with other modifier
            // keys.
            bool ctrl_down = (Keys.Control == (e.Modifiers & Keys.Control));
            bool shft_down = (Keys.Shift == (e.Modifiers & Keys.Shift));
            if (ctrl_down && e.KeyCode == Keys.E) {
                App.CloseWall(); return;
            }
            if (ctrl_down && e.KeyCode == Keys.S) {
                // Starts this same executable with the "/p65552" argument; disposing the Process
                // object afterward does not end the started program.
                using (var process = new Process()) {
                    process.StartInfo.FileName = Assembly.GetEntryAssembly().Location;
                    process.StartInfo.Arguments = "/p65552";
                    process.Start();
                }
                return;
            }

            // Ctrl+E and Ctrl+S have already returned, so E and S reach this switch only without
            // Ctrl.
            switch (e.KeyCode) {
            case Keys.C: // Configuration
                ShowConfiguration();
                break;
            case Keys.Escape: // Terminate
            case Keys.E:
                this.Close();
                break;
            case Keys.S: // ScreenSaver Setup
                SaverSetup();
                break;
            case Keys.Space:
                bubbleDraw1.AddBubbles();
                break;
            case Keys.D:
                // The boolean result of App.ScreenImage.Override picks the warning or the
                // confirmation message.
                if (!App.ScreenImage.Override()) {
                    MsgBox2.Show(this, Resources.E_BkDel, Resources.M_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {
                    MsgBox2.Show(this, Resources.M_BkDel, Resources.M_Confirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                break;
            case Keys.B: // Background Image
                // With Ctrl or Shift, the Yes/No answer is passed to ConvertImage; only Ctrl also
                // passes this window's screen device name, and otherwise the name stays empty.
                if (ctrl_down || shft_down) {
                    string screen = (ctrl_down) ? Resources.M_Screen1 : Resources.M_Screen2;
                    var res1 = MsgBox2.Show(this, screen + "\n" + Resources.M_Screen3, Resources.M_Confirm, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    string device = string.Empty;
                    if (ctrl_down) { device = Libs.GetScreenName(this.Handle); }
                    if (App.ScreenImage.ConvertImage(DialogResult.Yes == res1, device)) {
                        MsgBox2.Show(this, Resources.M_BSave, Resources.M_Confirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                } else {
                    // A plain B hides the form and waits 2 seconds so the capture is taken without
                    // it, then shows the result and makes the form visible again.
                    this.Visible = false;
                    DispatcherTimer timer1 = new DispatcherTimer() {
                        Interval = TimeSpan.FromMilliseconds(2000.0)
                    };
                    timer1.Start();
                    timer1.Tick += (s, a) => {
                        timer1.Stop();
                        if (!App.ScreenImage.CaptureAll(true)) {
                            MsgBox2.Show(this, Resources.E_BSave, Resources.M_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else {
                            MsgBox2.Show(this, Resources.M_BSave, Resources.M_Confirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        this.Visible = true;
                    };
                }
                break;
            case Keys.V: // Version
                App.AboutDlg(this.Handle);
                break;
            case Keys.Z: // Bubble Clear
                bubbleDraw1.Clear();
                break;
            case Keys.T: // Stealth
                StealthChange();
                break;
            case Keys.M: // Minimize Anime
                // Minimizes for one second; in window mode the WM_SIZE minimize schedules a
                // capture at 800 ms, and the restore at 1000 ms rebuilds the background.
                if (WindowState == FormWindowState.Normal) {
                    WindowState = FormWindowState.Minimized;
                    DispatcherTimer timer2 = new DispatcherTimer() {
                        Interval = TimeSpan.FromMilliseconds(1000.0)
                    };
                    timer2.Start();
                    timer2.Tick += (s, a) => {
                        timer2.Stop();
                        WindowState = FormWindowState.Normal;
                    };
                }
                break;
            }
        }
        /// <summary>
        /// Stealth switching only applies to the frameless window.
        /// </summary>
        private void StealthChange() {
            if (App.NoFrame) {
                bubbleDraw1.StealthChange();
            }
        }


        //マウス操作
        private void SaverForm_MouseClick(object sender, MouseEventArgs e) {
            if (App.isSaver) Close();
        }

        private void SaverForm_MouseMove(object sender, MouseEventArgs e) {
            if (App.isSaver) {
                // The form closes once a stored position exists on both axes and the pointer moves
                // more than 3 pixels on either axis; from (100,100) to (105,101) the X change of 5
                // closes it.
                if (_oldX > 0 & _oldY > 0 & (Math.Abs(e.X - _oldX) > 3 | Math.Abs(e.Y - _oldY) > 3)) {
                    Close();
                }
                _oldX = e.X;
                _oldY = e.Y;
            }
        }
        #endregion


        private void SaverForm_FormClosed(object sender, FormClosedEventArgs e) {
            // Ending the message loop on this thread also closes any secondary saver forms created
            // on it.
            if (App.isSaver) { Application.ExitThread(); }
        }

        private void SaverForm_DpiChanged(object sender, DpiChangedEventArgs e) {
            // Nothing to do !
        }


        #region "Windows フォーム デザイナーで生成されたコード "
        //Form はコンポーネント一覧に後処理を実行するために dispose をオーバーライドします。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            // components is disposed only during explicit disposal and only when the designer
            // created it.
            if (disposing & components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //メモ : 以下のプロシージャは Windows フォーム デザイナーで必要です。
        //Windows フォーム デザイナーを使用して変更できます。  
        //コード エディターを使って変更しないでください。
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaverForm));
            this.bubbleDraw1 = new BubbleDraw();
            this.SuspendLayout();
            // 
            // bubbleDraw1
            // 
            this.bubbleDraw1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bubbleDraw1.BackgroundImage")));
            this.bubbleDraw1.BakType = BackType.Saver;
            this.bubbleDraw1.DrawPos = new System.Drawing.Point(0, 0);
            this.bubbleDraw1.Location = new System.Drawing.Point(0, 0);
            this.bubbleDraw1.Name = "bubbleDraw1";
            this.bubbleDraw1.Size = new System.Drawing.Size(284, 261);
            this.bubbleDraw1.TabIndex = 0;
            this.bubbleDraw1.Sound = true;
            // 
            // SaverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.bubbleDraw1);
            this.MaximizeBox = false;
            this.Name = "SaverForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SaverForm_FormClosed);
            this.Shown += new System.EventHandler(this.SaverForm_Shown);
            this.DpiChanged += new System.Windows.Forms.DpiChangedEventHandler(this.SaverForm_DpiChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
