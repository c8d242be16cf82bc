using System.Windows.Forms;

namespace Launcher
{
    /// <summary>
    /// The launcher's message box.
    /// </summary>
    public static class MessageBox2
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }
}
