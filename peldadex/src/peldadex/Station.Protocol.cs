/*
 * Handles replies and events from the measuring unit's protocol object for the Station control,
 * and turns them into UI updates, queued work and report files. Setup replies and repetition
 * records arrive on the protocol's thread and are only appended to two lists under lock. Two
 * endless background loops drain those lists in order, and hand each item to handler code that
 * updates controls through Invoke. iButton reads select the matching trainee and sport and may
 * save the running training first, while resets remove table rows on the UI thread. The rest
 * covers CSV and XLS export into a per-sport/exercise/person folder, opening the serial port, LED
 * display selection, event raising, and the constructor, which builds the UI and starts the worker
 * loops last.
 */
using Repository.Helpers;
using Repository.Domain;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using peldadex;
using peldadex;
using peldadex.Classes;
using peldadex.Events;
using log4net;
using GALROTRA.Beast.Protocol;
using GALROTRA.Beast.Protocol.Messages.Tiger;
using GALROTRA.Beast.Protocol.Events;
using peldadex.Charting;
using ZedGraph;
using Spring.Context;
using Spring.Context.Support;
using GALROTRA.Beast.Protocol.Events.Tiger;
using GALROTRA.Ports;
using System.Reflection;

namespace peldadex
{
    public partial class Station : UserControl
    {
        /// <summary>
        /// Runs on the protocol's thread, so every control change goes through Invoke. Flow: look
        /// up the iButton, mirror its id into the admin form if that form is ready, stop if the id
        /// is unknown, then find the trainee for this iButton in the current sport and select them.
        /// An unassigned iButton is shown in blue. Only a known iButton is stored in lastIbut and
        /// raises OnIButtonConnect.
        /// </summary>
        private void protocol_OnIButton(object sender, IButtonEventArgs args)
        {
            ///////////////////// BOLON V QUATALIX IBUTTON //////////////////////
            Ibutton ibut = IbuttonRepo.GetBySId(args.IButtonId);
            // An unknown id only marks the label red here; the early return comes later, so the
            // admin form below still receives the unknown id.
            if (ibut == null)
            {
                ///unknown ibutton
                lblIButtonVal.Invoke(new MethodInvoker(() => lblIButtonVal.Text = "Unknown iButton"));
                lblIButtonVal.Invoke(new MethodInvoker(() => lblIButtonVal.BackColor = Color.Red));
            }

            ///////////////////// Ak je zobrazeny osobny modul - info o cviciacom //////////////////////
            if (MainForm.mainForm.adminCenterForm.isInitComplete==true)
            {
                // The previous text is read before it is overwritten, so the red highlight appears
                // only when a different button was placed on the reader.
                string strOldButton = MainForm.mainForm.adminCenterForm.tbIButtonID.Text;
                MainForm.mainForm.adminCenterForm.tbIButtonID.Invoke(new MethodInvoker(() => MainForm.mainForm.adminCenterForm.tbIButtonID.Text = args.IButtonId));

                // ak sa zmenil button
                if (strOldButton != args.IButtonId)
                    MainForm.mainForm.adminCenterForm.tbIButtonID.Invoke(new MethodInvoker(() => MainForm.mainForm.adminCenterForm.tbIButtonID.BackColor = Color.Red));
                else // vrat na povodnu farbu
                    MainForm.mainForm.adminCenterForm.tbIButtonID.Invoke(new MethodInvoker(() => MainForm.mainForm.adminCenterForm.tbIButtonID.BackColor = MainForm.mainForm.adminCenterForm.tbLastName.BackColor));
            }

            // Everything below needs a repository record, so unknown iButtons stop here.
            if (ibut == null) return;

            ///////////////////// Ak nasiel trainee so zadanim ibuttonu //////////////////////
            Trainee trainee = TraineeRepo.GetByIB(ibut.N_ID, actualSport.N_SPORT_ID);
            // A trainee found by iButton and sport switches both combo boxes; with no trainee, the
            // else branch labels the button as unassigned.
            if (trainee != null)
            {
                Sport traineeSport = SportRepo.GetByPK(trainee.N_GROUP_ID.N_SPORT_ID);

                // Sports are matched by name, not by reference, because the combo holds its own
                // Sport objects; every item with that name is selected in turn.
                foreach (Sport itemSport in cmbSport.Items)
                {
                    if (itemSport.S_SPORT_NAME == traineeSport.S_SPORT_NAME)
                    {
                        cmbSport.Invoke(new MethodInvoker(() => cmbSport.SelectedItem = itemSport));
                    }
                }

                // Trainee items are matched by N_MAN_ID, and only the matching item goes through
                // the save/select steps below.
                foreach (TraineeCmb item in cmbTrainee.Items)
                {
                    ///////////////////// ked si vyvolal akciu ibuttona a uz ho potom polozil na citacku ostal v selected //////////////////////
                    bool bDoSelected = true;

                    // Setting isPersonChangedByiButton tells other handlers that this change came
                    // from the iButton and not from the user.
                    if (item.N_MAN_ID == trainee.N_MAN_ID)
                    {
                        isPersonChangedByiButton = true;
                        // Same person placed again with no new reps: in circuit training the
                        // selection is cleared. bDoSelected stays true, so the item is selected
                        // again below.
                        if ((cmbTraineeSelItem == item) && ((newReps == 0)))//-pri premene reps na captured sa nastavovalo zasa spat na iba prazdny trainee mod
                        {
                            if (isCircTrain == true)
                                cmbTrainee.Invoke(new MethodInvoker(() => cmbTrainee.SelectedIndex = -1));
                        }

                        // save existing train
                        if ((cmbTraineeSelItem == item) && ((newReps > 0))) 
                        {
                            // Same person with reps pending: the training is saved first. In
                            // circuit training the selection is then cleared and not restored, so
                            // the graph is not redrawn.
                            if (isCircTrain == true)
                            {
                                this.SaveTraining(false, true, true, true);
                                cmbTrainee.Invoke(new MethodInvoker(() => cmbTrainee.SelectedIndex = -1));
                                // aby neprekreslovalo graf
                                bDoSelected = false;
                            }
                            else
                            {
                                // Outside circuit training, the save happens and the person stays
                                // selected through the step below.
                                this.SaveTraining(false, true, true, true);
                            }

                        }

                        // Reselecting the item makes the trainee combo react as if the user had
                        // picked this person.
                        if (bDoSelected == true)
                        {
                            cmbTrainee.Invoke(new MethodInvoker(() => cmbTrainee.SelectedItem = item));
                        }
                    }
                }

                // Green with the alias means the iButton and a trainee in this sport were both
                // found.
                lblIButtonVal.Invoke(new MethodInvoker(() => lblIButtonVal.Text = ibut.S_ALIAS));
                lblIButtonVal.Invoke(new MethodInvoker(() => lblIButtonVal.BackColor = Color.Green));
            }
            else
            {
                // Blue with the "Unassigned:" prefix means the iButton is known but no trainee in
                // the current sport uses it.
                lblIButtonVal.Invoke(new MethodInvoker(() => lblIButtonVal.Text = "Unassigned:" + ibut.S_ALIAS));
                lblIButtonVal.Invoke(new MethodInvoker(() => lblIButtonVal.BackColor = Color.Blue));
            }

            // lastIbut is only updated past the unknown-id return, so it always holds a repository
            // record.
            lastIbut = ibut;

            // Subscribers get fresh event args with the same id, sent from this control as sender.
            if (OnIButtonConnect != null) { OnIButtonConnect(this, new IButtonEventArgs(args.IButtonId)); }
        }

        private void protocol_OnTigerSetupQuatalixPowerRead(object sender, SetupReadQuatalixPowerEventArgs args)
        {
            // Setup replies are only queued here and applied later by the bwTigerSetupRead loop.
            // The display read request is sent straight away for each reply.
            // This runs on the protocol's thread while bwTigerSetupRead takes and removes items,
            // so the list is changed and read under its lock only.
            lock (tigerSetupReadList)
                tigerSetupReadList.Add(args);
            // The display request is sent after the reply has been queued, so the display read
            // arrives with the setup already pending.
            protocol.TigerShowOnDisplayReadRequest();
        }

        /// <summary>
        /// Force replies share tigerSetupReadList with power replies; bwTigerSetupRead casts each
        /// item by the unit type.
        /// </summary>
        private void protocol_OnTigerSetupQuatalixForceRead(object sender, SetupReadQuatalixForceEventArgs args)
        {
            // Same lock as the consumer loop, because this runs on the protocol's thread.
            lock (tigerSetupReadList)
                tigerSetupReadList.Add(args);
            protocol.TigerShowOnDisplayReadRequest();
        }

        /// <summary>
        /// Called only from bwTigerSetupRead, so it runs on that worker thread and changes each
        /// control through Invoke. setupIsRead is true only while the check boxes, load unit and
        /// load value are set from the reply.
        /// </summary>
        private void TigerSetupQuatalixPowerRead(SetupReadQuatalixPowerEventArgs args)
        {
            // Raised before any control changes so that code watching setupIsRead can tell
            // unit-driven changes from user edits.
            setupIsRead = true;

            //////////////////// Ecc Vel ////////////////////////////////////////
            if ((args.Settings_1 & 1) != 0) chbEccVel.Invoke(new MethodInvoker(() => chbEccVel.Checked = true));
            else chbEccVel.Invoke(new MethodInvoker(() => chbEccVel.Checked = false));

            //////////////////// Rest Time ////////////////////////////////////////
            if ((args.Settings_1 & 2) != 0) chbRestTime.Invoke(new MethodInvoker(() => chbRestTime.Checked = true));
            else chbRestTime.Invoke(new MethodInvoker(() => chbRestTime.Checked = false));

            //////////////////// VBT ////////////////////////////////////////
            if ((args.Settings_1 & 4) != 0) chbVBT.Invoke(new MethodInvoker(() => chbVBT.Checked = true));
            else chbVBT.Invoke(new MethodInvoker(() => chbVBT.Checked = false));



            ////////////////////Load Mode ////////////////////////////////////////
            myMC_LoadUnits = E_MC_LoadUnits.E_MC_LoadUnits_KG;
            // The top bit of the 16-bit load value selects pounds, and the remaining bits hold the
            // amount. For example, 100 means 100 kg, and 32868 means 100 lbs.
            if (args.Load < 32768)
            {
                myMC_LoadUnits = E_MC_LoadUnits.E_MC_LoadUnits_KG;
            }
            else
            {
                myMC_LoadUnits = E_MC_LoadUnits.E_MC_LoadUnits_LBS;
            }
            // The unit is applied before nudLoad is set, so the value lands on a control already
            // showing the right unit.
            this.SetLoadUnit(true);
            System.Console.WriteLine("Load:" + args.Load.ToString());

            // Same split as above: the unit flag is removed before display, so 32868 shows as 100.
            if (args.Load < 32768)
                nudLoad.Invoke(new MethodInvoker(() => nudLoad.Value = args.Load));
            else
                nudLoad.Invoke(new MethodInvoker(() => nudLoad.Value = args.Load - 32768));

            // The flag is cleared before the limits are stored, so only the check boxes and load
            // were covered by it.
            setupIsRead = false;

            // The pip (audio) and VBT limits and the filter are taken straight from the reply.
            AudioLimitMax = args.PipUp;
            AudioLimitMin = args.PipDown;

            VelVBTLimitMax = args.VBTUp;
            VelVBTLimitMin = args.VBTDown;

            Filter = args.Filter;

            // Listeners receive a new args object copied field by field from the reply, with this
            // control as sender.
            if (OnTigerSetupQuatalixPowerRead != null) { this.OnTigerSetupQuatalixPowerRead(this, new SetupReadQuatalixPowerEventArgs(args.Filter, args.PipUp, args.PipDown, args.PartialPercent, args.Settings_1, args.Load, args.VBTUp, args.VBTDown, args.VBTNominal)); }
        }

        /// <summary>
        /// The force reply sets no control here; only UnitShow is passed on to the listeners.
        /// </summary>
        private void TigerSetupQuatalixForceRead(SetupReadQuatalixForceEventArgs args)
        {
            setupIsRead = true;

            setupIsRead = false;
            
            if (OnTigerSetupQuatalixForceRead != null) { this.OnTigerSetupQuatalixForceRead(this, new SetupReadQuatalixForceEventArgs(args.UnitShow)); }
        }
      
        /// <summary>
        /// Only logs the unit's answer to a setup write.
        /// </summary>
        private void protocol_OnTigerSetupWrite(object sender, GALROTRA.Beast.Protocol.Events.ResponseEventArgs args)
        {
            LOG.Info(DateTime.Now.ToString() + ":Pokus o zapis setup parametrov vykonany. Odpoved z quatalix unit: " + args.Reply.ToString());
        }
       
        /// <summary>
        /// The count of repetitions in the unit's buffer is logged, exercise data sending is
        /// requested, and the count is stored as the current order number.
        /// </summary>
        private void protocol_OnBufferRepetionsCountRead(object sender, GALROTRA.Beast.Protocol.Events.Tiger.BufferRepetionsCountReadEventArgs args)
        {
            LOG.Info(DateTime.Now.ToString() + ":Pocet cvikov v pamati je: " + args.Count.ToString());

            // The data mode request goes out before OrderNumber is updated.
            SendModeUp();
            OrderNumber = args.Count;
        }

      
        /// <summary>
        /// Each call plots one force sample. The first sample after an exercise end resets the
        /// graph and the point list, so each exercise draws its own curve.
        /// </summary>
        private void protocol_OnTigerBufferForceRead(object sender, float value)
        {
            // forcePointsFinished starts true, so the very first sample also starts a fresh graph.
            if (forcePointsFinished == true)
            {
                InitForceGraph();
                forcePoints.Clear();
                forcePointsFinished = false;
            }

            PlotForce(value);
        }
        /// <summary>
        /// Marks the curve as complete; the next force sample will start a new one.
        /// </summary>
        private void protocol_OnTigerBufferForceExEnd(object sender)
        {
            forcePointsFinished = true;
        }

        /// <summary>
        /// Queue of repetition records, filled on the protocol's thread and emptied in arrival
        /// order by bwAddRep_DoWork.
        /// </summary>
        List<BufferRepetionsReadEventArgs> repetionsList = new List<BufferRepetionsReadEventArgs>();
        /// <summary>
        /// Only appends, so the protocol thread is never blocked by table or chart work.
        /// </summary>
        private void protocol_OnBufferRepetionsRead(object sender, GALROTRA.Beast.Protocol.Events.Tiger.BufferRepetionsReadEventArgs args)
        {
            // This runs on the protocol's thread while bwAddRep takes and removes items: the list
            // is changed and read under its lock only.
            lock (repetionsList)
                repetionsList.Add(args);
        }
        /// <summary>
        /// Holds power and force setup replies as their common base type; bwTigerSetupRead casts
        /// them back.
        /// </summary>
        List<SetupReadEventArgs> tigerSetupReadList = new List<SetupReadEventArgs>();

        /// <summary>
        /// Endless consumer loop for repetition records. The head item is read under lock, handled,
        /// and only then removed. Producers only append and this loop is the only remover, so index
        /// 0 is still the same item when RemoveAt runs, and a Count above zero stays above zero
        /// until then.
        /// </summary>
        private void bwAddRep_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                // This count check is taken without the lock; it is only a quick test before the
                // locked read.
                if (repetionsList.Count > 0)
                {
                    BufferRepetionsReadEventArgs next;
                    bool last;
                    lock (repetionsList)
                    {
                        next = repetionsList[0];
                        // last is true when the head is the only record queued at this moment, so
                        // AddRep can tell the final record of a burst. For example, with 3 queued
                        // it is false, false and then true, unless more arrive meanwhile.
                        last = repetionsList.Count == 1;
                    }
                    // Invoke blocks until AddRep finishes, so records are added one at a time and
                    // in order.
                    Invoke(new MethodInvoker(() => AddRep(next, last)));   // AddRep fills the table and charts: on the UI thread
                    lock (repetionsList)
                        repetionsList.RemoveAt(0);
                }

                // Pending records are polled every 1 ms and an empty queue every 10 ms.
                if (repetionsList.Count > 0)
                    System.Threading.Thread.Sleep(1);
                else
                    System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Endless consumer loop for setup replies, with the same peek, handle, remove pattern as
        /// bwAddRep_DoWork. The handlers run on this worker thread and use Invoke for each control.
        /// </summary>
        private void bwTigerSetupRead_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if (tigerSetupReadList.Count > 0)
                {
                    SetupReadEventArgs next;
                    lock (tigerSetupReadList)
                        next = tigerSetupReadList[0];
                    // The reply type is chosen from the unit type reported by the protocol:
                    // TigerForce takes the force handler and every other type the power handler.
                    if (protocol.unitType == Hardware.TigerForce)
                        TigerSetupQuatalixForceRead((SetupReadQuatalixForceEventArgs)next);
                    else
                        TigerSetupQuatalixPowerRead((SetupReadQuatalixPowerEventArgs)next);
                    lock (tigerSetupReadList)
                        tigerSetupReadList.RemoveAt(0);
                }

                // Same polling pace as the repetition loop: 1 ms while work remains, 10 ms when
                // idle.
                if (tigerSetupReadList.Count > 0)
                    System.Threading.Thread.Sleep(1);
                else
                    System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Passes the LED shown on the unit's display on to this control's listeners.
        /// </summary>
        private void protocol_OnTigerShowOnDisplayRead(object sender, GALROTRA.Beast.Protocol.Events.Tiger.ShowOnDisplayReadEventArgs args)
        {
            if (OnTigerShowOnDisplayRead != null) { this.OnTigerShowOnDisplayRead(this, new ShowOnDisplayReadEventArgs(args.Led)); }
        }
        /// <summary>
        /// Handles three reset kinds from the unit: clear all history, delete the repetition with a
        /// given index, or delete the last repetition.
        /// </summary>
        private void protocol_OnTigerReset(object sender, ResetEventArgs args)
        {
            // Re-enters itself through Invoke when called from the protocol's thread, so the code
            // below runs only on the UI thread.
            if (InvokeRequired) { Invoke(new MethodInvoker(() => protocol_OnTigerReset(sender, args))); return; }   // the table and charts change on the UI thread only
            LOG.Info(DateTime.Now.ToString() + ":Nastal reset: " + args.Type);
            // A whole-buffer reset clears the station through ResetStation(false).
            if (args.Type == TigerResetRequest.Reset.ResetBuffer) //reset celej historie
            {
                ResetStation(false);
            }
            if (args.Type == TigerResetRequest.Reset.ResetRepetitionIndex)  // vymazanie vybraneho prvku z historie pola reps
            {           
                // Single-row deletion only happens when the firmware version and unit type allow
                // it.
                if (peldadex.Classes.Features.CanDelActualLine(protocol.getSwFwVersion(), protocol.unitType))
                {
                   // Row lookup is skipped unless the table has more rows than eraseIndex.
                   if (XPtabulka.RowCount > args.eraseIndex)
                   {
                      // Rows are scanned from the bottom up for the first column equal to
                      // eraseIndex + 1. For example, eraseIndex 2 deletes the lowest row whose
                      // number is 3, and the scan then stops.
                      int idx = XPtabulka.RowCount - 1;
                      while (idx >= 0)
                      {
                          // delete line with eql key + 1
                          if (args.eraseIndex + 1 == Convert.ToInt16(dsStationValues.Tables["dtLstvTable"].Rows[idx][0]))
                          {
                              DeleteRepetionFromTable(idx);      
                              break;
                          }
                         idx--;
                      }
                  }
                }  
            }
            // Deleting the last repetition removes the bottom table row, and nothing happens when
            // the table is empty.
            if (args.Type == TigerResetRequest.Reset.ResetRepetition)
            {
                if (XPtabulka.RowCount > 0)
                {
                        DeleteRepetionFromTable(XPtabulka.RowCount - 1);
                }//if
            }//if
        }

        /// <summary>
        /// Only logs that the rest time was reset on the unit.
        /// </summary>
        private void protocol_OnTigerResetRestTime(object sender, GALROTRA.Beast.Protocol.Events.DefaultEventArgs args)
        {
            LOG.Info(DateTime.Now.ToString() + ":Rest Time Resetnuty.");
        }

        /// <summary>
        /// Only logs the exercise data mode reported by the unit.
        /// </summary>
        private void protocol_OnTigerExerciseDataModeRead(object sender, GALROTRA.Beast.Protocol.Events.Tiger.ExerciseDataModeReadEventArgs args)
        {
            LOG.Info(DateTime.Now.ToString() + ":Nastavenie posielania udajov z cviku = " + args.Mode);
        }

        /// <summary>
        /// The unit's acknowledgement of the exercise data write ends the after-setup state, which
        /// clears isAfterUnitSetup.
        /// </summary>
        private void protocol_OnTigerExerciseDataWrite(object sender, GALROTRA.Beast.Protocol.Events.ResponseEventArgs args)
        {
            isAfterUnitSetup = false;

            LOG.Info(DateTime.Now.ToString() + ":Nastavenie posielania udajov z cviku zapisane.");
        }

        /// <summary>
        /// Logs one detail record with the order number padded to two digits, e.g. 7 becomes "07".
        /// </summary>
        private void protocol_OnTigerExerciseDataDetailRead(object sender, GALROTRA.Beast.Protocol.Events.Tiger.ExerciseDataDetailReadEventArgs args)
        {
            LOG.Info(DateTime.Now.ToString() + ": #" + args.OrderNumber.ToString("00") + "  Smer: " + args.Direction.ToString() + "  Cas: " + args.Time.ToString());
        }
        /// <summary>
        /// Only logs the reply, reusing the message text of the exercise data write.
        /// </summary>
        private void protocol_OnIButtonRead(object sender, GALROTRA.Beast.Protocol.Events.ResponseEventArgs args)
        {
            LOG.Info(DateTime.Now.ToString() + ":Nastavenie posielania udajov z cviku zapisane.");
        }

        /// <summary>
        /// A failure to create the reports directory only warns and logs.
        /// </summary>
        private string GetFilenameWithoutExt(string personNameSave, DateTime dt)
        {
            // Directory creation failure is handled here so the path can still be built and
            // returned; later file writes then fail in the callers' own handlers.
            try
            {
                // if directory doesn't exist - created before saving
                if (!Directory.Exists(Config.C_DATA_REPORTS_PATH))
                    Directory.CreateDirectory(Config.C_DATA_REPORTS_PATH);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Report directory can not be created due to missisng parent directory stucture or permissions. \r\nSee the log for further details.", 
                    "Warning", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
                LOG.Warn(exc);
            }

            // The trimmed person name feeds both the subfolder path and the file name, so both use
            // the same spelling.
            string StripFilename = personNameSave.Trim();
            string subDirString = FilePELDADEX.GetSubDirPath(cmbSportText, cmbExcersiseText, StripFilename);

            DirectoryPELDADEX fileDir = new DirectoryPELDADEX(Config.C_DATA_REPORTS_PATH);
            // The subfolder path is created one level at a time. For example, "A\B" creates "A\"
            // and then "A\B\", and pathToCreate ends with a backslash.
            string[] pathStrings = subDirString.Split('\\');
            string pathToCreate = "";
            for (int i = 0; i < pathStrings.Length; i++)
            {
                pathToCreate += pathStrings[i] + "\\";
                fileDir.CreateSubDir(pathToCreate);
            }

            // Because pathToCreate already ends with a backslash, the file name is appended
            // directly; the result has no extension, and callers add ".csv" or ".xls".
            string fullPath = Config.C_DATA_REPORTS_PATH + @"\" + pathToCreate + FilePELDADEX.GetFilename(StripFilename, cmbExcersiseText, cmbSportText, Loaded, dsStationValues.Tables["dtLstvTable"], isCircTrain, circTrainTime, dt, chbVBT.Checked);

            return fullPath;
        }

        /// <summary>
        /// Writes the current table as a CSV file next to the XLS reports and opens it. The report
        /// button is disabled and the splash shown for the duration, and both are restored whether
        /// the export succeeds or fails.
        /// </summary>
        public void ExportCSVClick() 
        {
            // The default trainee text "-" has length 1, so only an empty text is rejected here.
            if (cmbTraineeText.Length < 1)
            {
                DialogResult dialog = MessageBox.Show("Select person !", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MainForm.mainForm.EnableReportButton(false, false);
                MainForm.mainForm.splashGenerateForm.Show();

                try
                {
                    // ziskanie - overenie adresara/vytvorenia na ukladanie
                    string NamePrepareFileNoExt = GetFilenameWithoutExt(cmbTraineeText, dtpStation.Value);


                    // Finalizovanie nazvu .csv
                    string fileName = NamePrepareFileNoExt + ".csv";
                    // StreamWriter on a path creates the file or overwrites an existing one, so a
                    // second export with the same name replaces the first.
                    StreamWriter file = new StreamWriter(@fileName);
                    

                    // CSV EXPORT
                    string personName = cmbTraineeText.Trim();
                    // Six header lines come first (person, exercise, group, load, date and time,
                    // note), each as label, separator, value.
                    file.Write(Program.GetLngString(LanguageForm.PERSON_LINE) + ":" + CSV_SEP + personName + "\n");
                    file.Write(Program.GetLngString(LanguageForm.EXERCISE_LINE) + ":" + CSV_SEP + cmbExcersiseText + "\n");
                    file.Write(Program.GetLngString(LanguageForm.GROUP_LINE) + ":" + CSV_SEP + cmbSportText + "\n");
                    string loadString = FilePELDADEX.GetLoadsString(Loaded, dsStationValues.Tables["dtLstvTable"]);
                    file.Write(Program.GetLngString(LanguageForm.LOAD_LINE) + ":" + CSV_SEP + loadString + "\n");
                    file.Write(Program.GetLngString(LanguageForm.DATE_LINE) + ":" + CSV_SEP + dtpStation.Value.ToShortDateString() + " " + txbTime.Text + "\n");
                    file.Write(Program.GetLngString(LanguageForm.NOTE_LINE) + ":" + CSV_SEP + noteForm.txbNote.Text + "\n");
                    
                    // Header cells are chosen by column position, with unit labels taken from the
                    // screen. Positions 5, 7, 9, 11 and 13 are percent columns, and any position
                    // beyond 14 gets an empty header but still a separator.
                    for (int i = 0; i < XPtabulka.ColumnModel.Columns.Count; i++)
                    {
                        switch (i)
                        {
                            case 0: file.Write(Program.GetLngString(LanguageForm.NUM_ABR_LINE)); break;
                            case 1: file.Write(Program.GetLngString(LanguageForm.LOAD_LINE) + lblLoadUnitT.Text); break; 
                            case 2: file.Write(Program.GetLngString(LanguageForm.DISPLACEMENT_LINE) + lblDisplacementUnitT.Text); break;
                            case 3: file.Write(Program.GetLngString(LanguageForm.POWER_LINE) + lblAveragePowerUnitT.Text); break;
                            case 4: file.Write(Program.GetLngString(LanguageForm.VELOCITY_LINE) + lblAverageVelocityUnitT.Text); break;
                            case 5: file.Write("%"); break;
                            case 6: file.Write(Program.GetLngString(LanguageForm.POWER_LINE) + lblPeakPowerUnitT.Text); break;
                            case 7: file.Write("%"); break;
                            case 8: file.Write(Program.GetLngString(LanguageForm.VELOCITY_LINE) + lblPeakVelUnitT.Text); break;
                            case 9: file.Write("%"); break;
                            case 10: file.Write(lPartialAVGPowerT_UP.Text + " " + lPartialAVGPowerT_Down.Text + lblPartialPowerUnitT.Text); break;
                            case 11: file.Write("%"); break;
                            case 12: file.Write(Program.GetLngString(LanguageForm.PEAK_FORCE_LINE) + lblPartialForceUnitT.Text); break;
                            case 13: file.Write("%"); break;
                            case 14: file.Write(Program.GetLngString(LanguageForm.ECCENTRIC_VELOCITY_LINE) + lblEccVelUnitT.Text); break;
                            default: break;
                        }

                        // The separator goes between cells only, with none after the last column.
                        if (i < XPtabulka.ColumnModel.Columns.Count - 1)
                        {
                            file.Write(CSV_SEP);
                        }
                    }
                    file.Write("\n");
                   
                    // Cell text is written as displayed, and rows are joined by "\n" with no line
                    // break after the last row.
                    for (int i = 0; i < XPtabulka.TableModel.Rows.Count; i++)
                    {
                        for (int j = 0; j < XPtabulka.ColumnModel.Columns.Count; j++)
                        {
                            file.Write(XPtabulka.TableModel.Rows[i].Cells[j].Text);
                            if (j < XPtabulka.ColumnModel.Columns.Count - 1)
                            {
                                file.Write(CSV_SEP);
                            }
                        }
                        if (i < XPtabulka.TableModel.Rows.Count - 1)
                        {
                            file.Write("\n");
                        }
                    }
                    file.Close();
                    LOG.Info("Excel CSV file:"+fileName);
                    // Process.Start on the file path opens it with the program the system
                    // associates with .csv.
                    Process.Start(fileName);
                    
                }
                catch (Exception ex)
                {
                    LOG.Warn(ex);
                    MessageBox.Show("Unable to save CSV file. For detail see the error log file.");
                }

                MainForm.mainForm.EnableReportButton(false, true);
                MainForm.mainForm.splashGenerateForm.Hide();
                

            }

        }

       
        /// <summary>
        /// Runs when the reports control finishes rendering. It removes any old .xls of the same
        /// name, exports, waits for the file to appear, and opens it. Any failure in those steps is
        /// shown as a missing-program message, and the button and splash are restored on both
        /// paths.
        /// </summary>
        private void reportsControl_OnRenderingComplete(object sender, EventArgs e) //Excel
        {
            // The name is built outside the try block, from the same inputs as the CSV export.
            string NamePrepareFileNoExt = GetFilenameWithoutExt(cmbTraineeText, dtpStation.Value);


            try
            {

                string finalizedTestFileLoadVbt = NamePrepareFileNoExt + ".xls";
                // The old file is deleted first, so the wait below cannot be satisfied by a stale
                // file.
                if (File.Exists(finalizedTestFileLoadVbt))
                { System.IO.File.Delete(finalizedTestFileLoadVbt); }

                ////// print to xls ////////////
                string fileName = reportsControl.ExportAsXLS(NamePrepareFileNoExt);
                // After the first second, the loop checks every 10 ms until the exported file
                // exists, with no upper limit.
                System.Threading.Thread.Sleep(1000);
                while (!File.Exists(fileName))
                {

                    System.Threading.Thread.Sleep(10);
                }

                ///////open xls file ////////////
                Process.Start(fileName);             

                MainForm.mainForm.splashGenerateForm.Hide();
                MainForm.mainForm.EnableReportButton(false, true);
            }
            catch (Exception exc)
            {
                MainForm.mainForm.splashGenerateForm.Hide();
                MainForm.mainForm.EnableReportButton(false, true);
                MessageBox.Show("There is no program associated with XLS(x) file type. " +
                   "Please install office suite capable open the XLS(x) file type.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                LOG.Warn(exc);
            }
        }
        
        /// <summary>
        /// Each timer tick refreshes the try time through SetTryTime.
        /// </summary>
        private void tmrTime_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            SetTryTime();
        }

        /// <summary>
        /// Opens the protocol on the given port. An open connection on another port is closed
        /// first, and one on the same port is kept. Open failures are only logged. When the port
        /// ends up open, a ping is sent and the port combo is refreshed.
        /// </summary>
        public void ConnectStation(string port)
        {
            if (protocol == null)
                LOG.Error("Fatal Error, protocol instance doesn't exist!");

            if (protocol.IsOpen == true)
            {
                if (port != protocol.portNameStr)
                {     
                  protocol.CloseProtocol();
                }
            }

            if (protocol.IsOpen == false)
            {
                try
                {
                    LOG.Info("OpenProtocol on Port:" + port.ToString());
                    // unitType is set to Unknown before opening, so the unit type comes only from
                    // the ping's reply and never from a previous device.
                    protocol.unitType = Hardware.Unknown;
                    protocol.OpenProtocol(port);
                }
                catch (Exception exc) { LOG.Error(exc); }
            }

            if (protocol.IsOpen == true)
            {
                protocol.PingRequest();                   // unit type checking on statuschanged enumerate
                // The combo is refreshed without enumerating the ports again.
                MainForm.mainForm.FillPortCombo(doGetAvailablePorts: false, isRefreshReq: false);
                isMessageBoxNeeded = true;  
            }

        }

        // Modes of tigerUnit
        #region "LED leds"
        public void LedAveragePower()
        {
            // Each LED method sends one display write request selecting the value shown on the
            // unit's display.
            protocol.TigerShowOnDisplayWriteRequest(GALROTRA.Beast.Protocol.Led.AveragePower);
        }
        public void LedPartialAveragePower()
        {
            protocol.TigerShowOnDisplayWriteRequest(GALROTRA.Beast.Protocol.Led.PartialAveragePower);
        }
        public void LedPeakPower()
        {
            protocol.TigerShowOnDisplayWriteRequest(GALROTRA.Beast.Protocol.Led.PeakPower);
        }
        public void LedAverageVelocity()
        {
            protocol.TigerShowOnDisplayWriteRequest(GALROTRA.Beast.Protocol.Led.AverageVelocity);
        }
        public void LedPeakVelocity()
        {
            protocol.TigerShowOnDisplayWriteRequest(GALROTRA.Beast.Protocol.Led.PeakVelocity);
        }
        public void LedPeakForce()
        {
            protocol.TigerShowOnDisplayWriteRequest(GALROTRA.Beast.Protocol.Led.PeakForce);
        }
        #endregion
        public void SendModeUp()
        {
            // Asks the unit to send exercise data in Requested mode; also called after the buffer
            // count is read.
            protocol.TigerExerciseDataWriteRequest(SendMode.Requested);
        }

        #region Private / Protected Methods


        /// <summary>
        /// Event firing for training start
        /// </summary>
        private static void FireOnTrainingStart()
        {
            // Static event, raised with a null sender.
            if (OnTrainingStart != null)
                OnTrainingStart(null, new EventArgs());
        }

        /// <summary>
        /// Event firing for range segments
        /// </summary>
        private void FireOnPartialRange(int range)
        {
            // A range of 0 is sent as 1, and any other value is passed through, e.g. 20 stays 20.
            if (OnPartialRange != null)
                OnPartialRange(null, new PartialRangeEventArgs((range == 0) ? 1 : range));
        }
        /// <summary>
        /// Event firing for status
        /// </summary>
        protected void FireStatusChanged()
        {
            // Raised with this control as sender and empty args.
            if (OnStatusChanged != null)
                OnStatusChanged(this, new EventArgs());
        }
        /// <summary>
        /// Event firing for setup changed
        /// </summary>
        /// <remarks>Relatively offline changes</remarks>
        private void FireOnOfflineSetupChangedEvent(int filter, int audioLimitMax, int audioLimitMin, int vbtMax, int vbtMin, decimal targetVelocity, int loaded, int partialPercent, bool isVBTraining)
        {
            // After raising the event, the VBT limits are taken from nudVBTUp and nudVBTDown, not
            // from the vbtMax and vbtMin arguments.
            if (OnOfflineSetupChangedEvent != null)
                OnOfflineSetupChangedEvent(this, new OfflineSetupChangedEventArgs(filter, audioLimitMax, audioLimitMin, vbtMax, vbtMin, targetVelocity, loaded, partialPercent, isVBTraining));

            VelVBTLimitMax = (int)nudVBTUp.Value;
            VelVBTLimitMin = (int)nudVBTDown.Value;
        }

        #endregion
        
        #region CLASS_VARIABLES

        /// <summary>
        /// Spring application context, set in the constructor and used to create reportsControl.
        /// </summary>
        private IApplicationContext ctx = null;
        private int loaded = 0;
        private int partialRangePercent = 20;
        TimerPlus tmrTime = new TimerPlus();
        /// <summary>
        /// Created from the Spring context in the constructor; its rendering-complete event drives
        /// the XLS export.
        /// </summary>
        GALROTRA.Reports.Controls.ControlReports reportsControl = null;

        /// <summary>
        /// Cleared when the unit acknowledges the exercise data write.
        /// </summary>
        public volatile bool isAfterUnitSetup = false;    // pretoze setup info message sa moze zmeny vypnut koli kontrole order number narastania a ten dtLstv zbiehne o 1 viac eveyname pred settup
        /// <summary>
        /// Last iButton that was found in the repository, set at the end of protocol_OnIButton.
        /// </summary>
        Ibutton lastIbut = null;

        /// <summary>
        /// Volatile because TigerSetupQuatalixPowerRead writes it on the bwTigerSetupRead thread.
        /// </summary>
        private volatile bool setupIsRead = false;
        
        #endregion

        #region "CVORDARDVARK-exercise Data"

        /// <summary>
        /// Standard gravity in m/s².
        /// </summary>
        private double C_G = 9.80665;
        private DataHolder dataholder = new DataHolder();

        Charting.Chart chartVPF = new Charting.Chart();
        Charting.Chart chartVPF_All = new Charting.Chart();

        private QuatalixDataSetTableAdapters.MAINRECORDSTableAdapter parentTableAdapter = new QuatalixDataSetTableAdapters.MAINRECORDSTableAdapter();
        private QuatalixDataSetTableAdapters.REPETIONTableAdapter childTableAdapter = new QuatalixDataSetTableAdapters.REPETIONTableAdapter();
        private QuatalixDataSetTableAdapters.SPORTSTableAdapter sportTableAdapter = new QuatalixDataSetTableAdapters.SPORTSTableAdapter();
        private QuatalixDataSetTableAdapters.MANSTableAdapter manTableAdapter = new QuatalixDataSetTableAdapters.MANSTableAdapter();
        private QuatalixDataSetTableAdapters.EXCERSISETableAdapter excersiseTableAdapter = new QuatalixDataSetTableAdapters.EXCERSISETableAdapter();

        // parameter for the second graph combo
        public int cbGraphSelectedIndex = 0; // by default its average power

        /// <summary>
        /// Volatile, so writes from worker threads are seen by the UI thread.
        /// </summary>
        public volatile bool isSetFromFromUnit = false; //nastavil som load/Vbt/Rest - z lodky unitu

        #endregion

        #region "Station member data - MOJE"

        // rep deleting ///////////////////
        /// <summary>
        /// Bool for checking progress of repetions deleting
        /// </summary>
        private bool isRepInDeletingProces = false;
        #endregion

        #region "Zmeny(BubleViewr-cvikove data)"


        #region "DATAHOLDERS"

        private int maxAVGPower_Load = -1; private double maxAVGPower = 0;
        private int maxAVGVelocity_Load = -1; private double maxAVGVelocity = 0;
        private int maxPeakPower_Load = -1; private double maxPeakPower = 0;
        private int maxPeakVelocity_Load = -1; private double maxPeakVelocity = 0;
        private int maxAvgPartialPowCalc_Load = -1; private double maxAvgPartialPowCalc = 0;
        private int maxPeakForce_Load = -1; private double maxPeakForce = 0;
        #endregion

        #endregion
        #region System.Time variables

        private bool requestNewFrozenTime = true;
        private DateTime frozenTime = DateTime.Now;
        #endregion

        #region Potrebne ked page ostane zmateny
        #region label labelSize

        private double labelValue = 0;
        #endregion

        #region Pridane_STRINGS

        /// <summary>
        /// These texts start as "-" until a sport, trainee and exercise are chosen; file names and
        /// CSV headers use them.
        /// </summary>
        public string cmbSportText = "-";
        public string cmbTraineeText = "-";
        public string cmbExcersiseText = "-";

        #endregion
        #region MausPlotingVariables

        /// <summary>
        /// Compared with 0 in protocol_OnIButton: above 0, placing the selected trainee's iButton
        /// again saves the training first.
        /// </summary>
        private int newReps = 0;
        #endregion
        #region For ChoosePersonFromArdvarkUnitChange
        /// <summary>
        /// Set from the protocol thread in protocol_OnIButton, hence volatile.
        /// </summary>
        private volatile bool isPersonChangedByiButton = false;
        /// <summary>
        /// Compared by reference with the trainee combo items in protocol_OnIButton.
        /// </summary>
        private TraineeCmb cmbTraineeSelItem = null;
        #endregion
        #endregion


        #region "Vacuum"
        public int numOfPrevRep = 0;

        #endregion
        #region "AGP_V_CONTROL_HEIGHT"
        private int HeightMin_AgpPersonalInfo = 52;
        private int HeightMax_AgpPersonalInfo = 450;
        #endregion
        #region "chart graph ref line"

        /// <summary>
        /// Reference row for scroll up
        /// </summary>
        private volatile int m_refRowNumber = -1;

        #endregion
        #region Pohyb po tabulke - Indikacia pohybu zdola hore a opacne
        //Pohyb po tabulke - Indikacia pohybu zdola hore a opacne
        private double vThreshold = 0.3;
        private volatile bool velDownKeep = false;
        private volatile bool velUpKeep = false;
        #endregion

        #region "Platne premenne pre Power+/- v Trainingu"
        private int pressedTicks = 0;
        private int timeDelay = 0;
        private int nudIncrement = 0;
        #endregion
        #region "Force Plotter"
        //tato je kvoli tvarovaniu do casu cyklu - x-ova os
        private PointPairList forcePoints = new PointPairList();
        /// <summary>
        /// Starts true, so the first force sample initializes the force graph.
        /// </summary>
        private bool forcePointsFinished = true;

        private int plotCounter = 0;
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the UI, loads the reports control from Spring, fills the initial labels and graph
        /// choice, and only then starts the three background loops, so their Invoke calls find the
        /// controls ready.
        /// </summary>
        public Station()
        {
            // Prevents the flickering of controls.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            //Initializing all the visible elements
            InitializeComponent();
            // Invoke needs a window handle; creating it here lets worker threads Invoke before the
            // control is first shown.
            CreateHandle();

            //nasatvim okraje pre 2hl graf
            zgcOneGraph.MasterPane.Margin.All = 10;
            // The single-graph pane gets a 10-point margin with 100 at top and bottom.
            zgcOneGraph.MasterPane.Margin.Top = 100;
            zgcOneGraph.MasterPane.Margin.Bottom = 100;

            //Iniyicializacia kontextu
            ctx = ContextRegistry.GetContext();

            //Power + vbt
            lblMeasuredUnits.Text = powerUnitStr;

            //Vytovrim si poznamkovy priestor
            noteForm = new NoteForm();
            // Showing and then hiding the note form creates its window at once without leaving it
            // visible, and its text is later read by the CSV export.
            noteForm.Owner = MainForm.mainForm;
            noteForm.Show();
            noteForm.Hide();

            SetNoiButton();

            reportsControl = (GALROTRA.Reports.Controls.ControlReports)
                ctx.GetObject("GALROTRA_Reports_Controls_ControlReports");

            // The reports control stays hidden and fill-docked, and its OnRenderingComplete
            // handler performs the XLS export.
            this.reportsControl.Visible = false;  //reset
            this.reportsControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.reportsControl);
            this.reportsControl.OnRenderingComplete += new EventHandler(this.reportsControl_OnRenderingComplete);

            UserInitialization();

            this.DoubleBuffered = true;
            this.Name = "myStation";
            this.Disposed += new EventHandler(this.controlDisposed);

            // Handling mouse scrolling (for comboboxes)
            cmbSport.MouseWheel += new MouseEventHandler(control_MouseWheel);
            cmbTrainee.MouseWheel += new MouseEventHandler(control_MouseWheel);
            cmbExcersise.MouseWheel += new MouseEventHandler(control_MouseWheel);

            #region LOG - hlavickovy text
            LOG.Info(DateTime.Now.ToString() + ":------------- Station: " + this.Name + " - Debug messages START -------------");
            #endregion

            #region CVORDARDVARK-exercise Data

            RefreshPersonalInfo();
            cmbTrainee.SelectedIndex = -1;
            SetAudioLines();

            GraphXAxisUnits = "m"; //default

            SetBaseLabels("0", "0", "0");
            // Graph selection 0 (average power) is applied on screen and also stored in
            // cbGraphSelectedIndex.
            cbGraph.SelectedIndex = 0;
            SelGraphVelicina(0);
            cbGraphSelectedIndex = 0;

            //Add reps thread
            bwAddReps.RunWorkerAsync();
            //Tiger thread
            bwCommunic.RunWorkerAsync();

            //Tiger thread
            bwTigerSetupRead.RunWorkerAsync();
            #endregion
        }

        /// <summary>
        /// Audio limit lines are placed relative to the table header: x from the bar5 and bar6
        /// positions, and y just below the header.
        /// </summary>
        private void SetAudioLines()
        {
            _lineLeftPosition = this.agpTableHeader.Location.X + bar5.Location.X;
            _lineRightPosition = this.agpTableHeader.Location.X + bar6.Location.X;
            _lineMinMaxYPosition = this.agpTableHeader.Location.Y + agpTableHeader.Size.Height;

            // assign labels
            BlueMaxRedMinAudioLines();
        }
        
        private void controlDisposed(object sender, EventArgs e)
        {
            LOG.Info("controlDisposed for Station: " + this.Name);
        }

        /// <summary>
        /// WinForms passes HandledMouseEventArgs for MouseWheel; setting Handled stops the combo
        /// from moving its selection.
        /// </summary>
        private void control_MouseWheel(object sender, MouseEventArgs e)
        {
            // prevent change combobox
            ((HandledMouseEventArgs)e).Handled = true;
        }

    }

}
