/*
 * Event handlers and UI-thread helpers for one measuring station control, all reading and writing
 * the control's shared state: the sport, trainee and exercise combos, the repetition grid
 * (XPtabulka), the summary table "dtLstvTable" in dsStationValues and the per-repetition raw
 * tables in dataholder. Choosing a sport rebinds the trainee list, and choosing a trainee reloads
 * personal info and, in circuit training, the stored repetitions. Grid row N, summary row N and
 * raw table N describe the same repetition, so deletion removes all three at the same index.
 * Exports write either the summary rows or every raw sample to CSV, and the graph tooltip maps a
 * curve point back to its raw row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Globalization;
using System.Drawing;

using BlueActivity.Controls;
using ZedGraph;
using Common.Logging;
using peldadex.Classes;
using peldadex.Forms;
using Repository.Domain;
using Repository.Helpers;
using peldadex.Charting;
using XPTable.Events;
using XPTable.Models;

namespace peldadex
{
    public partial class Station : UserControl
    {

        /// <summary>
        /// Marshals itself onto the UI thread through the _setShowPeakForce delegate, then marks
        /// the peak-force radio button and its labels as the active display.
        /// </summary>
        public void SetShowPeakForce()
        {
            if (rbShowPeakForce.InvokeRequired)
            {
                rbShowPeakForce.Invoke(new _setShowPeakForce(SetShowPeakForce));
                return;
            }

            ActiveRbOnDisplay(rbShowPeakForce);
            ActiveLabelsOnDisplay(rbShowPeakForce);
        }

        /// <summary>
        /// Captures the row to reselect first, defaulting to the last row when nothing is selected,
        /// because recomputing the partial range can change the grid's selection.
        /// </summary>
        public void ChangeXAxisType(ChartPanePrototype.XAxisSwitch i_type)
        {
            int titleSelRow = this.XPtabulka.TableModel.Rows.Count - 1;
            if (this.XPtabulka.SelectedItems.Length != 0)
            {
                titleSelRow = (this.XPtabulka.SelectedItems[0]).Index;
            }

            // When called off the UI thread, the call is replayed on the UI thread, where the range
            // is recomputed and the row reselected.
            if (this.InvokeRequired)
            {
                this.Invoke(new _ChangeXAxisType(ChangeXAxisType), new object[] { i_type });
                return;
            }
            else
            {
                SetPartialRange(this.PartialRangePercent);
            }
            XPtabulka.TableModel.SelectRow(titleSelRow);
        }

        /// <summary>
        /// Identifiers kept as plain strings; nothing in these handlers reads them.
        /// </summary>
        public string VENDOR_ID { get; set; }

        public string PRODUCT_ID { get; set; }

        public double GraphDisplacement { get; set; }

        public double GraphTime { get; set; }

        public double GraphVelocity { get; set; }

        public double GraphForce { get; set; }

        public string GraphXAxisUnits { get; set; }

        /// <summary>
        /// Setter appends "0" when the value ends with '#', so "12#" is stored as "12#0" and text
        /// after the last '#' is never empty.
        /// </summary>
        public string dataStringMaxRepetion
        {
            get
            {
                return _DataStringMaxRepetion;
            }
            set
            {
                _DataStringMaxRepetion = value.EndsWith("#") ? value + "0" : value;
            }
        }

        /// <summary>
        /// Same rule as dataStringMaxRepetion: a trailing '#' gets a "0" appended on assignment.
        /// </summary>
        public string DataStringTmpRepetion
        {
            get
            {
                return _DataStringTmpRepetion;
            }
            set
            {
                _DataStringTmpRepetion = value.EndsWith("#") ? value + "0" : value;
            }
        }

        /// <summary>
        /// Disabling locks the personal info panel only when a file is loaded, while enabling
        /// always unlocks it.
        /// </summary>
        public bool IsMicromputerSetupEnabled
        {
            get
            {
                return _IsMicroSetupEnabled;
            }
            set
            {
                this._IsMicroSetupEnabled = value;

                // With no file loaded the panel keeps its current Enabled state, so the user can
                // still edit the person.
                if (!_IsMicroSetupEnabled)
                {
                    if (isFileLoaded)
                    {
                        this.agpPersonalInfo.Enabled = false;
                    }
                }
                else
                {
                    this.agpPersonalInfo.Enabled = true;
                }
            }
        }

        /// <summary>
        /// A selection that becomes empty is replaced by the last row, so the grid keeps a selected
        /// repetition for the labels and graphs.
        /// </summary>
        private void XPtabulka_SelectionChanged(Object sender, SelectionEventArgs e)
        {
            if (e.NewSelectedIndicies.Length != 0)
                AfterSelectedXPTabulkaItemChanged(int.Parse(e.NewSelectedIndicies.GetValue(0).ToString()));
            else
            {
                // Reselecting raises SelectionChanged again with a non-empty selection, which
                // takes the first branch.
                this.XPtabulka.TableModel.SelectRow(this.XPtabulka.TableModel.Rows.Count-1);
            }
        }
        
        /// <summary>
        /// Clears the group picture and label before UpdateComboTrainee refills them from the newly
        /// selected sport.
        /// </summary>
        private void cmbSport_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.pictureGroup.Image = null;
            this.lblGroup.Text = "";
            UpdateComboTrainee();
            // Mono raises no TextChanged when a list combo's selection changes.
            cmbSport_TextChanged(sender, e);
        }

        /// <summary>
        /// Stores the sport text for file paths and the chart title, then calls CircTrain(false).
        /// </summary>
        private void cmbSport_TextChanged(object sender, EventArgs e)
        {
            if (cmbSport.Text.Length > -1)
            {
                cmbSportText = cmbSport.Text;
            }
            UpdateChartTitle(0);

            CircTrain(false);
        }

        /// <summary>
        /// Order matters: unsaved repetitions are cleared and, in circuit training or on an iButton
        /// change, the current training is saved before cmbTraineeText and cmbTraineeSelItem switch
        /// to the new person, so the save still uses the previous person's fields.
        /// </summary>
        private void cmbTrainee_SelectedIndexChanged(object sender, EventArgs e)
        {
            // newReps below 1 means no new repetitions were taken, so the grid is cleared before
            // the person changes.
            if (newReps < 1)
            {
                DeleteReps(false, false);
            }

            // A manual selection clears the iButton display, and a selection driven by an iButton
            // read keeps it.
            if(!isPersonChangedByiButton) {

                SetNoiButton();
            }

            if (cmbTrainee.SelectedIndex > -1)
            {
                if (isCircTrain || isPersonChangedByiButton)
                {
                    SaveTraining(false, false, true, false);
                }
                cmbTraineeText = cmbTrainee.Text;
                cmbTraineeSelItem = (TraineeCmb)cmbTrainee.SelectedItem;
            }
            else
            {
                cmbTraineeText = "";
                cmbTraineeSelItem = null;
            }

            // The flag covers a single selection change and is reset here, so later manual picks
            // clear the iButton label again.
            isPersonChangedByiButton = false;

            RefreshPersonalInfo();

            if (cmbTrainee.SelectedIndex < 0)
                return;

            // In circuit training the new person's stored repetitions are loaded, the first row is
            // selected and the labels and both graphs are refreshed.
            if (isCircTrain)
            {
                LoadCircTrain();
                this.XPtabulka.TableModel.SelectRow(0);
                doAfterSelectedIndexChanged();
            }
        }

        private void cmbTrainee_TextChanged(object sender, EventArgs e)
        {
            UpdateChartTitle(0);
        }

        /// <summary>
        /// Rebinding the DataSource resets the combo's selection, so the previous index is saved
        /// first and restored when the new list is long enough.
        /// </summary>
        public void UpdateComboTrainee()
        {
            if (cmbSport.SelectedIndex < 0)
                return;
            actualSport = (Sport)cmbSport.SelectedItem;
            lblGroup.Text = actualSport.S_SPORT_NAME;
            if (actualSport.B_PICTURE != null)
            {
                pictureGroup.Image = AdminCenterForm.ByteToImage(actualSport.B_PICTURE);
            }

            IList<TraineeCmb> lstTrainee = TraineeRepo.GetByGroupCmb(actualSport.N_SPORT_ID);
            int rememberSelectedIndex = this.cmbTrainee.SelectedIndex;
            this.cmbTrainee.DataSource = lstTrainee;
            this.cmbTrainee.DisplayMember = "S_NUM_NAME";
            this.cmbTrainee.ValueMember = "N_MAN_ID";
            if (lstTrainee.Count > 0)
            {
                // Setting -1 before restoring makes the restore a real index change, so
                // SelectedIndexChanged fires for the restored trainee. With a previous index of 2,
                // a 5-item list selects item 2 again, while a 2-item list leaves the selection at
                // -1.
                this.cmbTrainee.SelectedIndex = -1;
                if ((rememberSelectedIndex >= 0) && (rememberSelectedIndex < this.cmbTrainee.Items.Count))
                {
                    this.cmbTrainee.SelectedIndex = rememberSelectedIndex;
                }
                MainForm.mainForm.picturesForm.LoadPersons(false);
            }
            else
            {
                // An empty group leaves no trainee to select. Mono raises no SelectedIndexChanged
                // when an empty list is bound, so the handler clears the person and the labels.
                cmbTrainee_SelectedIndexChanged(cmbTrainee, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Labels are cleared first so that, with no trainee selected, no stale name or picture
        /// remains. The textboxes and combos are left as they are.
        /// </summary>
        public void RefreshPersonalInfo()
        {
            this.pictureTrainee.Image = null;
            this.lblTrainee.Text = "";
            if (cmbTrainee.SelectedIndex < 0)
                return;
            var t = (TraineeCmb)cmbTrainee.SelectedItem;
            // The combo item holds only the id and display text, so the full record is read from
            // the repository.
            var trainee = TraineeRepo.GetByPK(t.N_MAN_ID);
            pictureTrainee.Image = null;
            this.lblTrainee.Text = trainee.S_NAME;
            txbWeight.Text = trainee.N_WEIGHT.ToString();
            txbHeight1.Text = trainee.N_HEIGHT1.ToString();
            txbHeight2.Text = trainee.N_HEIGHT2.ToString();
            txbDescription.Text = trainee.S_DESCRIPTION;
            cmbSex.SelectedItem = trainee.S_SEX;
            if (trainee.B_ISMETRIC == 1) rbMetric.Checked = true; else rbUS.Checked = true;
            // Birth date is nullable, and a missing date leaves the picker on its previous value.
            if (trainee.D_BIRTH != null) dtpBornDate.Value = trainee.D_BIRTH.Value;
            if (trainee.B_PICTURE != null)
            {
                pictureTrainee.Image = AdminCenterForm.ByteToImage(trainee.B_PICTURE);
            }
        }

        /// <summary>
        /// Builds the expected training file path from the stored trainee, exercise and sport texts
        /// under Config.C_DATA_STORE_PATH and loads the file when it exists.
        /// </summary>
        private void LoadCircTrain()
        {
            string traineeName = this.cmbTraineeText;
            string excersiseName = this.cmbExcersiseText;
            string sportName = this.cmbSportText;

            String subDirPath = FilePELDADEX.GetSubDirPath(sportName, excersiseName, traineeName);
            
            // The file name depends on the load, the current summary table, the circuit flag and
            // time, the current time and the VBT checkbox. A different value of any of these can
            // produce a different name, and then no existing file is found.
            String filename = FilePELDADEX.GetFilename(traineeName, excersiseName, sportName, this.Loaded, this.dsStationValues.Tables["dtLstvTable"], isCircTrain, circTrainTime, DateTime.Now, chbVBT.Checked);
            string fullFileName = Config.C_DATA_STORE_PATH + @"\" + subDirPath + @"\" + filename + ".tpaf";

            numOfPrevRep = 0;

          // if already repetitions stored for the trainee/excersise, load it from the file
            if (File.Exists(fullFileName))
            {
                peldadex.Classes.FilePELDADEX saveFile = new peldadex.Classes.FilePELDADEX(fullFileName);
                FillStation(saveFile, false);
                // numOfPrevRep counts the repetitions that came from the file, so later rows can
                // be told apart from previously stored ones.
                numOfPrevRep = XPTableModel.Rows.Count;
            }
            else
            {
                DeleteReps(false, false);
            }
        }
        
        /// <summary>
        /// Refreshes the exercise label and picture, then runs the text handler so the stored
        /// exercise text and chart title follow the new selection.
        /// </summary>
        private void cmbExcersise_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            cmbExcersise_SelectedIndexChangedAction();
            cmbExcersise_TextChanged(sender, e);
        }

        private void cmbExcersise_SelectedIndexChangedAction()
        {
            this.pictureExercise.Image = null;
            this.lblExercise.Text = "";
            if (cmbExcersise.Text.Length < 0)
                return;

            // Exercises are looked up by displayed name, and a name that is not found leaves the
            // label empty and the picture cleared.
            var obj = ExerciseRepo.GetByName(cmbExcersise.Text);
            if (obj != null)
            {
                this.lblExercise.Text = obj.S_NAME;
                if (obj.B_PICTURE != null)
                {
                    pictureExercise.Image = AdminCenterForm.ByteToImage(obj.B_PICTURE);
                }
            }
        }

        /// <summary>
        /// Keeps cmbExcersiseText current, which LoadCircTrain and the export file names read.
        /// </summary>
        private void cmbExcersise_TextChanged(object sender, EventArgs e)
        {
            cmbExcersiseText = cmbExcersise.Text;
            CircTrain(false);
            UpdateChartTitle(0);
        }

        /// <summary>
        /// "- - -" with the neighbouring label's background marks that no iButton identified the
        /// person.
        /// </summary>
        private void SetNoiButton()
        {
            this.lblIButtonVal.Text = "- - -";
            this.lblIButtonVal.BackColor = this.lblIButton.BackColor;
        }

        /// <summary>
        /// Resets the iButton display and heading, refreshes the personal info labels and
        /// invalidates the single-repetition graph and the all-repetitions graph so both repaint.
        /// </summary>
        private void doAfterSelectedIndexChanged()
        {
            SetNoiButton();
            this.lblPersonalInfo.Text = Lang.C_PERSONAL_INFORMATION.ToUpper();
            RefreshPersonalInfoLabels();
            this.zgcOneGraph.Invalidate();
            MainForm.mainForm.graphsForm.zgcAllGraphs.Invalidate();
        }

        #region PersonalInfo buttons

        private void savePersonalInfo()
        {
            if (cmbTrainee.SelectedIndex < 0)
                return;
            try
            {
                // The stored person is loaded (keeping its picture) and written back;
                // unparseable numbers are stored as 0 because TryParse leaves tmp at 0.
                Trainee trainee = TraineeRepo.GetByPK(((TraineeCmb)cmbTrainee.SelectedItem).N_MAN_ID);
                double tmp; 
                double.TryParse(this.txbHeight1.Text, out tmp);
                trainee.N_HEIGHT1 = tmp; 
                double.TryParse(this.txbHeight2.Text, out tmp);
                trainee.N_HEIGHT2 = tmp; 
                double.TryParse(this.txbWeight.Text, out tmp);
                trainee.N_WEIGHT = tmp; 
                trainee.D_BIRTH = this.dtpBornDate.Value;
                // A sex combo with no selection throws here, and the catch reports the save as
                // failed.
                trainee.S_SEX = this.cmbSex.SelectedItem.ToString();
                trainee.B_ISMETRIC = this.rbMetric.Checked ? 1 : 0;
                trainee.S_DESCRIPTION = this.txbDescription.Text;
                TraineeRepo.Update(trainee);
                MessageBox.Show("Person info succesfully saved.");
            }
            catch (Exception ee)
            {
                MessageBox.Show("Personal Data was not saved becaused an problem occured during save procedure. See the log for details");
                LOG.Warn(ee);
            }
        }
        #endregion

        /// <summary>
        /// The sport is read before the admin center opens. If one is selected a trainee is added
        /// to it, then the combo is rebound to pick up the group's current trainees.
        /// </summary>
        private void lblAddPerson_Click(object sender, EventArgs e)
        {
            var sport = (Sport)cmbSport.SelectedItem;
            MainForm.mainForm.adminCenterForm.ShowMe();
            if (sport != null)
            {
                MainForm.mainForm.adminCenterForm.AddTrainee(sport);
            }
            UpdateComboTrainee();
        }

        private void rbShowAVGPower_CheckedChanged(object sender, EventArgs e)
        {
            SetShowAvgPower();
        }
        private void rbShowAVGPowerPartial_CheckedChanged(object sender, EventArgs e)
        {
            SetShowAvgPowerPartial();
        }
        private void rbShowPeakPower_CheckedChanged(object sender, EventArgs e)
        {
            SetShowPeakPower();
        }
        private void rbShowAVGVelocity_CheckedChanged(object sender, EventArgs e)
        {
            SetShowAvgVelocity();
        }
        private void rbShowPeakVelocity_CheckedChanged(object sender, EventArgs e)
        {
            SetShowPeakVelocity();
        }
        private void rbShowPeakForce_CheckedChanged(object sender, EventArgs e)
        {
            SetShowPeakForce();
        }

        /// <summary>
        /// Selecting row 0 when rows exist but none is selected makes ChangeXAxisType keep row 0
        /// instead of falling back to the last row.
        /// </summary>
        private void rbDisplacementTime_CheckedChanged(object sender, EventArgs e)
        {
            if (this.XPtabulka.RowCount > 0)
                if (this.XPtabulka.SelectedItems.Length == 0)
                    this.XPtabulka.TableModel.SelectRow(0);

            // GraphXAxisUnits follows the axis: metres for displacement, seconds for time.
            if (rbDisplacement.Checked)
            {
                this.GraphXAxisUnits = "m";
                ChangeXAxisType(ChartPanePrototype.XAxisSwitch.Displacement);
            }
            else
            {
                this.GraphXAxisUnits = "s";
                ChangeXAxisType(ChartPanePrototype.XAxisSwitch.Time);
            }
        }
        
        private void tsmiExportToCSV_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.XPtabulka.RowCount <= 0)
                    return;

                if (this.XPtabulka.SelectedItems[0].Index < 0)
                    return;

                // Name pattern: "Summary Data " + trainee or "Name" + " -exercise-" or
                // "-Excercise-", then load with its short unit, the date and a zero-padded hour
                // and minute such as "0905". Month and day are not padded.
                string filename = "Summary Data ";
                filename += string.IsNullOrEmpty(cmbTraineeText) ? "Name" : cmbTraineeText;
                filename += string.IsNullOrEmpty(cmbExcersiseText) ? "-Excercise-" : " -" + cmbExcersiseText + "-";

                string hod = DateTime.Now.Hour.ToString("00");
                string min = DateTime.Now.Minute.ToString("00");

                filename = filename + " " + this.Loaded.ToString() + Station.loadUnitStrShort + " " + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + " " + hod + min;

                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.InitialDirectory = Config.C_DATA_STORE_PATH;
                fileDialog.FileName = filename;
                fileDialog.Filter = "Quatalix CSV files (*.csv)|*.csv";
                if (fileDialog.ShowDialog() == DialogResult.Cancel)
                    return;

                // SaveFileDialog.FileName holds the path chosen in the dialog, and when it is
                // rooted Path.Combine returns it unchanged, so InitialDirectory applies only to a
                // relative name.
                string fileToWrite = Path.Combine(fileDialog.InitialDirectory, fileDialog.FileName);
                using (TextWriter tw = new System.IO.StreamWriter(@fileToWrite))
                {

                    // write a line of text to the file
                    tw.WriteLine("ID" + Station.CSV_SEP + "Load " + Station.loadUnitStrFull + Station.CSV_SEP + "AVG Power " + Station.powerUnitStr + Station.CSV_SEP + "AVG Velocity " + Station.velUnitStr + Station.CSV_SEP + "% of the best repetion" + Station.CSV_SEP + "PEAK Power " + Station.powerUnitStr + Station.CSV_SEP + "% of the best repetion" + Station.CSV_SEP + "PEAK Velocity " + Station.velUnitStr + Station.CSV_SEP + "% of the best repetion" + Station.CSV_SEP + "Partial AVG Power " + Station.powerUnitStr + Station.CSV_SEP + "% of the best repetion" + Station.CSV_SEP + "Eccentric velocity" + Station.velUnitStr);

                    // The row's N_LOAD_REP value follows ID.
                    foreach (DataRow oneRow in dsStationValues.Tables["dtLstvTable"].Rows)
                    {
                        // The cells are cast straight to double, so a row holding another type
                        // throws and the catch shows the failure message.
                        tw.WriteLine(oneRow["N_VALUE_ID"].ToString() + CSV_SEP + oneRow["N_LOAD_REP"].ToString() + CSV_SEP + oneRow["N_AVERAGE_POWER"].ToString() + CSV_SEP + Math.Round((double)oneRow["N_AVERAGE_VELOCITY"], 2).ToString() + CSV_SEP + oneRow["N_PERC_AVG_POWER_VEL"].ToString() + CSV_SEP + oneRow["N_PEAK_POWER"].ToString() + CSV_SEP + oneRow["N_PERCENT_PEAK_POWER"].ToString() + CSV_SEP + Math.Round((double)oneRow["N_PEAK_VELOCITY"], 2).ToString() + CSV_SEP + oneRow["N_PERCENT_PEAK_VELOCITY"].ToString() + CSV_SEP + oneRow["N_AVG_PARTIAL_POWER"].ToString() + CSV_SEP + oneRow["N_AVG_PARTIAL_PERCENT"].ToString() + CSV_SEP + Math.Round((double)oneRow["N_ECCEN_VEL"], 2).ToString());
                    }
                }
            }
            catch (Exception exportException)
            {
                MessageBox.Show("Unable to save Summary Data CSV file. For detail see the error log file.");
                LOG.Warn(exportException);
            }
        }

        private void tsmiExportRawDataToCSV_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.XPtabulka.RowCount <= 0)
                    return;

                if (this.XPtabulka.SelectedItems[0].Index < 0)
                    return;


                // Same naming pattern as the summary export, with the "Raw Data " prefix.
                string filename = "Raw Data ";
                filename += string.IsNullOrEmpty(cmbTraineeText) ? "Name" : cmbTraineeText;
                filename += string.IsNullOrEmpty(cmbExcersiseText) ? "-Excercise-" : " -" + cmbExcersiseText + "-";

                string hod = DateTime.Now.Hour.ToString("00");
                string min = DateTime.Now.Minute.ToString("00");

                filename = filename + " " + this.Loaded.ToString() + Station.loadUnitStrShort + " " + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + " " + hod + min;

                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.InitialDirectory = Config.C_DATA_STORE_PATH;
                fileDialog.FileName = filename;
                fileDialog.Filter = "Quatalix CSV files (*.csv)|*.csv";
                if (fileDialog.ShowDialog() == DialogResult.Cancel)
                    return;

                string fileToWrite = Path.Combine(fileDialog.InitialDirectory, fileDialog.FileName);
                using (TextWriter tw = new System.IO.StreamWriter(@fileToWrite))
                {

                    // write a line of text to the file
                    tw.WriteLine(Program.GetLngString(LanguageForm.REPETITION_LINE) + " No" + Station.CSV_SEP + Program.GetLngString(LanguageForm.DISPLACEMENT_LINE) + " " + Station.lenghtUnitStr + Station.CSV_SEP + Program.GetLngString(LanguageForm.TIME_LINE) + " [s]" + Station.CSV_SEP + Program.GetLngString(LanguageForm.VELOCITY_LINE) + " " + Station.velUnitStr + Station.CSV_SEP + Program.GetLngString(LanguageForm.FORCE_LINE) + " " + Station.forceUnitStr + Station.CSV_SEP + Program.GetLngString(LanguageForm.POWER_LINE) + " " + Station.powerUnitStr);

                    // Each dataholder table holds one repetition's samples, and every sample
                    // becomes one CSV line.
                    foreach (DataTable OneTable in this.dataholder.DataHolderDataSet.Tables)
                        foreach (DataRow OneRow in OneTable.Rows)
                        {
                            // Velocity and displacement keep 4 decimals, force and power are rounded
                            // to whole numbers.
                            tw.WriteLine(((int.Parse(OneTable.TableName.Replace("REP", "")) + 1)).ToString() + CSV_SEP + Math.Round((double)OneRow[DataHolder.ColumnName.d], 4).ToString() + CSV_SEP + Math.Round((double)OneRow[DataHolder.ColumnName.tsum], 4).ToString() + CSV_SEP + Math.Round((double)OneRow[DataHolder.ColumnName.v_regres], 4).ToString() + CSV_SEP + Math.Round((double)OneRow[DataHolder.ColumnName.f_regres]).ToString() + CSV_SEP + Math.Round((double)OneRow[DataHolder.ColumnName.p_regres]).ToString());
                        }
                }
            }
            catch (Exception exportException)
            {
                MessageBox.Show("Unable to save Raw Data CSV file. For detail see the error log file.");
                LOG.Warn(exportException);
            }
        }

        /// <summary>
        /// Deletes the first selected repetition from the grid and from both data sets.
        /// </summary>
        private void tsmiDeleteRow_Click(object sender, EventArgs e)
        {
            if (this.XPtabulka.RowCount <= 0)
                return;

            if (this.XPtabulka.SelectedItems[0].Index < 0)
                return;

            DeleteRepetionFromTable(this.XPtabulka.SelectedItems[0].Index);
        }
        /// <summary>
        /// The three RemoveAt calls keep raw tables, summary rows and grid rows aligned by index. A
        /// failure partway is logged as fatal, and the collections may then differ in length.
        /// </summary>
        private void DeleteRepetionFromTable(int index)
        {
            try
            {
                this.dataholder.DataHolderDataSet.Tables.RemoveAt(index);
                this.dsStationValues.Tables["dtLstvTable"].Rows.RemoveAt(index);
                this.XPtabulka.TableModel.Rows.RemoveAt(index);

                // renumber the N_Value_ID - at first set the rep to number one
                for (int i = 0; i < this.dsStationValues.Tables["dtLstvTable"].Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_VALUE_ID"] = 1;
                    }
                    else
                    {
                        int prevRowInt = (int)this.dsStationValues.Tables["dtLstvTable"].Rows[i - 1]["N_VALUE_ID"];
                        int actualRowInt = (int)this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_VALUE_ID"];

                        if (actualRowInt > prevRowInt)
                        {
                            // previous repetition has lower number, so increase actual row number
                            this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_VALUE_ID"] = prevRowInt + 1;
                        }
                        else
                        {
                            // previous repetition has greater number like actual, so this is the actual reps instance
                            this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_VALUE_ID"] = 1;
                        }
                    }
                }

                // Each percent column scales one velocity column to the largest value among the
                // remaining rows: velocities 0.8 and 1.0 give 80 and 100.
                double maxRepetitionValue = 0;

                #region Average Power Percents
                maxRepetitionValue = 0;
                for (int i = 0; i < this.dsStationValues.Tables["dtLstvTable"].Rows.Count; i++)
                {
                    if ((double)this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_AVERAGE_VELOCITY"] > maxRepetitionValue)
                        maxRepetitionValue = (double)this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_AVERAGE_VELOCITY"];
                }

                for (int i = 0; i < this.dsStationValues.Tables["dtLstvTable"].Rows.Count; i++)
                    this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_PERC_AVG_POWER_VEL"] = Math.Round(100 * (double)this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_AVERAGE_VELOCITY"] / maxRepetitionValue);
                #endregion
                #region Peak Power Percents
                maxRepetitionValue = 0;
                for (int i = 0; i < this.dsStationValues.Tables["dtLstvTable"].Rows.Count; i++)
                {
                    if ((double)this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_PEAK_VELOCITY"] > maxRepetitionValue)
                        maxRepetitionValue = (double)this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_PEAK_VELOCITY"];
                }

                for (int i = 0; i < this.dsStationValues.Tables["dtLstvTable"].Rows.Count; i++)
                    this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_PERCENT_PEAK_VELOCITY"] = Math.Round(100 * (double)this.dsStationValues.Tables["dtLstvTable"].Rows[i]["N_PEAK_VELOCITY"] / maxRepetitionValue);
                #endregion

                // index now points at the last remaining row, or -1 when the table is empty.
                index = this.dsStationValues.Tables["dtLstvTable"].Rows.Count - 1;

                if (index == -1) // there is no more items in selectedChart table,so clear all graphs and don't show graph in one graph
                {
                    // With no repetitions left both graphs are cleared and the station reset, and
                    // the method returns here.
                    ResetChart(this.zgcOneGraph);
                    ResetChart(MainForm.mainForm.graphsForm.zgcAllGraphs);
                    ResetStation(false);
                    return;
                }

                // redraw the labels with the last repetition
                SetBaseLabels(ShowMeasuredValue(this.dsStationValues.Tables["dtLstvTable"].Rows[index]), GetPercentTextValue(index), this.dsStationValues.Tables["dtLstvTable"].Rows[index]["N_VALUE_ID"].ToString());
                
                // computation of new partial percent, so we don't have to refresh it
                int avgPowerPartialPercent = ComputePartialAvgPercent();


                // The graph reference row is cleared, because its index may no longer point at the
                // same repetition.
                SetRowGraphRefCheck(false);
                m_refRowNumber = -1;
                // Selecting row 0 and running the selection handler directly redraws labels and
                // graphs for the first remaining repetition.
                if (XPtabulka.TableModel.Rows.Count > 0)
                {
                    XPtabulka.TableModel.SelectRow(0);
                    AfterSelectedXPTabulkaItemChanged(0);
                }
            }
            catch (Exception exx)
            {
                LOG.Fatal(exx);
            }

            // Clears the deletion flag once the try block ends normally or a caught exception has
            // been logged.
            isRepInDeletingProces = false;
        }
        #region Buttons - Open, Save and Export
        private void lblOpen_Click(object sender, EventArgs e)
        {
            OpenFile(Config.C_DATA_STORE_PATH, false);
        }

        private void lblExport_Click(object sender, EventArgs e)
        {
            ExportReport();
        }
        #endregion

        #region PersonalInfo TextBox's
        private void lblPersonalInfo_Click(object sender, EventArgs e)
        {
            TogglePersonalInfoPanel();
        }

        private void lblCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TogglePersonalInfoPanel();
        }

        /// <summary>
        /// Collapses the panel when it is taller than the minimum height and expands it to the
        /// maximum otherwise, so both links act as one toggle.
        /// </summary>
        private void TogglePersonalInfoPanel()
        {
            if (this.agpPersonalInfo.Height > HeightMin_AgpPersonalInfo)
                this.agpPersonalInfo.Height = HeightMin_AgpPersonalInfo;
            else
                this.agpPersonalInfo.Height = HeightMax_AgpPersonalInfo;
        }
        #endregion

        /// <summary>
        /// ZedGraph supplies no mouse position, so the cursor is converted to the control's client
        /// coordinates here.
        /// </summary>
        private string zgc1_PointValueEvent(ZedGraphControl sender, GraphPane i_pane, CurveItem i_curve, int i_pt)
        {
            return PointValueEvent(sender, i_pane, i_curve, i_pt, sender.PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// Returns tooltip text for the sample nearest the mouse on the x axis. It returns an empty
        /// string when the curve has no Tag, and null for panes whose Tag is not 0–2 or when an
        /// exception is logged.
        /// </summary>
        public string PointValueEvent(ZedGraphControl sender, GraphPane i_pane, CurveItem i_curve, int i_pt, Point mousePt)
        {
            try
            {
                // Indexing the point at i_pt also throws for an invalid index, and the catch turns
                // that into a null result.
                PointPair val = i_curve[i_pt];//Get PointPair at index i_pt.
                Axis xAxis = i_curve.GetXAxis(i_pane);
                double mouseXVal = xAxis.Scale.ReverseTransform(mousePt.X);//Get X value from mouse position in screen coords.
                // Get index of x data value that is closest to mouse position in graph coordinates.
                // Assumes x data are not necessarily sorted.
                int iClosest = 0;
                double small_diff = Math.Abs(i_curve[0].X - mouseXVal);//Get current smallest difference (between mouse and x value).
                double diff = small_diff;

                //Get next x data value. If this value is closer to mouse position
                //then make this point the closest to the mouse position (update small_dif and icloses values).
                for (int i = 1; i < i_curve.NPts; ++i)
                {
                    diff = Math.Abs(i_curve[i].X - mouseXVal);//Get next x data value. 

                    if (diff < small_diff)//Is new difference smaller then
                    {
                        small_diff = diff;//make current smallest difference.
                        iClosest = i;//and save index of closest point.

                    }
                }
                //We now have the closest index!


                // Return if there's no Tag info
                if (i_curve.Tag == null)
                {
                    return "";
                }

                // The curve Tag holds the repetition index, which selects both the raw table and
                // the summary row.
                int repNumber = (int)i_curve.Tag;
                DataTable selectedTable = dataholder.DataHolderDataSet.Tables[repNumber];

                LOG.Info("Graph: repno:" + repNumber.ToString());

                // Curve points can outnumber raw rows, so the index is clamped to the last raw
                // row. With 120 points and 100 rows, point 110 reads row 99.
                if (iClosest >= selectedTable.Rows.Count)
                {
                    iClosest = selectedTable.Rows.Count - 1;
                }


                string fourFormat; if (this.rbDisplacement.Checked) fourFormat = "f2"; else fourFormat = "f3";

                if (i_pane.Tag is int paneId && (paneId >= 0) && (paneId <= 2))
                {
                    double displacement = DataHolder.GetColumnValue(selectedTable, iClosest, DataHolder.ColumnName.d);
                    double velocity = DataHolder.GetColumnValue(selectedTable, iClosest, DataHolder.ColumnName.v_regres);
                    double force = DataHolder.GetColumnValue(selectedTable, iClosest, DataHolder.ColumnName.f_regres);
                    double power = DataHolder.GetColumnValue(selectedTable, iClosest, DataHolder.ColumnName.p_regres);

                    string repNumberStr = (dsStationValues.Tables["dtLstvTable"].Rows[repNumber]["N_VALUE_ID"]).ToString();

                    // Numbers use the invariant culture, so the decimal separator is '.' whatever
                    // the system locale.
                    string textTooltip = "        " + Program.GetLngString(LanguageForm.REPETITION_LINE) + ":   #" + repNumberStr + Environment.NewLine +
                                    Program.GetLngString(LanguageForm.DISPLACEMENT_LINE) + ":   " + displacement.ToString("f", CultureInfo.InvariantCulture) + "   " + Station.lenghtUnitStr + Environment.NewLine +
                                    "               " + Program.GetLngString(LanguageForm.TIME_LINE) + ":   " + DataHolder.GetColumnValue(selectedTable, iClosest, DataHolder.ColumnName.tsum).ToString("f3", CultureInfo.InvariantCulture) + " [s]" + Environment.NewLine +
                                    "          " + Program.GetLngString(LanguageForm.VELOCITY_LINE) + ":   " + velocity.ToString("f2", CultureInfo.InvariantCulture) + " " + Station.velUnitStr + Environment.NewLine +
                                    "              " + Program.GetLngString(LanguageForm.FORCE_LINE) + ":   " + force.ToString("f2", CultureInfo.InvariantCulture) + " " + Station.forceUnitStr + Environment.NewLine +
                                    "             " + Program.GetLngString(LanguageForm.POWER_LINE) + ":   " + power.ToString("f2", CultureInfo.InvariantCulture) + " " + Station.powerUnitStr + Environment.NewLine;

                    return textTooltip;
                }

            }
            catch (Exception exx)
            {
                    LOG.Debug(exx);
            }
            return null;
        }

        private void Station_KeyUp(object sender, KeyEventArgs e)
        {
            // The bitwise & evaluates both operands, which for bools gives the same result as &&,
            // so Ctrl+O opens a file.
            if (e.Control & e.KeyCode == Keys.O)
                OpenFile(Config.C_DATA_STORE_PATH, false);
        }

        /// <summary>
        /// Empty height boxes become "0" before the unit labels are switched to match the chosen
        /// system.
        /// </summary>
        private void CheckMetricUs()
        {
            if ((this.txbHeight1.Text == null)||(this.txbHeight1.Text == ""))
                this.txbHeight1.Text = "0";
            if ((this.txbHeight2.Text == null)||(this.txbHeight2.Text == ""))
                this.txbHeight2.Text = "0";

            if (rbMetric.Checked)
            {
                this.lblHeight1.Text = "m";
                this.lblHeight2.Text = "cm";
                this.lblWeight.Text = "kg";
            }
            else if (rbUS.Checked)
            {
                this.lblHeight1.Text = "ft";
                this.lblHeight2.Text = "in";
                this.lblWeight.Text = "pounds";
            }
        }
        
        private void rbMetric_CheckedChanged(object sender, EventArgs e)
        {
            CheckMetricUs();
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and one '.'. A second '.' is swallowed
        /// because the box text already contains one. Pasted text does not pass through this
        /// handler.
        /// </summary>
        private void OnlyDigits_On_KeyPress(object sender, KeyPressEventArgs e)
        {
            // if it's not a control char, and it's not a digit, then swallow the character
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saving needs a selected trainee with non-empty combo text. Otherwise a message is shown
        /// and nothing is written.
        /// </summary>
        private void lblSavePersonalInfo_Click(object sender, EventArgs e)
        {
            if (this.cmbTrainee.SelectedIndex > -1)
            {
                if (String.IsNullOrEmpty(this.cmbTrainee.Text))
                    MessageBox.Show("Please fill mandatory field (Name).");
                else
                    savePersonalInfo();
            }
            else
                MessageBox.Show("Person with this name does not exists in the database. Create it please first please, then save.");
        }

        private void chbRawGraph_CheckedChanged(object sender, EventArgs e)
        {
            isRawGraphEnabled = this.chbRawGraph.Checked;
        }

        /// <summary>
        /// Opens the admin center on its first tab and selects the current sport and trainee node,
        /// or stops after opening when no trainee is selected.
        /// </summary>
        private void alphaGradientPanel2_Click(object sender, EventArgs e)
        {
            MainForm.mainForm.adminCenterForm.ShowMe();
            MainForm.mainForm.adminCenterForm.tabControl1.SelectedTab = MainForm.mainForm.adminCenterForm.tabControl1.TabPages[0];
            Sport sport = (Sport)cmbSport.SelectedItem;
            TraineeCmb t = (TraineeCmb)cmbTrainee.SelectedItem;
            if (t != null)
            {
                MainForm.mainForm.adminCenterForm.SelectNode(sport, t);
            }
        }

        /// <summary>
        /// The grid is stretched to the control's bottom-right corner, and its columns share the
        /// width equally, using at least 650 pixels.
        /// </summary>
        private void Station_Resize(object sender, EventArgs e)
        {
            Size sTab = this.XPtabulka.Size;
            sTab.Width = this.Width - this.XPtabulka.Location.X;
            sTab.Height = this.Height - this.XPtabulka.Location.Y;
            this.XPtabulka.Size = sTab;
            int newWidth = Math.Max(this.XPtabulka.Size.Width, 650);
            for (int i = 0; i < this.XPColumnModel.Columns.Count; i++)
            {
                // Integer division drops the remainder: 1000 pixels over 6 columns gives 166 each,
                // leaving 4 pixels unused.
                this.XPColumnModel.Columns[i].Width = newWidth / this.XPColumnModel.Columns.Count;
            }
            this.XPtabulka.UpdateScrollBars();
            UpdateXPTableHeaderLabels();
            SetAudioLines();
        }
    }
}
