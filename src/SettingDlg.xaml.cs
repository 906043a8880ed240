/*
 * Edits the bubble settings and lets the user preview up to four sounds. On Loaded it copies
 * Properties.Settings.Default into the controls. While the dialog is open, choices are kept in the
 * four file fields and in the checkboxes. btnOK_Click validates them, writes them back and saves.
 * One BubbleSound player in _sound is shared by Audition, StopSound and the Closing handler, so
 * only one preview exists at a time. The static _mediaPath remembers the last browsed folder for
 * the open-file dialog.
 */
using ControlLibrary;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using IO = System.IO;
using System;

namespace Bubbles
{
    /// <summary>
    /// SettingDlg.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingDlg : System.Windows.Window
    {
        /// <summary>
        /// Assigned in SettingDlg_Loaded and written back by btnOK_Click.
        /// </summary>
        private Properties.Settings _setting;
        private ControlLibrary.ColorTheme _Theme = new ControlLibrary.ColorTheme();
        /// <summary>
        /// The single preview player. Audition reuses or replaces it, StopSound drops it, and
        /// Closing closes it.
        /// </summary>
        private BubbleSound? _sound = null;
        /// <summary>
        /// Holds a path only if the file existed at load time or was picked in the dialog. An empty
        /// string means no file is chosen.
        /// </summary>
        private string _sound1File = String.Empty;
        private string _sound2File = String.Empty;
        private string _sound3File = String.Empty;
        private string _sound4File = String.Empty;
        /// <summary>
        /// Static, so the last browsed folder carries over to later instances of this dialog within
        /// the same process.
        /// </summary>
        private static string _mediaPath = String.Empty;

        public SettingDlg()
        {
            InitializeComponent();
            Loaded += SettingDlg_Loaded;
            Title = Properties.Resources.M_Setup;
            MouseLeftButtonDown += (s, e) => DragMove();
            SourceInitialized += (s, e) =>
            {
                // Restores the saved position once the window handle exists, before the window is
                // shown.
                Win32API.SetWindowPosition(Properties.Settings.Default.SettingDlg, this, false, true);
            };
            Closing += (s, e) =>
            {
                if(_sound!=null) _sound.Close();
                // The position is always stored in memory, but it is persisted only when the
                // dialog was accepted.
                Properties.Settings.Default.SettingDlg = Win32API.GetWindowPosition(this);
                if(DialogResult == true) Properties.Settings.Default.SaveSetting();
            };
        }


        private void SettingDlg_Loaded(object sender, RoutedEventArgs e)
        {
            _Theme.Setup(this, false, true);

            // フックプロシージャ登録
            HwndSource.FromHwnd(Handle)!.AddHook(WndProc);

            _setting = Properties.Settings.Default;
            numericUpDown1.MyValue = _setting.StartQuantity;
            numericUpDown2.MyValue = _setting.MinRadius;
            numericUpDown3.MyValue = _setting.MaxRadius;
            numericUpDown4.MyValue = _setting.Redrawinterval;
            chColor.IsChecked = _setting.ColorChange;
            // Sounds 1 to 3 keep their on/off flag even without a file, because their preview
            // falls back to a built-in wave. The else below belongs only to sound 4, which has no
            // fallback and is switched off when its file is missing.
            if (IO.File.Exists(_setting.Sound1File)) _sound1File = _setting.Sound1File;
            if (IO.File.Exists(_setting.Sound2File)) _sound2File = _setting.Sound2File;
            if (IO.File.Exists(_setting.Sound3File)) _sound3File = _setting.Sound3File;
            if (IO.File.Exists(_setting.Sound4File)) _sound4File = _setting.Sound4File;
            else _setting.Sound4 = false;

            sound1.IsChecked = _setting.Sound1;
            sound2.IsChecked = _setting.Sound2;
            sound3.IsChecked = _setting.Sound3;
            sound4.IsChecked = _setting.Sound4;

            NoFrame.IsChecked = App.NoFrame;
            // The frameless option can only be changed when App.isWinMode is set.
            NoFrame.IsEnabled = App.isWinMode;

            // The speaker icon on each preview button reflects whether that sound is enabled.
            TestButton(test1, _setting.Sound1);
            TestButton(test2, _setting.Sound2);
            TestButton(test3, _setting.Sound3);
            TestButton(test4, _setting.Sound4);

            test1.IsEnabled = aux1.IsEnabled = _setting.Sound1;
            test2.IsEnabled = aux2.IsEnabled = _setting.Sound2;
            test3.IsEnabled = aux3.IsEnabled = _setting.Sound3;
            test4.IsEnabled = aux4.IsEnabled = _setting.Sound4;

            aux1.ToolTip = Properties.Resources.T_Collision;
            aux2.ToolTip = Properties.Resources.T_Destr;
            aux3.ToolTip = Properties.Resources.T_Gene;
            aux4.ToolTip = Properties.Resources.T_Back;

            test1.ToolTip = Properties.Resources.T_Test1;
            test2.ToolTip = Properties.Resources.T_Test2;
            test3.ToolTip = Properties.Resources.T_Test3;
            test4.ToolTip = Properties.Resources.T_Test4;

        }

        private void TestButton(Button btn, bool sound)
        {
            // Exposes the VoiceOn or VoiceOff resource as an Image property through an anonymous
            // object set as the button's DataContext.
            btn.DataContext = new { Image = (sound) ? FindResource("VoiceOn") : FindResource("VoiceOff") };
        }

        // ウィンドウハンドル取得用
        private IntPtr Handle => new WindowInteropHelper(this).Handle;

        // システムメニュー
        private ContextMenu? SystemMenu => Resources["systemMenu"] as ContextMenu;

        // コンテキストメニュー
        private void Move_Click(object sender, RoutedEventArgs e)
        {
            // SC_MOVE starts the system's keyboard move mode.
            Win32API.SendMessage(Handle, Win32API.WM.SYSCOMMAND, new IntPtr(Win32API.SC_MOVE), IntPtr.Zero);
        }
        private void Version_Click(object sender, RoutedEventArgs e)
        {
            // バージョン
            App.AboutDlg(Handle);
        }
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // ダイアログを閉じる
            Close();
        }

        /// <summary>
        /// Ignores the sizes and returns one placement at the target's origin with a vertical
        /// primary axis.
        /// </summary>
        public CustomPopupPlacement[] placePopup(Size popupSize, Size targetSize, Point offset)
        {
            return new CustomPopupPlacement[] { new CustomPopupPlacement(new Point(0, 0), PopupPrimaryAxis.Vertical) };
        }

        // シェルメニューを表示する
        private void ShowContextMenu()
        {
            if(SystemMenu == null) return;
            SystemMenu.PlacementTarget = this;         // 位置する要素の指定 
            SystemMenu.IsOpen = true;                // コンテキストメニュー表示
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Alt+Space arrives as Key.System with SystemKey Space. Marking it handled shows this
            // dialog's own menu in its place. Because e.Key is then Key.System, the switch falls
            // to the default branch.
            if((Keyboard.Modifiers == ModifierKeys.Alt && e.SystemKey == Key.Space))
            {
                // コンテキストメニュー表示
                ShowContextMenu();
                e.Handled = true;
            }
            // Single-letter shortcuts move focus and are not passed to the base class. Any other
            // key goes to base.OnKeyDown.
            switch(e.Key)
            {
                case Key.V:
                    numericUpDown1.Focus();
                    break;
                case Key.R:
                    numericUpDown2.Focus();
                    break;
                case Key.T:
                    numericUpDown4.Focus();
                    break;
                case Key.H:
                    chColor.Focus();
                    break;
                case Key.L:
                    aux1.Focus();
                    break;
                case Key.E:
                    aux2.Focus();
                    break;
                case Key.G:
                    aux3.Focus();
                    break;
                case Key.B:
                    aux4.Focus();
                    break;
                case Key.F:
                    NoFrame.Focus();
                    break;

                default:
                    base.OnKeyDown(e);
                    break;
            }
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // The helper may set handled and open the custom menu for system-menu messages. A
            // theme message recognised by CheckTheme is also marked handled.
            Win32API.SystemMenu(()=>ShowContextMenu(), msg,  wParam, ref handled);
            if(_Theme.CheckTheme(this, msg, lParam, false)) handled = true;

            return IntPtr.Zero;
        }


        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {

            // Background sound has no built-in wave, so enabling it requires an existing file.
            // Returning here keeps the dialog open.
            if(sound4.IsChecked == true && !IO.File.Exists(_sound4File))
            {
                MsgBox.Show(this, Properties.Resources.W_Sound, Properties.Resources.M_Confirm, MessageBoxButton.OK, MessageBoxImage.Warning);
                return ;
            }
            // decimal.ToInt32 truncates toward zero, so 12.7 becomes 12. It throws
            // OverflowException outside the int range.
            _setting.StartQuantity = decimal.ToInt32(numericUpDown1.MyValue);
            _setting.MinRadius = decimal.ToInt32(numericUpDown2.MyValue);
            _setting.MaxRadius = decimal.ToInt32(numericUpDown3.MyValue);
            _setting.Redrawinterval = decimal.ToInt32(numericUpDown4.MyValue);
            // The cast throws if IsChecked is null.
            _setting.Sound1 = (bool)sound1.IsChecked!;
            _setting.Sound2 = (bool)sound2.IsChecked!;
            _setting.Sound3 = (bool)sound3.IsChecked!;
            _setting.Sound4 = (bool)sound4.IsChecked!;

            _setting.Sound1File = _sound1File;
            _setting.Sound2File = _sound2File;
            _setting.Sound3File = _sound3File;
            _setting.Sound4File = _sound4File;

            _setting.ColorChange = (bool)chColor.IsChecked!;
            if (App.isWinMode)
            {
                // The restart notice appears only when the choice differs from the current
                // App.NoFrame. FrameBox is stored either way.
                if ((NoFrame.IsChecked == true && !App.NoFrame) || 
                    NoFrame.IsChecked == false && App.NoFrame)
                MsgBox.Show(this, Properties.Resources.M_Frame + "\n" + Properties.Resources.M_Next, Properties.Resources.M_Confirm, MessageBoxButton.OK, MessageBoxImage.Information);

                _setting.FrameBox = (bool)NoFrame.IsChecked;
            }

            Properties.Settings.Default.SaveSetting();
            // Setting DialogResult closes the window, which runs the Closing handler. That handler
            // stores the position and calls SaveSetting again.
            DialogResult = true;
        }

        private void test1_Click(object sender, RoutedEventArgs e)
        {
            if (sound1.IsChecked == false) return;
            Audition(_sound1File,App.CollisionWave);
        }

        private void test2_Click(object sender, RoutedEventArgs e)
        {
            if (sound2.IsChecked == false) return;
            Audition(_sound2File, App.DivisionWave);
        }

        private void test3_Click(object sender, RoutedEventArgs e)
        {
            if (sound3.IsChecked == false) return;
            Audition(_sound3File, App.CreateWave);
        }

        private void test4_Click(object sender, RoutedEventArgs e)
        {
            // Unlike tests 1 to 3, this passes no fallback wave, so it needs an existing file.
            if (sound4.IsChecked == false || !IO.File.Exists(_sound4File)) return;
            Audition(_sound4File, null);
        }

        /// <summary>
        /// If the current player reports itself equal to file, it is simply replayed. Otherwise the
        /// old player is closed before a new one is created, so two previews never overlap.
        /// </summary>
        private void Audition(string? file, string? wave)
        {
            if( _sound!=null)
            {
                if(_sound.Equals(file))
                {
                    _sound.Play();
                    return;
                }
                _sound.Close();
            }
            _sound = new BubbleSound(file, wave, false);
            _sound.Play();
        }

        /// <summary>
        /// Only closes the player when it matches file. A preview of a different sound keeps
        /// playing.
        /// </summary>
        private void StopSound(string file)
        {
            if (_sound == null) return ;
            if(_sound.Equals(file))
            {
                _sound.Close();
                _sound = null;
                return;
            }
        }

        private void sound1_Click(object sender, RoutedEventArgs e)
        {
            // Keeps the preview icon, the preview button and the file button in step with the
            // checkbox.
            TestButton(test1, (bool)sound1.IsChecked!);
            test1.IsEnabled = aux1.IsEnabled = (bool)sound1.IsChecked!;
            if(false == sound1.IsChecked) StopSound(_sound1File);
        }
        private void sound2_Click(object sender, RoutedEventArgs e)
        {
            TestButton(test2, (bool)sound2.IsChecked!);
            test2.IsEnabled = aux2.IsEnabled = (bool)sound2.IsChecked!;

            if (false == sound2.IsChecked) StopSound(_sound2File);
        }
        private void sound3_Click(object sender, RoutedEventArgs e)
        {
            TestButton(test3, (bool)sound3.IsChecked!);
            test3.IsEnabled = aux3.IsEnabled = (bool)sound3.IsChecked!;
            if (false == sound3.IsChecked) StopSound(_sound3File);
        }
        private void sound4_Click(object sender, EventArgs e)
        {
            // The icon shows "on" only when the box is checked and the file exists, while the
            // buttons follow the checkbox alone. The EventArgs parameter lets aux4_Click call this
            // with null.
            TestButton(test4, sound4.IsChecked == true && IO.File.Exists(_sound4File));
            test4.IsEnabled = aux4.IsEnabled = (bool)sound4.IsChecked!;
            if (false == sound4.IsChecked) StopSound(_sound4File);
        }

        private void aux1_Click(object sender, RoutedEventArgs e)
        {
            SoundFile(ref _sound1File);
        }
        private void aux2_Click(object sender, RoutedEventArgs e)
        {
            SoundFile(ref _sound2File);
        }
        private void aux3_Click(object sender, RoutedEventArgs e)
        {
            SoundFile(ref _sound3File);
        }
        private void aux4_Click(object sender, RoutedEventArgs e)
        {
            // When the file was picked or cleared, the sound 4 handler is rerun so the icon
            // matches the new file.
            if (SoundFile(ref _sound4File)) sound4_Click(this, null);
        }

        /// <summary>
        /// Returns true when file was changed, either cleared or newly picked. For an existing file
        /// the user is first asked to clear it, and Yes empties it without browsing. Cancelling the
        /// dialog keeps an existing file, empties a path that no longer exists, and returns false.
        /// Any exception also yields false, leaving file as it was at that point.
        /// </summary>
        private bool SoundFile(ref string file)
        {
            if(IO.File.Exists(file))
            {
                if (MessageBoxResult.Yes == MsgBox.Show(this, Properties.Resources.M_File + "\n" + file + "\n\n" + Properties.Resources.M_Reset, Properties.Resources.AppName, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No))
                {
                    file = String.Empty;
                    return true;
                }
                // Browsing then starts in the current file's folder.
                _mediaPath = IO.Path.GetDirectoryName(file)!;
            }
            try
            {
                // Falls back to the user's Music folder when no usable folder is remembered.
                if (String.IsNullOrEmpty(_mediaPath) || !IO.Directory.Exists(_mediaPath))
                    _mediaPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);

                var dlg = new OpenFileDialog()
                {
                    InitialDirectory = _mediaPath,
                    Filter = "Wave File(*.wav;*.mp3)|*.wav;*.mp3"
                };
                if (dlg.ShowDialog() == false )
                {
                    // For example, a path whose file was deleted since it was chosen is cleared
                    // here.
                    if (!IO.File.Exists(file))
                        file = String.Empty;
                    return false;
                }
                file = dlg.FileName;
                // Remembers the chosen folder for the next browse, including in later dialog
                // instances.
                _mediaPath = IO.Path.GetDirectoryName(file)!;
                return true;
            }
            catch (Exception) {; }
            return false;
        }
    }
}
