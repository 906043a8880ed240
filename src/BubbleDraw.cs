using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Interop;

namespace Bubbles {
    /// <summary>
    /// The surface that SaverForm holds; the bubbles run in its BubbleManager.
    /// </summary>
    public class BubbleDraw : UserControl {
        private BubbleManager _manager;

        public BackType BakType { get; set; }
        public bool Sound { get; set; }
        public IntPtr HWND { get; set; }
        public Point DrawPos { get; set; }

        public BubbleDraw() {
            Dock = DockStyle.Fill;
            // Every frame is painted into an off-screen buffer first and then shown in one step.
            DoubleBuffered = true;
        }

        // SaverForm sets the properties after InitializeComponent, so the manager starts once loaded
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Until load, _manager is null, and every member below then does nothing.
            _manager = new BubbleManager(this, DrawPos.X, DrawPos.Y, BakType, Sound, HWND);
        }

        protected override void OnMouseClick(MouseEventArgs e) {
            base.OnMouseClick(e);
            _manager?.Click(e.X, e.Y);
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // A resize can arrive before OnLoad, while _manager is still null.
            _manager?.UpdateQuantity(false);
        }

        // The first WM_SIZE comes before the manager exists
        public void SetBackImage(int x, int y) {
            _manager?.SetBackImage(x, y);
        }

        public void AddBubbles() {
            _manager?.AddBubbles();
        }

        public void Clear() {
            _manager?.Clear();
        }

        public void StealthChange() {
            if (null == _manager) { return; }
            _manager.StealthMode();
            // After the mode change, the background image is taken again at the form's current
            // screen position.
            Point pos = FindForm().Location;
            _manager.SetBackImage(pos.X, pos.Y);
        }

        public void ShowConfiguration() {
            // Sound stays stopped while the dialog is open. It is set up again afterwards only if
            // Sound is on.
            _manager?.SoundStop();
            var dlg = new SettingDlg();
            // This gives the WPF dialog the form as its owner window, so it stays above the form.
            new WindowInteropHelper(dlg).Owner = FindForm().Handle;
            dlg.ShowDialog();
            if (Sound) { _manager?.SoundSetup(); }
        }

        protected override void Dispose(bool disposing) {
            // The manager is disposed only on an explicit Dispose, not from the finalizer.
            if (disposing) { _manager?.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
