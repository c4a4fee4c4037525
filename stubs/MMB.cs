// Replaces MMB (the outside message-box library, not served by any registry): only
// ManagedMessageBox.ShowMessage(string), which shows the message in a WinForms MessageBox.
using System.Windows.Forms;

namespace MMB
{
    public static class ManagedMessageBox
    {
        public static void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }
    }
}
