/*
 * Builds a fixed-size dialog in code: a centred label with the program name and the entry
 * assembly's version, plus an OK button.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace peldadex.Forms
{
    /// <summary>
    /// The ABOUT window: program name and version.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Text = Program.GetLngString(LanguageForm.ABOUT_LINE);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Size = new Size(350, 160);
            Label label = new Label();
            // GetEntryAssembly is the started executable, so the version shown is that program's
            // and not this class library's.
            label.Text = "Power Analyzer\r\nVersion " + Assembly.GetEntryAssembly().GetName().Version;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Dock = DockStyle.Fill;
            Button ok = new Button();
            ok.Text = Program.GetLngString(LanguageForm.OK_LINE);
            // With DialogResult set, pressing the button closes a dialog shown with ShowDialog.
            // AcceptButton lets Enter press it.
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            AcceptButton = ok;
            // The Fill label is added before the Bottom button, so the button docks first and the
            // label fills the rest.
            Controls.Add(label);
            Controls.Add(ok);
        }
    }
}
