/*
 * A modal settings dialog that loads Properties.Settings.Default into hosted WPF spinners and
 * check boxes on Load, and writes them back and saves them when OK is clicked. Each of the three
 * sound slots has a check box that enables it, a test button that previews it and an aux button
 * that picks a custom .wav or .mp3 file. Picked paths stay in the _soundNFile fields until OK, so
 * Cancel discards them. The theme follows the system dark mode at load and again on
 * WM_SETTINGCHANGE. Callers use the static Show, which creates, shows and disposes the form, and
 * WinWrapper lets a raw window handle serve as its owner.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ControlLibrary;
using Bubbles.Properties;

namespace Bubbles
{
    public class ConfigForm:System.Windows.Forms.Form
    {
        /// <summary>
        /// Records which theme is currently applied, so WndProc re-themes only when the system
        /// setting actually differs from it.
        /// </summary>
        private bool                  DarkMode = false;
        /// <summary>
        /// Holds the message id that RegisterWindowMessage returns for "TaskbarButtonCreated";
        /// every process that registers that name gets the same id for the session.
        /// </summary>
        private uint           wmTaskbarButtonCreated;
        private Properties.Settings _setting            = null;
        private BubbleSound               _sound             = null;
        /// <summary>
        /// An empty string means the slot uses its built-in wave. These fields hold only paths that
        /// existed at load or were picked in the file dialog, and they reach the settings only in
        /// btnOK_Click.
        /// </summary>
        private string     _sound1File = string.Empty;
        private string     _sound2File = string.Empty;
        private string     _sound3File = string.Empty;
        /// <summary>
        /// Static, so the folder browsed last is remembered across every ConfigForm opened in the
        /// same process.
        /// </summary>
        private static string mediaPath= string.Empty;

        private System.ComponentModel.IContainer components=null;
        private GroupBox       groupBox1          = null;
        private Label          label1          = null;
        private Label          label5          = null;
        private Label          label6          = null;
        private Label          label7          = null;
        private Label          label8          = null;
        private WPFSpinnerHost numericUpDown1  = null;
        private WPFSpinnerHost numericUpDown2  = null;
        private WPFSpinnerHost numericUpDown3  = null;
        private WPFSpinnerHost numericUpDown4  = null;
        private WPFCheckBoxHost     checkBox2  = null;
        private WPFCheckBoxHost     checkBox4  = null;
        private WPFCheckBoxHost        sound1  = null;
        private WPFCheckBoxHost        sound2  = null;
        private WPFCheckBoxHost        sound3  = null;
        private WPFButtonHost          aux1    = null;
        private WPFButtonHost          aux2    = null;
        private WPFButtonHost          aux3    = null;
        private WPFButtonHost          test1   = null;
        private WPFButtonHost          test2   = null;
        private WPFButtonHost          test3   = null;
        private WPFButtonHost      btnCancel   = null;
        private WPFButtonHost           btnOK   = null;

        public ConfigForm()
        {
            InitializeComponent();
            this.wmTaskbarButtonCreated = (uint)Win32API.RegisterWindowMessage("TaskbarButtonCreated");
        }
        /// <summary>
        /// The system menu can only be edited once a handle exists. Size, restore, maximize and
        /// minimize are removed, and an entry is inserted at position 1. A version entry with
        /// command id 1000 goes at position 2, and WndProc handles that id. Move and Close get
        /// localized text, and the three remaining entries get icons.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

            IntPtr hSysMenu = Win32API.GetSystemMenu( this.Handle, 0 );
			Win32API.RemoveMenu( hSysMenu, Win32API.SC_SIZE, Win32API.MF_BYCOMMAND );
			Win32API.RemoveMenu( hSysMenu, Win32API.SC_RESTORE, Win32API.MF_BYCOMMAND );
			Win32API.RemoveMenu( hSysMenu, Win32API.SC_MAXIMIZE, Win32API.MF_BYCOMMAND );
			Win32API.RemoveMenu( hSysMenu, Win32API.SC_MINIMIZE, Win32API.MF_BYCOMMAND );
			Win32API.InsertMenu( hSysMenu, 1, 0x0C00, 0, "" );
			Win32API.InsertMenu( hSysMenu, 2, 0x0400, 1000, Resources.M_Version );
            Win32API.ModifyMenu( hSysMenu, Win32API.SC_MOVE, Win32API.MF_BYCOMMAND, Win32API.SC_MOVE, Resources.M_Move );
			Win32API.ModifyMenu( hSysMenu, Win32API.SC_CLOSE, Win32API.MF_BYCOMMAND, Win32API.SC_CLOSE, Resources.M_Close );
            Win32API.SetMenuItemFromIcon( hSysMenu, 1000,  Win32API.BmpToIcon(ControlLibrary.Properties.Resources.Help,  0, 0));
            Win32API.SetMenuItemFromIcon( hSysMenu, Win32API.SC_MOVE,Win32API.BmpToIcon(ControlLibrary.Properties.Resources.Move,  0, 0));
            Win32API.SetMenuItemFromIcon( hSysMenu, Win32API.SC_CLOSE,Win32API.BmpToIcon(ControlLibrary.Properties.Resources.Close, 0, 0));
        }
        /// <summary>
        /// Sets the caption and the system menu to dark or light, then the form colours, then the
        /// Dark flag on every hosted control so all of them redraw in the same theme. DarkMode is
        /// updated last, after the switch is done.
        /// </summary>
        private void ChangeTheme(bool dark)
        {
            Win32API.SetDarkModeCaption( this.Handle, dark);
            Win32API.SetDarkModeSystemMenu(dark);
            if (dark)
            {
                this.BackColor = Color.FromArgb(51,51,51);
                this.groupBox1.ForeColor =this.label1.ForeColor=this.label5.ForeColor=this.label6.ForeColor=this.label7.ForeColor=this.label8.ForeColor=Color.White;

                numericUpDown1.Dark=numericUpDown2.Dark=numericUpDown3.Dark=numericUpDown4.Dark=checkBox2.Dark=
                checkBox4.Dark=sound1.Dark=sound2.Dark=sound3.Dark=aux1.Dark=aux2.Dark=aux3.Dark=test1.Dark=test2.Dark=test3.Dark=btnCancel.Dark=btnOK.Dark=true;
            }
            else
            {
                this.BackColor = Color.FromArgb(249,249,249);
                this.groupBox1.ForeColor =this.label1.ForeColor=this.label5.ForeColor=this.label6.ForeColor=this.label7.ForeColor=this.label8.ForeColor=System.Drawing.Color.Black;
                numericUpDown1.Dark=numericUpDown2.Dark=numericUpDown3.Dark=numericUpDown4.Dark=checkBox2.Dark=
                checkBox4.Dark=sound1.Dark=sound2.Dark=sound3.Dark=aux1.Dark=aux2.Dark=aux3.Dark=test1.Dark=test2.Dark=test3.Dark=btnCancel.Dark=btnOK.Dark=false;
            }
            this.DarkMode=dark;
        }
        /// <summary>
        /// System-menu id 1000 opens the About box owned by this window. base.WndProc runs for
        /// every message, including these, so default handling such as Move and Close still
        /// happens.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if(Win32API.WM_SYSCOMMAND==m.Msg)
            {
                if( m.WParam.ToInt32() == 1000 )
                    App.AboutDlg( m.HWnd );
            }
            else if(Win32API.WM_SETTINGCHANGE==m.Msg)
            {
                // For this message lParam points to a string that names the changed setting area;
                // "ImmersiveColorSet" is sent when the light/dark colour choice changes.
                string str= Marshal.PtrToStringAuto(m.LParam);
                if("ImmersiveColorSet"==str)
                {
                    bool dark = Libs.isDarkMode();
                    if(this.DarkMode!=dark)
                        this.ChangeTheme(dark);
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// The icon is read from the embedded manifest resource "Bubbles.Resources.Bubbles.ico",
        /// not from the designer resources.
        /// </summary>
        private void ConfigForm_Load(object sender, EventArgs e)
        {
            ChangeTheme(Libs.isDarkMode());
            System.Reflection.Assembly mya=System.Reflection.Assembly.GetExecutingAssembly();
			this.Icon = new System.Drawing.Icon(mya.GetManifestResourceStream("Bubbles.Resources.Bubbles.ico"));

            _setting = Properties.Settings.Default;
			this.numericUpDown1.Value		 = _setting.StartQuantity;
			this.numericUpDown2.Value		 = _setting.MinRadius;
			this.numericUpDown3.Value		 = _setting.MaxRadius;
			this.numericUpDown4.Value		 = _setting.Redrawinterval;
            this.sound1.Checked              = _setting.Sound1;
            this.sound2.Checked              = _setting.Sound2;
            this.sound3.Checked              = _setting.Sound3;
            this.checkBox4.Checked           = _setting.ColorChange;
            // A stored path is kept only if its file still exists. For example, if Sound1File
            // names a deleted file, _sound1File stays empty, the preview uses the built-in wave,
            // and OK then saves the empty path.
            if(!string.IsNullOrEmpty(_setting.Sound1File)&&File.Exists(_setting.Sound1File))
            {
                this._sound1File = _setting.Sound1File;
            }
            if(!string.IsNullOrEmpty(_setting.Sound2File)&&File.Exists(_setting.Sound2File))
            {
                this._sound2File = _setting.Sound2File;
            }
            if(!string.IsNullOrEmpty(_setting.Sound3File)&&File.Exists(_setting.Sound3File))
            {
                this._sound3File = _setting.Sound3File;
            }
			// The frame box shows the live App.NoFrame value and can be edited only in window
			// mode; btnOK_Click saves it only in that mode.
			this.checkBox2.Checked           = App.NoFrame;
            this.checkBox2.Enabled           = App.isWinMode;
            this.test1.Image = _setting.Sound1 ? Resources.VoiceOn : Resources.VoiceOff;
            this.test2.Image = _setting.Sound2 ? Resources.VoiceOn : Resources.VoiceOff;
            this.test3.Image = _setting.Sound3 ? Resources.VoiceOn : Resources.VoiceOff;
            this.test1.Enabled= this.aux1.Enabled  = _setting.Sound1;
            this.test2.Enabled= this.aux2.Enabled  = _setting.Sound2;
            this.test3.Enabled= this.aux3.Enabled  = _setting.Sound3;
            this.aux1.Tips                 = Resources.T_Collision;
            this.aux2.Tips                 = Resources.T_Destr;
            this.aux3.Tips                 = Resources.T_Gene;
            this.test1.Tips                = Resources.T_Test1;
            this.test2.Tips                = Resources.T_Test2;
            this.test3.Tips                = Resources.T_Test3;

            // Only scales above 1 add height. At 1.5 the form grows by (int)(Height + 15.0), so 15
            // pixels; at 1.0 or below it keeps its height.
            float nScale = DpiHelper.GetDisplayScaleFactor(this.Handle );
            if(1<nScale)
                this.Height = (int)(this.Height + 10*nScale);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
			this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
			_setting.StartQuantity   = this.numericUpDown1.Value;
			_setting.MinRadius       = this.numericUpDown2.Value;
			_setting.MaxRadius       = this.numericUpDown3.Value;
			_setting.Redrawinterval  = this.numericUpDown4.Value;
            _setting.Sound1          = this.sound1.Checked;
            _setting.Sound2          = this.sound2.Checked;
            _setting.Sound3          = this.sound3.Checked;
            _setting.Sound1File      = this._sound1File;
            _setting.Sound2File      = this._sound2File;
            _setting.Sound3File      = this._sound3File;
            _setting.ColorChange     = this.checkBox4.Checked;

            // The condition is true only when the check box differs from the current App.NoFrame.
            // The user is then told the change applies next time, because only the FrameBox
            // setting changes here and App.NoFrame stays as it is.
            if(App.isWinMode)
            {
                if((this.checkBox2.Checked&&!App.NoFrame)||(!this.checkBox2.Checked&&App.NoFrame))
                {
                    MsgBox2.Show(this, Resources.M_Frame + "\n" + Resources.M_Next, Resources.M_Confirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, default(System.Windows.Rect) );
                }
                _setting.FrameBox = this.checkBox2.Checked;
            }
            Bubbles.Properties.Settings.Default.SaveSetting(); 
			// Setting DialogResult ends the ShowDialog loop; SaveSetting runs first, so the
			// settings are persisted before the caller sees OK.
			this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// A zero hWnd shows an ownerless dialog with its own taskbar button. Any other handle
        /// becomes the owner through WinWrapper, and then the taskbar button is hidden. Dispose is
        /// called here because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        public static DialogResult Show(IntPtr hWnd)
        {
            DialogResult result;
            ConfigForm cl = new ConfigForm();
            if(IntPtr.Zero==hWnd)
			{
                cl.SuspendLayout();
				cl.FormBorderStyle        = FormBorderStyle.FixedSingle;
				cl.ShowInTaskbar          = true;
				cl.ShowIcon               = true;
				cl.StartPosition          = FormStartPosition.CenterParent;
                cl.ResumeLayout(false);
				result = cl.ShowDialog();
			}
			else
			{
                cl.SuspendLayout();
				cl.FormBorderStyle        = FormBorderStyle.FixedSingle;
				cl.ShowInTaskbar          = false;
				cl.ShowIcon               = true;
				cl.StartPosition          = FormStartPosition.CenterParent;
                cl.ResumeLayout(false);
				result = cl.ShowDialog(new WinWrapper(hWnd));
			}
            cl.Dispose();
			return result;
        }

        /// <summary>
        /// Does nothing while slot 1 is unchecked. Otherwise it previews the custom file, or
        /// App.CollisionWave when no file is chosen.
        /// </summary>
        private void test1_Click(object sender, EventArgs e)
        {
            if(!this.sound1.Checked) return;
            this.Audition(_sound1File,App.CollisionWave);
            
        }

        private void test2_Click(object sender, EventArgs e)
        {
            if(!this.sound2.Checked) return;
            this.Audition(_sound2File,App.DivisionWave);
        }

        private void test3_Click(object sender, EventArgs e)
        {
            if(!this.sound3.Checked) return;
            this.Audition(_sound3File,App.CreateWave);
        }
        /// <summary>
        /// Only one preview plays at a time: the previous sound is closed before the next starts.
        /// An empty file name is passed on together with the built-in wave file for the event.
        /// </summary>
        private void Audition(string file,string wave)
        {
            if( _sound!=null ) _sound.Close();
            _sound = new BubbleSound(file,wave);
            _sound.Play();
        }
        /// <summary>
        /// Wired to the check box's Click event in InitializeComponent. Like Load, it keeps the
        /// test icon and the enabled state of the test and aux buttons matched to the check box.
        /// </summary>
        private void sound1_CheckedChanged(object sender, EventArgs e)
        {
            this.test1.Image = this.sound1.Checked ? Resources.VoiceOn : Resources.VoiceOff;           
            this.test1.Enabled= this.aux1.Enabled  = this.sound1.Checked;
        }
        private void sound2_CheckedChanged(object sender, EventArgs e)
        {
            this.test2.Image = this.sound2.Checked ? Resources.VoiceOn : Resources.VoiceOff;
            this.test2.Enabled= this.aux2.Enabled  = this.sound2.Checked;
        }
        private void sound3_CheckedChanged(object sender, EventArgs e)
        {
            this.test3.Image = this.sound3.Checked ? Resources.VoiceOn : Resources.VoiceOff;
            this.test3.Enabled= this.aux3.Enabled  = this.sound3.Checked;
        }

        private void aux1_Click(object sender, EventArgs e)
        {
            this.SoundFile(ref _sound1File);
        }
        private void aux2_Click(object sender, EventArgs e)
        {
            this.SoundFile(ref _sound2File);
        }
        private void aux3_Click(object sender, EventArgs e)
        {
            this.SoundFile(ref _sound3File);
        }
        /// <summary>
        /// For an existing file it first offers a reset: Yes clears the path and returns true,
        /// while No starts the browse in that file's folder. It falls back to My Music when
        /// mediaPath is empty or the folder no longer exists. It returns true when the path was
        /// reset or a file was picked, and false when the dialog was cancelled.
        /// </summary>
        private bool SoundFile(ref string file)
        {
            if(File.Exists(file))
            {
                // Yes goes back to the built-in sound. No is the default button, so pressing
                // Enter keeps the current file.
                if (DialogResult.Yes == MsgBox2.Show( this, Resources.M_File + "\n" + file + "\n\n" + Resources.M_Reset, Resources.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, default(System.Windows.Rect) ))
                {
                    file = string.Empty;
                    return true;
                }
                mediaPath = Path.GetDirectoryName(file);
            }
            if(string.IsNullOrEmpty(mediaPath)||!Directory.Exists(mediaPath))
            {
                mediaPath =  Environment.GetFolderPath( Environment.SpecialFolder.MyMusic );
            }
			using OpenFileDialog  fileDlg = new OpenFileDialog();
			fileDlg.InitialDirectory= mediaPath;
			fileDlg.Filter          = "Wave File(*.wav;*.mp3)|*.wav;*.mp3";
			if(DialogResult.OK != fileDlg.ShowDialog() )
            {
                // On cancel, a path whose file has vanished is cleared and an existing one is
                // kept, so a missing file is never left selected.
                if(!File.Exists(file)) file = string.Empty;
				return false;
            }
			file = fileDlg.FileName;
			// Remembers the picked file's folder so the next browse, in this or a later dialog,
			// starts there.
			mediaPath = Path.GetDirectoryName( file );
            return true;
        }
        /// <summary>
        /// The preview sound is closed whether or not disposing is true, so audio still playing is
        /// stopped when the form goes away.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if(_sound!=null)
			{
				_sound.Close();
				_sound = null;
			}
			if( disposing && (components != null) ){
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls and applies layout and text from the form's resources. Spinner
		/// bounds are set here: quantity 1–200, both radii 10–200 and redraw interval 20–200. The
		/// initial spinner values are replaced by the stored settings in ConfigForm_Load.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
		    this.groupBox1  = new System.Windows.Forms.GroupBox();
            this.aux3 = new ControlLibrary.WPFButtonHost();
            this.aux2 = new ControlLibrary.WPFButtonHost();
            this.aux1 = new ControlLibrary.WPFButtonHost();
            this.test3 = new ControlLibrary.WPFButtonHost();
            this.test2 = new ControlLibrary.WPFButtonHost();
            this.test1 = new ControlLibrary.WPFButtonHost();
            this.sound3 = new ControlLibrary.WPFCheckBoxHost();
            this.sound2 = new ControlLibrary.WPFCheckBoxHost();
            this.sound1  = new ControlLibrary.WPFCheckBoxHost();
			this.label1  = new System.Windows.Forms.Label();
			this.label5  = new System.Windows.Forms.Label();
			this.label6  = new System.Windows.Forms.Label();
			this.label7  = new System.Windows.Forms.Label();
			this.label8  = new System.Windows.Forms.Label();
			this.numericUpDown1  = new ControlLibrary.WPFSpinnerHost();
			this.numericUpDown2  = new ControlLibrary.WPFSpinnerHost();
			this.numericUpDown3  = new ControlLibrary.WPFSpinnerHost();
			this.numericUpDown4  = new ControlLibrary.WPFSpinnerHost();
			this.checkBox2 = new ControlLibrary.WPFCheckBoxHost();
			this.checkBox4 = new ControlLibrary.WPFCheckBoxHost();
			this.btnCancel = new ControlLibrary.WPFButtonHost();
            this.btnOK     = new ControlLibrary.WPFButtonHost();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
            this.groupBox1.Controls.Add(this.aux3);
            this.groupBox1.Controls.Add(this.aux2);
            this.groupBox1.Controls.Add(this.aux1);
            this.groupBox1.Controls.Add(this.test3);
            this.groupBox1.Controls.Add(this.test2);
            this.groupBox1.Controls.Add(this.test1);
            this.groupBox1.Controls.Add(this.sound3);
            this.groupBox1.Controls.Add(this.sound2);
            this.groupBox1.Controls.Add(this.sound1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name        = "groupBox1";
			this.groupBox1.TabStop     = false;
			// 
			// aux3
			// 
            resources.ApplyResources(this.aux3, "aux3");
			this.aux3.Name             = "aux3";
			this.aux3.Click           += new System.EventHandler(this.aux3_Click);
            // 
			// aux2
			// 
            resources.ApplyResources(this.aux2, "aux2");
			this.aux2.Name             = "aux2";
			this.aux2.Click           += new System.EventHandler(this.aux2_Click);
			// 
			// aux1
			// 
            resources.ApplyResources(this.aux1, "aux1");
			this.aux1.Name             = "aux1";
			this.aux1.Click           += new System.EventHandler(this.aux1_Click);
			// 
			// test3
			// 
            resources.ApplyResources(this.test3, "test3");
			this.test3.Name             = "test3";
            this.test3.O.FlatButton();
			this.test3.TabStop          = false;
			this.test3.Click           += new System.EventHandler(this.test3_Click);
			// 
			// test2
			// 
			resources.ApplyResources(this.test2, "test2");
			this.test2.Name             = "test2";
            this.test2.O.FlatButton();
			this.test2.TabStop          = false;
			this.test2.Click           += new System.EventHandler(this.test2_Click);
			// 
			// test1
			// 
			resources.ApplyResources(this.test1, "test1");
			this.test1.Name             = "test1";
            this.test1.O.FlatButton();
			this.test1.TabStop          = false;
			this.test1.Click           += new System.EventHandler(this.test1_Click);
			// 
			// sound3
			// 
			resources.ApplyResources(this.sound3, "sound3");
			this.sound3.Dark             = false;
			this.sound3.Name             = "sound3";
			this.sound3.Click           += new System.EventHandler(this.sound3_CheckedChanged);
			// 
			// sound2
			// 
			resources.ApplyResources(this.sound2, "sound2");
			this.sound2.Dark             = false;
			this.sound2.Name             = "sound2";
			this.sound2.Click           += new System.EventHandler(this.sound2_CheckedChanged);
			// 
			// sound1
			// 
			resources.ApplyResources(this.sound1, "sound1");
			this.sound1.Dark             = false;
			this.sound1.Name             = "sound1";
			this.sound1.Click           += new System.EventHandler(this.sound1_CheckedChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor        = System.Drawing.Color.Black;
			this.label1.Name             = "label1";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor        = System.Drawing.Color.Black;
			this.label5.Name             = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor        = System.Drawing.Color.Black;
			this.label6.Name             = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.ForeColor        = System.Drawing.Color.Black;
			this.label7.Name             = "label7";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.ForeColor        = System.Drawing.Color.Black;
			this.label8.Name             = "label8";
			// 
			// numericUpDown1
			// 
			resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
			this.numericUpDown1.Name                 = "numericUpDown1";
			this.numericUpDown1.Dark                 = false;
			this.numericUpDown1.MaxValue = new decimal(200);
			this.numericUpDown1.MinValue = new decimal(1);
			this.numericUpDown1.Value = 10;
			// 
			// numericUpDown2
			// 
			resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
			this.numericUpDown2.Name                 = "numericUpDown2";
			this.numericUpDown2.Dark                 = false;
			this.numericUpDown2.MaxValue = new decimal(200);
			this.numericUpDown2.MinValue = new decimal(10);
			this.numericUpDown2.Value = 40;
			// 
			// numericUpDown3
			// 
			resources.ApplyResources(this.numericUpDown3, "numericUpDown3");
			this.numericUpDown3.Name                 = "numericUpDown3";
			this.numericUpDown3.Dark                 = false;
			this.numericUpDown3.MaxValue = new decimal(200);
			this.numericUpDown3.MinValue = new decimal(10);
			this.numericUpDown3.Value = 100;
			// 
			// numericUpDown4
			// 
			resources.ApplyResources(this.numericUpDown4, "numericUpDown4");
			this.numericUpDown4.Name                 = "numericUpDown4";
			this.numericUpDown4.Dark                 = false;
			this.numericUpDown4.MaxValue = new decimal(200);
			this.numericUpDown4.MinValue = new decimal(20);
			this.numericUpDown4.Value = 20;
			// 
			// checkBox2
			// 
			resources.ApplyResources(this.checkBox2, "checkBox2");
			this.checkBox2.Dark                   = false;
			this.checkBox2.ForeColor              = System.Drawing.Color.Black;
			this.checkBox2.Name                   = "checkBox2";
			// 
			// checkBox4
			// 
			resources.ApplyResources(this.checkBox4, "checkBox4");
			this.checkBox4.Dark                   = false;
			this.checkBox4.ForeColor              = System.Drawing.Color.Black;
			this.checkBox4.Name                   = "checkBox4";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name                       = "btnCancel";
			this.btnCancel.Click                     += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name                       = "btnOK";
			this.btnOK.Click                     += new System.EventHandler(this.btnOK_Click);
			// 
			// ConfigForm
			// 
			resources.ApplyResources(this, "$this");
            this.AutoScaleMode              = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.checkBox2);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.numericUpDown2);
			this.Controls.Add(this.numericUpDown3);
			this.Controls.Add(this.numericUpDown4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.checkBox4);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle       = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox           = false;
			this.MinimizeBox           = false;
			this.Name                  = "ConfigForm";
		    this.Load                 += new System.EventHandler(this.ConfigForm_Load);

			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
    }
    #region
    /// <summary>
    /// Adapts a raw HWND to IWin32Window so ShowDialog can take an owner window that was not
    /// created by Windows Forms.
    /// </summary>
    public sealed class WinWrapper : IWin32Window
    {
        public IntPtr Handle { get; private set; }

        public WinWrapper(IntPtr hwnd)
        {
            Handle = hwnd;
        }
    }
    #endregion
}
