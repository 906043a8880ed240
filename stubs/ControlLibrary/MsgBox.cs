// Stand-in for the maker's ControlLibrary (not to be had): message boxes for Windows Forms and WPF.
using System.Windows;
using System.Windows.Forms;

namespace ControlLibrary
{
    public static class MsgBox2
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, Rect place = default(Rect))
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, place);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, Rect place = default(Rect))
        {
            return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }

    public static class MsgBox
    {
        public static MessageBoxResult Show(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult = MessageBoxResult.None)
        {
            return System.Windows.MessageBox.Show(owner, text, caption, button, icon, defaultResult);
        }
    }
}
