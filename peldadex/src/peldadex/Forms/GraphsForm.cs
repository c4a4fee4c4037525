using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace peldadex.Forms
{
    /// <summary>
    /// The "all graphs" window: velocity, force and power of the selected repetition stacked in
    /// zgcAllGraphs (drawn by the station's second Chart). Closing only hides it; its position and
    /// size go to Config.
    /// </summary>
    public class GraphsForm : Form
    {
        public ZedGraphControl zgcAllGraphs;

        public GraphsForm()
        {
            zgcAllGraphs = new ZedGraphControl();
            zgcAllGraphs.Dock = DockStyle.Fill;
            zgcAllGraphs.Name = "zgcAllGraphs";
            Controls.Add(zgcAllGraphs);
            ClientSize = new Size(600, 700);
            Name = "GraphsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = Program.GetLngString(LanguageForm.ALL_GRAPHS_LINE);
            FormClosing += GraphsForm_FormClosing;
        }

        private void GraphsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Hide();
                e.Cancel = true;
            }

            Config.xPosFormGraphs = Location.X;
            Config.yPosFormGraphs = Location.Y;
            Config.widthSizeFormGraphs = Size.Width;
            Config.heightSizeFormGraphs = Size.Height;

            Program.SaveConfig();
        }
    }
}
