/*
 * A fixed tool window centred on screen with one centred label filling it; the public constructor
 * shows a port-scanning message, and the protected one takes any text from a derived form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace peldadex
{
    /// <summary>
    /// Shown by MainForm while the ports are scanned or a unit is connected.
    /// </summary>
    public class SplashConnectForm : Form
    {
        public SplashConnectForm() : this("Searching the USB ports...")
        {
        }

        protected SplashConnectForm(string text)
        {
            // The fixed border stops the user from resizing the window, so the 300 by 90 size set
            // below stays.
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(300, 90);
            Text = "Power Analyzer";
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Dock = DockStyle.Fill;
            Controls.Add(label);
        }
    }
}
