/*
 * Handles the events of one station control. Every table-header hover passes its label to a single
 * tooltip routine. A background worker polls the sensor protocol and sends the connection state to
 * the main form. Buttons choose which graph quantity is shown, and a menu action rescales stored
 * repetition values to a new load. Two timers give press-and-hold behaviour: timerButtons repeats
 * velocity-threshold steps while the velDownKeep or velUpKeep flag is set, and timerNUD repeats
 * steps on whichever NumericUpDown SetupNUDTimer last chose. SetLoadUnit keeps the unit labels,
 * the admin form's radio buttons and nudLoad's maximum consistent with myMC_LoadUnits.
 */
using GALROTRA.Beast.Protocol;
using GALROTRA.Ports;
using GALROTRA.Reports;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace peldadex
{
  public partial class Station : UserControl
  {
    /// <summary>
    /// The sender is cast to Label, so wiring this to any other control type throws
    /// InvalidCastException. The tooltip shows the label's own text and is anchored to that label.
    /// </summary>
    private void ShowTableTooltip(object label)
    {
      Label curLabel = (Label)label;
      toolTip1.Show(curLabel.Text, curLabel);
    }

    /// <summary>
    /// This handler and all the hover handlers below differ only in name; each forwards the control
    /// that raised the event to ShowTableTooltip.
    /// </summary>
    private void lblLoadT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblDisplacement1T_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblDisplacement2T_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblLoadUnitT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }


    private void lblDisplacementUnitT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblAverageValues_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblAverageVelocityT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblAverageVelocityUnitT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblBestT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblBestRep1T_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }


    private void lblPowerT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblPeakPowerUnitT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lBestPeakT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblBestRep2T_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblPeakValues_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblPeakVelUnitT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lPeakVelT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblBestRep3T_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lBestVelPeakT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblPartialPowerUnitT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lPartialAVGPowerT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblPartialValuesT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblBestRep4T_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }


    /// <summary>
    /// This handler and lPeakForceT_MouseHover further down both show the same label's tooltip, so
    /// it appears on whichever event each one is wired to.
    /// </summary>
    private void lPeakForceT_MouseEnter(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lPeakForPerT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblPartialForceUnitT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblBestRep5T_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lEccentrT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lEccVelT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblEccVelUnitT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lPeakForceT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblAveragePowerT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    private void lblAveragePowerUnitT_MouseHover(object sender, EventArgs e)
    {
      ShowTableTooltip(sender);
    }

    /// <summary>
    /// Background loop that polls the sensor protocol every 100 ms and mirrors the connection state
    /// to the status label and base panel. It never exits, and every exception is logged and the pass
    /// waits, so one bad message or UI call does not end the worker.
    /// </summary>
    private void bwCommunic_DoWork(object sender, DoWorkEventArgs e)
    {
      // blikajID flips at each blink while the port is open but not connected, and picks which of
      // the two colours the status label and base panel get.
      bool blikajID = false;
      // buttonBlink holds the time of the last flip and is compared with DateTime.Now to pace the
      // blink.
      DateTime buttonBlink = DateTime.Now;
      while (true)
      {
        try
        {
          // ProcessMessage runs before the sleep and before every state check, so incoming
          // messages are handled on each pass, including passes that end early through continue.
          protocol.ProcessMessage();
          System.Threading.Thread.Sleep(100);
          // While a repetition is being deleted on a connected station, the status UI is left
          // alone; message processing for this pass has already run.
          if (isRepInDeletingProces && protocol.IsConnected)
            continue;
          if (!protocol.IsConnected)
          {
            // While disconnected, unitType is set back to Hardware.Fku1 on every pass.
            protocol.unitType = Hardware.Fku1;

            // Open but unconnected falls through to the blink below. Closed sets the label to
            // cervenaBg and skips the blink through continue.
            if (protocol.IsOpen)
              MainForm.mainForm.SetStationStatus();
            else
            {
              // The worker runs off the UI thread, so each label change is marshalled with Invoke,
              // which blocks until the UI thread has run the delegate.
              MainForm.mainForm.lblStatusMicrocomputer.Invoke(new System.Windows.Forms.MethodInvoker(delegate
              { MainForm.mainForm.lblStatusMicrocomputer.BackColor = MainForm.cervenaBg; }));
              continue;
            }

            // The blink needs more than 0.5 s since the last flip. With 100 ms sleeps that is
            // about every sixth pass, so the colours alternate about twice a second.
            if ((DateTime.Now - buttonBlink).TotalSeconds > 0.5)
            {
              buttonBlink = DateTime.Now;
              blikajID = !blikajID;
              MainForm.mainForm.lblStatusMicrocomputer.Invoke(new System.Windows.Forms.MethodInvoker(delegate
              { MainForm.mainForm.lblStatusMicrocomputer.BackColor = blikajID ? MainForm.cervenaBg : MainForm.zltaBg; }));
              // The base panel follows the same flag: TryConnect when blikajID is true, Ready when
              // false.
              MainForm.mainForm.SetBasePanelStationColor(blikajID ? StationStatus.TryConnect : StationStatus.Ready);
            }
          }
          else
          {
            // The main form is updated only while GetStatus is not On; once it reports On, later
            // connected passes change nothing.
            if (GetStatus != StationStatus.On)
            {
              MainForm.mainForm.SetMyStationStatus(true);
              MainForm.mainForm.SetBasePanelStationColor(StationStatus.On);
              MainForm.mainForm.SetUIConnected();
            }
          }
        }
        catch (Exception ex)
        {
          // A failing pass is logged and still waits, so the worker does not spin.
          LOG.Debug(ex);
          System.Threading.Thread.Sleep(100);
        }
      }
    }

    /// <summary>
    /// Each radio handler checks its matching display radio button and retitles label7 with the
    /// localised line name. CheckedChanged is also raised on unchecking, and Checked is not tested
    /// here, so the same steps run then too.
    /// </summary>
    private void rbAvgPower_CheckedChanged(object sender, EventArgs e)
    {
      rbShowAVGPower.Checked = true;
      label7.Text = Program.GetLngString(LanguageForm.AVERAGE_POWER_LINE);
    }

    private void rbAvgVelocity_CheckedChanged(object sender, EventArgs e)
    {
      rbShowAVGVelocity.Checked = true;
      label7.Text = Program.GetLngString(LanguageForm.AVERAGE_VELOCITY_LINE);
    }

    private void rbPartialAvgPower_CheckedChanged(object sender, EventArgs e)
    {
      rbShowAVGPowerPartial.Checked = true;
      label7.Text = Program.GetLngString(LanguageForm.PARTIAL_AVG_POWER_LINE);
    }

    private void rbPeakVelocity_CheckedChanged(object sender, EventArgs e)
    {
      rbShowPeakVelocity.Checked = true;
      label7.Text = Program.GetLngString(LanguageForm.PEAK_VELOCITY_LINE);
    }

    private void rbPeakPower_CheckedChanged(object sender, EventArgs e)
    {
      rbShowPeakPower.Checked = true;
      label7.Text = Program.GetLngString(LanguageForm.PEAK_POWER_LINE);
    }

    private void rbPeakForce_CheckedChanged(object sender, EventArgs e)
    {
      rbShowPeakForce.Checked = true;
      label7.Text = Program.GetLngString(LanguageForm.PEAK_FORCE_LINE);
    }

    public void PicturesMode()
    {
      // A chained assignment gives every listed property the same value. lblSportCmb,
      // lblExerciseCmb and lblNameCmb appear in both of the first two statements, so the second
      // one decides them and they end up hidden.
      pictureGroup.Visible = pictureExercise.Visible = pictureTrainee.Visible =
          lblSportCmb.Visible = lblExerciseCmb.Visible = lblNameCmb.Visible = true;

      cmbSport.Visible = cmbExcersise.Visible = cmbTrainee.Visible =
          lblSportCmb.Visible = lblExerciseCmb.Visible = lblNameCmb.Visible = false;

      lblGroupLbl.Visible = lblexerciseLbl.Visible = lblPersonLbl.Visible =
        lblGroup.Visible = lblExercise.Visible = lblTrainee.Visible = true;
    }

    public void TextsMode()
    {
      // The reverse of PicturesMode: pictures and the Lbl labels are hidden and the combo boxes
      // shown. The overlapping combo labels end up visible because the second statement runs last.
      pictureGroup.Visible = pictureExercise.Visible = pictureTrainee.Visible =
          lblSportCmb.Visible = lblExerciseCmb.Visible = lblNameCmb.Visible = false;

      cmbSport.Visible = cmbExcersise.Visible = cmbTrainee.Visible =
          lblSportCmb.Visible = lblExerciseCmb.Visible = lblNameCmb.Visible = true;

      lblGroupLbl.Visible = lblexerciseLbl.Visible = lblPersonLbl.Visible =
        lblGroup.Visible = lblExercise.Visible = lblTrainee.Visible = false;
    }

    private void cbGraph_SelectedIndexChanged(object sender, EventArgs e)
    {
      int selIndex = cbGraph.SelectedIndex;
    }

    /// <summary>
    /// Index 0 is velocity, 1 force, 2 power and 3 velocity-power-load. The matching button turns
    /// YellowGreen and the others turn Transparent; an index outside 0..3 highlights none.
    /// </summary>
    private void SelGraphVelicina(int cbGraphSelectedIndexIn)
    {
      cbGraphSelectedIndex = cbGraphSelectedIndexIn;

      bVelocity.BackColor = ((cbGraphSelectedIndex == 0) ? Color.YellowGreen : Color.Transparent);
      bForce.BackColor = ((cbGraphSelectedIndex == 1) ? Color.YellowGreen : Color.Transparent);
      bPower.BackColor = ((cbGraphSelectedIndex == 2) ? Color.YellowGreen : Color.Transparent);
      bVelocityPowerLoad.BackColor = ((cbGraphSelectedIndex == 3) ? Color.YellowGreen : Color.Transparent);

      // Only index 3 hides the displacement and time axis choices; every other index shows them
      // again.
      if (cbGraphSelectedIndex == 3)
      {
        rbDisplacement.Visible = false;
        rbTime.Visible = false;
      }
      else
      {
        rbDisplacement.Visible = true;
        rbTime.Visible = true;
      }

      // Before chartVPF._zc exists, only the stored index and the button colours change; the chart
      // is redrawn on a later selection.
      if (chartVPF._zc != null)
      {
        UpdateChart();
      }

    }

    #region Grafovi

    private void buttonAllGraphs_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.graphsForm.Show();
    }

    /// <summary>
    /// Enter and hover both apply the highlight, so it comes back if a hover follows an enter.
    /// </summary>
    private void label6_MouseEnter(object sender, EventArgs e)
    {
      LabelEnterHover(label6);
    }

    private void label6_MouseHover(object sender, EventArgs e)
    {
      LabelEnterHover(label6);
    }

    private void label6_MouseLeave(object sender, EventArgs e)
    {
      LabelLeave(label6);
    }

    public void ButtonEnterHover(System.Windows.Forms.Button myButton)
    {
      myButton.BackColor = System.Drawing.Color.Yellow;
    }

    public void ButtonLeave(System.Windows.Forms.Button myButton)
    {
      myButton.BackColor = System.Drawing.Color.Transparent;
    }

    /// <summary>
    /// A disabled label keeps its current look.
    /// </summary>
    public void LabelEnterHover(System.Windows.Forms.Label myLabel)
    {
      if (myLabel.Enabled)
      {
        myLabel.BackColor = System.Drawing.Color.Yellow;
        myLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      }
    }

    public void LabelLeave(System.Windows.Forms.Label myLabel)
    {
      // Under Mono a new border rebuilds the label's window, which raises a leave while the pointer is still on it.
      if (myLabel.ClientRectangle.Contains(myLabel.PointToClient(Control.MousePosition))) return;
      // Leaving always restores DimGray with a Fixed3D border, whatever colour the label had
      // before it was highlighted.
      if (myLabel.Enabled)
      {
        myLabel.BackColor = System.Drawing.Color.DimGray;
        myLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      }
    }

    private void lblAddPerson_MouseEnter(object sender, EventArgs e)
    {
      LabelEnterHover(lblAddPerson);
    }

    private void lblAddPerson_MouseHover(object sender, EventArgs e)
    {
      LabelEnterHover(lblAddPerson);
    }

    private void lblAddPerson_MouseLeave(object sender, EventArgs e)
    {
      LabelLeave(lblAddPerson);
    }

    private void lPersonHistory_MouseEnter(object sender, EventArgs e)
    {
      LabelEnterHover(lPersonHistory);
    }

    private void lPersonHistory_MouseHover(object sender, EventArgs e)
    {
      LabelEnterHover(lPersonHistory);
    }

    private void lPersonHistory_MouseLeave(object sender, EventArgs e)
    {
      LabelLeave(lPersonHistory);
    }

    private void buttonAllGraphs_MouseEnter(object sender, EventArgs e)
    {
      ButtonEnterHover(buttonAllGraphs);
    }

    private void buttonAllGraphs_MouseHover(object sender, EventArgs e)
    {
      ButtonEnterHover(buttonAllGraphs);
    }

    private void buttonAllGraphs_MouseLeave(object sender, EventArgs e)
    {
      ButtonLeave(buttonAllGraphs);
    }

    private void pictureGroup_Click(object sender, EventArgs e)
    {
      // Each picture click asks the pictures form to load its list, groups, persons or exercises,
      // passing true.
      MainForm.mainForm.picturesForm.LoadGroups(true);
    }
    private void picturePerson_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.picturesForm.LoadPersons(true);
    }
    private void pictureExercise_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.picturesForm.LoadExercises(true);
    }

    #endregion

    #region XPtabulka

    /// <summary>
    /// Rescales the selected repetition, or all of them, to a new load. Power and peak force are
    /// multiplied by newLoad over the rep's stored load, which assumes they scale linearly with load.
    /// </summary>
    private void modifyLoadToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // SelectedItems is checked for null and empty before its first element is read below.
      if ((XPtabulka.SelectedItems == null) || (XPtabulka.SelectedItems.Length < 1)) return;

      if ((XPtabulka.RowCount > 0) && (XPtabulka.SelectedItems[0].Index >= 0))
      {
        peldadex.Forms.FormModifyLoad modifyLoadForm = new peldadex.Forms.FormModifyLoad(Loaded);
        // The dialog is told whether the current unit is kilograms.
        modifyLoadForm.setUnit(myMC_LoadUnits == E_MC_LoadUnits.E_MC_LoadUnits_KG);

        if (System.Windows.Forms.DialogResult.OK == modifyLoadForm.ShowDialog())
        {
          // Only the first selected row is used, even when more rows are selected.
          int selectedFrom = XPtabulka.SelectedItems[0].Index;
          int selectedTo = selectedFrom;
          // With the all-reps box checked, the range becomes every table row, 0 to Count - 1.
          if (modifyLoadForm.chbAllReps.Checked == true)
          {
            selectedFrom = 0;
            selectedTo = XPtabulka.TableModel.Rows.Count - 1;
          }

          for (int repTableI = selectedFrom; repTableI <= selectedTo; repTableI++)
          {
            // Example: a rep stored at 100 and new load 120 give factor 1.2, so an average power
            // of 500 becomes 600. The rep's stored load must not be zero, or the factor becomes
            // infinite or NaN.
            int newLoad = modifyLoadForm.GetNewLoad();
            double factorLoad = newLoad / Convert.ToDouble(dsStationValues.Tables["dtLstvTable"].Rows[repTableI]["N_LOAD_REP_IN"]);
            // The factor is taken from the old load before the new load is written back; the other
            // order would always give a factor of 1.
            dsStationValues.Tables["dtLstvTable"].Rows[repTableI]["N_LOAD_REP_IN"] = newLoad;

            double getAveragePowerRep = Convert.ToDouble(dsStationValues.Tables["dtLstvTable"].Rows[repTableI]["N_AVERAGE_POWER_IN"], System.Globalization.CultureInfo.InvariantCulture);
            double getPeakPowerRep = Convert.ToDouble(dsStationValues.Tables["dtLstvTable"].Rows[repTableI]["N_PEAK_POWER_IN"], System.Globalization.CultureInfo.InvariantCulture);
            double getPartialAvgPowerRep = Convert.ToDouble(dsStationValues.Tables["dtLstvTable"].Rows[repTableI]["N_AVG_PARTIAL_POWER_IN"], System.Globalization.CultureInfo.InvariantCulture);
            double getPeakForceRep = Convert.ToDouble(dsStationValues.Tables["dtLstvTable"].Rows[repTableI]["N_PEAK_FORCE_IN"], System.Globalization.CultureInfo.InvariantCulture);

            getAveragePowerRep = getAveragePowerRep * factorLoad;
            getPeakPowerRep = getPeakPowerRep * factorLoad;
            getPartialAvgPowerRep = getPartialAvgPowerRep * factorLoad;
            getPeakForceRep = getPeakForceRep * factorLoad;

            dsStationValues.Tables["dtLstvTable"].Rows[repTableI]["N_AVERAGE_POWER_IN"] = getAveragePowerRep;
            dsStationValues.Tables["dtLstvTable"].Rows[repTableI]["N_PEAK_POWER_IN"] = getPeakPowerRep;
            dsStationValues.Tables["dtLstvTable"].Rows[repTableI]["N_AVG_PARTIAL_POWER_IN"] = getPartialAvgPowerRep;
            dsStationValues.Tables["dtLstvTable"].Rows[repTableI]["N_PEAK_FORCE_IN"] = getPeakForceRep;
          }
          // The partial-average percentages are recomputed from the rescaled rows. The save button
          // and newReps change only after an OK from the dialog.
          ComputePartialAvgPercent();
          MainForm.mainForm.EnableSaveButton(false, true);
          newReps = 1;
        }
      }
    }

    #endregion

    #region TREND

    private void bVelocity_Click(object sender, EventArgs e)
    {
      // Trend controls are set before SelGraphVelicina; only the velocity-power-load button shows
      // them.
      TrendControls(false);
      SelGraphVelicina(0);
    }

    private void bForce_Click(object sender, EventArgs e)
    {
      TrendControls(false);
      SelGraphVelicina(1);
    }

    private void bPower_Click(object sender, EventArgs e)
    {
      TrendControls(false);
      SelGraphVelicina(2);
    }

    private void bVelocityPowerLoad_Click(object sender, EventArgs e)
    {
      TrendControls(true);
      SelGraphVelicina(3);
    }

    private void TrendControls(bool aSet)
    {
      // Without a chart the method returns early, and the controls keep their previous visibility.
      if (chartVPF._zc == null) return;

      // The box is refilled with vThreshold in default format; UpdateEstMaxForce later rewrites it
      // with two decimals.
      tbVelThershold.Text = vThreshold.ToString();
      bVelDown.Visible = bVelUp.Visible = tbVelThershold.Visible = tbMaxForce.Visible = label9.Visible = label11.Visible = lEST1RM.Visible = aSet;
    }

    /// <summary>
    /// Clamps vThreshold to the range 0 to offsetVelCurveRound, then solves the linear fit v =
    /// offset + slope × F for F. For example, offset 1.5, slope -0.01 and threshold 0.3 give (0.3 -
    /// 1.5) / -0.01 = 120. The lower clamp runs last, so a negative offsetVelCurveRound leaves the
    /// threshold at 0.
    /// </summary>
    private void UpdateEstMaxForce()
    {
      if (vThreshold > chartVPF.offsetVelCurveRound)
        vThreshold = chartVPF.offsetVelCurveRound;
      if (vThreshold < 0.0)
        vThreshold = 0.0;

      tbVelThershold.Text = vThreshold.ToString("F2");
      double estMaxForce = chartVPF.offsetVelCurve;
      // A zero slope has no solution, so the estimate falls back to the offset itself.
      if (chartVPF.slopeVelCurve != 0.0)
      {
        estMaxForce = (vThreshold - chartVPF.offsetVelCurve) / chartVPF.slopeVelCurve;
      }
      tbMaxForce.Text = estMaxForce.ToString("F0");
    }

    private void bVelDown_MouseDown(object sender, MouseEventArgs e)
    {
      // A left press steps the threshold once at once and sets the flag that timerButtons repeats
      // on; other buttons do nothing.
      if (e.Button == MouseButtons.Left)
      {
        vThreshold -= 0.01;
        UpdateEstMaxForce();
        velDownKeep = true;
      }
    }

    private void bVelUp_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        vThreshold += 0.01;
        UpdateEstMaxForce();
        velUpKeep = true;
      }
    }

    /// <summary>
    /// Mouse up and mouse leave both clear the flag, so dragging off the button also stops the
    /// repeat.
    /// </summary>
    private void bVelDown_MouseUp(object sender, MouseEventArgs e)
    {
      velDownKeep = false;
    }

    private void bVelUp_MouseUp(object sender, MouseEventArgs e)
    {
      velUpKeep = false;
    }

    private void bVelDown_MouseLeave(object sender, EventArgs e)
    {
      velDownKeep = false;
    }

    private void bVelUp_MouseLeave(object sender, EventArgs e)
    {
      velUpKeep = false;
    }

    /// <summary>
    /// pressedTicks counts the ticks a button has been held. Steps of 0.05 start only when it
    /// exceeds 2: ticks at 0, 1 and 2 do nothing, and the fourth tick makes the first step. If both
    /// flags were set, velDownKeep wins.
    /// </summary>
    private void timerButtons_Tick(object sender, EventArgs e)
    {
      if (velDownKeep)
      {
        if (pressedTicks > 2)
        {
          vThreshold -= 0.05;
          UpdateEstMaxForce();
        }
        pressedTicks++;
      }
      else if (velUpKeep)
      {
        if (pressedTicks > 2)
        {
          vThreshold += 0.05;
          UpdateEstMaxForce();
        }
        pressedTicks++;
      }
      else
        pressedTicks = 0;
    }

    #endregion

    #region Ostale promenljive

    private void lblKg_Click(object sender, EventArgs e)
    {
      // The unit toggles only while the repetition table is empty.
      var repsCount = XPtabulka.TableModel.Rows.Count;
      if (repsCount > 0)
        return;

      if (myMC_LoadUnits == E_MC_LoadUnits.E_MC_LoadUnits_KG)
        myMC_LoadUnits = E_MC_LoadUnits.E_MC_LoadUnits_LBS;
      else
        myMC_LoadUnits = E_MC_LoadUnits.E_MC_LoadUnits_KG;

      // The click arrives on the UI thread, so controls are updated directly without Invoke, and
      // then the setting is stored.
      SetLoadUnit(false);
      StoreSettings();
    }

    /// <summary>
    /// doInvoke selects between marshalling each update through its control's Invoke, for callers
    /// off the UI thread, and setting the controls directly. The two unit checks are separate ifs,
    /// so a value that is neither kg nor lbs changes nothing.
    /// </summary>
    public void SetLoadUnit(bool doInvoke)
    {
      if (myMC_LoadUnits == E_MC_LoadUnits.E_MC_LoadUnits_KG)
      {
        loadUnitStrFull = "[kg]";
        loadUnitStrShort = "kg";
        if (doInvoke)
        {
          lblLoadUnits.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { lblLoadUnits.Text = loadUnitStrShort; }));
          lblLoadUnits.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { lblLoadUnits.BackColor = System.Drawing.Color.Maroon; }));
          lblLoadUnits.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { lblLoadUnits.ForeColor = System.Drawing.Color.WhiteSmoke; }));

          lEST1RM.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { lEST1RM.Text = "EST 1RM" + loadUnitStrFull; }));
          lblLoadUnitT.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { lblLoadUnitT.Text = loadUnitStrFull; }));
          label4.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { label4.Text = loadUnitStrFull; }));

          MainForm.mainForm.adminCenterForm.rbLoadKg.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { MainForm.mainForm.adminCenterForm.rbLoadKg.Checked = true; }));
          MainForm.mainForm.adminCenterForm.rbLoadLbs.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { MainForm.mainForm.adminCenterForm.rbLoadLbs.Checked = false; }));

          // nudLoad's ceiling is 500 for kilograms and 999 for pounds.
          nudLoad.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { nudLoad.Maximum = 500; }));
        }
        else
        {
          lblLoadUnits.Text = "kg";
          lblLoadUnits.BackColor = System.Drawing.Color.Maroon;
          lblLoadUnits.ForeColor = System.Drawing.Color.WhiteSmoke;

          lEST1RM.Text = "EST 1RM" + loadUnitStrFull;
          lblLoadUnitT.Text = loadUnitStrFull;
          label4.Text = loadUnitStrFull;

          MainForm.mainForm.adminCenterForm.rbLoadKg.Checked = true;
          MainForm.mainForm.adminCenterForm.rbLoadLbs.Checked = false;

          nudLoad.Maximum = 500;
        }
      }

      if (myMC_LoadUnits == E_MC_LoadUnits.E_MC_LoadUnits_LBS)
      {
        loadUnitStrFull = "[lbs]";
        loadUnitStrShort = "lbs";
        if (doInvoke)
        {
          lblLoadUnits.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { lblLoadUnits.Text = loadUnitStrShort; }));
          lblLoadUnits.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { lblLoadUnits.BackColor = System.Drawing.Color.Yellow; }));
          lblLoadUnits.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { lblLoadUnits.ForeColor = System.Drawing.Color.Black; }));

          lEST1RM.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { lEST1RM.Text = "EST 1RM" + loadUnitStrFull; }));
          lblLoadUnitT.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { lblLoadUnitT.Text = loadUnitStrFull; }));
          label4.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { label4.Text = loadUnitStrFull; }));

          MainForm.mainForm.adminCenterForm.rbLoadKg.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { MainForm.mainForm.adminCenterForm.rbLoadKg.Checked = false; }));
          MainForm.mainForm.adminCenterForm.rbLoadLbs.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { MainForm.mainForm.adminCenterForm.rbLoadLbs.Checked = true; }));

          nudLoad.Invoke(new System.Windows.Forms.MethodInvoker(delegate
          { nudLoad.Maximum = 999; }));
        }
        else
        {
          lblLoadUnits.Text = "lbs";
          lblLoadUnits.BackColor = System.Drawing.Color.Yellow;
          lblLoadUnits.ForeColor = System.Drawing.Color.Black;

          lEST1RM.Text = "EST 1RM" + loadUnitStrFull;
          lblLoadUnitT.Text = loadUnitStrFull;
          label4.Text = loadUnitStrFull;

          MainForm.mainForm.adminCenterForm.rbLoadKg.Checked = false;
          MainForm.mainForm.adminCenterForm.rbLoadLbs.Checked = true;
          nudLoad.Maximum = 999;
        }
      }
    }

    // Load Add/Subtract
    private void lLoadAdd_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudLoad, 1);
    }

    private void lLoadSub_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudLoad, -1);
    }

    // Filter Add/Subtract
    private void lFilterAdd_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudFilter, 1);
    }

    private void lFilterSub_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudFilter, -1);
    }

    // Beast Sound
    private void lAudioMaxAdd_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudAudioMax, 1);
    }

    private void llTargetVelAdd_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudTargetVel, 1);
    }

    private void lAudioMaxSub_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudAudioMax, -1);
    }

    // VBT
    private void lVBTUpSub_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudVBTUp, -1);
    }

    private void lVBTUpAdd_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudVBTUp, 1);
    }

    private void lTargetVelSub_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudTargetVel, -1);
    }

    private void lAudioMinAdd_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudAudioMin, 1);
    }

    private void lVBTDownAdd_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudVBTDown, 1);
    }

    private void lAudioMinSub_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudAudioMin, -1);
    }

    private void lVBTDownSub_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudVBTDown, -1);
    }

    //Partial Percentage
    private void lPartialPercentAdd_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudPartialPercent, 1);
    }

    private void lPartialPercentSub_MouseDown(object sender, MouseEventArgs e)
    {
      SetupNUDTimer(ref nudPartialPercent, -1);
    }

    /// <summary>
    /// The field timerNUDptr keeps the control chosen here, so timerNUD_Tick repeats on the control
    /// pressed last. The first step happens at once on press. timeDelay starts at 0, so repeats
    /// wait for the delay in timerNUD_Tick.
    /// </summary>
    private void SetupNUDTimer(ref NumericUpDown timerNUDptrIn, int nudIncrementIn)
    {
      timeDelay = 0;
      nudIncrement = nudIncrementIn;
      timerNUDptr = timerNUDptrIn;

      if (nudIncrement > 0) AddNUDValue(ref timerNUDptr);
      else SubNUDValue(ref timerNUDptr);

      // Doubling keeps the sign, and the tick handler reads only the sign; the step size comes
      // from the control's own Increment.
      nudIncrement *= 2;
      timerNUD.Start();
    }

    private void timerNUD_Tick(object sender, EventArgs e)
    {
      // Elapsed time is estimated by adding Interval on each tick. With a 100 ms interval, the
      // sixth tick reaches 600 > 500 and makes the first repeat step.
      timeDelay += timerNUD.Interval;
      if (timeDelay > 500)
      {
        if (nudIncrement > 0) AddNUDValue(ref timerNUDptr);
        if (nudIncrement < 0) SubNUDValue(ref timerNUDptr);
      }
    }

    /// <summary>
    /// A step bigger than the remaining gap to Maximum (or Minimum) stops at that bound.
    /// </summary>
    private static void AddNUDValue(ref NumericUpDown _nud)
    {
      if (_nud.Value < _nud.Maximum)
        _nud.Value = Math.Min(_nud.Value + _nud.Increment, _nud.Maximum);
    }

    /// <summary>
    /// The mirror of AddNUDValue: a step larger than the gap to Minimum stops at Minimum, and
    /// nothing happens at or below it. Setting Value outside Minimum..Maximum would throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static void SubNUDValue(ref NumericUpDown _nud)
    {
      if (_nud.Value > _nud.Minimum)
        _nud.Value = Math.Max(_nud.Value - _nud.Increment, _nud.Minimum);
    }

    #endregion

    private void lLeaderboard_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.competitionForm.Visible = true;
    }

    /// <summary>
    /// Fills a red square at the right end of the checkbox when it is checked. For a 100 × 20 clip,
    /// X = 81, Y = 1, width 98 and height 18, and the part past the right edge is clipped. The
    /// sizes come from e.ClipRectangle, which covers only the region being repainted, not always
    /// the whole control.
    /// </summary>
    private void chbVBT_Paint(object sender, PaintEventArgs e)
    {
      var paintArea = e.ClipRectangle;
      paintArea.X = e.ClipRectangle.Width - e.ClipRectangle.Height + 1;
      paintArea.Y = 1;
      paintArea.Width = e.ClipRectangle.Width - 2;
      paintArea.Height = e.ClipRectangle.Height - 2;
      if (chbVBT.Checked)
        e.Graphics.FillRectangle(Brushes.Red, paintArea);
    }

    private void button1_Click(object sender, EventArgs e)
    {
      InitForceGraph();
    }
  }
}
