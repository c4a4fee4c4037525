/*
 * Modal dialog that asks for a whole-number load. The constructor builds the controls and clamps
 * the starting value. setUnit then sets the unit caption and the highest allowed load. The result
 * is read back through GetNewLoad and the public chbAllReps.
 */
using System.Drawing;
using System.Windows.Forms;

namespace peldadex.Forms
{
    /// <summary>
    /// Asks for the load to put on the selected repetition, or on all of them (chbAllReps).
    /// </summary>
    public class FormModifyLoad : Form
    {
        public CheckBox chbAllReps;
        private NumericUpDown nudNewLoad;
        private Label lblLoad;

        public FormModifyLoad(int load)
        {
            lblLoad = new System.Windows.Forms.Label { Location = new Point(12, 15), AutoSize = true };
            nudNewLoad = new NumericUpDown { Location = new Point(150, 12), Width = 80, Minimum = 1, Maximum = 999 };
            // Setting Value outside Minimum..Maximum throws ArgumentOutOfRangeException, so the
            // load is clamped first: 0 becomes 1 and 1200 becomes 999.
            nudNewLoad.Value = System.Math.Max(1, System.Math.Min(999, load));
            chbAllReps = new CheckBox { Location = new Point(12, 45), AutoSize = true, Text = "All repetitions" };
            // Each button carries its DialogResult, so a click closes the dialog with OK or Cancel
            // when it is shown modally; AcceptButton and CancelButton map Enter and Esc to them.
            Button bOK = new Button { Location = new Point(70, 80), Text = Program.GetLngString(LanguageForm.OK_LINE), DialogResult = DialogResult.OK };
            Button bCancel = new Button { Location = new Point(155, 80), Text = "Cancel", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblLoad, nudNewLoad, chbAllReps, bOK, bCancel });
            AcceptButton = bOK;
            CancelButton = bCancel;
            ClientSize = new Size(245, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Program.GetLngString(LanguageForm.LOAD_LINE);
            // The label shows the title text without a unit until setUnit is called.
            lblLoad.Text = Text;
        }

        /// <summary>Shows the unit of the load; the highest load follows the station's (500 kg, 999 lbs).</summary>
        public void setUnit(bool isKg)
        {
            lblLoad.Text = Program.GetLngString(LanguageForm.LOAD_LINE) + (isKg ? " [kg]" : " [lbs]");
            // Lowering Maximum to 500 also brings a current value above it down, so 700 becomes
            // 500.
            nudNewLoad.Maximum = isKg ? 500 : 999;
        }

        public int GetNewLoad()
        {
            // Value is a decimal and no decimal places are allowed, so the cast gives the whole
            // number shown.
            return (int)nudNewLoad.Value;
        }
    }
}
