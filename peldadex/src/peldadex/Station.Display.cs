/*
 * Display side of the Station control. It turns the repetition table (dsStationValues
 * "dtLstvTable") and the samples in dataholder into a rendered training report. It also keeps the
 * charts, value labels, colour panel and limit lines in step with the selected table row.
 * Selecting a row runs AfterSelectedXPTabulkaItemChanged, which builds new chartVPF and
 * chartVPF_All objects, titles and draws them through UpdateChart, then fills the labels through
 * SetBaseLabels. Shared fields carry state between calls: Loaded, m_refRowNumber, labelValue and
 * frozenTime. Most control writes go through Invoke, so these methods can be called off the UI
 * thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common.Logging;
using log4net;
using System.Globalization;
using GALROTRA.Ports;
using BlueActivity.Controls;
using ZedGraph;
using GALROTRA.Reports;
using XPTable.Events;
using XPTable.Models;

namespace peldadex
{
    public partial class Station : UserControl
    {
		/// <summary>
		/// Builds and renders the training report from three data sets. These are the repetition
		/// summary rows, every repetition's samples with force and load columns scaled, and one row
		/// per competitor; captions and units are passed as named parameters.
		/// </summary>
		public void ExportReport()
        {
            // The report button is switched off first. The empty-person path calls
            // EnableReportButton again with different arguments before it returns.
            MainForm.mainForm.EnableReportButton(false, false);
            // Needs at least one dataholder table; Tables[0] below supplies the schema for the
            // detail table.
            if (dataholder.DataHolderDataSet.Tables.Count < 1) return;

            if (cmbTraineeText.Length < 1)
            {
                DialogResult dr = MessageBox.Show("Select person !", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                MainForm.mainForm.EnableReportButton(false, true);
                return;
            }
            // The generating splash is shown only after both input checks have passed.
            MainForm.mainForm.splashGenerateForm.Show();

            const Report nameOfReport = Report.TrainingReport;
            // The setup object comes from ctx under "GALROTRA_Reports_Setup" and supplies the
            // report for TrainingReport.
            Setup setup = (Setup)ctx.GetObject("GALROTRA_Reports_Setup");
            IReport report = setup.GetReport(nameOfReport);

            //Data
            var trainingData = new System.Data.DataSet("ReportTraining");
            // Copied rather than shared: a DataTable can belong to only one DataSet. Renaming the
            // station's own table would also break later lookups of "dtLstvTable".
            DataTable dtLstvTable = dsStationValues.Tables["dtLstvTable"].Copy();
            dtLstvTable.TableName = "DataTableReportTrainingRep";
            trainingData.Tables.Add(dtLstvTable);

            //Raw data
            var repetitionDetailData = new DataSet("ReportTrainingRawData");
            // Clone copies only the schema of the first dataholder table. Rows from every table
            // are added below by position, so all tables need the same column layout.
            DataTable DataTableReportTrainingRepDetail = dataholder.DataHolderDataSet.Tables[0].Clone();
            DataTableReportTrainingRepDetail.TableName = "DataTableReportTrainingRepDetail";
            // Built from the station's own table and Loaded, before any values are scaled.
            string loadsString = Classes.FilePELDADEX.GetLoadsString(Loaded, dsStationValues.Tables["dtLstvTable"]);

            var competitionData = new System.Data.DataSet("ReportCompetition");
            Repository.Datasets.DataSetReportTraining.DataTableCompetitionDataTable DataTableCompetition = new Repository.Datasets.DataSetReportTraining.DataTableCompetitionDataTable();
            // One row per entry in CompetitionForm.competitors; with no competitors the table is
            // still added, empty.
            for (int i = 0; i < CompetitionForm.competitors.Count; i++)
            {
                Repository.Datasets.DataSetReportTraining.DataTableCompetitionRow newRow = DataTableCompetition.NewDataTableCompetitionRow();
                newRow.Name = CompetitionForm.competitors[i].NAME;
                newRow.MAX_AVGPower_Rank = CompetitionForm.competitors[i].MAX_AVGPower_Rank.ToString();
                // Each metric is written as value and load: a value of 850 at load 60 gives "850
                // (60", then loadUnitStrShort, then ")". The rank goes in its own column.
                newRow.MAX_AVGPower = CompetitionForm.competitors[i].MAX_AVGPower.ToString() + " (" + CompetitionForm.competitors[i].MAX_AVGPower_Load.ToString() + loadUnitStrShort + ")";
                newRow.MAX_AVGVelocity_Rank = CompetitionForm.competitors[i].MAX_AVGVelocity_Rank.ToString();
                newRow.MAX_AVGVelocity = CompetitionForm.competitors[i].MAX_AVGVelocity.ToString() + " (" + CompetitionForm.competitors[i].MAX_AVGVelocity_Load.ToString() + loadUnitStrShort + ")";
                newRow.MAXPeakPower_Rank = CompetitionForm.competitors[i].MAXPeakPower_Rank.ToString();
                newRow.MAXPeakPower = CompetitionForm.competitors[i].MAXPeakPower.ToString() + " (" + CompetitionForm.competitors[i].MAXPeakPower_Load.ToString() + loadUnitStrShort + ")";
                newRow.MAXPeakVelocity_Rank = CompetitionForm.competitors[i].MAXPeakVelocity_Rank.ToString();
                newRow.MAXPeakVelocity = CompetitionForm.competitors[i].MAXPeakVelocity.ToString() + " (" + CompetitionForm.competitors[i].MAXPeakVelocity_Load.ToString() + loadUnitStrShort + ")";
                newRow.MAXAvgPartialPowCalc_Rank = CompetitionForm.competitors[i].MAXAvgPartialPowCalc_Rank.ToString();
                newRow.MAXAvgPartialPowCalc = CompetitionForm.competitors[i].MAXAvgPartialPowCalc.ToString() + " (" + CompetitionForm.competitors[i].MAXAvgPartialPowCalc_Load.ToString() + loadUnitStrShort + ")";
                newRow.MAXPeakForce_Rank = CompetitionForm.competitors[i].MAXPeakForce_Rank.ToString();
                newRow.MAXPeakForce = CompetitionForm.competitors[i].MAXPeakForce.ToString() + " (" + CompetitionForm.competitors[i].MAXPeakForce_Load.ToString() + loadUnitStrShort + ")";
                DataTableCompetition.Rows.Add(newRow);
            }
            competitionData.Tables.Add(DataTableCompetition);

            // The multiplier is 1.0 for kilograms, else 0.4539, and applies only to the
            // AVGForceArray, PeakForceArray and FilteredLoad columns. For example, a FilteredLoad
            // of 100 becomes 45.39 when the unit is not kilograms.
            double valueMultiplier = myMC_LoadUnits == E_MC_LoadUnits.E_MC_LoadUnits_KG ? 1.0 : 0.4539;
            for (int kl = 0; kl < dataholder.DataHolderDataSet.Tables.Count; kl++)
            {
                foreach (DataRow row in dataholder.DataHolderDataSet.Tables[kl].Rows)
                {
                    Object[] arrayRow = row.ItemArray;
                    // Columns are picked by position, matching EDataHolder values against the item
                    // array index.
                    for (int r = 0; r < arrayRow.Length; r++)
                    {
                        switch (r)
                        {
                            case (int)EDataHolder.AVGForceArray:
                                // Values are parsed from their text in the current culture; text
                                // that is not a number throws FormatException and ends the export.
                                arrayRow[r] = double.Parse(arrayRow[r].ToString()) * valueMultiplier;
                                break;
                            case (int)EDataHolder.PeakForceArray:
                                arrayRow[r] = double.Parse(arrayRow[r].ToString()) * valueMultiplier;
                                break;
                            case (int)EDataHolder.FilteredLoad:
                                arrayRow[r] = double.Parse(arrayRow[r].ToString()) * valueMultiplier;
                                break;
                        }
                    }
                    // Rows.Add with an object array fills the detail table's columns in the same
                    // order.
                    DataTableReportTrainingRepDetail.Rows.Add(arrayRow);
                }
            }
            repetitionDetailData.Tables.Add(DataTableReportTrainingRepDetail);

            //Parameters for the report 
            report.ParameterCollection.Clear();
            // Parameters are keyed by name. Their values come from the station's current
            // selections, the note form and the language strings.
            report.ParameterCollection.Add("paramExercise", cmbExcersiseText); //Excercise name
            report.ParameterCollection.Add("paramLoad", loadsString); //List of loads used ("25, 67, 105")
            report.ParameterCollection.Add("paramTrainee", cmbTraineeText); //Name of exercising person
            report.ParameterCollection.Add("paramGroup", cmbSportText); //Name of club/group of trainee
            report.ParameterCollection.Add("paramNote", noteForm.txbNote.Text); //Note for this report
            report.ParameterCollection.Add("paramPartialRange", PartialRangePercent.ToString()); //Partial range %
            // Date and time are the ones shown in dtpStation and txbTime, which SetTryTime fills
            // from the clock only when no file is loaded.
            report.ParameterCollection.Add("paramDate", dtpStation.Value.ToShortDateString() + " " + txbTime.Text);
            report.ParameterCollection.Add("paramUnitLoad", Program.GetLngString(LanguageForm.LOAD_LINE) + " " + loadUnitStrFull);
            report.ParameterCollection.Add("paramUnitLength", lenghtUnitStr);
            report.ParameterCollection.Add("paramUnitVel", velUnitStr);
            report.ParameterCollection.Add("paramUnitForce", forceUnitStr);
            report.ParameterCollection.Add("paramUnitPower", powerUnitStr);
            report.ParameterCollection.Add("paramNameText", Program.GetLngString(LanguageForm.NAME_LINE));
            report.ParameterCollection.Add("paramExerciseText", Program.GetLngString(LanguageForm.EXERCISE_LINE));
            report.ParameterCollection.Add("paramLoadText", Program.GetLngString(LanguageForm.LOAD_LINE));
            report.ParameterCollection.Add("paramDateText", Program.GetLngString(LanguageForm.DATE_LINE));
            report.ParameterCollection.Add("paramGroupText", Program.GetLngString(LanguageForm.GROUP_LINE));
            report.ParameterCollection.Add("paramNoteText", Program.GetLngString(LanguageForm.NOTE_LINE));
            report.ParameterCollection.Add("paramDisplacementText", Program.GetLngString(LanguageForm.DISPLACEMENT_LINE));
            report.ParameterCollection.Add("paramAverageText", Program.GetLngString(LanguageForm.AVERAGE_VALUES_LINE));
            report.ParameterCollection.Add("paramPeakText", Program.GetLngString(LanguageForm.PEAK_VALUES_LINE));
            report.ParameterCollection.Add("paramPartialAverageText", Program.GetLngString(LanguageForm.PARTIAL_VALUES_LINE));
            report.ParameterCollection.Add("paramTimeText", Program.GetLngString(LanguageForm.TIME_LINE));
            report.ParameterCollection.Add("paramVelocityText", Program.GetLngString(LanguageForm.VELOCITY_LINE));
            report.ParameterCollection.Add("paramForceText", Program.GetLngString(LanguageForm.FORCE_LINE));
            report.ParameterCollection.Add("paramPowerText", Program.GetLngString(LanguageForm.POWER_LINE));
            report.ParameterCollection.Add("paramEccentricText", Program.GetLngString(LanguageForm.ECCENTRIC_LINE));
            report.ParameterCollection.Add("paramPeakForceText", Program.GetLngString(LanguageForm.PEAK_FORCE_LINE));
            report.ParameterCollection.Add("paramBestPerText", "%");
            report.ParameterCollection.Add("paramRawDatRepText", Program.GetLngString(LanguageForm.RAW_DATA_FOR_REPETITION_LINE));
            report.ParameterCollection.Add("paramSummaryText", Program.GetLngString(LanguageForm.SUMMARY_LINE));
            // Sources are replaced in the order training, repetition detail, competition, and then
            // the report is rendered in reportsControl.
            report.DataSourceCollection.Clear();
            report.DataSourceCollection.Add(trainingData);
            report.DataSourceCollection.Add(repetitionDetailData);
            report.DataSourceCollection.Add(competitionData);
            reportsControl.RenderReport(report);
        }

        /// <summary>
        /// Offers a reset only while isTrainnigInProgress. No is the default button, and only Yes
        /// calls ResetStation(false).
        /// </summary>
        void CheckTrainning()
        {
            if (isTrainnigInProgress)
            {
                DialogResult dr = MessageBox.Show("Do you want to reset station ?", "Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    ResetStation(false);
                }
            }
        }

        /// <summary>
        /// Returns the index of the first selected row, or -1 when nothing is selected.
        /// </summary>
        public int GetTableSelectedIndex(Table i_xptable)
        {
            if (i_xptable.SelectedItems.Length != 0)
                return i_xptable.SelectedItems[0].Index;
            else
                return -1;
        }

        public int SelectedIndex { get { return GetTableSelectedIndex(XPtabulka); } }

        /// <summary>
        /// Returns the stored timestamp as text. A new DateTime.Now is taken only when
        /// requestNewFrozenTime is set, and clearing the flag makes later calls repeat that time
        /// until it is set again.
        /// </summary>
        string FrozenTime()
        {
            if (requestNewFrozenTime)
            {
                requestNewFrozenTime = false;
                frozenTime = DateTime.Now;
                return frozenTime.ToString();
            }
            else return frozenTime.ToString();
        }

        /// <summary>
        /// Gives the row count only while a row is selected, otherwise 0. RepUpDown calls it only
        /// after checking that a selection exists.
        /// </summary>
        int GetTableRowCount(Table i_xptable)
        {
            if (i_xptable.SelectedItems.Length != 0)
                return i_xptable.RowCount;
            else
                return 0;
        }

        /// <summary>
        /// Off the UI thread the read is re-run through Invoke. The nested call runs on the
        /// control's thread, sees InvokeRequired false and returns Text.
        /// </summary>
        public static string ReadControlText(Control varControl)
        {
            if (varControl.InvokeRequired)
            {
                return (string)varControl.Invoke((Func<string>)(() => ReadControlText(varControl)));
            }
            else return varControl.Text;
        }

        /// <summary>
        /// Handles a new selection in XPtabulka. It decides whether the repetition has graph data,
        /// rebuilds, retitles and redraws both charts, then refreshes the value labels. Any
        /// exception, such as an empty selection making SelectedItems[0] fail, is logged as a
        /// warning, and the remaining steps are skipped.
        /// </summary>
        void AfterSelectedXPTabulkaItemChanged(int i_rownumber)
        {
            try
            {
                int _selectedRowIndex = XPtabulka.SelectedItems[0].Index;
                // Graph data is read from the row at i_rownumber, while Loaded and the labels use
                // the table's selected index.
                string _rep_data = dsStationValues.Tables["dtLstvTable"].Rows[i_rownumber]["N_DATA_REP"].ToString();

                Loaded = Convert.ToInt32(dsStationValues.Tables["dtLstvTable"].Rows[_selectedRowIndex]["N_LOAD_REP_IN"]);

                // These two texts mark a repetition without drawable samples. The charts are still
                // rebuilt, but lblGraphNotAvailable is shown.
                if (_rep_data == "000000#000000#0" || _rep_data == "0#0#0")
                { isDrawGraphNecessary = false; }
                else
                    isDrawGraphNecessary = true;

                //DrawingGraph
                chartVPF = new peldadex.Charting.Chart(zgcOneGraph, dataholder, dsStationValues.Tables["dtLstvTable"], m_refRowNumber, i_rownumber, Loaded);
                // Both charts are new objects for each selection, built with the current reference
                // row and load. UpdateChartTitle and UpdateChart below work on these objects.
                chartVPF_All = new peldadex.Charting.Chart(MainForm.mainForm.graphsForm.zgcAllGraphs, dataholder, dsStationValues.Tables["dtLstvTable"], m_refRowNumber, i_rownumber, Loaded);

                UpdateChartTitle(i_rownumber);

                if (isDrawGraphNecessary)
                { lblGraphNotAvailable.Invoke((MethodInvoker)(() => lblGraphNotAvailable.Visible = false)); }
                else
                { lblGraphNotAvailable.Invoke((MethodInvoker)(() => lblGraphNotAvailable.Visible = true)); }

                // UpdateChart may replace m_refRowNumber with the reference row the chart chose.
                UpdateChart();

                // Fills the labels with the selected row's measured value, its percent and its
                // N_VALUE_ID.
                SetBaseLabels(ShowMeasuredValue(dsStationValues.Tables["dtLstvTable"].Rows[_selectedRowIndex]), GetPercentTextValue(_selectedRowIndex), dsStationValues.Tables["dtLstvTable"].Rows[_selectedRowIndex]["N_VALUE_ID"].ToString());
            }
            catch (Exception ex)
            {
                LOG.Warn(ex);
            }
        }

        /// <summary>
        /// Gives both charts the same three-line title. It holds the trainee, the group, and the
        /// exercise with the load scaled by loadUnitMlt and shown in loadUnitStrFull; the
        /// repetition number and frozen timestamp follow.
        /// </summary>
        public void UpdateChartTitle(int i_rownumberIn)
        {
            string _numberOfValueId = "";
            // A row index past the end of the table leaves the repetition number blank.
            if (dsStationValues.Tables["dtLstvTable"].Rows.Count > i_rownumberIn)
            {
                _numberOfValueId = dsStationValues.Tables["dtLstvTable"].Rows[i_rownumberIn]["N_VALUE_ID"].ToString();
            }
            // Without a graph control on the station chart, neither chart is retitled.
            if (chartVPF._zc == null) return;

            // FrozenTime is called once per title. The first call may take a new time and clear
            // the request, so the second title always gets the same timestamp.
            chartVPF.TitleChart =
                cmbTraineeText + " \n " + cmbSportText + " \n " + cmbExcersiseText + " - " + Convert.ToInt64(Loaded * loadUnitMlt).ToString() + loadUnitStrFull + "\nRep. #" +
                _numberOfValueId + "    (" + FrozenTime() + ")";

            chartVPF_All.TitleChart =
                cmbTraineeText + " \n " + cmbSportText + " \n " + cmbExcersiseText + " - " + Convert.ToInt64(Loaded * loadUnitMlt).ToString() + loadUnitStrFull + "\nRep. #" +
                _numberOfValueId + "    (" + FrozenTime() + ")";

            // Invalidate makes each control repaint with its new title.
            chartVPF._zc.MasterPane.Title.Text = chartVPF.TitleChart;
            chartVPF._zc.Invalidate();
            chartVPF_All._zc.MasterPane.Title.Text = chartVPF_All.TitleChart;
            chartVPF_All._zc.Invalidate();
        }

        Charting.ChartPanePrototype.XAxisSwitch GetXAxisType()
        {
            return rbDisplacement.Checked ? Charting.ChartPanePrototype.XAxisSwitch.Displacement : Charting.ChartPanePrototype.XAxisSwitch.Time;
        }

        /// <summary>
        /// Writes the value, percent and repetition labels on the UI thread. It then parses the
        /// percent text with the invariant culture into labelValue, which SetBaseLabelsColors reads
        /// next. The percent text must be a number with a point as decimal separator, or
        /// FormatException is thrown.
        /// </summary>
        void SetBaseLabels(string i_tx1, String i_tx2, String i_tx3)
        {
            lblValueShower.Invoke((MethodInvoker)(() => lblValueShower.Text = i_tx1));
            lblPercent.Invoke((MethodInvoker)(() => lblPercent.Text = i_tx2));
            lblRepValue.Invoke((MethodInvoker)(() => lblRepValue.Text = i_tx3));
            labelValue = double.Parse(i_tx2, CultureInfo.InvariantCulture);
            SetBaseLabelsColors();
        }
        void SetBaseLabelsColors()
        {
            // 0 selects the power limits; 1 is chosen only when VBT is on and average velocity is
            // the shown measure.
            int activeDispType = 0; //Avg. Power

            if (chbVBT.Checked)
            {
                if (rbAvgVelocity.Checked)
                {
                    activeDispType = 1; //Avg Velocity
                }
            }

            // Gray is kept when labelValue is zero or less.
            ColorWithAlpha secondColor = new ColorWithAlpha();
            ColorWithAlpha firstColor = new ColorWithAlpha();
            firstColor.Color = Color.White;
            secondColor.Color = Color.Gray;

            if (labelValue > 0)
            {
                //Average Power
                if (activeDispType == 0)
                {
                    // Power bands are red below AudioLimitMin, royal blue from AudioLimitMin up to
                    // but not including AudioLimitMax, and gold from AudioLimitMax up. With limits
                    // 80 and 95, a value of 90 is royal blue and 95 is gold.
                    if (labelValue < AudioLimitMin) secondColor.Color = Color.Red;
                    if (labelValue >= AudioLimitMin && labelValue < AudioLimitMax) secondColor.Color = Color.RoyalBlue;
                    if (labelValue >= AudioLimitMax) secondColor.Color = Color.Gold;
                }

                //Avg velocity
                if (activeDispType == 1)
                {
                    // Velocity bands are royal blue within VelVBTLimitMin..VelVBTLimitMax, both
                    // ends included, and red outside on either side. A value of exactly 100
                    // overrides this with gold.
                    if (labelValue < VelVBTLimitMin) secondColor.Color = Color.Red;
                    if (labelValue >= VelVBTLimitMin && labelValue <= VelVBTLimitMax) secondColor.Color = Color.RoyalBlue;
                    if (labelValue > VelVBTLimitMax) secondColor.Color = Color.Red;
                    if (labelValue == 100) secondColor.Color = Color.Gold;
                }
            }

            // The panel gets white and the band colour as its gradient; its back and fore colours
            // are set to the band colour too.
            agpDataColor.Colors.Clear();
            agpDataColor.Colors.Add(firstColor);
            agpDataColor.Colors.Add(secondColor);

            agpDataColor.BackColor = secondColor.Color;
            agpDataColor.ForeColor = secondColor.Color;
        }

        void lblRepPlus_Click(object sender, EventArgs e)
        {
            RepUpDown(1);
        }

        void lblRepMinus_Click(object sender, EventArgs e)
        {
            RepUpDown(-1);
        }

        /// <summary>
        /// Moves the selection one row up or down, and a move past either end returns without
        /// change. With rows but no selection the repetition label shows 1. With an empty table it
        /// ends as 0, because the second check overwrites the first.
        /// </summary>
        void RepUpDown(int i_pluminus)
        {
            if ((XPtabulka.RowCount > 0) && GetTableSelectedIndex(XPtabulka) >= 0)
            {
                int _newTableIndex = GetTableSelectedIndex(XPtabulka) + i_pluminus;
                if (_newTableIndex < 0 || _newTableIndex >= GetTableRowCount(XPtabulka)) return;
                XPtabulka.TableModel.SelectRow(XPtabulka.SelectedItems[0].Index + i_pluminus);
            }
            else
            {
                lblRepValue.Text = "1";
            }
            if (XPtabulka.RowCount == 0)
            {
                lblRepValue.Text = "0";
            }
        }
        /// <summary>
        /// Places the blue line at the upper limit and the red line at the lower limit over the
        /// table. It also sets the colour thresholds of the percent columns.
        /// </summary>
        public void BlueMaxRedMinAudioLines()
        {
            UpdateAvgPowVelCol();

            // Keeps AudioLimitMax at least AudioLimitMin + 1; if both were 80, AudioLimitMax
            // becomes 81.
            if (!(AudioLimitMax > AudioLimitMin + 1))
            { AudioLimitMax = AudioLimitMin + 1; }

            if (!(AudioLimitMin < AudioLimitMax - 1))
            { AudioLimitMin = AudioLimitMax - 1; }

            // Positions and thresholds start from the power limits, in percent.
            int _maxForColoring = AudioLimitMax;
            int _minForColoring = AudioLimitMin;
            int _maxProcImpulse = AudioLimitMax;
            int _minProcImpulse = AudioLimitMin;

            if (chbVBT.Checked)
            {
                if (rbAvgVelocity.Checked)
                {
                    _maxForColoring = VelVBTLimitMax;
                    _minForColoring = VelVBTLimitMin;
                }
                // With VBT on, line positions come from the velocity limits in integer arithmetic.
                // With VelVBTLimitMax 80 and VelVBTLimitMin 60, blue goes to 10000 / 80 = 125
                // percent and red to 100 * 60 / 80 = 75. A VelVBTLimitMax of 0 throws
                // DivideByZeroException.
                _maxProcImpulse = 10000 / VelVBTLimitMax;
                _minProcImpulse = 100 * VelVBTLimitMin / VelVBTLimitMax;
            }

            // Each line is as tall as the table minus its horizontal scrollbar.
            var size = lblLineBlue.Size;
            size.Height = (XPtabulka.Height - XPtabulka.hScrollBar.Height);
            lblLineBlue.Invoke((MethodInvoker)(() => lblLineBlue.Size = size));

            // Maps a percent to an x between _lineLeftPosition and _lineRightPosition, then shifts
            // it by the horizontal scroll. With ends 100 and 500, 90 percent and no scroll give
            // 100 + 400 * 90 / 100 = 460.
            int linePos = (this._lineLeftPosition + (((this._lineRightPosition - this._lineLeftPosition) * _maxProcImpulse) / 100)) - XPtabulka.hScrollBar.Value;

            // A line at or left of the table header's left edge, as after scrolling, is hidden.
            if (linePos > (agpTableHeader.Location.X))
            {
                lblLineBlue.Invoke((MethodInvoker)(() => lblLineBlue.Visible = true));
            }
            else
            {
                lblLineBlue.Invoke((MethodInvoker)(() => lblLineBlue.Visible = false));
            }
            lblLineBlue.Invoke((MethodInvoker)(() => lblLineBlue.Location = new Point(linePos, this._lineMinMaxYPosition)));

            // Only the average power column uses the velocity thresholds under VBT; the other
            // percent columns always use the power limits.
            pbcAveragePowerPercent.MaxColorValue = _maxForColoring;
            pgcPeakPowerPercent.MaxColorValue = AudioLimitMax;
            pgcPeakVelocityPercent.MaxColorValue = AudioLimitMax;
            pgcPartialAveragePowerPercent.MaxColorValue = AudioLimitMax;
            pgcPartialPeakForcePercent.MaxColorValue = AudioLimitMax;

            size = lblLineRed.Size;
            size.Height = (XPtabulka.Height - XPtabulka.hScrollBar.Height);
            lblLineRed.Invoke((MethodInvoker)(() => lblLineRed.Size = size));

            linePos = (this._lineLeftPosition + (((this._lineRightPosition - this._lineLeftPosition) * _minProcImpulse) / 100)) - XPtabulka.hScrollBar.Value;

            if (linePos > (agpTableHeader.Location.X))
                lblLineRed.Invoke((MethodInvoker)(() => lblLineRed.Visible = true));
            else
                lblLineRed.Invoke((MethodInvoker)(() => lblLineRed.Visible = false));
            lblLineRed.Invoke((MethodInvoker)(() => lblLineRed.Location = new Point(linePos, this._lineMinMaxYPosition)));

            pbcAveragePowerPercent.MinColorValue = _minForColoring;
            pgcPeakPowerPercent.MinColorValue = AudioLimitMin;
            pgcPeakVelocityPercent.MinColorValue = AudioLimitMin;
            pgcPartialAveragePowerPercent.MinColorValue = AudioLimitMin;
            pgcPartialPeakForcePercent.MinColorValue = AudioLimitMin;
            // Repaints the table with the new thresholds.
            XPtabulka.Invalidate();

        }
        /// <summary>
        /// Stamps the current time and date into txbTime and dtpStation only when no file is
        /// loaded, so a loaded file's values stay shown. The time is written as HH:mm, so 9:05
        /// shows as "09:05".
        /// </summary>
        public void SetTryTime()
        {
            if (!isFileLoaded)
                if (txbTime.InvokeRequired)
                {
                    txbTime.Invoke((MethodInvoker)(() => txbTime.Text = DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00")));
                    dtpStation.Invoke((MethodInvoker)(() => dtpStation.Value = DateTime.Now));
                }
                else
                {
                    txbTime.Text = DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00");
                    dtpStation.Value = DateTime.Now;
                }
        }

        /// <summary>
        /// Recomputes partial averages and redraws only when a graph pane exists and the table has
        /// rows.
        /// </summary>
        void SetPartialRange(int rangeToPer)
        {
            if (zgcOneGraph.GraphPane == null)
            { return; }

            if (XPtabulka.TableModel.Rows.Count > 0)
            {
                ComputePartialAvgPercent();
                UpdateChart();
            }
        }

        /// <summary>
        /// Complete style shows the table, its header and both limit lines, and compact style hides
        /// them; any other style leaves them as they are.
        /// </summary>
        public void UpdateVisualStyle()
        {
            if (MainForm.myVisualStyle == EVisualStyle.CompleteVisualStyle)
            {
                XPtabulka.Visible = lblLineBlue.Visible = agpTableHeader.Visible = lblLineRed.Visible = true;
            }

            if (MainForm.myVisualStyle == EVisualStyle.CompactVisualStyle)
            {
                XPtabulka.Visible = lblLineBlue.Visible = agpTableHeader.Visible = lblLineRed.Visible = false;
            }
        }

        /// <summary>
        /// Redraws both charts for the selected row, with axis titles from the language strings and
        /// units. It needs at least one row and charts already built by a selection.
        /// </summary>
        void UpdateChart()
        {
            if (XPtabulka.RowCount < 1) return;
            string xAxisTitle;
            string yAxisTitle = Program.GetLngString(LanguageForm.LOAD_LINE) + " " + loadUnitStrFull;
            if (rbDisplacement.Checked)
            { xAxisTitle = Program.GetLngString(LanguageForm.DISPLACEMENT_LINE) + lenghtUnitStr; }
            else
            { xAxisTitle = Program.GetLngString(LanguageForm.TIME_LINE) + " [s]"; }

            // The station chart draws the graph chosen by cbGraphSelectedIndex, while the
            // all-graphs chart is passed -1.
            chartVPF.DrawChart(this.GetXAxisType(), cbGraphSelectedIndex, m_refRowNumber, GetTableSelectedIndex(XPtabulka), AudioLimitMin, AudioLimitMax, partialRangePercent, xAxisTitle, yAxisTitle);
            chartVPF_All.DrawChart(this.GetXAxisType(), -1, m_refRowNumber, GetTableSelectedIndex(XPtabulka), AudioLimitMin, AudioLimitMax, partialRangePercent, xAxisTitle, yAxisTitle);

            // The chart may pick a different reference row; that row is stored back and its check
            // box in the first column is ticked.
            m_refRowNumber = chartVPF.i_refRowNumberChart;
            SetRowGraphRefCheck(true);
            UpdateEstMaxForce();
        }

        /// <summary>
        /// Ticks or clears only when m_refRowNumber is a valid row index, so -1 does nothing.
        /// </summary>
        void SetRowGraphRefCheck(bool setCheck)
        {
            if (m_refRowNumber > -1 && m_refRowNumber < XPtabulka.TableModel.Rows.Count)
            {
                XPtabulka.TableModel.Rows[m_refRowNumber].Cells[0].Checked = setCheck;
            }
        }

        /// <summary>
        /// Stopping before starting makes timerCircTrain count a full interval from now, even if it
        /// was already running.
        /// </summary>
        void StartTimer()
        {
            timerCircTrain.Stop();
            timerCircTrain.Start();
        }

        /// <summary>
        /// All six display buttons turn white, then the one passed in turns yellow if its Name is
        /// one of them.
        /// </summary>
        void ActiveRbOnDisplay(RadioButton i_rb)
        {
            rbShowAVGPowerPartial.ForeColor = Color.White;
            rbShowAVGPower.ForeColor = Color.White;
            rbShowPeakPower.ForeColor = Color.White;
            rbShowAVGVelocity.ForeColor = Color.White;
            rbShowPeakVelocity.ForeColor = Color.White;
            rbShowPeakForce.ForeColor = Color.White;

            if (i_rb.Name == "rbShowAVGPower")
                i_rb.ForeColor = Color.Yellow;
            else if (i_rb.Name == "rbShowAVGVelocity")
                i_rb.ForeColor = Color.Yellow;
            else if (i_rb.Name == "rbShowPeakPower")
                i_rb.ForeColor = Color.Yellow;
            else if (i_rb.Name == "rbShowPeakVelocity")
                i_rb.ForeColor = Color.Yellow;
            else if (i_rb.Name == "rbShowAVGPowerPartial")
                i_rb.ForeColor = Color.Yellow;
            else if (i_rb.Name == "rbShowPeakForce")
                i_rb.ForeColor = Color.Yellow;
        }

        /// <summary>
        /// Sets the unit caption for the chosen measure (power, velocity or force) and the load
        /// unit. It then refreshes the value labels for the selected row, and returns early when no
        /// row is selected.
        /// </summary>
        void ActiveLabelsOnDisplay(RadioButton i_rb)
        {
            if (i_rb.Name == "rbShowAVGPower" | i_rb.Name == "rbShowPeakPower" | i_rb.Name == "rbShowAVGPowerPartial")
                lblMeasuredUnits.Text = powerUnitStr;
            else if (i_rb.Name == "rbShowAVGVelocity" | i_rb.Name == "rbShowPeakVelocity") lblMeasuredUnits.Text = velUnitStr;
            else if (i_rb.Name == "rbShowPeakForce") lblMeasuredUnits.Text = forceUnitStr;
            label4.Text = loadUnitStrFull;

            if (XPtabulka.SelectedItems.Length < 1)
            { return; }

            int selectedRowIndex = XPtabulka.SelectedItems[0].Index;

            if (XPtabulka.SelectedItems[0] != null & dsStationValues.Tables["dtLstvTable"].Rows.Count != 0)
            {
                SetBaseLabels(ShowMeasuredValue(dsStationValues.Tables["dtLstvTable"].Rows[selectedRowIndex]), GetPercentTextValue(selectedRowIndex), dsStationValues.Tables["dtLstvTable"].Rows[selectedRowIndex]["N_VALUE_ID"].ToString());
            }
        }

        /// <summary>
        /// Each SetShow method re-runs itself on the UI thread through Invoke with its own
        /// delegate, then highlights its button and updates the labels.
        /// </summary>
        public void SetShowAvgPowerPartial()
        {
            if (this.rbShowAVGPowerPartial.InvokeRequired)
            {
                this.rbShowAVGPowerPartial.Invoke(new _setShowAvgPowerPartial(SetShowAvgPowerPartial));
            }
            else
            {
                ActiveRbOnDisplay(this.rbShowAVGPowerPartial);
                ActiveLabelsOnDisplay(this.rbShowAVGPowerPartial);
            }
        }

        public void SetShowAvgPower()
        {
            if (this.rbShowAVGPower.InvokeRequired)
            {
                this.rbShowAVGPower.Invoke(new _setShowAvgPower(SetShowAvgPower));
            }
            else
            {
                // With VBT on, the table is refilled first, as it is in the average velocity view.
                if (chbVBT.Checked) { FillXPTable(); }
                ActiveRbOnDisplay(this.rbShowAVGPower);
                ActiveLabelsOnDisplay(this.rbShowAVGPower);
            }
        }

        public void SetShowPeakPower()
        {
            if (this.rbShowPeakPower.InvokeRequired)
            {
                this.rbShowPeakPower.Invoke(new _setShowPeakPower(SetShowPeakPower));
            }
            else
            {
                ActiveRbOnDisplay(this.rbShowPeakPower);
                ActiveLabelsOnDisplay(this.rbShowPeakPower);
            }
        }

        public void SetShowAvgVelocity()
        {
            if (this.rbShowAVGVelocity.InvokeRequired)
            {
                this.rbShowAVGVelocity.Invoke(new _setShowAvgVelocity(SetShowAvgVelocity));
            }
            else
            {
                if (chbVBT.Checked) { FillXPTable(); }
                ActiveRbOnDisplay(this.rbShowAVGVelocity);
                ActiveLabelsOnDisplay(this.rbShowAVGVelocity);
            }
        }

        public void SetShowPeakVelocity()
        {
            if (this.rbShowPeakVelocity.InvokeRequired)
            {
                this.rbShowPeakVelocity.Invoke(new _setShowPeakVelocity(SetShowPeakVelocity));
            }
            else
            {
                ActiveRbOnDisplay(this.rbShowPeakVelocity);
                ActiveLabelsOnDisplay(this.rbShowPeakVelocity);
            }
        }

    }
}
