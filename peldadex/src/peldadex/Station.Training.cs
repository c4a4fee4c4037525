/*
 * Records training repetitions, loads and saves training sessions, and deletes repetitions for the
 * station control. A repetition reported by the device, or one read from a session file, becomes
 * two things: a sample string passed to dataholder for graphing, and a row built by AddRowRep and
 * added to dtLstvTable, from which the grid, the value labels and the percent columns are
 * refreshed. AddRep counts unsaved repetitions in newReps, and SaveTraining writes a file only
 * while that count is at least one, then resets it. FillStation, OpenFile and SaveTraining switch
 * the thread culture to en-US for parsing and formatting, and restore the previous culture before
 * they return.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using peldadex.Classes;
using GALROTRA.Beast.Protocol.Events.Tiger;
using GALROTRA.Beast.Protocol.Messages.Tiger;
using System.Globalization;
using GALROTRA.Beast.Protocol;
using ZedGraph;
using System.Drawing;
using Repository.Domain;
using Spring.Context.Support;
using Spring.Context;
using System.Data.SqlTypes;
using peldadex.Forms;
using peldadex.Charting;

#endregion

namespace peldadex
{
    public partial class Station : UserControl
    {       
 
        /// <summary>
        /// Builds a detached row with dtLstvTable's schema; the caller must add it. Each
        /// measurement goes into a pair of columns, one with the _IN suffix and one without, and
        /// partial average power and peak force also fill their _CALC pair, so all copies start
        /// equal. Both callers here pass -1 for the peak power, peak velocity and partial percent
        /// arguments.
        /// </summary>
        public DataRow AddRowRep(DataTable i_dt,int i_value_id, int i_load_rep,double i_disp_rep,
                                  double i_average_power, double i_average_velocity, double i_average_power_percent, 
                                  double i_peak_power, double i_peak_power_percent, double i_peak_velocity, double i_peak_velocity_percent, 
                                  double i_avg_power_part, double i_avg_velocity_part, double i_avg_power_part_percent, double i_eccentricVelocity, 
                                  int i_avg_power_part_range, string i_data, double i_peak_force)
        {
            DataRow dr = i_dt.NewRow();
            dr["N_VALUE_ID"]                = i_value_id;
            dr["N_LOAD_REP_IN"]             = i_load_rep;
            dr["N_LOAD_REP"]                = i_load_rep;
            dr["N_DISP_REP_IN"]             = i_disp_rep;
            dr["N_DISP_REP"]                = i_disp_rep;
            dr["N_AVERAGE_POWER_IN"]        = i_average_power;
            dr["N_AVERAGE_POWER"]           = i_average_power;
            dr["N_AVERAGE_VELOCITY_IN"]     = i_average_velocity;
            dr["N_AVERAGE_VELOCITY"]        = i_average_velocity;
            dr["N_PERC_AVG_POWER_VEL"]      = i_average_power_percent;
            dr["N_PEAK_POWER_IN"]           = i_peak_power;
            dr["N_PEAK_POWER"]              = i_peak_power;
            dr["N_PERCENT_PEAK_POWER"]      = i_peak_power_percent;
            dr["N_PEAK_VELOCITY_IN"]        = i_peak_velocity;
            dr["N_PEAK_VELOCITY"]           = i_peak_velocity;
            dr["N_PERCENT_PEAK_VELOCITY"]   = i_peak_velocity_percent;
            dr["N_DATA_REP"]                = i_data;
            dr["N_AVG_PARTIAL_POWER_IN"]    = i_avg_power_part;
            dr["N_AVG_PARTIAL_POWER"]       = i_avg_power_part;
            dr["N_AVG_PARTIAL_POWER_CALC_IN"] = i_avg_power_part;
            dr["N_AVG_PARTIAL_POWER_CALC"]    = i_avg_power_part;
            dr["N_AVG_PARTIAL_VELOCITY_IN"] = i_avg_velocity_part;
            dr["N_AVG_PARTIAL_VELOCITY"]    = i_avg_velocity_part;
            dr["N_AVG_PARTIAL_PERCENT"]     = i_avg_power_part_percent;
            dr["N_PARTIAL_AVG_RANGE_REP"]   = i_avg_power_part_range;
            dr["N_ECCEN_VEL_IN"]            = i_eccentricVelocity;
            dr["N_ECCEN_VEL"]               = i_eccentricVelocity;
            dr["N_PEAK_FORCE_IN"]           = i_peak_force;
            dr["N_PEAK_FORCE"]              = i_peak_force;
            dr["N_PEAK_FORCE_CALC_IN"]      = i_peak_force;
            dr["N_PEAK_FORCE_CALC"]         = i_peak_force;
            return dr;
        }

        /// <summary>
        /// refreshTableReq je TRUE ak z notifikacie o nacitani prijde nova repetita, ktoru bude treba zobrazit v tabulke
        /// </summary>
        /// <param name="args"></param>
        /// <param name="refreshTableReq"></param>
        public void AddRep(BufferRepetionsReadEventArgs args, bool refreshTableReq)
        {
            // Cleared the same way as at the start of FillStation, because the table contents are
            // about to change.
            m_refRowNumber = -1;
            // Unsaved repetition counter; SaveTraining does nothing while it is below one, and
            // sets it back to zero when it saves.
            newReps++;
            // Loaded is taken from the load spinner so it can serve as the fallback load when the
            // device reports none (see dispRep below).
            Loaded = (int)nudLoad.Value;
            if (!IsTrainnigInProgress)
                IsTrainnigInProgress = true;
			MainForm.mainForm.EnableOpenButton(true, false);
			MainForm.mainForm.EnableSaveButton(true, true);
			MainForm.mainForm.EnableReportButton(true, true);



            try
	        {                
                IsMicromputerSetupEnabled = false;
                
                // IsMicromputerSetupEnabled is turned off once a repetition arrives, so a session
                // in progress and the setup controls are not both active.
                isDrawGraphNecessary = true;    //v pripade dedukovanej chybajucej repetita sa nebude vykreslovat graf, aby replikator neukazoval nezmyslene grafy, pridana globalna premenna isDrawGraphNecessary

                List<int> lsttmp = new List<int>();
                // The sample list is built from the detail responses' Time values, in the order
                // they were received.
                if (args.TigerExerciseDataDetails.Count > 0)
                {
                    foreach (TigerExerciseDataDetailResponse temp in args.TigerExerciseDataDetails)
                        lsttmp.Add(temp.Time);
                }
                else
                {
                    isDrawGraphNecessary = false;
                    // With no detail samples, two zero samples are used, so a graph string and a
                    // source table still exist for this repetition while drawing stays off.
                    string zeroSamples = "000000#000000";
                    foreach (string s in zeroSamples.Split('#'))
                    {
                        lsttmp.Add(int.Parse(s));
                    }
                }
                // The same string goes to DataStringTmpRepetion, to the dataholder source table
                // and to the row's N_DATA_REP column.
                string graphValues = StationHelper.CreateGraphValues(lsttmp);

                DataStringTmpRepetion = graphValues;
                DataTable dtable = dataholder.CreateSourceTable(graphValues, Loaded, args.OrderNumber + 1); //pridal som +1 k PK kvoli ukladaniu do databazy (DB nevie ulozit 0 ako PK)
                dataholder.AddToDataSet(dtable);

                // The device sends velocities in hundredths, so dividing by 100 gives the
                // displayed unit: 85 becomes 0.85. Eccentric velocity below is scaled the same way
                // but rounded to two places.
                double avgVel = Math.Round(args.AverageVelocity/100.0f, 6);
                double peakVel = Math.Round(args.PeakVelocity/100.0f, 6);

                // The device's value is used when positive, otherwise the spinner load.
                // StoreSettings adds 0x8000 (32768) to the load when units are pounds, so that
                // flag is stripped here: 32868 becomes 100.
                int dispRep = args.Cinka > 0 ? args.Cinka : Loaded;
                if (dispRep >= 32768)
                    dispRep -= 32768;
                // The average power percent starts at 100 for the first row of the table and at 0
                // for later rows.
                DataRow row = AddRowRep(dsStationValues.Tables["dtLstvTable"], args.OrderNumber + 1, dispRep, DataHolder.maxDisplacement_m,
                                        args.AveragePower, avgVel,  dsStationValues.Tables["dtLstvTable"].Rows.Count == 0? 100:0,
                                        args.PeakPower, -1, peakVel, -1, args.PartialAveragePower, -1, -1,
                                        Math.Round(args.EccentricVelocity / 100.0f, 2), PartialRangePercent, graphValues, args.PeakForce);
                
                dsStationValues.Tables["dtLstvTable"].Rows.Add(row);
                

                // The caller's request decides the refresh unless the memory of the device is
                // being read.
                bool updTabl = refreshTableReq;

                // While reading memory, the table is refreshed only once, after the last stored
                // repetition. OrderNumber is zero based, so with repetionCount 5 the rep with
                // OrderNumber 4 ends the read; a count below one ends it at once. In this mode
                // refreshTableReq is ignored.
                if (MainForm.readMemory)
                {
                    if (protocol.repetionCount < 1)
                        MainForm.readMemory = false;
                    if (args.OrderNumber == protocol.repetionCount - 1)
                        MainForm.readMemory = false;
                    updTabl = !MainForm.readMemory;
                }

                if (updTabl)
                {
                    // Recomputes the percent columns and returns the row index of the maximum,
                    // which becomes the selected grid row.
                    int maxValueIndex = ComputePartialAvgPercent();
                    XPtabulka.TableModel.SelectRow(maxValueIndex);

                    // In circuit training the current trainee's maxima are copied into the shared
                    // competitors list, creating an entry the first time the trainee appears.
                    if (isCircTrain)
                    {
                        try
                        {
                            if (cmbTraineeSelItem != null)
                            {
                                int competitorIdx = -1;
                                // The trainee is matched by person id; the first match wins.
                                for (int i = 0; i < CompetitionForm.competitors.Count; i++)
                                {
                                    if (CompetitionForm.competitors[i].Person_ID == cmbTraineeSelItem.N_MAN_ID)
                                    {
                                        competitorIdx = i;
                                        break;
                                    }
                                }
                                SCompetitor c;
                                if (competitorIdx == -1)
                                {
                                    c = new SCompetitor();
                                    CompetitionForm.competitors.Add(c);
                                    competitorIdx = CompetitionForm.competitors.Count - 1;
                                }
                                else
                                    c = CompetitionForm.competitors[competitorIdx];
                                c.Person_ID = cmbTraineeSelItem.N_MAN_ID;
                                c.NAME = cmbTraineeText;
                                c.MAX_AVGPower_Load = maxAVGPower_Load;
                                c.MAX_AVGPower      = maxAVGPower;
                                c.MAX_AVGVelocity_Load = maxAVGVelocity_Load;
                                c.MAX_AVGVelocity      = maxAVGVelocity;
                                c.MAXPeakPower_Load = maxPeakPower_Load;
                                c.MAXPeakPower      = maxPeakPower;
                                c.MAXPeakVelocity_Load = maxPeakVelocity_Load;
                                c.MAXPeakVelocity      = maxPeakVelocity;
                                c.MAXAvgPartialPowCalc_Load = maxAvgPartialPowCalc_Load;
                                c.MAXAvgPartialPowCalc      = maxAvgPartialPowCalc;
                                c.MAXPeakForce_Load = maxPeakForce_Load;
                                c.MAXPeakForce      = maxPeakForce;
                                // Writing c back into the list makes the update hold whether
                                // SCompetitor is a class or a struct.
                                CompetitionForm.competitors[competitorIdx] = c;
                                // UpdateFromData and Show run on the competition form's UI thread
                                // through Invoke, like the label updates below.
                                MainForm.mainForm.competitionForm.Invoke(new MethodInvoker(() => { MainForm.mainForm.competitionForm.UpdateFromData(); MainForm.mainForm.competitionForm.Show(); }));
                                MainForm.mainForm.competitionForm.Invalidate();
                            }
                        }
                        catch(Exception ex)
                        {
                            // A failure in the leaderboard update is logged as an error and does
                            // not stop the label refresh below.
                            LOG.Error(ex);
                        }
                    }

                    // The labels show the newest row, which is the one added above.
                    int idx = dsStationValues.Tables["dtLstvTable"].Rows.Count - 1;

                    if (idx < 0)
                        return;
                    // The value text depends on which measure radio button is checked; see
                    // ShowMeasuredValue.
                    lblValueShower.Invoke(new MethodInvoker(() => lblValueShower.Text = ShowMeasuredValue(dsStationValues.Tables["dtLstvTable"].Rows[idx])));
                    lblPercent.Invoke(new MethodInvoker(() => lblPercent.Text      = GetPercentTextValue(idx)));
                    lblRepValue.Invoke(new MethodInvoker(() => lblRepValue.Text    = dsStationValues.Tables["dtLstvTable"].Rows[idx]["N_VALUE_ID"].ToString()));
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged; a row added before the failure stays in the table.
                LOG.Warn(ex);
            }
        }

        /// <summary>
        /// Instancuj stanoviskov
        /// </summary>
        /// <param name="i_file"></param>
        /// <param name="doInvoke"></param>
        private void FillStation(FilePELDADEX i_file, bool doInvoke)
        {
            // Replaces the station's repetitions with those of a loaded file. In circuit training
            // only the repetitions and the cached names are replaced; the setup controls, the date
            // and the leaderboard are left as they are. Several parses below use the current
            // culture, which is en-US for the duration of this method.
            m_refRowNumber = -1;

			MainForm.mainForm.EnableReportButton(doInvoke, true);
			CultureInfo restorCulture = StationHelper.SetCultureInfo("en-US");
            CultureInfo restorUiCulture = StationHelper.SetUICultureInfo("en-US");
			try
			{
				// These cached names are what SaveTraining writes and checks, so they are set even
				// in circuit training.
				cmbSportText = i_file.SPORT_NAME;
				cmbExcersiseText = i_file.EXCERSIZE_NAME;
				cmbTraineeText = i_file.MAN_NAME;

				// The grid, the values table and every dataholder table are emptied, so a loaded
				// file replaces existing repetitions rather than adding to them.
				XPTableModel.Rows.Clear();
				dsStationValues.Tables["dtLstvTable"].Clear();
				dataholder.DataHolderDataSet.Tables.Clear();                               

				if (!isCircTrain)
				{
                    cmbSport.Text = i_file.SPORT_NAME;
                    cmbExcersise.Text = i_file.EXCERSIZE_NAME;

                    AudioLimitMax       = int.Parse(i_file.AUDIO_MAX);
                    AudioLimitMin       = int.Parse(i_file.AUDIO_MIN);

                    // The file object itself is rewritten: "YES" becomes "true" and anything else
                    // becomes "false", so bool.Parse below succeeds. A non VBT file gets zero
                    // limits and target so the int and decimal parses in the setup event do not
                    // fail.
                    if (i_file.IS_VBT_TRAINIG == "YES")
                    {
                        i_file.IS_VBT_TRAINIG = "true";
                        VelVBTLimitMax      = int.Parse(i_file.VBT_MAX);
                        VelVBTLimitMin      = int.Parse(i_file.VBT_MIN);
                    }
                    else
                    {
                        i_file.VBT_MAX = "0";
                        i_file.VBT_MIN = "0";
                        i_file.TARGET_VEL = "0";
                        i_file.IS_VBT_TRAINIG = "false";
                    }
                    
                    // The load may be stored with decimals; Convert.ToInt32 rounds half to even,
                    // so "72.5" gives 72. A load that cannot be parsed leaves Loaded unchanged.
                    try
                    {
                        double doubleLoad = Double.Parse(i_file.LOAD);
                        Loaded = Convert.ToInt32(doubleLoad);
                    }
                    catch
                    {
                    }

                    // Kilograms unless the file says exactly "lbs".
                    myMC_LoadUnits = E_MC_LoadUnits.E_MC_LoadUnits_KG;
                    if (i_file.LOAD_UNIT == "lbs")
                    {
                        myMC_LoadUnits = E_MC_LoadUnits.E_MC_LoadUnits_LBS;
                    }
                    SetLoadUnit(doInvoke);

                    Filter                              = int.Parse(i_file.FILTER);
					cmbTrainee.Text = i_file.MAN_NAME;
					// The match is by substring and the loop does not stop, so when several names
					// contain the file's name the last one is selected.
					for (int i = 0; i < cmbTrainee.Items.Count; i++)
					{
						TraineeCmb tc = (TraineeCmb)cmbTrainee.Items[i];
						if (tc.S_NAME.Contains(i_file.MAN_NAME))
						{
							cmbTrainee.SelectedIndex = i;
						}
					}
					// After the trainee: choosing one resets the station, which clears the note and sets
					// the date and time to now.
                    dtpStation.Format = DateTimePickerFormat.Custom;
                    // TRY_DATE is parsed with the en-US culture set above; the same value is
                    // parsed again for the time text and the frozen time.
                    dtpStation.Value = DateTime.Parse(i_file.TRY_DATE);
                    txbTime.Text = DateTime.Parse(i_file.TRY_DATE).ToShortTimeString();
                    noteForm.txbNote.Text               = i_file.NOTE;
					PartialRangePercent = int.Parse(i_file.PARTIAL_RANGE);
                    

					// Pushes the file's setup to listeners, using the VBT values as normalised
					// above rather than the VelVBT fields.
					FireOnOfflineSetupChangedEvent(Filter, AudioLimitMax, AudioLimitMin, int.Parse(i_file.VBT_MAX), int.Parse(i_file.VBT_MIN), decimal.Parse(i_file.TARGET_VEL), Loaded, PartialRangePercent, bool.Parse(i_file.IS_VBT_TRAINIG));
				    // The session time is pinned to the file's date; ResetChart sets
				    // requestNewFrozenTime back to true.
				    frozenTime = DateTime.Parse(i_file.TRY_DATE);
					requestNewFrozenTime = false;
					RefreshPersonalInfoLabels();
				}

                // ID offset for the whole file. If the first repetition's VALUE_ID is 0, every ID
                // is raised by one, matching the +1 AddRep applies to device order numbers: IDs
                // 0,1,2 become 1,2,3, while files starting at 1 are kept as they are.
                int c = 0;

                for(int x = 0; x < i_file.REPS.Count; x++)
                {
                    // The stored sample string is normalised before it feeds both the graph table
                    // and the row.
                    string graphValues = StationHelper.NormalizeDataString(i_file.REPS[x][RepPosition.DATA]);                    
                    DataStringTmpRepetion = graphValues;

                    if(x == 0)
                    {
                        int repInFile = int.Parse(i_file.REPS[x][RepPosition.VALUE_ID]);
                        if (repInFile == 0)
                        {
                            c++;
                        }
                    }

                    DataTable dtable = dataholder.CreateSourceTable(graphValues, double.Parse(i_file.REPS[x][RepPosition.LOAD_REP], CultureInfo.InvariantCulture), int.Parse(i_file.REPS[x][RepPosition.VALUE_ID]) + c);
                    dataholder.AddToDataSet(dtable);

                    // A non positive peak force is replaced by DataHolder.maxForce, read after
                    // CreateSourceTable ran for this same repetition.
                    double peakFce = double.Parse(i_file.REPS[x][RepPosition.PEAK_FORCE], CultureInfo.InvariantCulture);
                    if(peakFce <= 0)
                    {
                        peakFce = DataHolder.maxForce;
                    }

                    // Average velocity has commas turned into dots before the invariant parse, so
                    // "0,85" and "0.85" both read as 0.85. LOAD_REP here is parsed with the
                    // current culture, then rounded to an int.
                    DataRow row = AddRowRep(dsStationValues.Tables["dtLstvTable"], int.Parse(i_file.REPS[x][RepPosition.VALUE_ID]) + c, Convert.ToInt32(double.Parse(i_file.REPS[x][RepPosition.LOAD_REP])), DataHolder.maxDisplacement_m,
                                            double.Parse(i_file.REPS[x][RepPosition.AVERAGE_POWER], CultureInfo.InvariantCulture), double.Parse(i_file.REPS[x][RepPosition.AVERAGE_VELOCITY].Replace(',','.'), CultureInfo.InvariantCulture), double.Parse(i_file.REPS[x][RepPosition.PERC_AVG_POWER_VEL], CultureInfo.InvariantCulture), 
                                            double.Parse(i_file.REPS[x][RepPosition.PEAK_POWER], CultureInfo.InvariantCulture),
                                            -1, double.Parse(i_file.REPS[x][RepPosition.PEAK_VELOCITY], CultureInfo.InvariantCulture),-1,
                                            double.Parse(i_file.REPS[x][RepPosition.AVG_PARTIAL_POWER], CultureInfo.InvariantCulture),-1, -1,
                                            double.Parse(i_file.REPS[x][RepPosition.ECCEN_VEL], CultureInfo.InvariantCulture), int.Parse(i_file.REPS[x][RepPosition.PARTIAL_AVG_RANGE_REP], CultureInfo.InvariantCulture), graphValues,peakFce);
                    // The calculated partial power column is set from the row's own partial power
                    // value.
                    row["N_AVG_PARTIAL_POWER_CALC"] = row["N_AVG_PARTIAL_POWER"];
                    dsStationValues.Tables["dtLstvTable"].Rows.Add(row);                    
                }

                // The grid is rebuilt from dtLstvTable only after all rows are in.
                FillXPTable();
                if (!isCircTrain)
                {
                    MainForm.mainForm.competitionForm.Hide();
                    lLeaderboard.Visible = false;
                    // The leaderboard is hidden and is only shown again, with the file's
                    // competitors replacing the current list, when the file holds any.
                    if (i_file.competitors.Count > 0)
                    {
                        CompetitionForm.competitors.Clear();
                        for(int i = 0; i < i_file.competitors.Count; i++)
                        {
                            CompetitionForm.competitors.Add(i_file.competitors[i]);
                        }
                        MainForm.mainForm.competitionForm.UpdateFromData();
                        MainForm.mainForm.competitionForm.Show();
                        lLeaderboard.Visible = true;
                    }
                }
            }
			catch (Exception ex)
			{
				// A failure part way through is logged; rows added before it remain, and the
				// culture is still restored below.
				LOG.Warn(ex);
			}
			StationHelper.SetCultureInfo(restorCulture.Name);
            StationHelper.SetUICultureInfo(restorUiCulture.Name);
        }

        /// <summary>
        /// Lets the user pick a file. A session file is loaded into the station; a report or export
        /// file is handed to the shell. Cancelling the dialog changes nothing.
        /// </summary>
        public void OpenFile(string initialDirectory, bool doInvoke)
        {
            CultureInfo restorCulture = StationHelper.SetCultureInfo("en-US");
            CultureInfo restorUiCulture = StationHelper.SetUICultureInfo("en-US");
            
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Quatalix transfer data files (*.tpaf)|*.tpaf|Quatalix report files (*.xls)|*.xls|Quatalix export files (*.csv)|*.csv|(All Files)|*.*";
            ofd.InitialDirectory = initialDirectory;            
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                StationHelper.SetCultureInfo(restorCulture.Name);
                StationHelper.SetUICultureInfo(restorUiCulture.Name);
                return;
            }
            // The extension is checked by substring anywhere in the path, not only at its end.
            if (ofd.FileName.Contains(".tpaf"))
            {                
                try
                {
                    FilePELDADEX file = new FilePELDADEX(ofd.FileName);
                    FillStation(file, doInvoke);
                }
                catch(Exception ex)
                {
                    // An unreadable file leaves the station as it was, not marked as loaded.
                    LOG.Warn(ex);
                    StationHelper.SetCultureInfo(restorCulture.Name);
                    StationHelper.SetUICultureInfo(restorUiCulture.Name);
                    return;
                }
                    
                // Marked as loaded only after FillStation returns without throwing.
                isFileLoaded = true;
                IsMicromputerSetupEnabled = false;
                XPtabulka.TableModel.SelectRow(0);
                int curPartialRangePercent = PartialRangePercent;
                // Setting the spinner to 1 and then back forces a ValueChanged event, which a
                // NumericUpDown raises only when its value changes, so the partial range handlers
                // run even if the loaded percent equals the old one.
                nudPartialPercent.Value = new decimal(1);
                nudPartialPercent.Value = curPartialRangePercent;
            }
            else if ( (ofd.FileName.Contains(".xls")) || 
                      (ofd.FileName.Contains(".csv"))
                    )
            {
                // Opened with whatever program the shell associates with the file type.
                System.Diagnostics.Process.Start(ofd.FileName);
            }                               
            StationHelper.SetCultureInfo(restorCulture.Name);
            StationHelper.SetUICultureInfo(restorUiCulture.Name);
        }

        /// <summary>
        /// Writes the current repetitions to a session file, optionally after asking the user, and
        /// optionally clears the station afterwards. Without new repetitions, or with an empty
        /// grid, only the pictures form is hidden.
        /// </summary>
        public void SaveTraining(bool showReqDialog, bool doInvoke, bool deleteAfterSave, bool delForceAll)
        {
            //zavri formsu pre cyklovanie obrazkami na monitore
            if (doInvoke)
            {
                // The pictures form is hidden through Invoke when the caller is not on its UI
                // thread.
                MainForm.mainForm.picturesForm.Invoke(new MethodInvoker(() => MainForm.mainForm.picturesForm.Hide()));
            }
            else
            {
                MainForm.mainForm.picturesForm.Hide();
            }

            if (newReps < 1)
            {
            }
            else
            {
                // This return comes before the culture is changed, so nothing needs restoring.
                if (XPtabulka.RowCount <= 0)
                    return;
                CultureInfo restorCulture = StationHelper.SetCultureInfo("en-US");
                CultureInfo restorUiCulture = StationHelper.SetUICultureInfo("en-US");
                
                string fileNameTemp = "";

                // Without the question dialog the save goes ahead; with it, only an explicit Yes
                // saves, and No is the default button.
                bool doSave = !showReqDialog;
                if (showReqDialog)
                {
                    DialogResult result = MessageBox.Show("Do you want to save results?", "Save results", 
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        doSave = true;
                    }
                }           

                if (doSave)
                {
                    // Any missing trainee, exercise or sport name means the file gets a temporary
                    // name, which the user must accept.
                    if (string.IsNullOrEmpty(cmbTraineeText)|string.IsNullOrEmpty(cmbExcersiseText)|string.IsNullOrEmpty(cmbSportText) )
                    {
                        DialogResult result = MessageBox.Show("There is no personal information provided. Do you want to save the results of excercise to file with temporary name ?", "Temporary file name",
                                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == System.Windows.Forms.DialogResult.No)
                        {
                            StationHelper.SetCultureInfo(restorCulture.Name);
                            StationHelper.SetUICultureInfo(restorUiCulture.Name);
                            return;
                        }
                    }

                    MainForm.mainForm.EnableSaveButton(doInvoke, false);
                    newReps = 0;
                    try
                    {
                        // SaveToFile returns the name of the file it wrote, used in the temporary
                        // file message.
                        fileNameTemp = (new FilePELDADEX()).SaveToFile(cmbTraineeText, cmbExcersiseText, cmbSportText, Loaded, loadUnitStrShort, noteForm.txbNote.Text,
                            Filter, AudioLimitMin, AudioLimitMax, VelVBTLimitMin, VelVBTLimitMax, nudTargetVel.Value, PartialRangePercent, dsStationValues.Tables["dtLstvTable"], 
                            isCircTrain, circTrainTime, chbVBT.Checked);

                        // With a temporary name the user is told where the file went, and the
                        // repetitions are kept even if deleteAfterSave is set.
                        if (string.IsNullOrEmpty(cmbTraineeText)|string.IsNullOrEmpty(cmbExcersiseText)|string.IsNullOrEmpty(cmbSportText) )
                            MessageBox.Show("The result has been saved to temporary file: " + fileNameTemp);
                        else
                        {
                            if (deleteAfterSave)
                            {
                                DeleteReps(doInvoke, delForceAll);
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        LOG.Warn(ex);
                        MessageBox.Show("The file has not been saved sucessfully. See the log file for further details.");
                    }                    
                }
                StationHelper.SetCultureInfo(restorCulture.Name);
                StationHelper.SetUICultureInfo(restorUiCulture.Name);
            }
        }

        /// <summary>
        /// Text for the value label from the first checked measure radio button. Powers and force
        /// go through Convert.ToInt64, which rounds to the nearest integer; velocities are shown
        /// with two decimals, so 0.847 reads "0.85". With no button checked it returns "N/A".
        /// </summary>
        private string ShowMeasuredValue(DataRow i_row)
        {
            if (rbShowAVGPower.Checked)
                return Convert.ToInt64(i_row["N_AVERAGE_POWER"]).ToString();
            else if (rbShowPeakPower.Checked)
                return Convert.ToInt64(i_row["N_PEAK_POWER"]).ToString();
            else if (rbShowAVGVelocity.Checked)
            {
                double avgVelocity = Convert.ToDouble(i_row["N_AVERAGE_VELOCITY"], CultureInfo.InvariantCulture);
                return avgVelocity.ToString("0.00");
            }
            else if (rbShowPeakVelocity.Checked)
            {
                double peakVelocity = Convert.ToDouble(i_row["N_PEAK_VELOCITY"], CultureInfo.InvariantCulture);
                return peakVelocity.ToString("0.00");
            }
            else if (rbShowAVGPowerPartial.Checked)
                return Convert.ToInt64(i_row["N_AVG_PARTIAL_POWER"]).ToString();
            else if (rbShowPeakForce.Checked)
                return Convert.ToInt64(i_row["N_PEAK_FORCE"]).ToString();
            else
                return "N/A";
        }

        /// <summary>
        /// Percent for the row at i_idx, from the column that matches the checked measure; average
        /// power and average velocity share N_PERC_AVG_POWER_VEL. The stored value is parsed back
        /// from its text, and -1 is returned when no measure is checked.
        /// </summary>
        private decimal GetPercentValue(int i_idx)
        {
            if (rbShowAVGPower.Checked)
                return decimal.Parse(dsStationValues.Tables["dtLstvTable"].Rows[i_idx]["N_PERC_AVG_POWER_VEL"].ToString());
            else if (rbShowAVGVelocity.Checked)
                return decimal.Parse(dsStationValues.Tables["dtLstvTable"].Rows[i_idx]["N_PERC_AVG_POWER_VEL"].ToString());
            else if (rbShowPeakPower.Checked)
                return decimal.Parse(dsStationValues.Tables["dtLstvTable"].Rows[i_idx]["N_PERCENT_PEAK_POWER"].ToString());
            else if (rbShowPeakVelocity.Checked)
                return decimal.Parse(dsStationValues.Tables["dtLstvTable"].Rows[i_idx]["N_PERCENT_PEAK_VELOCITY"].ToString());
            else if (rbShowAVGPowerPartial.Checked)
                return decimal.Parse(dsStationValues.Tables["dtLstvTable"].Rows[i_idx]["N_AVG_PARTIAL_PERCENT"].ToString());
            else if (rbShowPeakForce.Checked)
                return decimal.Parse(dsStationValues.Tables["dtLstvTable"].Rows[i_idx]["N_PEAK_FORCE_PERCENT"].ToString());
            else
                return -1;
        }

        private string GetPercentTextValue(int i_idx)
        {
            return GetPercentValue(i_idx).ToString();
        }
        
        /// <summary>
        /// Fills one percent column of every row from a value column. i_expresion is a DataTable
        /// aggregate over all rows, such as a maximum. Each percent is 100 times the row value
        /// divided by the divisor, rounded to a whole number: with a maximum of 400, a row of 300
        /// gets 75. When useInputMaxValueForPerc is set, maxValueForPercentIn becomes the divisor,
        /// but maxValueIndex still points at the row equal to the computed maximum, the last such
        /// row when several tie. A maximum of 0 writes 0 to every row and leaves maxValueIndex
        /// unchanged.
        /// </summary>
        private double RecalculatePercentFromMax(string i_expresion, string i_store_value_to_column, 
            string i_value_from_column, ref int maxValueIndex, bool useInputMaxValueForPerc, double maxValueForPercentIn)
        {
            int decPlus = 0;

            double maxValue = 0;
            maxValue = Convert.ToDouble(dsStationValues.Tables["dtLstvTable"].Compute(i_expresion, ""), CultureInfo.InvariantCulture);          

            double maxValueForPercent = maxValue;

            if(useInputMaxValueForPerc)
            {
                maxValueForPercent = maxValueForPercentIn;
            }

            for(int i = 0; i < dsStationValues.Tables["dtLstvTable"].Rows.Count; i++)
            {
                if(maxValue == 0)
                    dsStationValues.Tables["dtLstvTable"].Rows[i][i_store_value_to_column] = 0;
                else
                {
                    double curValue = Convert.ToDouble(dsStationValues.Tables["dtLstvTable"].Rows[i][i_value_from_column], CultureInfo.InvariantCulture);
                    dsStationValues.Tables["dtLstvTable"].Rows[i][i_store_value_to_column] = Math.Round(100 * curValue / maxValueForPercent, decPlus);
                    if (maxValue == curValue)
                    {
                        maxValueIndex = i; 
                    }
                }
            }
            return maxValue;
        }

        /// <summary>
        /// Stores the setup from the spinners and, when the settings did not come from the unit,
        /// sends them to an open device. The VBT limits are stored first, even when setupIsRead
        /// makes the rest of the method do nothing.
        /// </summary>
        private void StoreSettings()
        {
            VelVBTLimitMax = (int)nudVBTUp.Value;
            VelVBTLimitMin = (int)nudVBTDown.Value;
            if(setupIsRead)
            { }
            else
            { 
                // Bit flags for the extra displays: eccentric velocity 1, rest time 2, VBT 4, so
                // eccentric velocity with VBT gives 5.
                int showExt = 0;
                if (chbEccVel.Checked)
                    showExt = 1;
                if (chbRestTime.Checked)
                    showExt += 2;
                if (chbVBT.Checked)
                    showExt += 4;

                int loadUnitCode = 0;
                if (myMC_LoadUnits == E_MC_LoadUnits.E_MC_LoadUnits_LBS)
                {
                    // The pound flag travels in the load value itself: 100 lbs is sent as 100 +
                    // 0x8000 = 32868, which AddRep strips when the value comes back.
                    loadUnitCode = 0x8000;
                }

                //ak je load only-read a nie je zaoaznamenany, potom zapamataj load
                if (!isSetFromFromUnit)
                {
                    // Eagle2_V1 and V2 units take the shorter setup request without VBT values;
                    // Eagle2_V3 takes the longer one.
                    if (protocol.unitType == TigerTypes.TigerType.Eagle2_V1 || 
                        protocol.unitType == TigerTypes.TigerType.Eagle2_V2)
                    {
                        if (protocol.IsOpen)
                        {
                            protocol.TigerSetupWriteRequest_L09((int)nudFilter.Value, (int)nudAudioMax.Value, (int)nudAudioMin.Value,
                                                                (int)nudPartialPercent.Value, showExt, (int)nudLoad.Value + loadUnitCode);
                        }
                    }
                    if (protocol.unitType == TigerTypes.TigerType.Eagle2_V3)
                    {
                        if (protocol.IsOpen)
                        {
                            // The target velocity is sent in hundredths, so 0.75 is sent as 75.
                            protocol.TigerSetupWriteRequest_L0D((int)nudFilter.Value, (int)nudAudioMax.Value, (int)nudAudioMin.Value,
                                                                (int)nudPartialPercent.Value, showExt, (int)nudLoad.Value + loadUnitCode, (int)nudVBTUp.Value, (int)nudVBTDown.Value,
                                                                (int)(nudTargetVel.Value * 100));
                        }
                    }
                }
                // The local copies are updated whether or not anything was sent, then the audio
                // limit lines and base label colours are redrawn from them.
                AudioLimitMax   = (int)nudAudioMax.Value;
                AudioLimitMin   = (int)nudAudioMin.Value;
                Filter          = (int)nudFilter.Value;
                BlueMaxRedMinAudioLines();
                SetBaseLabelsColors();
            }
        }
        
        private void lblReset_Click(object sender, EventArgs e)
        {            
            // Only an explicit Yes clears the repetitions.
            DialogResult result = MessageBox.Show("Do you want to reset all the excersises?", "Reset All", MessageBoxButtons.YesNo);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                DeleteReps(false, false);
            }            
         }

        /// <summary>
        /// Clears the device memory when connected, then resets the station. Afterwards Open is
        /// enabled while Save and Report are disabled, since nothing is left to save.
        /// </summary>
        public void DeleteReps(bool doInvoke, bool delForceAll = false)
        {
            if (protocol.IsOpen)
            {                
                protocol.TigerResetRequest(TigerResetRequest.Reset.ClearMemory, -1);                
            }
            ResetStation(delForceAll);

            MainForm.mainForm.EnableOpenButton(doInvoke, true);
            MainForm.mainForm.EnableSaveButton(doInvoke, false);
            MainForm.mainForm.EnableReportButton(doInvoke, false);
        }

        private void lblDeleteRep_Click(object sender, EventArgs e)
        {
            DeleteRepetition();
        }

        private void DeleteRepetition()
        {
            // The flag is raised before the early returns below.
            isRepInDeletingProces = true;
            int delRepIndex = -1;
            if (XPtabulka.SelectedItems == null || XPtabulka.SelectedItems.Length < 1)
            {
                return;
            }
            // N_VALUE_ID is one based (see AddRep and FillStation), so subtracting one gives the
            // device index of the selected repetition. The grid row index is used directly as the
            // table row index.
            if (XPtabulka.RowCount > 0 && XPtabulka.SelectedItems[0].Index >= 0)
            {
                //priradit hodnotu indexu aktualne vybranej repetice v tabulke
                delRepIndex = (int)dsStationValues.Tables["dtLstvTable"].Rows[XPtabulka.SelectedItems[0].Index]["N_VALUE_ID"] - 1;
                // When deleting a chosen repetition is not supported, -1 asks for the last
                // repetition instead.
                if(!Classes.Features.CanDelActualLine(protocol.getSwFwVersion(), protocol.unitType))
                {
                    delRepIndex = -1;
                }
            }
            else
                return;
           
            DialogResult result = DialogResult.No;
            string msg = "Do you want delete last repetion from the set?";
            if (delRepIndex != -1)
            {
                msg = "Do you want delete #" + (delRepIndex+1).ToString() + " repetion from the set ?";
            }
            result = MessageBox.Show(msg, "Confirm Delete", MessageBoxButtons.YesNo);
      
            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // With a device connected, the deletion is only requested from the device here and the
            // table is left as it is; offline, the row is removed locally, -1 meaning the last
            // grid row.
            DeleteRepFromDevice(delRepIndex);

            if(!protocol.IsOpen)
            {
                if(delRepIndex == -1)
                {
                    delRepIndex = XPtabulka.RowCount - 1;
                }
                DeleteRepetionFromTable(delRepIndex);
            }
        }

        /// <summary>
        /// Records the request on the protocol object before sending it: -1 sends a global values
        /// reset, any other index a local values reset for that repetition. Nothing is sent when
        /// the port is closed.
        /// </summary>
        private void DeleteRepFromDevice(int delRepIndex)
        {
            if (protocol.IsOpen)
            {
                protocol.isItRequestAsDeleteRepMessage = true;
                protocol.eraseIndexReq = delRepIndex;
                if (delRepIndex == -1)
                {
                    protocol.resetTypeReq = TigerResetRequest.Reset.ClearDeviceGlobalValues;
                    protocol.TigerResetRequest(TigerResetRequest.Reset.ClearDeviceGlobalValues, delRepIndex);
                }
                else
                {
                    protocol.resetTypeReq = TigerResetRequest.Reset.ClearDeviceLocalValues;
                    protocol.TigerResetRequest(TigerResetRequest.Reset.ClearDeviceLocalValues, delRepIndex);
                }
            }
        }

        private void RefreshPersonalInfoLabels()
        {         
            lblPersonalInfoGroup.Text               = cmbTrainee.Text.ToUpper() + " / " + cmbSport.Text.ToUpper();
            // The unit suffix is chosen from myMC_LoadUnits, so it reflects the current unit, not
            // the one used when Loaded was set.
            lblPersonalInfoExcersiseLoad.Text       = cmbExcersise.Text.ToUpper() + " /  " + Loaded.ToString() + (myMC_LoadUnits == E_MC_LoadUnits.E_MC_LoadUnits_LBS ? "LBS" : "KG");
        }

        /// <summary>
        /// Shows placeholder dashes on both labels, through Invoke when the caller is not on the UI
        /// thread.
        /// </summary>
        private void ResetPersonalInfoLabels(bool useInvoke)
        {
            if (useInvoke)
            {
                lblPersonalInfoGroup.Invoke(new MethodInvoker(() => lblPersonalInfoGroup.Text = "------------- / ---------------------"));
                lblPersonalInfoExcersiseLoad.Invoke(new MethodInvoker(() => lblPersonalInfoExcersiseLoad.Text = "-----------------------------  / ----"));
            }
            else
            {
                lblPersonalInfoGroup.Text = "------------- / ---------------------";
                lblPersonalInfoExcersiseLoad.Text = "-----------------------------  / ----";
            }
        }

        /// <summary>
        /// Clears every curve on every pane and the graph objects, restores the default title, and
        /// empties both velocity power force charts. It also asks for a new frozen time on the next
        /// repetition.
        /// </summary>
        private void ResetChart(ZedGraphControl i_z)
        {
            requestNewFrozenTime = true;
            i_z.MasterPane.Title.Text                               = Charting.Chart.C_GRAPH_TITLE;
            if(i_z.GraphPane != null)
            {
                i_z.GraphPane.GraphObjList.Clear();
                i_z.GraphPane.Title.FontSpec = new FontSpec("Arial", 12, Color.DarkGray, false,false,false);        
            }
            for (int i = 0; i < i_z.MasterPane.PaneList.Count; i++)
                i_z.MasterPane.PaneList[i].CurveList.Clear();
            i_z.Invalidate();
            chartVPF.Clear();
            chartVPF_All.Clear();
        }

        private void ResetOfflineStationSettings()
        {
            // Each change runs through Invoke on its own control, so this can be called from a non
            // UI thread. The cached names are re-read from the combo boxes, the note is cleared
            // and the info labels are blanked.
            cmbSport.Invoke(new MethodInvoker(() => cmbSport.Enabled                             = true));
            cmbTrainee.Invoke(new MethodInvoker(() => cmbTrainee.Enabled                         = true));
            cmbExcersise.Invoke(new MethodInvoker(() => cmbExcersise.Enabled                     = true));
            noteForm.txbNote.Invoke(new MethodInvoker(() => noteForm.txbNote.Enabled             = true));
            cmbSport.Invoke(new MethodInvoker(() => cmbSportText                                 = cmbSport.Text));
            cmbTrainee.Invoke(new MethodInvoker(() => cmbTraineeText                             = cmbTrainee.Text));
            cmbExcersise.Invoke(new MethodInvoker(() => cmbExcersiseText                         = cmbExcersise.Text));
            noteForm.txbNote.Invoke(new MethodInvoker(() => noteForm.txbNote.Text                = ""));
            ResetPersonalInfoLabels(true);            
        }        
    }
}
