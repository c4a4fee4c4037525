using System.Drawing;
using System.Windows.Forms;

namespace peldadex
{
    /// <summary>
    /// Shown by Station while a report or CSV file is generated.
    /// </summary>
    public class SplashGenerateForm : Form
    {
        public SplashGenerateForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(300, 90);
            Text = "Power Analyzer";
            Label label = new Label();
            label.Text = "Generating...";
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Dock = DockStyle.Fill;
            Controls.Add(label);
        }
    }
}
