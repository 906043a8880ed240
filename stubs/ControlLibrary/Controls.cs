// Stand-in for the maker's ControlLibrary (not to be had): the controls of the settings dialogs,
// with the members Bubbles calls.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ControlLibrary
{
    /// WPF number box
    public class SpinnerControl : System.Windows.Controls.TextBox
    {
        public SpinnerControl() { Width = 60; }

        public decimal MyValue {
            get { return decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal value) ? value : 0; }
            set { Text = value.ToString(CultureInfo.CurrentCulture); }
        }
    }

    /// Windows Forms number box
    public class WPFSpinnerHost : NumericUpDown
    {
        public new int Value { get { return (int)base.Value; } set { base.Value = value; } }
        public decimal MinValue { get { return Minimum; } set { Minimum = value; } }
        public decimal MaxValue { get { return Maximum; } set { Maximum = value; } }
        public bool Dark { get { return BackColor == Theme.DarkBack; } set { Theme.Apply(this, value); } }
    }

    public class WPFCheckBoxHost : CheckBox
    {
        public bool Dark { get { return BackColor == Theme.DarkBack; } set { Theme.Apply(this, value); } }
    }

    public class WPFButtonHost : Button
    {
        private readonly ToolTip _tips = new ToolTip();

        public string Tips { get { return _tips.GetToolTip(this); } set { _tips.SetToolTip(this, value); } }
        public bool Dark { get { return BackColor == Theme.DarkBack; } set { Theme.Apply(this, value); } }
        /// The hosted button: here the host is the button itself
        public WPFButtonHost O { get { return this; } }

        public void FlatButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { _tips.Dispose(); }
            base.Dispose(disposing);
        }
    }

    internal static class Theme
    {
        public static readonly Color DarkBack = Color.FromArgb(51, 51, 51);

        public static void Apply(Control control, bool dark)
        {
            control.BackColor = dark ? DarkBack : SystemColors.Control;
            control.ForeColor = dark ? Color.White : SystemColors.ControlText;
        }
    }
}
