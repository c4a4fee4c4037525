/*
 * Keeps a station's table of repetition results and its grid up to date: resetting the station's
 * controls and results, rebuilding each result row with partial-range power, velocity and force
 * values recomputed from that repetition's measured points, and refilling the grid in the current
 * display units. Rows live in the dtLstvTable table of dsStationValues. The columns ending in _IN
 * are the source values, and FillXPTable rewrites the matching unsuffixed columns from them by
 * unit multipliers before it computes best-value percentages and copies everything into
 * XPTableModel. ComputePartialAvgPercent rebuilds the rows and then calls FillXPTable, so a change
 * of partial range reaches the grid in one call. Control updates in the reset and row-adding code
 * go through Invoke, so those methods can also be called from a non-UI thread.
 */
using GALROTRA.Ports;
using GALROTRA.Reports;

using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Reflection;
using Common.Logging;
using System.ComponentModel;
using MMB;

using peldadex.Classes;
using XPTable.Models;
using ZedGraph;

namespace peldadex
{
    public partial class Station : UserControl
    {
        /// <summary>
        /// Returns the station to its idle state. Labels, the note and the file controls are reset
        /// every time. When circular training is on and delForceAll is false, only the repetitions
        /// added after the first numOfPrevRep rows are removed, so the previous round stays in the
        /// table. Otherwise the table, the grid and both charts are emptied.
        /// </summary>
        public void ResetStation(bool delForceAll = false)
        {
            LOG.Info("Reset Station, delForceAll:" + delForceAll);
            IsMicromputerSetupEnabled = true;
            //ukoliko se radi o ucitavanju pa ni ne treba da se poziva reset rezultata
            if (isFileLoaded)
                ResetOfflineStationSettings();
            // Cleared only after the check above, so a second reset without a new file load does
            // not run the offline-settings reset again.
            isFileLoaded = false;
            // Control.Invoke runs the delegate on the control's UI thread and waits for it to
            // finish, so each control is changed safely even when the reset runs on a worker
            // thread.
            dtpStation.Invoke(new MethodInvoker(delegate
            {
                dtpStation.Enabled = true;
            }));
            SetTryTime();
            IsTrainnigInProgress = false;

            lblRepValue.Invoke(new MethodInvoker(delegate
            {
                lblRepValue.Text = "1";
            }));

            lblValueShower.Invoke(new MethodInvoker(delegate
            {
                lblValueShower.Text = "0";
            }));

            lblLoadVal.Invoke(new MethodInvoker(delegate
            {
                lblLoadVal.Text = "---";
            }));

            lblPercent.Invoke(new MethodInvoker(delegate
            {
                lblPercent.Text = "0";
            }));

            lblNoT.Invoke(new MethodInvoker(delegate
            {
                lblPercent.Text = "0";
            }));

            lblGraphNotAvailable.Invoke(new MethodInvoker(delegate
            {
                lblGraphNotAvailable.Visible = false;
            }));
            SetBaseLabels("0", "0", "0"); // ovde prosledjujemo podrazumevane vrednosti
            noteForm.txbNote.Invoke(new MethodInvoker(delegate
            {
                noteForm.txbNote.Text = "";
            }));
            MainForm.mainForm.agpFile.Invoke(new MethodInvoker(delegate
            {
                MainForm.mainForm.agpFile.Enabled = true;
            }));
            //Repeticije na Stationu se obrisu ali se ostave rezultati u grafiku za prethodni krug
            if (isCircTrain && !delForceAll)
            {
                // Count of rows to drop from the end. Example: 8 rows with numOfPrevRep 5 gives n
                // = 3, deleting indexes 7, 6 and 5. When n is zero or negative the loop does not
                // run and nothing is deleted.
                int n = XPTableModel.Rows.Count - numOfPrevRep;
                for (int l = 0; l < n; l++)
                {
                    // Always the current last index is deleted, so the indexes of the rows still
                    // to delete never shift under the loop.
                    DeleteRepetionFromTable(XPTableModel.Rows.Count - 1);
                }
            }
            else
            {
                //ukoliko nije cirkularni ili je forsiran reset onda se obrisu svi rezultati iz grafika i tabele na Stationu
                dsStationValues.Tables["dtLstvTable"].Clear();
                XPTableModel.Rows.Clear();
                ResetChart(zgcOneGraph);
                ResetChart(MainForm.mainForm.graphsForm.zgcAllGraphs);
                // Read right after the clear, so the counter restarts at 0.
                OrderNumber = XPTableModel.Rows.Count;
            }
        }
        /// <summary>
        /// Computes one value over the first PartialRangePercent of a repetition's measured points,
        /// rounded to a whole number. With fewer than 5 points the stored whole-repetition value
        /// noDetailValue is returned unchanged, and any exception is logged and gives -1, which the
        /// caller stores as the result.
        /// </summary>
        private double ComputePartial(String i_expresion, ref DataTable g_CalculatedValuesTmp, double noDetailValue, double loadRep)
        {
            int decimalPoints = 0;
            try
            {
                if (g_CalculatedValuesTmp.Rows.Count < 5)//ako je broj merenih tacaka pregovori poluvremena manji od 5,onda se racuna ukupnu prosecnu vrednost od N_AVERAGE_POWER odnosno N_AVERAGE_VELOCITY
                {
                    return noDetailValue;
                }
                // Integer division truncates. Example: 37 points at 40% gives 1480 / 100 = 14.
                int usedRange = (g_CalculatedValuesTmp.Rows.Count * PartialRangePercent) / 100; //opseg tacaka

                //hack zbog pogresno izracunatog opsega (isto vazi i za N_PARTIAL_AVG_RANGE_REP)
                if (usedRange < 1)
                {
                    // A small table or a small percent can truncate to 0. Example: 6 points at 10%
                    // gives 60 / 100 = 0, raised here to 1.
                    usedRange = 1;
                }
                if (!(usedRange < g_CalculatedValuesTmp.Rows.Count))
                {
                    // Keeps usedRange a valid row index for the Avg(p) lookup below. Example: 12
                    // points at 100% gives 12, lowered to 11.
                    usedRange = g_CalculatedValuesTmp.Rows.Count - 1;
                }

                // Avg(p) is evaluated by hand from the single row at index usedRange, as d divided
                // by tsum times C_G times the repetition load. Every other expression is handed to
                // DataTable.Compute, restricted to the rows whose id is at most usedRange.
                if (i_expresion == "Avg(p)")
                {
                    double avgPowerFormula = (((double)g_CalculatedValuesTmp.Rows[usedRange][DataHolder.ColumnName.d] / (double)g_CalculatedValuesTmp.Rows[usedRange][DataHolder.ColumnName.tsum]) * (C_G * loadRep));
                    // Math.Round with no mode rounds halves to the even neighbour. Example: 2.5
                    // becomes 2 and 3.5 becomes 4.
                    return Math.Round(avgPowerFormula, decimalPoints);
                }
                else
                {
                    //Racuna se izvestan opseg u tabeli prema i_expresion ukoliko PartialRangePercent nije 100%
                    return Math.Round(Convert.ToDouble(g_CalculatedValuesTmp.Compute(i_expresion, "id <= " + usedRange.ToString()), CultureInfo.InvariantCulture), decimalPoints);
                }
            }
            catch (Exception e)
            {
                LOG.Warn(e);
                return -1;
            }
        }

        /// <summary>
        /// Rebuilds every row of dtLstvTable from a copy of itself. The stored values are copied
        /// over, and the partial average power, partial average velocity and peak force columns are
        /// recomputed for the current PartialRangePercent. The grid is then refilled. The return
        /// value is the index of the last row, or -1 when the table is empty.
        /// </summary>
        private int ComputePartialAvgPercent()
        {
            // The copy is both the source for the rebuild and the data restored if the rebuild
            // throws.
            DataTable dtStationValueTemp = dsStationValues.Tables["dtLstvTable"].Copy();
            string decimalSep = ".";
            // In every case decimalSep ends up equal to the current culture's decimal separator.
            if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ",") decimalSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            else if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",") decimalSep = ",";

            int row = 0;
            try
            {
                DataRow drStationValueRow = null;

                // The live table is emptied before the loop, so a row that fails part way leaves
                // only the rows already added until the catch restores the copy.
                dsStationValues.Tables["dtLstvTable"].Clear();
                for (row = 0; row < dtStationValueTemp.Rows.Count; row++)
                {
                    // This is overwritten on every pass, so after the loop it holds the N_DATA_REP
                    // text of the last row.
                    DataStringTmpRepetion = dtStationValueTemp.Rows[row]["N_DATA_REP"].ToString();
                    drStationValueRow = dsStationValues.Tables["dtLstvTable"].NewRow();
                    // Column 0 is taken to be the value id. It is parsed through its text so that
                    // the new row gets an int whatever type the copy holds.
                    drStationValueRow["N_VALUE_ID"] = int.Parse(dtStationValueTemp.Rows[row][0].ToString());
                    drStationValueRow["N_LOAD_REP_IN"] = dtStationValueTemp.Rows[row]["N_LOAD_REP_IN"];
                    drStationValueRow["N_LOAD_REP"] = dtStationValueTemp.Rows[row]["N_LOAD_REP"];
                    // Parsed with the invariant culture, so a load stored with a comma separator
                    // would fail here and send the whole rebuild to the catch.
                    double loadRep = double.Parse(drStationValueRow["N_LOAD_REP_IN"].ToString(), CultureInfo.InvariantCulture);
                    // The measured points are taken from the table of the holder's data set at the
                    // same index as the result row, so both must stay in the same order and have
                    // the same count.
                    DataTable dtPartialWindow = dataholder.DataHolderDataSet.Tables[row];
                    drStationValueRow["N_DISP_REP_IN"] = dtStationValueTemp.Rows[row]["N_DISP_REP_IN"];
                    drStationValueRow["N_DISP_REP"] = dtStationValueTemp.Rows[row]["N_DISP_REP"];

                    drStationValueRow["N_AVERAGE_POWER_IN"] = dtStationValueTemp.Rows[row]["N_AVERAGE_POWER_IN"];
                    drStationValueRow["N_AVERAGE_POWER"] = dtStationValueTemp.Rows[row]["N_AVERAGE_POWER"];
                    // Any comma is turned into the current decimal separator before decimal.Parse,
                    // which uses the current culture. Example: under a culture whose separator is
                    // a period, "1,25" becomes "1.25" and parses as 1.25.
                    drStationValueRow["N_AVERAGE_VELOCITY_IN"] = decimal.Parse(dtStationValueTemp.Rows[row]["N_AVERAGE_VELOCITY_IN"].ToString().Replace(",", decimalSep));
                    drStationValueRow["N_AVERAGE_VELOCITY"] = decimal.Parse(dtStationValueTemp.Rows[row]["N_AVERAGE_VELOCITY"].ToString().Replace(",", decimalSep));
                    drStationValueRow["N_PERC_AVG_POWER_VEL"] = dtStationValueTemp.Rows[row]["N_PERC_AVG_POWER_VEL"];

                    drStationValueRow["N_PEAK_POWER_IN"] = dtStationValueTemp.Rows[row]["N_PEAK_POWER_IN"];
                    drStationValueRow["N_PEAK_POWER"] = dtStationValueTemp.Rows[row]["N_PEAK_POWER"];
                    drStationValueRow["N_PERCENT_PEAK_POWER"] = dtStationValueTemp.Rows[row]["N_PERCENT_PEAK_POWER"];
                    drStationValueRow["N_PEAK_VELOCITY_IN"] = decimal.Parse(dtStationValueTemp.Rows[row]["N_PEAK_VELOCITY_IN"].ToString().Replace(",", decimalSep));
                    drStationValueRow["N_PEAK_VELOCITY"] = decimal.Parse(dtStationValueTemp.Rows[row]["N_PEAK_VELOCITY"].ToString().Replace(",", decimalSep));
                    drStationValueRow["N_PERCENT_PEAK_VELOCITY"] = dtStationValueTemp.Rows[row]["N_PERCENT_PEAK_VELOCITY"];
                    drStationValueRow["N_PARTIAL_AVG_RANGE_REP"] = dtStationValueTemp.Rows[row]["N_PARTIAL_AVG_RANGE_REP"];
                    drStationValueRow["N_AVG_PARTIAL_POWER_IN"] = dtStationValueTemp.Rows[row]["N_AVG_PARTIAL_POWER_IN"];
                    drStationValueRow["N_AVG_PARTIAL_POWER"] = dtStationValueTemp.Rows[row]["N_AVG_PARTIAL_POWER"];
                    drStationValueRow["N_PEAK_FORCE_IN"] = dtStationValueTemp.Rows[row]["N_PEAK_FORCE_IN"];
                    drStationValueRow["N_PEAK_FORCE"] = dtStationValueTemp.Rows[row]["N_PEAK_FORCE"];

                    // A range below 100% needs the measured points. At exactly 100% the
                    // whole-repetition averages already are the partial values.
                    if (PartialRangePercent != 100)
                    {
                        // The power and force values are recomputed only when the row was stored
                        // under a different range percent. If it matches, the stored partial
                        // values are reused in the else branch.
                        if (PartialRangePercent != int.Parse(drStationValueRow["N_PARTIAL_AVG_RANGE_REP"].ToString()))
                        {
                            drStationValueRow["N_LOAD_REP_IN"] = dtStationValueTemp.Rows[row]["N_LOAD_REP_IN"];
                            drStationValueRow["N_LOAD_REP"] = dtStationValueTemp.Rows[row]["N_LOAD_REP"];
                            drStationValueRow["N_AVG_PARTIAL_POWER_CALC_IN"] = ComputePartial("Avg(p_in)", ref dtPartialWindow, Convert.ToDouble(dtStationValueTemp.Rows[row]["N_AVG_PARTIAL_POWER_IN"], CultureInfo.InvariantCulture), loadRep);
                            drStationValueRow["N_AVG_PARTIAL_POWER_CALC"] = ComputePartial("Avg(p)", ref dtPartialWindow, Convert.ToDouble(dtStationValueTemp.Rows[row]["N_AVG_PARTIAL_POWER"], CultureInfo.InvariantCulture), loadRep);
                            drStationValueRow["N_PEAK_FORCE_CALC_IN"] = ComputePartial("Max(f_regres_in)", ref dtPartialWindow, Convert.ToDouble(dtStationValueTemp.Rows[row]["N_PEAK_FORCE_IN"], CultureInfo.InvariantCulture), loadRep);
                            drStationValueRow["N_PEAK_FORCE_CALC"] = ComputePartial("Max(f_regres)", ref dtPartialWindow, Convert.ToDouble(dtStationValueTemp.Rows[row]["N_PEAK_FORCE"], CultureInfo.InvariantCulture), loadRep);
                        }
                        else
                        {
                            drStationValueRow["N_AVG_PARTIAL_POWER_CALC_IN"] = drStationValueRow["N_AVG_PARTIAL_POWER_IN"];
                            drStationValueRow["N_AVG_PARTIAL_POWER_CALC"] = drStationValueRow["N_AVG_PARTIAL_POWER"];
                            drStationValueRow["N_PEAK_FORCE_CALC_IN"] = drStationValueRow["N_PEAK_FORCE_IN"];
                            drStationValueRow["N_PEAK_FORCE_CALC"] = drStationValueRow["N_PEAK_FORCE"];
                        }
                        // Partial velocity is recomputed whenever the range is below 100%, even
                        // when the stored range matches.
                        drStationValueRow["N_AVG_PARTIAL_VELOCITY_IN"] = ComputePartial("Avg(v_regres_in)", ref dtPartialWindow, Convert.ToDouble(dtStationValueTemp.Rows[row]["N_AVG_PARTIAL_VELOCITY_IN"], CultureInfo.InvariantCulture), loadRep);
                        drStationValueRow["N_AVG_PARTIAL_VELOCITY"] = ComputePartial("Avg(v_regres)", ref dtPartialWindow, Convert.ToDouble(dtStationValueTemp.Rows[row]["N_AVG_PARTIAL_VELOCITY"], CultureInfo.InvariantCulture), loadRep);
                    }
                    else //ako je procenat opsega 100 onda nije potrebno da se racuna iz merenih tacaka
                    {
                        // At 100% the partial power and velocity are the plain averages, but peak
                        // force is still taken from the points. In ComputePartial a full range is
                        // clamped to the last row index.
                        drStationValueRow["N_AVG_PARTIAL_POWER_CALC_IN"] = dtStationValueTemp.Rows[row]["N_AVERAGE_POWER_IN"];
                        drStationValueRow["N_AVG_PARTIAL_POWER_CALC"] = dtStationValueTemp.Rows[row]["N_AVERAGE_POWER"];
                        drStationValueRow["N_AVG_PARTIAL_VELOCITY_IN"] = dtStationValueTemp.Rows[row]["N_AVERAGE_VELOCITY_IN"];
                        drStationValueRow["N_AVG_PARTIAL_VELOCITY"] = dtStationValueTemp.Rows[row]["N_AVERAGE_VELOCITY"];
                        drStationValueRow["N_PEAK_FORCE_CALC_IN"] = ComputePartial("Max(f_regres_in)", ref dtPartialWindow, Convert.ToDouble(dtStationValueTemp.Rows[row]["N_PEAK_FORCE_IN"], CultureInfo.InvariantCulture), loadRep);
                        drStationValueRow["N_PEAK_FORCE_CALC"] = ComputePartial("Max(f_regres)", ref dtPartialWindow, Convert.ToDouble(dtStationValueTemp.Rows[row]["N_PEAK_FORCE"], CultureInfo.InvariantCulture), loadRep);
                    }
                    drStationValueRow["N_DATA_REP"] = dtStationValueTemp.Rows[row]["N_DATA_REP"];
                    drStationValueRow["N_ECCEN_VEL_IN"] = dtStationValueTemp.Rows[row]["N_ECCEN_VEL_IN"];
                    drStationValueRow["N_ECCEN_VEL"] = dtStationValueTemp.Rows[row]["N_ECCEN_VEL"];
                    // The row is added only after every column is set, so a row whose parse or
                    // compute throws is never added.
                    dsStationValues.Tables["dtLstvTable"].Rows.Add(drStationValueRow);
                }
                // Refills the grid, which also recomputes the unit-converted columns and the
                // percentages for the rebuilt rows.
                FillXPTable();
            }
            catch (Exception e)
            {
                LOG.Warn(e);
                // A failure part way leaves the rows as they were before the rebuild, and the grid
                // is filled from them.
                dsStationValues.Tables["dtLstvTable"].Clear();
                dsStationValues.Tables["dtLstvTable"].Merge(dtStationValueTemp);
                FillXPTable();
            }
            // Read after the try or the catch, so it counts either the rebuilt rows or the
            // restored ones.
            return dsStationValues.Tables["dtLstvTable"].Rows.Count - 1;
        }

        /// <summary>
        /// Rebuilds each column header from its language string, followed by the current unit name
        /// for value columns or the "percent of best" string for percentage columns. It then lets
        /// UpdateXPTableHeaderLabels refresh the headers shown on the grid.
        /// </summary>
        public void UpdateLabelsUnitsInTable()
        {
            pbcAveragePowerPercent.Text = Program.GetLngString(LanguageForm.AVG_POWER_LINE) + " " + Program.GetLngString(LanguageForm.PERC_OF_BEST_LINE);
            pgcPeakPowerPercent.Text = Program.GetLngString(LanguageForm.PEAK_POWER_LINE) + " " + Program.GetLngString(LanguageForm.PERC_OF_BEST_LINE);
            pgcPeakVelocityPercent.Text = Program.GetLngString(LanguageForm.PEAK_VELOCITY_LINE) + " " + Program.GetLngString(LanguageForm.PERC_OF_BEST_LINE);
            pgcPartialAveragePowerPercent.Text = Program.GetLngString(LanguageForm.PART_AVG_POWER_LINE) + " " + Program.GetLngString(LanguageForm.PERC_OF_BEST_LINE);
            pgcPartialPeakForcePercent.Text = Program.GetLngString(LanguageForm.PEAK_FORCE_LINE) + " " + Program.GetLngString(LanguageForm.PERC_OF_BEST_LINE);
            tcxLoad.Text = Program.GetLngString(LanguageForm.LOAD_LINE) + " " + loadUnitStrFull;
            txcDisplacement.Text = Program.GetLngString(LanguageForm.DISPLACEMENT_LINE) + " " + lenghtUnitStr;
            txcAveragePower.Text = Program.GetLngString(LanguageForm.AVG_POWER_LINE) + " " + powerUnitStr;
            txcAverageVelocity.Text = Program.GetLngString(LanguageForm.AVG_VELOCITY_LINE) + " " + velUnitStr;
            txcPeakPower.Text = Program.GetLngString(LanguageForm.PEAK_POWER_LINE) + " " + powerUnitStr;
            txcPeakVelocity.Text = Program.GetLngString(LanguageForm.PEAK_VELOCITY_LINE) + " " + velUnitStr;
            txcPartialAveragePower.Text = Program.GetLngString(LanguageForm.PART_AVG_POWER_LINE) + " " + powerUnitStr;
            txcPartialPeakForce.Text = Program.GetLngString(LanguageForm.PEAK_FORCE_LINE) + " " + forceUnitStr;
            txcEccentricVelocity.Text = Program.GetLngString(LanguageForm.ECCENTRIC_VELOCITY_LINE) + " " + velUnitStr;
            UpdateXPTableHeaderLabels();
        }

        /// <summary>
        /// Sets how the average percentage column's progress bars are drawn. With VBT checked the
        /// chunk value is taken from nudVBTUp, and the colouring follows the power or velocity
        /// radio choice. Without VBT the chunk is 100 and power colouring is used.
        /// </summary>
        private void UpdateAvgPowVelCol()
        {
            if (chbVBT.Checked)
            {
                // The cast drops any fraction of the up-down value.
                pbcAveragePowerPercent.ChunkValue = (Int32)nudVBTUp.Value;
                if (rbAvgVelocity.Checked)
                {
                    pbcAveragePowerPercent.ColoringType = XPTable.Themes.ProgressBarColoringType.Velocity;
                }
                else
                {
                    pbcAveragePowerPercent.ColoringType = XPTable.Themes.ProgressBarColoringType.Power;
                }
            }
            else
            {
                pbcAveragePowerPercent.ChunkValue = 100;
                pbcAveragePowerPercent.ColoringType = XPTable.Themes.ProgressBarColoringType.Power;
            }
        }

        /// <summary>
        /// Copies dtLstvTable into the grid. First every display column is recomputed from its _IN
        /// value and the current unit multiplier. Then the best value and its load are found for
        /// each metric, and the percentage columns are filled. Finally 15 cells per row are written
        /// in a fixed column order. Grid rows are reused and added as needed. An exception part way
        /// is only logged, so the grid can be left partly updated.
        /// </summary>
        public void FillXPTable()
        {
            // An empty table clears the grid and skips the max lookups below, which read specific
            // rows by index.
            if (dsStationValues.Tables["dtLstvTable"].Rows.Count < 1)
            {
                XPTableModel.Rows.Clear();
                return;
            }
            int prevLoad = -1, currLoad = -1, roundedDisp = -1;
            double exactDisp = -1;
            XPTable.Models.Row xpRow;
            DataRow dataRow = null;
            int i = 0;
            try
            {
                UpdateAvgPowVelCol();
                // Unit refresh comes before the conversion loop below, which reads the unit
                // multipliers and the unit strings.
                dataholder.UpdateUnits();
                
                for (int r = 0; r < dsStationValues.Tables["dtLstvTable"].Rows.Count; r++)
                {
                    //konverzija svih vrednosti u nove jedinice
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_LOAD_REP"] = (int)((int)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_LOAD_REP_IN"] * loadUnitMlt);
                    // These casts unbox, so each _IN column must hold exactly a double. The load
                    // is different: it is unboxed as an int and its product is truncated. Example:
                    // 45 times a multiplier of 2.2 is 99.0, and 99.6 would also give 99.
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_DISP_REP"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_DISP_REP_IN"] * lenghtUnitMlt;
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_AVERAGE_POWER"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_AVERAGE_POWER_IN"] * powerUnitMlt;
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_AVERAGE_VELOCITY"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_AVERAGE_VELOCITY_IN"] * velUnitMlt;
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_PEAK_POWER"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_PEAK_POWER_IN"] * powerUnitMlt;
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_PEAK_VELOCITY"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_PEAK_VELOCITY_IN"] * velUnitMlt;
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_AVG_PARTIAL_POWER"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_AVG_PARTIAL_POWER_IN"] * powerUnitMlt;
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_AVG_PARTIAL_VELOCITY"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_AVG_PARTIAL_VELOCITY_IN"] * velUnitMlt;
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_AVG_PARTIAL_POWER_CALC"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_AVG_PARTIAL_POWER_CALC_IN"] * powerUnitMlt;
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_ECCEN_VEL"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_ECCEN_VEL_IN"] * velUnitMlt;
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_PEAK_FORCE"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_PEAK_FORCE_IN"] * forceUnitMlt;
                    dsStationValues.Tables["dtLstvTable"].Rows[r]["N_PEAK_FORCE_CALC"] = (double)dsStationValues.Tables["dtLstvTable"].Rows[r]["N_PEAK_FORCE_CALC_IN"] * forceUnitMlt;
                }
                //ponovo se racunaju procenti na XP Tabeli
                //Dohvata maksimalne vrednosti svih tabela
                int maxPercent_Row = 0;
                int maxVelocity_Row = 0;
                // Both calls in each branch name the same percent column N_PERC_AVG_POWER_VEL. The
                // branch changes their order: velocity goes second when VBT with average velocity
                // is on, and power goes second otherwise. Only the velocity call in VBT mode gets
                // the target velocity.
                if(chbVBT.Checked && rbAvgVelocity.Checked)
                {
                    maxAVGPower = RecalculatePercentFromMax("Max(N_AVERAGE_POWER)", "N_PERC_AVG_POWER_VEL", "N_AVERAGE_POWER", ref maxPercent_Row, false, -1);
                    maxAVGVelocity = RecalculatePercentFromMax("Max(N_AVERAGE_VELOCITY)", "N_PERC_AVG_POWER_VEL", "N_AVERAGE_VELOCITY", ref maxVelocity_Row, true, (double)nudTargetVel.Value);
                }
                else
                {
                    maxAVGVelocity = RecalculatePercentFromMax("Max(N_AVERAGE_VELOCITY)", "N_PERC_AVG_POWER_VEL", "N_AVERAGE_VELOCITY", ref maxVelocity_Row, false, -1);
                    maxAVGPower = RecalculatePercentFromMax("Max(N_AVERAGE_POWER)", "N_PERC_AVG_POWER_VEL", "N_AVERAGE_POWER", ref maxPercent_Row, false, -1);
                }
                // The average-power and average-velocity loads are each taken from the row of their
                // own best value.
                maxAVGPower_Load = (int)dsStationValues.Tables["dtLstvTable"].Rows[maxPercent_Row]["N_LOAD_REP_IN"];
                maxAVGVelocity_Load = (int)dsStationValues.Tables["dtLstvTable"].Rows[maxVelocity_Row]["N_LOAD_REP_IN"];

                // maxPercent_Row is shared by every metric below, so each load must be read right
                // after its own call and before the next call changes the row.
                maxPeakPower = RecalculatePercentFromMax("Max(N_PEAK_POWER)", "N_PERCENT_PEAK_POWER", "N_PEAK_POWER", ref maxPercent_Row, false, -1);
                maxPeakPower_Load = (int)dsStationValues.Tables["dtLstvTable"].Rows[maxPercent_Row]["N_LOAD_REP_IN"];
                maxPeakVelocity = RecalculatePercentFromMax("Max(N_PEAK_VELOCITY)", "N_PERCENT_PEAK_VELOCITY", "N_PEAK_VELOCITY", ref maxPercent_Row, false, -1);
                maxPeakVelocity_Load = (int)dsStationValues.Tables["dtLstvTable"].Rows[maxPercent_Row]["N_LOAD_REP_IN"];
                maxAvgPartialPowCalc = RecalculatePercentFromMax("Max(N_AVG_PARTIAL_POWER_CALC)", "N_AVG_PARTIAL_PERCENT", "N_AVG_PARTIAL_POWER_CALC", ref maxPercent_Row, false, -1);
                maxAvgPartialPowCalc_Load = (int)dsStationValues.Tables["dtLstvTable"].Rows[maxPercent_Row]["N_LOAD_REP_IN"];
                maxPeakForce = RecalculatePercentFromMax("Max(N_PEAK_FORCE_CALC)", "N_PEAK_FORCE_PERCENT", "N_PEAK_FORCE_CALC", ref maxPercent_Row, false, -1);
                maxPeakForce_Load = (int)dsStationValues.Tables["dtLstvTable"].Rows[maxPercent_Row]["N_LOAD_REP_IN"];

                for (int r = 0; r < dsStationValues.Tables["dtLstvTable"].Rows.Count; r++)
                {
                    dataRow = dsStationValues.Tables["dtLstvTable"].Rows[r];
                    // The grid grows by one row of 15 blank cells whenever it is shorter than the
                    // table. Existing grid rows are overwritten in place and are not removed here.
                    if (r >= XPTableModel.Rows.Count)
                    {
                        xpRow = new XPTable.Models.Row();
                        for (int f = 0; f < 15; f++)
                        {
                            xpRow.Cells.Add(new Cell(" "));
                        }
                        XPTableModel.Rows.Add(xpRow);
                    }
                    xpRow = XPTableModel.Rows[r];
                    // i is the running column index. Every branch below advances it exactly once,
                    // so each value lands in the same column on every row.
                    i = 0;
                    xpRow.Cells[i].Checked = false;
                    xpRow.Cells[i].Data = dataRow["N_VALUE_ID"].ToString();
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 1
                    // Consecutive rows with the same load leave the load cell blank, so a run of
                    // equal loads shows its load once. prevLoad starts at -1, so the first row
                    // always shows its load.
                    currLoad = Convert.ToInt32(dataRow["N_LOAD_REP"]);
                    if (prevLoad != currLoad)
                    {
                        xpRow.Cells[i].Data = currLoad.ToString();
                        xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                        i++;// 2
                    }
                    else
                    {
                        xpRow.Cells[i].Data = " ";
                        xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                        i++;// 2
                    }
                    prevLoad = currLoad;

                    // The two decimals are shown unless the value is already whole. Example: 42.37
                    // shows "42.37", and 42.0 shows "42".
                    exactDisp = Convert.ToDouble(dataRow["N_DISP_REP"]);
                    // Convert.ToInt32 rounds halves to even, and any result of 0 or less leaves
                    // the cell blank. Example: 0.4 and 0.5 both round to 0 and show blank, while
                    // 0.6 rounds to 1 and shows "0.60".
                    roundedDisp = Convert.ToInt32(dataRow["N_DISP_REP"]);
                    if (roundedDisp > 0)
                    {
                        if (exactDisp != roundedDisp)
                        {
                            xpRow.Cells[i].Data = exactDisp.ToString("0.00");
                            xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                            i++;// 3
                        }
                        else
                        {
                            xpRow.Cells[i].Data = roundedDisp.ToString();
                            xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                            i++;// 3
                        }
                    }
                    else
                    {
                        xpRow.Cells[i].Data = " ";
                        xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                        i++;// 3
                    }

                    // Power is shown rounded to a whole number, while the data row keeps its
                    // fractional value.
                    xpRow.Cells[i].Data = Convert.ToInt32(dataRow["N_AVERAGE_POWER"]);
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 4
                    // Velocities are formatted with the invariant culture, so they always show a
                    // period and two decimals, whatever the current culture is.
                    xpRow.Cells[i].Data = ((double)dataRow["N_AVERAGE_VELOCITY"]).ToString("F2", CultureInfo.InvariantCulture);
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 5
                    xpRow.Cells[i].Data = int.Parse(dataRow["N_PERC_AVG_POWER_VEL"].ToString());
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 6
                    xpRow.Cells[i].Data = Convert.ToInt32(dataRow["N_PEAK_POWER"]);
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 7
                    xpRow.Cells[i].Data = int.Parse(dataRow["N_PERCENT_PEAK_POWER"].ToString());
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 8
                    xpRow.Cells[i].Data = ((double)dataRow["N_PEAK_VELOCITY"]).ToString("F2", CultureInfo.InvariantCulture);
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 9
                    xpRow.Cells[i].Data = int.Parse(dataRow["N_PERCENT_PEAK_VELOCITY"].ToString());
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 10
                    xpRow.Cells[i].Data = Convert.ToInt32(dataRow["N_AVG_PARTIAL_POWER_CALC"]);
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 11
                    xpRow.Cells[i].Data = int.Parse(dataRow["N_AVG_PARTIAL_PERCENT"].ToString());
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 12

                    // F0 shows peak force with no decimals, rounded.
                    xpRow.Cells[i].Data = ((double)dataRow["N_PEAK_FORCE_CALC"]).ToString("F0", CultureInfo.InvariantCulture);
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 13

                    xpRow.Cells[i].Data = int.Parse(dataRow["N_PEAK_FORCE_PERCENT"].ToString());
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 14

                    xpRow.Cells[i].Data = ((double)dataRow["N_ECCEN_VEL"]).ToString("F2", CultureInfo.InvariantCulture);
                    xpRow.Cells[i].Text = xpRow.Cells[i].Data.ToString();
                    i++;// 15

                }
                // Runs after all rows are written. The last row is then selected, which is the
                // newest repetition when rows are kept in order of arrival.
                SetAudioLines();
                XPTableModel.SelectRow(XPTableModel.Rows.Count - 1);
            }
            catch (Exception e)
            {
                // Only logged: rows written before the failure keep their new values and the rest
                // keep their old ones.
                LOG.Warn(e);
            }

        }

        /// <summary>
        /// Adds a row to the grid on the UI thread. When called from another thread it re-invokes
        /// itself through the control's Invoke and waits. On the UI thread it adds the row
        /// directly.
        /// </summary>
        public void AddRowToXpTable(XPTable.Models.Row xpRow)
        {
            if (XPTableModel.Table.InvokeRequired)
            {
                XPTableModel.Table.Invoke(new addRowToXpTable(AddRowToXpTable), new object[] { xpRow });
            }
            else
                XPTableModel.Rows.Add(xpRow);
        }

        /// <summary>
        /// Runs on the worker thread, so the report is rendered without blocking the form. The
        /// worker's argument must be an IReport or the cast throws.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            reportsControl.RenderReport((IReport)e.Argument);
        }

        /// <summary>
        /// BackgroundWorker raises this after DoWork ends, even when DoWork threw, so the splash
        /// form is hidden on success and on failure alike.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MainForm.mainForm.splashGenerateForm.Hide();
        }
    }
}
