/*
 * Borderless, always-on-top splash window showing a title and a progress bar. The bar runs as a
 * marquee until SetProgress first reports a value. SetTopMost lets the caller drop the window
 * behind others.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using peldadex.Classes;

namespace peldadex
{
    /// <summary>
    /// Start-up splash shown by SplashUtility until the main window is shown.
    /// </summary>
    public class FormSplash : Form, ISplashForm
    {
        private readonly ProgressBar progressBar = new ProgressBar();

        public FormSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(400, 150);
            BackColor = Color.White;
            Label title = new Label();
            title.Text = "Power Analyzer";
            title.Font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Dock = DockStyle.Fill;
            progressBar.Dock = DockStyle.Bottom;
            // Marquee animates without a value, so progress can be shown before any is known.
            progressBar.Style = ProgressBarStyle.Marquee;
            // The first-added control is docked last, so the Fill title takes the space left above
            // the bottom-docked bar.
            Controls.Add(title);
            Controls.Add(progressBar);
        }

        public void SetProgress(int i_value)
        {
            // Switches to a filled bar on the first call. The value must lie in the bar's default
            // 0..100 range, or ArgumentOutOfRangeException is thrown.
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Value = i_value;
        }

        public void SetTopMost(Boolean i_value)
        {
            TopMost = i_value;
        }
    }
}
