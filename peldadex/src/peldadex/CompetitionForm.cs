/*
 * Keeps competitors' best values in a static list shared by all instances and shows them in a
 * 13-column ListView: a name, then six pairs of a rank cell and a value cell. UpdateFromData works
 * out every rank from the current list and rebuilds all rows. UpdateUnits rescales the stored
 * values from the previous multipliers to Station's current ones, then refreshes headers and rows.
 * Closing the form by the user only hides it, and every close saves its position and size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using peldadex.Classes;

namespace peldadex
{
    /// <summary>
    /// Leaderboard of circuit training: one row per competitor with the best values and, for
    /// every value, its rank among all competitors (highest value ranks 1, equal values share a
    /// rank).
    /// </summary>
    public class CompetitionForm : Form
    {
        /// <summary>
        /// The loops below copy each entry into a local, change it, and store it back by index.
        /// </summary>
        public static List<SCompetitor> competitors = new List<SCompetitor>();

        // Multipliers the values in competitors are currently expressed in (Station's defaults).
        private static double powerMlt = 1.0, velMlt = 1.0, forceMlt = 1.0;

        private ListView lvCompetitors;

        public CompetitionForm()
        {
            lvCompetitors = new ListView();
            lvCompetitors.Dock = DockStyle.Fill;
            lvCompetitors.View = View.Details;
            lvCompetitors.FullRowSelect = true;
            lvCompetitors.GridLines = true;
            // Column 0 is the name (width 150), odd columns hold ranks (45) and even ones hold
            // values (120); for example, i=1 gets 45 and i=2 gets 120. UpdateLanguage and AddCells
            // rely on this rank-then-value layout up to index 12.
            for (int i = 0; i < 13; i++)
                lvCompetitors.Columns.Add("", i == 0 ? 150 : (i % 2 == 1 ? 45 : 120));
            Controls.Add(lvCompetitors);
            ClientSize = new System.Drawing.Size(1000, 250);
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Name = "CompetitionForm";
            FormClosing += new FormClosingEventHandler(CompetitionForm_FormClosing);
            UpdateLanguage();
        }

        public void ClearTable()
        {
            competitors.Clear();
            lvCompetitors.Items.Clear();
        }

        /// <summary>
        /// Ranks every value column into the *_Rank fields of competitors and refills the list.
        /// </summary>
        public void UpdateFromData()
        {
            lvCompetitors.BeginUpdate();
            lvCompetitors.Items.Clear();
            // Ranks compare only value fields, so writing rank fields back during the loop leaves
            // later ranks unchanged.
            for (int i = 0; i < competitors.Count; i++)
            {
                SCompetitor c = competitors[i];
                c.MAX_AVGPower_Rank = Rank(c.MAX_AVGPower, x => x.MAX_AVGPower);
                c.MAX_AVGVelocity_Rank = Rank(c.MAX_AVGVelocity, x => x.MAX_AVGVelocity);
                c.MAXPeakPower_Rank = Rank(c.MAXPeakPower, x => x.MAXPeakPower);
                c.MAXPeakVelocity_Rank = Rank(c.MAXPeakVelocity, x => x.MAXPeakVelocity);
                c.MAXAvgPartialPowCalc_Rank = Rank(c.MAXAvgPartialPowCalc, x => x.MAXAvgPartialPowCalc);
                c.MAXPeakForce_Rank = Rank(c.MAXPeakForce, x => x.MAXPeakForce);
                competitors[i] = c;

                ListViewItem item = new ListViewItem(c.NAME);
                AddCells(item, c.MAX_AVGPower_Rank, c.MAX_AVGPower.ToString("0"), c.MAX_AVGPower_Load);
                AddCells(item, c.MAX_AVGVelocity_Rank, c.MAX_AVGVelocity.ToString("0.00"), c.MAX_AVGVelocity_Load);
                AddCells(item, c.MAXPeakPower_Rank, c.MAXPeakPower.ToString("0"), c.MAXPeakPower_Load);
                AddCells(item, c.MAXPeakVelocity_Rank, c.MAXPeakVelocity.ToString("0.00"), c.MAXPeakVelocity_Load);
                AddCells(item, c.MAXAvgPartialPowCalc_Rank, c.MAXAvgPartialPowCalc.ToString("0"), c.MAXAvgPartialPowCalc_Load);
                AddCells(item, c.MAXPeakForce_Rank, c.MAXPeakForce.ToString("0"), c.MAXPeakForce_Load);
                lvCompetitors.Items.Add(item);
            }
            lvCompetitors.EndUpdate();
        }

        /// <summary>
        /// The rank is one plus the number of entries with a strictly greater value. For values 70,
        /// 70 and 50, both 70s get rank 1 and the 50 gets rank 3, so a tie skips the ranks that
        /// follow it. A NaN value compares false both ways, so it ranks 1 and lifts no one else.
        /// </summary>
        private static int Rank(double value, Func<SCompetitor, double> column)
        {
            return 1 + competitors.Count(x => column(x) > value);
        }

        private static void AddCells(ListViewItem item, int rank, string value, int load)
        {
            item.SubItems.Add(rank.ToString());
            // The load is multiplied by Station.loadUnitMlt and truncated to int before the short
            // unit is appended. For example, load 100 with multiplier 0.5 shows "(50…)".
            item.SubItems.Add(value + " (" + ((int)(load * Station.loadUnitMlt)).ToString() + Station.loadUnitStrShort + ")");
        }

        public void UpdateLanguage()
        {
            Text = Program.GetLngString(LanguageForm.LEADERBOARD_LINE);
            lvCompetitors.Columns[0].Text = Program.GetLngString(LanguageForm.NAME_LINE);
            string[] values = {
                Program.GetLngString(LanguageForm.AVERAGE_POWER_LINE) + " " + Station.powerUnitStr,
                Program.GetLngString(LanguageForm.AVERAGE_VELOCITY_LINE) + " " + Station.velUnitStr,
                Program.GetLngString(LanguageForm.PEAK_POWER_LINE) + " " + Station.powerUnitStr,
                Program.GetLngString(LanguageForm.PEAK_VELOCITY_LINE) + " " + Station.velUnitStr,
                Program.GetLngString(LanguageForm.PARTIAL_AVG_POWER_LINE) + " " + Station.powerUnitStr,
                Program.GetLngString(LanguageForm.PEAK_FORCE_LINE) + " " + Station.forceUnitStr };
            // Header i goes to column 1+2i (rank) and column 2+2i (value). This order matches the
            // AddCells calls in UpdateFromData.
            for (int i = 0; i < values.Length; i++)
            {
                lvCompetitors.Columns[1 + 2 * i].Text = Program.GetLngString(LanguageForm.RANK_LINE);
                lvCompetitors.Columns[2 + 2 * i].Text = values[i];
            }
        }

        /// <summary>
        /// Converts the stored values from the previous units into the ones Station has just
        /// selected, then refreshes headers and rows.
        /// </summary>
        public void UpdateUnits()
        {
            // Each factor is the new multiplier over the old one. With powerMlt 1.0 and a new 1.5,
            // p=1.5 and 200 becomes 300. Switching back gives p=1/1.5 and returns 200.
            double p = Station.powerUnitMlt / powerMlt, v = Station.velUnitMlt / velMlt, f = Station.forceUnitMlt / forceMlt;
            for (int i = 0; i < competitors.Count; i++)
            {
                SCompetitor c = competitors[i];
                c.MAX_AVGPower *= p;
                c.MAX_AVGVelocity *= v;
                c.MAXPeakPower *= p;
                c.MAXPeakVelocity *= v;
                c.MAXAvgPartialPowCalc *= p;
                c.MAXPeakForce *= f;
                competitors[i] = c;
            }
            // The stored bases must follow the conversion, or the next call would scale again from
            // the old base.
            powerMlt = Station.powerUnitMlt;
            velMlt = Station.velUnitMlt;
            forceMlt = Station.forceUnitMlt;
            UpdateLanguage();
            UpdateFromData();
        }

        private void CompetitionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only hides the form, so Station can show the same instance again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Hide();
                e.Cancel = true;
            }

            Config.xPosFormCompetition = Location.X;
            Config.yPosFormCompetition = Location.Y;
            Config.widthSizeFormCompetition = Size.Width;
            Config.heightSizeFormCompetition = Size.Height;

            // This runs on every close, including the user close that only hides the form, so the
            // layout is saved each time.
            Program.SaveConfig();
        }
    }
}
