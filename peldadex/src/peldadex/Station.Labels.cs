/*
 * Lays out and drives the Station control's header, option panels, numeric inputs and unit
 * display. The table header is rebuilt in three passes: separator bars are placed at each column's
 * right edge minus the table's horizontal scroll, header labels are centered between those bars,
 * and then the bars are stretched vertically. Because labels read the bars' X positions, that
 * order must hold, and the whole layout reruns on every horizontal scroll. Numeric-input and
 * option-button handlers persist changes through StoreSettings. Circuit-training state
 * (isCircTrain, circTrainTime) is shared between the toggle, the timer tick and the history
 * opener. UpdateUnits recomputes the display multipliers before refilling the table.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GALROTRA.Ports;
using XPTable.Events;
using XPTable.Models;

using GALROTRA.Beast.Protocol;
using Common.Logging;
using System.Linq;
using GALROTRA.Reports;
using peldadex.Classes;
using System.Data.SQLite;
using System.Management;


namespace peldadex
{
    public partial class Station : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Recomputes every header, bar and option-button position from current panel widths,
        /// column edges and scroll offset; it reads existing Y values for most controls and only
        /// overwrites the coordinates shown.
        /// </summary>
        private void UpdateXPTableHeaderLabels()
        {
            Point NewLocation;
            Size NewSize;

            // Offsets for the mirrored button pairs. Since rbs_off is -3, subtracting it adds 3:
            // with panel width 300 and button width 100, the left button gets X = 150 - 100 + 3 =
            // 53 (right edge 153) and its partner gets X = 150 + 9 = 159, leaving a 6 px gap just
            // right of center.
            int ogp_off = 0;
            int rbs_off = -3;
            int rbs_off2 = 9;

            // label1 spans alphaGradientPanel1 with a 2 px margin on each side (X = 2, width =
            // panel width - 4).
            NewLocation = this.label1.Location;
            NewLocation.X = 2;
            label1.Location = NewLocation;

            NewSize = this.label1.Size;
            NewSize.Width = this.alphaGradientPanel1.Width - 4;
            label1.Size = NewSize;


            // lblLineReps gets the same 2 px margins, but its width comes from agpBasePanel, not
            // alphaGradientPanel1.
            NewLocation = this.lblLineReps.Location;
            NewLocation.X = 2;
            lblLineReps.Location = NewLocation;

            NewSize = this.lblLineReps.Size;
            NewSize.Width = this.agpBasePanel.Width - 4;
            lblLineReps.Size = NewSize;



            // Each pair of option buttons is mirrored about the panel's horizontal center. Only X
            // changes, so each pair keeps the Y of its left button.
            NewSize = this.alphaGradientPanel1.Size;
            NewLocation = this.rbShowAVGPower.Location;
            NewLocation.X = NewSize.Width / 2 - this.rbShowAVGPower.Size.Width - rbs_off + ogp_off;
            this.rbShowAVGPower.Location = NewLocation;
            NewLocation.X = NewSize.Width / 2 + rbs_off2 + ogp_off;
            this.rbShowAVGVelocity.Location = NewLocation;

            // NewLocation is reloaded from the next left button so the pair uses that button's own
            // row Y; the right partner reuses the same Y.
            NewLocation = this.rbShowAVGPowerPartial.Location;
            NewLocation.X = NewSize.Width / 2 - this.rbShowAVGPowerPartial.Size.Width - rbs_off + ogp_off;
            this.rbShowAVGPowerPartial.Location = NewLocation;
            NewLocation.X = NewSize.Width / 2 + rbs_off2 + ogp_off;
            this.rbShowPeakVelocity.Location = NewLocation;

            NewLocation = this.rbShowPeakPower.Location;
            NewLocation.X = NewSize.Width / 2 - this.rbShowPeakPower.Size.Width - rbs_off + ogp_off;
            this.rbShowPeakPower.Location = NewLocation;
            NewLocation.X = NewSize.Width / 2 + rbs_off2 + ogp_off;
            this.rbShowPeakForce.Location = NewLocation;



            // The second panel uses the same centered-pair layout, measured against
            // agpPersonalInfoCombo's width; the check boxes chbEccVel/chbRestTime form the last
            // pair.
            NewSize = this.agpPersonalInfoCombo.Size;
            NewLocation = this.rbAvgPower.Location;
            NewLocation.X = NewSize.Width / 2 - this.rbAvgPower.Size.Width - rbs_off + ogp_off;
            this.rbAvgPower.Location = NewLocation;
            NewLocation.X = NewSize.Width / 2 + rbs_off2 + ogp_off;
            this.rbAvgVelocity.Location = NewLocation;

            NewLocation = this.rbPartialAvgPower.Location;
            NewLocation.X = NewSize.Width / 2 - this.rbPartialAvgPower.Size.Width - rbs_off + ogp_off;
            this.rbPartialAvgPower.Location = NewLocation;
            NewLocation.X = NewSize.Width / 2 + rbs_off2 + ogp_off;
            this.rbPeakVelocity.Location = NewLocation;

            NewLocation = this.rbPeakPower.Location;
            NewLocation.X = NewSize.Width / 2 - this.rbPeakPower.Size.Width - rbs_off + ogp_off;
            this.rbPeakPower.Location = NewLocation;
            NewLocation.X = NewSize.Width / 2 + rbs_off2 + ogp_off;
            this.rbPeakForce.Location = NewLocation;

            NewLocation = this.chbEccVel.Location;
            NewLocation.X = NewSize.Width / 2 - this.chbEccVel.Size.Width - rbs_off + ogp_off;
            this.chbEccVel.Location = NewLocation;
            NewLocation.X = NewSize.Width / 2 + rbs_off2 + ogp_off;
            this.chbRestTime.Location = NewLocation;



            // The graph fills the space left of the table with a 1 px gap and reaches down to the
            // control's bottom. Example: table at X 400, graph at X 10 and Y 50, control height
            // 500 gives a 389 x 450 graph.
            this.zgcOneGraph.Size = new System.Drawing.Size(XPtabulka.Location.X - zgcOneGraph.Location.X - 1, Height - zgcOneGraph.Location.Y);

            NewLocation = this.rbDisplacement.Location;
            NewLocation.X = 2;
            // Depends on the graph height set just above: rbDisplacement sits 2 px above the
            // graph's bottom-left corner, and rbTime is placed directly to its right on the same
            // row.
            NewLocation.Y = this.zgcOneGraph.Size.Height - this.rbDisplacement.Height - 2;
            this.rbDisplacement.Location = NewLocation;
            NewLocation.X = this.rbDisplacement.Width + 2;
            this.rbTime.Location = NewLocation;

            //Table

            NewLocation = this.XPtabulka.Location;
            // The header panel is pinned to the top of the control at the table's X, and its width
            // matches the table so it covers exactly the table's columns.
            NewLocation.Y = 0;
            this.agpTableHeader.Location = NewLocation;

            NewSize = this.XPtabulka.Size;
            NewSize.Height = this.agpTableHeader.Height;
            this.agpTableHeader.Size = NewSize;

            NewLocation = this.bar1.Location;
            // Every bar X is a column's right edge minus the horizontal scroll value, so
            // separators move with scrolled columns. Example: column right edge 120 and scroll 40
            // put the bar at X 80. Y is carried over from bar1 here but is rewritten for every bar
            // further down.
            NewLocation.X = this.txcOrderNo.Right - XPtabulka.hScrollBar.Value;
            bar1.Location = NewLocation;

            NewLocation.X = this.tcxLoad.Right - XPtabulka.hScrollBar.Value;
            bar2.Location = NewLocation;

            NewLocation.X = this.txcDisplacement.Right - XPtabulka.hScrollBar.Value;
            bar3.Location = NewLocation;

            NewLocation.X = this.txcAveragePower.Right - XPtabulka.hScrollBar.Value;
            bar4.Location = NewLocation;

            NewLocation.X = this.txcAverageVelocity.Right - XPtabulka.hScrollBar.Value;
            bar5.Location = NewLocation;

            NewLocation.X = this.pbcAveragePowerPercent.Right - XPtabulka.hScrollBar.Value;
            bar6.Location = NewLocation;

            NewLocation.X = this.txcPeakPower.Right - XPtabulka.hScrollBar.Value;
            bar7.Location = NewLocation;

            NewLocation.X = this.pgcPeakPowerPercent.Right - XPtabulka.hScrollBar.Value;
            bar8.Location = NewLocation;

            NewLocation.X = this.txcPeakVelocity.Right - XPtabulka.hScrollBar.Value;
            bar9.Location = NewLocation;

            NewLocation.X = this.pgcPeakVelocityPercent.Right - XPtabulka.hScrollBar.Value;
            bar10.Location = NewLocation;

            NewLocation.X = this.txcPartialAveragePower.Right - XPtabulka.hScrollBar.Value;
            bar11.Location = NewLocation;

            NewLocation.X = this.pgcPartialAveragePowerPercent.Right -  XPtabulka.hScrollBar.Value;
            bar12.Location = NewLocation;

            NewLocation.X = this.txcPartialPeakForce.Right - XPtabulka.hScrollBar.Value;
            bar13.Location = NewLocation;

            NewLocation.X = this.pgcPartialPeakForcePercent.Right - XPtabulka.hScrollBar.Value;
            bar14.Location = NewLocation;



            //headers
            CenterLabel(ref lblNoT, 0, bar1.Location.X);

            // Each header caption and unit label is centered between the bars on either side of
            // its column; the first column runs from 0 to bar1.
            CenterLabel(ref lblLoadT, bar1.Location.X, bar2.Location.X);
            CenterLabel(ref lblLoadUnitT, bar1.Location.X, bar2.Location.X);

            CenterLabel(ref lblDisplacement1T, bar2.Location.X, bar3.Location.X);
            CenterLabel(ref lblDisplacement2T, bar2.Location.X, bar3.Location.X);
            CenterLabel(ref lblDisplacementUnitT, bar2.Location.X, bar3.Location.X);

            CenterLabel(ref lblAveragePowerT, bar3.Location.X, bar4.Location.X);
            CenterLabel(ref lblAveragePowerUnitT, bar3.Location.X, bar4.Location.X);

            CenterLabel(ref lblAverageVelocityT, bar4.Location.X, bar5.Location.X);
            CenterLabel(ref lblAverageVelocityUnitT, bar4.Location.X, bar5.Location.X);

            CenterLabel(ref lblBestRep1T, bar5.Location.X, bar6.Location.X);



            CenterLabel(ref lblPowerT, bar6.Location.X, bar7.Location.X);
            CenterLabel(ref lblPeakPowerUnitT, bar6.Location.X, bar7.Location.X);

            CenterLabel(ref lblBestRep2T, bar7.Location.X, bar8.Location.X);

            CenterLabel(ref lPeakVelT, bar8.Location.X, bar9.Location.X);
            CenterLabel(ref lblPeakVelUnitT, bar8.Location.X, bar9.Location.X);

            CenterLabel(ref lBestVelPeakT, bar9.Location.X, bar10.Location.X);



            CenterLabel(ref lPartialAVGPowerT_UP, bar10.Location.X, bar11.Location.X);
            CenterLabel(ref lPartialAVGPowerT_Down, bar10.Location.X, bar11.Location.X);
            CenterLabel(ref lblPartialPowerUnitT, bar10.Location.X, bar11.Location.X);

            CenterLabel(ref lAVGPartPowePerT, bar11.Location.X, bar12.Location.X);

            CenterLabel(ref lPeakForceT_Up, bar12.Location.X, bar13.Location.X);
            CenterLabel(ref lPeakForceT_Down, bar12.Location.X, bar13.Location.X);
            CenterLabel(ref lblPartialForceUnitT, bar12.Location.X, bar13.Location.X);

            CenterLabel(ref lPeakForPerT, bar13.Location.X, bar14.Location.X);

            // lblBestRep5T shares the bar13–bar14 span with lPeakForPerT, so both end up centered
            // in the same column.
            CenterLabel(ref lblBestRep5T, bar13.Location.X, bar14.Location.X);

            // The last column has no closing bar, so it is centered between bar14 and the header
            // panel's right edge.
            CenterLabel(ref lEccentrT, bar14.Location.X, agpTableHeader.Size.Width);
            CenterLabel(ref lEccVelT, bar14.Location.X, agpTableHeader.Size.Width);
            CenterLabel(ref lblEccVelUnitT, bar14.Location.X, agpTableHeader.Size.Width);

            //ReportLabels (center)
            CenterLabel(ref lblAverageValues, bar3.Location.X, bar6.Location.X);
            // Group captions span several columns: average values run from bar3 to bar6, peak
            // values from bar6 to bar10 and partial values from bar10 to bar14.
            CenterLabel(ref lblPeakValues, bar6.Location.X, bar10.Location.X);
            CenterLabel(ref lblPartialValuesT, bar10.Location.X, bar14.Location.X);

            //bars

            NewLocation = bar1.Location;
            // The group-boundary bars (1, 2, 3, 6, 10 and 14) run the full header height from Y 0.
            NewSize = bar1.Size;
            NewLocation.Y = 0;
            NewSize.Height = agpTableHeader.Height;
            bar1.Location = NewLocation;
            bar1.Size = NewSize;

            NewLocation = bar2.Location;
            NewSize = bar2.Size;
            NewLocation.Y = 0;
            NewSize.Height = agpTableHeader.Height;
            bar2.Location = NewLocation;
            bar2.Size = NewSize;

            NewLocation = bar3.Location;
            NewSize = bar3.Size;
            NewLocation.Y = 0;
            NewSize.Height = agpTableHeader.Height;
            bar3.Location = NewLocation;
            bar3.Size = NewSize;

            NewLocation = bar6.Location;
            NewSize = bar6.Size;
            NewLocation.Y = 0;
            NewSize.Height = agpTableHeader.Height;
            bar6.Location = NewLocation;
            bar6.Size = NewSize;

            NewLocation = bar10.Location;
            NewSize = bar10.Size;
            NewLocation.Y = 0;
            NewSize.Height = agpTableHeader.Height;
            bar10.Location = NewLocation;
            bar10.Size = NewSize;

            NewLocation = bar14.Location;
            NewSize = bar14.Size;
            NewLocation.Y = 0;
            NewSize.Height = agpTableHeader.Height;
            bar14.Location = NewLocation;
            bar14.Size = NewSize;

            //lines

            NewLocation = lblLineHeader1.Location;
            // lblLineHeader1 is a horizontal rule from bar3 to bar14, under the group captions and
            // over the per-column captions.
            NewLocation.X = bar3.Location.X;
            lblLineHeader1.Location = NewLocation;

            NewSize = lblLineHeader1.Size;
            NewSize.Width = bar14.Location.X - bar3.Location.X;
            lblLineHeader1.Size = NewSize;

            NewLocation = bar4.Location;
            NewSize = bar4.Size;
            // The inner bars start at the rule's Y and run to the header bottom, so they split
            // columns only below the group captions. Example: header height 60 and rule Y 25 give
            // a bar height of 35.
            NewLocation.Y = lblLineHeader1.Location.Y;
            NewSize.Height = agpTableHeader.Height - NewLocation.Y;
            bar4.Location = NewLocation;
            bar4.Size = NewSize;

            NewLocation = bar5.Location;
            NewSize = bar5.Size;
            NewLocation.Y = lblLineHeader1.Location.Y;
            NewSize.Height = agpTableHeader.Height - NewLocation.Y;
            bar5.Location = NewLocation;
            bar5.Size = NewSize;

            NewLocation = bar7.Location;
            NewSize = bar7.Size;
            NewLocation.Y = lblLineHeader1.Location.Y;
            NewSize.Height = agpTableHeader.Height - NewLocation.Y;
            bar7.Location = NewLocation;
            bar7.Size = NewSize;

            NewLocation = bar8.Location;
            NewSize = bar8.Size;
            NewLocation.Y = lblLineHeader1.Location.Y;
            NewSize.Height = agpTableHeader.Height - NewLocation.Y;
            bar8.Location = NewLocation;
            bar8.Size = NewSize;

            NewLocation = bar9.Location;
            NewSize = bar9.Size;
            NewLocation.Y = lblLineHeader1.Location.Y;
            NewSize.Height = agpTableHeader.Height - NewLocation.Y;
            bar9.Location = NewLocation;
            bar9.Size = NewSize;

            NewLocation = bar11.Location;
            NewSize = bar11.Size;
            NewLocation.Y = lblLineHeader1.Location.Y;
            NewSize.Height = agpTableHeader.Height - NewLocation.Y;
            bar11.Location = NewLocation;
            bar11.Size = NewSize;

            NewLocation = bar12.Location;
            NewSize = bar12.Size;
            NewLocation.Y = lblLineHeader1.Location.Y;
            NewSize.Height = agpTableHeader.Height - NewLocation.Y;
            bar12.Location = NewLocation;
            bar12.Size = NewSize;

            NewLocation = bar13.Location;
            NewSize = bar13.Size;
            NewLocation.Y = lblLineHeader1.Location.Y;
            NewSize.Height = agpTableHeader.Height - NewLocation.Y;
            bar13.Location = NewLocation;
            bar13.Size = NewSize;
        }

        /// <summary>
        /// Moves the label so its center sits at the midpoint of [pointLX, pointRX], using integer
        /// division; Y is kept. Example: L 80, R 160, width 30 gives X = 40 + 80 - 15 = 105, so the
        /// label spans 105–135 around 120.
        /// </summary>
        public void CenterLabel(ref Label mLabel,int pointLX, int pointRX)
        {
            Point newPos;

            newPos = mLabel.Location;
            newPos.X = ((pointRX - pointLX) / 2) + pointLX - mLabel.Size.Width / 2;

            mLabel.Location = newPos;
        }

        private void rbLed_Click(object sender, System.EventArgs e)
        {
            // All LED option clicks share this one action.
            rbLedAction();
        }

        private void rbLedAction()
        {
            // With the protocol closed nothing is sent and settings are not stored. Otherwise the
            // first checked button, tested in the order below, picks the LED routine, and
            // StoreSettings runs even if none is checked.
            if (!protocol.IsOpen) return;
            if (rbAvgPower.Checked)
                LedAveragePower();
            else if (rbPartialAvgPower.Checked)
                LedPartialAveragePower();
            else if (rbPeakPower.Checked)
                LedPeakPower();
            else if (rbAvgVelocity.Checked)
                LedAverageVelocity();
            else if (rbPeakVelocity.Checked)
                LedPeakVelocity();
            else if (rbPeakForce.Checked)
                LedPeakForce();

            StoreSettings();
            return;
        }

        private void StoreSettings_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Keeps the audio limits apart by at least 1: a min of 20 forces the max's Minimum to
            // 21, and a max of 80 caps the min's Maximum at 79.
            nudAudioMax.Minimum = nudAudioMin.Value + 1;
            nudAudioMin.Maximum = nudAudioMax.Value - 1;

            // Stops timerNUD before storing settings, then copies the partial-range percent into
            // PartialRangePercent.
            timerNUD.Stop();
            StoreSettings();
            PartialRangePercent = (int)nudPartialPercent.Value;
        }

        private void StoreSettingsRestTimeEccVel_Click(object sender, System.EventArgs e)
        {
            StoreSettings();
        }

        private void nudPartialPercent_MouseWheel(object sender, System.EventArgs e)
        {
            // The wheel event arrives as EventArgs, so it is cast to MouseEventArgs; the cast
            // throws if the handler is wired to another event type.
            var EvArgs = (MouseEventArgs)e;

            // PartialRangePercent takes the value that NUD_MouseWheel stored, not the control's
            // final corrected value.
            PartialRangePercent = (int)NUD_MouseWheel(ref nudPartialPercent, EvArgs);
        }

        private void nudFilter_MouseWheel(object sender, System.EventArgs e)
        {
            var EvArgs = (MouseEventArgs)e;

            NUD_MouseWheel(ref nudFilter, EvArgs);
        }


        private void nudAudioMax_MouseWheel(object sender, System.EventArgs e)
        {
            var EvArgs = (MouseEventArgs)e;

            NUD_MouseWheel(ref nudAudioMax, EvArgs);
        }

        private void nudVBTUp_MouseWheel(object sender, System.EventArgs e)
        {
            var EvArgs = (MouseEventArgs)e;

            NUD_MouseWheel(ref nudVBTUp, EvArgs);
        }


        private void nudAudioMin_MouseWheel(object sender, System.EventArgs e)
        {
            var EvArgs = (MouseEventArgs)e;

            NUD_MouseWheel(ref nudAudioMin, EvArgs);
        }

        private void nudVBTDown_MouseWheel(object sender, System.EventArgs e)
        {
            var EvArgs = (MouseEventArgs)e;

            NUD_MouseWheel(ref nudVBTDown, EvArgs);
        }


        private void nudLoad_MouseWheel(object sender, System.EventArgs e)
        {
            var EvArgs = (MouseEventArgs)e;

            NUD_MouseWheel(ref nudLoad, EvArgs);
        }

        private void nudTargetVel_MouseWheel(object sender, System.EventArgs e)
        {
            var EvArgs = (MouseEventArgs)e;

            NUD_MouseWheel(ref nudTargetVel, EvArgs);
        }

        /// <summary>
        /// Applies a wheel step, stores settings, then sets the value once more and returns the
        /// first (stored) value.
        /// </summary>
        private decimal NUD_MouseWheel(ref NumericUpDown myNud, MouseEventArgs mea)
        {
            // The step is Delta × Increment / 12. Example: value 50, Increment 1, Delta 120 (one
            // notch) gives 60.
            decimal valueToSet = myNud.Value + (decimal)(mea.Delta * (double)myNud.Increment / 12);

            // Clamping is required because assigning a NumericUpDown Value outside
            // Minimum..Maximum throws.
            if (valueToSet > myNud.Maximum)
                valueToSet = myNud.Maximum;

            if (valueToSet < myNud.Minimum)
                valueToSet = myNud.Minimum;

            myNud.Value = valueToSet;

            // Settings are saved while the control still holds valueToSet.
            StoreSettings();

            // Subtracts notches × Increment × the system scroll-line count. Continuing the example
            // with 3 scroll lines: 60 - 120 × 1 / 120 × 3 = 57, clamped the same way before it is
            // assigned.
            decimal valueToCorrect = myNud.Value - mea.Delta * myNud.Increment / 120 * SystemInformation.MouseWheelScrollLines;

            if (valueToCorrect > myNud.Maximum)
                valueToCorrect = myNud.Maximum;

            if (valueToCorrect < myNud.Minimum)
                valueToCorrect = myNud.Minimum;

            myNud.Value = valueToCorrect;

            return valueToSet;
        }


        private void label6_Click(object sender, EventArgs e)
        {
            // The note label's click shows the existing noteForm instance.
            noteForm.Show();
        }


        private void XPtabulka_HScrollChanged(object sender, EventArgs e)
        {
            // Audio limit lines are redrawn first, then the header is re-laid out so the bars
            // track the scrolled columns.
            BlueMaxRedMinAudioLines();
            UpdateXPTableHeaderLabels();
        }

        private void lCircTrain_Click(object sender, System.EventArgs e)
        {
            // The competition table is cleared before the mode flips; the leaderboard label's
            // visibility then follows the new state.
            MainForm.mainForm.competitionForm.ClearTable();
            CircTrain(!isCircTrain);
            if (isCircTrain)
                lLeaderboard.Visible = true;
            else
                lLeaderboard.Visible = false;
        }

        /// <summary>
        /// circTrainTime is reset on both entry and exit, so the timer always measures from the
        /// latest toggle. Entering shows the competition form, calls DeleteReps(false, false) and
        /// locks sport, exercise and picture selection; leaving hides the form and elapsed time and
        /// unlocks them.
        /// </summary>
        public void CircTrain(bool isCircTrainIn)
        {
            isCircTrain = isCircTrainIn;
            circTrainTime = DateTime.Now;
            if (isCircTrain)
            {
                MainForm.mainForm.competitionForm.Show();
                DeleteReps(false, false);
                lCircTrain.ImageIndex = 1;
                cmbSport.Enabled = cmbExcersise.Enabled = pictureGroup.Enabled = pictureExercise.Enabled = false;
            }
            else
            {
                MainForm.mainForm.competitionForm.Hide();
                lCircTrain.ImageIndex = 0;
                lblCircTime.Visible = false;
                cmbSport.Enabled = cmbExcersise.Enabled = pictureGroup.Enabled = pictureExercise.Enabled = true;
            }
        }

        private void lPersonHistory_Click(object sender, EventArgs e)
        {
            // Circuit-training mode is switched off before the history opens.
            CircTrain(false);
            OpenPersonHistory();
        }

        public void OpenPersonHistory()
        {
            // Any failure in building the path, creating folders or opening the file is logged and
            // shown in a message.
            try
            {
                // The history folder is built from the current trainee, exercise and sport combo
                // texts.
                string mPersonName = cmbTrainee.Text;
                string mExerciseName = cmbExcersise.Text;
                string mSportName = cmbSport.Text;
                string finalDir = FilePELDADEX.GetSubDirPath(mSportName, mExerciseName, mPersonName);
                DirectoryPELDADEX Directory = new DirectoryPELDADEX(Config.C_DATA_STORE_PATH);
                // Each level of the relative path is created cumulatively. Example: "A\B\C"
                // creates "A\", then "A\B\", then "A\B\C\" under the data store path.
                string[] strArray = finalDir.Split('\\');
                string mStr = "";
                for (int i = 0; i < strArray.Length; i++)
                {
                    mStr += strArray[i] + '\\';
                    Directory.CreateSubDir(mStr);//Create subfolder if not exist
                }

                // Opens the person's folder under the data store, passing false as OpenFile's
                // second argument.
                OpenFile(Config.C_DATA_STORE_PATH + '\\' + finalDir, false);
            }
            catch (Exception ex)
            {
                LOG.Warn(ex);
                MessageBox.Show("Unable to open the history. For detail see the error log file.");
            }
        }

        private void timerCircTrain_Tick(object sender, EventArgs e)
        {
            if (isCircTrain)
            {
                // Elapsed time since the last toggle. "hh" formats only the TimeSpan's Hours
                // component, so whole days are not shown.
                TimeSpan mTS = DateTime.Now - circTrainTime;
                lblCircTime.Text = mTS.ToString(@"hh\:mm\:ss");
            }
        }

        private void XPtabulka_RowRemoved(object sender, XPTable.Events.TableModelEventArgs e)
        {
            // An empty table disables reporting and sets m_refRowNumber to -1 to mark that no
            // reference row is chosen. Otherwise newReps is set to 1 and saving is enabled.
            if (XPtabulka.TableModel.Rows.Count < 1)//if is it last rep, disable report button 
            {
                MainForm.mainForm.EnableReportButton(true, false);
                m_refRowNumber = -1;
            }
            else
            {
                newReps = 1;
                MainForm.mainForm.EnableSaveButton(true, true);
            }
        }

        private void XPtabulka_RowAdded(object sender, XPTable.Events.TableModelEventArgs e)
        {
            // Any added row enables reporting and calls SetRowGraphRefCheck(true).
            MainForm.mainForm.EnableReportButton(true, true);
            SetRowGraphRefCheck(true);
        }

        private void timerConnect_Tick(object sender, System.EventArgs e)
        {
        }

        private void XPtabulka_CellMouseDown(object sender, XPTable.Events.CellMouseEventArgs e)
        {
            // Reacts only to clicks in column 0 whose X lies within a square as wide as the cell
            // is tall, at the cell's left edge.
            if ((e.CellPos.Column == 0) && (e.X <= e.CellRect.Height))
            {
                // SetRowGraphRefCheck(false) runs before only the clicked row is checked; the row
                // index becomes m_refRowNumber and the selection-change logic runs for it.
                SetRowGraphRefCheck(false);
                XPtabulka.TableModel.Rows[e.CellPos.Row].Cells[0].Checked = true;
                m_refRowNumber = e.CellPos.Row;
                AfterSelectedXPTabulkaItemChanged(e.CellPos.Row);
            }

        }


        /// <summary>
        /// Each unit group starts from its metric default, then each checked admin radio button
        /// overrides it, so a later checked button wins.
        /// </summary>
        public void UpdateUnits()
        {
            loadUnitMlt = 1.0;
            loadUnitStrFull = "[kg]";
            loadUnitStrShort = "kg";
            if (MainForm.mainForm.adminCenterForm.rbLoadKg.Checked)
            {
                loadUnitMlt = 1.0;
                loadUnitStrFull = "[kg]";
                loadUnitStrShort = "kg";
            }
            if (MainForm.mainForm.adminCenterForm.rbLoadLbs.Checked)
            {
                // The lbs multiplier applies only when myMC_LoadUnits is KG; otherwise the label
                // says lbs but the multiplier stays 1. Example: 100 kg × 2.20462 = 220.462 lbs.
                if (myMC_LoadUnits == E_MC_LoadUnits.E_MC_LoadUnits_KG)
                {
                    loadUnitMlt = 2.20462;
                }
                loadUnitStrFull = "[lbs]";
                loadUnitStrShort = "lbs";
            }
            lblLoadUnitT.Text = loadUnitStrFull;
            label4.Text = loadUnitStrFull;


            // The metric length default is 1000, so values are shown in millimetres rather than
            // metres.
            lenghtUnitMlt = 1000.0;
            lenghtUnitStr = "[mm]";
            if (MainForm.mainForm.adminCenterForm.rbDistM.Checked)
            {
                lenghtUnitMlt = 1000.0;
                lenghtUnitStr = "[mm]";
            }
            if (MainForm.mainForm.adminCenterForm.rbDistFt.Checked)
            {
                lenghtUnitMlt = 3.2808399;
                lenghtUnitStr = "[ft]";
            }
            if (MainForm.mainForm.adminCenterForm.rbDistInch.Checked)
            {
                lenghtUnitMlt = 39.3700787;
                lenghtUnitStr = "[in]";
            }

            lblDisplacementUnitT.Text = lenghtUnitStr;

            velUnitMlt = 1.0;
            velUnitStr = "[m/s]";
            if (MainForm.mainForm.adminCenterForm.rbVelMS.Checked)
            {
                velUnitMlt = 1.0;
                velUnitStr = "[m/s]";
            }
            if (MainForm.mainForm.adminCenterForm.rbVelFtS.Checked)
            {
                velUnitMlt = 3.28084;
                velUnitStr = "[ft/s]";
            }
            if (MainForm.mainForm.adminCenterForm.rbVelInchS.Checked)
            {
                velUnitMlt = 39.3701;
                velUnitStr = "[in/s]";
            }
            lblAverageVelocityUnitT.Text = lblPeakVelUnitT.Text = lblEccVelUnitT.Text = velUnitStr;


            forceUnitMlt = 1.0;
            forceUnitStr = "[N]";
            if (MainForm.mainForm.adminCenterForm.rbForceN.Checked)
            {
                forceUnitMlt = 1.0;
                forceUnitStr = "[N]";
            }
            if (MainForm.mainForm.adminCenterForm.rbForceLbf.Checked)
            {
                forceUnitMlt = 0.224808942443;
                forceUnitStr = "[lbf]";
            }
            lblPartialForceUnitT.Text = forceUnitStr;



            powerUnitMlt = 1.0;
            powerUnitStr = "[W]";
            if (MainForm.mainForm.adminCenterForm.rbPowerW.Checked)
            {
                powerUnitMlt = 1.0;
                powerUnitStr = "[W]";
            }
            if (MainForm.mainForm.adminCenterForm.rbPowerLbfFtS.Checked)
            {
                // The power factor is the lbf factor times the ft factor: 0.224808942443 ×
                // 3.2808399 ≈ 0.7376, so 100 W displays as about 73.76.
                powerUnitMlt = 1 * 0.224808942443 * 3.2808399;
                powerUnitStr = "[lbf.ft/s]";
            }
            lblAveragePowerUnitT.Text = lblPeakPowerUnitT.Text = lblPartialPowerUnitT.Text = powerUnitStr;



            // With the multipliers set, the competition form and table captions are updated, the
            // table is refilled, and the previously selected row is reselected and re-applied so
            // the display shows converted values.
            MainForm.mainForm.competitionForm.UpdateUnits();
            UpdateLabelsUnitsInTable();
            int selectedRowIndex = GetTableSelectedIndex(XPtabulka);
            FillXPTable();
            XPTableModel.SelectRow(selectedRowIndex);
            AfterSelectedXPTabulkaItemChanged(selectedRowIndex);
            ActiveLabelsOnDisplay(this.rbShowAVGPower);

        }

        private void Station_Load(object sender, EventArgs e)
        {
            // Running UpdateUnits on load makes the first display use the configured units.
            UpdateUnits();
        }

        /// <summary>
        /// Reassigns every visible caption from the language table; some controls are set twice,
        /// and the later assignment wins.
        /// </summary>
        public void UpdateLanguage()
        {
            lblMicrocomputerSetup.Text = Program.GetLngString(LanguageForm.QUATALIX_UNIT_SETUP_LINE);
            lblSportCmb.Text = Program.GetLngString(LanguageForm.GROUP_LINE);
            lblGroupLbl.Text = Program.GetLngString(LanguageForm.GROUP_LINE);
            lblExerciseCmb.Text = Program.GetLngString(LanguageForm.EXERCISE_LINE);
            lblexerciseLbl.Text = Program.GetLngString(LanguageForm.EXERCISE_LINE);
            lblNameCmb.Text = Program.GetLngString(LanguageForm.PERSON_LINE);
            lblPersonLbl.Text = Program.GetLngString(LanguageForm.PERSON_LINE);


            label6.Text = Program.GetLngString(LanguageForm.NOTE_LINE);
            lblAddPerson.Text = Program.GetLngString(LanguageForm.ADD_PERSON_LINE);
            lPersonHistory.Text = Program.GetLngString(LanguageForm.OPEN_PERSON_LINE);

            rbShowAVGPower.Text = Program.GetLngString(LanguageForm.AVG_POWER_LINE);
            rbShowAVGPowerPartial.Text = Program.GetLngString(LanguageForm.PART_AVG_POWER_LINE);
            rbShowPeakPower.Text = Program.GetLngString(LanguageForm.PEAK_POWER_LINE);
            rbShowAVGVelocity.Text = Program.GetLngString(LanguageForm.AVG_VELOCITY_LINE);
            rbShowPeakVelocity.Text = Program.GetLngString(LanguageForm.PEAK_VELOCITY_LINE);
            rbShowPeakForce.Text = Program.GetLngString(LanguageForm.PEAK_FORCE_LINE);
            lblRepNo1.Text = Program.GetLngString(LanguageForm.REP_HASH_LINE);

            lblMicrocomputerSetup.Text = Program.GetLngString(LanguageForm.QUATALIX_UNIT_SETUP_LINE);


            rbAvgPower.Text = Program.GetLngString(LanguageForm.AVG_POWER_LINE);
            rbAvgVelocity.Text = Program.GetLngString(LanguageForm.AVG_VELOCITY_LINE);

            rbPartialAvgPower.Text = Program.GetLngString(LanguageForm.PARTIAL_AVG_POWER_LINE);
            rbPeakPower.Text = Program.GetLngString(LanguageForm.PEAK_POWER_LINE);

            rbPeakVelocity.Text = Program.GetLngString(LanguageForm.PEAK_VELOCITY_LINE);
            rbPeakForce.Text = Program.GetLngString(LanguageForm.PEAK_FORCE_LINE);

            chbEccVel.Text = Program.GetLngString(LanguageForm.ECCENTRIC_VELOCITY_LINE);
            chbRestTime.Text = Program.GetLngString(LanguageForm.REST_TIME_LINE);

            lAudioLim.Text = Program.GetLngString(LanguageForm.AUDIO_LIMITS_LINE);
            lblMax.Text = Program.GetLngString(LanguageForm.MAX_LINE);
            lblMin.Text = Program.GetLngString(LanguageForm.MIN_LINE);
            lblLoad.Text = Program.GetLngString(LanguageForm.LOAD_LINE);
            lblFilter.Text = Program.GetLngString(LanguageForm.FILTER_LINE);

            lblPartialPercent.Text = Program.GetLngString(LanguageForm.PARTIAL_AVG_POWER_RANGE_LINE);



            lblDeleteAll.Text = Program.GetLngString(LanguageForm.DELETE_ALL_REPS_LINE);
            lblDeleteRep.Text = Program.GetLngString(LanguageForm.DELETE_LAST_REP_LINE);
            label5.Text = Program.GetLngString(LanguageForm.PERC_OF_BEST_LINE);


            lblNoT.Text = Program.GetLngString(LanguageForm.NUM_ABR_LINE);
            lblLoadT.Text = Program.GetLngString(LanguageForm.LOAD_LINE);
            lblDisplacement1T.Text = Program.GetLngString(LanguageForm.DISPLACEMENT1_LINE);
            lblDisplacement2T.Text = Program.GetLngString(LanguageForm.DISPLACEMENT2_LINE);
            lblAveragePowerT.Text = Program.GetLngString(LanguageForm.POWER_LINE);
            lblAverageValues.Text = Program.GetLngString(LanguageForm.AVERAGE_VALUES_LINE);
            lblAverageVelocityT.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE);
            lblPeakValues.Text = Program.GetLngString(LanguageForm.PEAK_VALUES_LINE);
            lblPowerT.Text = Program.GetLngString(LanguageForm.POWER_LINE);
            lPeakVelT.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE);
            lblPartialValuesT.Text = Program.GetLngString(LanguageForm.PARTIAL_VALUES_LINE);
            lPartialAVGPowerT_UP.Text = Program.GetLngString(LanguageForm.AVG_LINE);
            lPartialAVGPowerT_Down.Text = Program.GetLngString(LanguageForm.POWER_LINE);
            lPeakForceT_Up.Text = Program.GetLngString(LanguageForm.PEAK_LINE);
            lPeakForceT_Down.Text = Program.GetLngString(LanguageForm.FORCE_LINE);
            lEccentrT.Text = Program.GetLngString(LanguageForm.ECCENTRIC_LINE);
            lEccVelT.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE);

            label7.Text = Program.GetLngString(LanguageForm.AVERAGE_POWER_LINE);
            lblAverageVelocityT.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE);
            lEccVelT.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE);
            lPeakVelT.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE);
            bVelocity.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE);
            lPeakForceT_Down.Text = Program.GetLngString(LanguageForm.FORCE_LINE);
            bForce.Text = Program.GetLngString(LanguageForm.FORCE_LINE);
            bPower.Text = Program.GetLngString(LanguageForm.POWER_LINE);

            // cbGraph is indexed 0–3, so it must already hold at least four items.
            cbGraph.Items[0] = Program.GetLngString(LanguageForm.VELOCITY_LINE);
            cbGraph.Items[1] = Program.GetLngString(LanguageForm.FORCE_LINE);
            cbGraph.Items[2] = Program.GetLngString(LanguageForm.POWER_LINE);
            cbGraph.Items[3] = Program.GetLngString(LanguageForm.VELOCITY_LINE) + " & " + Program.GetLngString(LanguageForm.POWER_LINE) + "-" + Program.GetLngString(LanguageForm.LOAD_LINE);
            bVelocityPowerLoad.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE) + " & " + Program.GetLngString(LanguageForm.POWER_LINE) + "-" + Program.GetLngString(LanguageForm.LOAD_LINE);
            buttonAllGraphs.Text = Program.GetLngString(LanguageForm.ALL_GRAPHS_LINE);


            lTargetVel.Text = Program.GetLngString(LanguageForm.TARGET_VELOCITY_LINE);

            lUnitsLoad.Text = Program.GetLngString(LanguageForm.UNITS_LINE);

        }
        private void lblNoT_MouseHover(object sender, EventArgs e)
        {
            // All header captions that share this hover handler show a tooltip chosen from the
            // sender.
            ShowTableTooltip(sender);
        }



    }
}
