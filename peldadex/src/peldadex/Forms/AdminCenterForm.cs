/*
 * Handles events for the admin center window. The unit and display-mode radio buttons forward to
 * the main form's station object. The COM port alias controls save or delete alias records through
 * ComPortsAliasRepo, then refresh the alias list and the main form's port combo. Showing the
 * window pulls it back onto its owner. Every handler reaches the main form through the static
 * MainForm.mainForm, so that must be set before any event fires.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Management;
using System.Timers;
using Repository.Domain;
using Repository.Helpers;
using Spring.Context;
using Spring.Context.Support;
using log4net;

namespace peldadex.Forms
{
  public partial class AdminCenterForm : Form
  {
    /// <summary>
    /// Each unit radio button calls UpdateUnits with no argument, so these handlers never pass
    /// along which unit was chosen.
    /// </summary>
    private void rbLoadLbm_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void rbDistM_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void rbDistFt_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void rbDistInch_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void rbVelMS_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void rbVelFtS_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void rbVelInchS_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void rbForceN_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void rbForceLbf_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void rbPowerW_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void rbPowerLbfFtS_Click(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.UpdateUnits();
    }

    private void lAddComPort_Click(object sender, EventArgs e)
    {
      AddComPortsAlias();
    }

    private void bSaveComPortsAlias_Click(object sender, EventArgs e)
    {
      ComPortsAlias comportalias = FindSelectedComPortsAlias();
      // The whole save is skipped when the lookup returns null.
      if (comportalias != null)
      {
        comportalias.ALIAS_STRING = tbComPortsAlias.Text;
        ComPortsAliasRepo.Update(ref comportalias);
        // The list is reloaded first and then reselected by the new alias text, so the edited
        // entry stays selected under its changed name.
        FillComPortsAliasFromDB(false);
        SelectComPortsAliasByName(comportalias.ALIAS_STRING);
        tbIButtonID.BackColor = tbLastName.BackColor;
        // The main form's port combo is rebuilt so it reflects the changed alias.
        MainForm.mainForm.FillPortCombo(true, true);
      }
    }

    private void tbComPortsAlias_TextChanged(object sender, EventArgs e)
    {
      // The save button appears once the alias text is edited; deleting an alias hides it again.
      bSaveComPortsAlias.Visible = true;
    }

    private void rbPictures_CheckedChanged(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.PicturesMode();
    }

    private void rbTexts_CheckedChanged(object sender, EventArgs e)
    {
      MainForm.mainForm.myStation.TextsMode();
    }

    private void bDeleteCOMPortAlias_Click(object sender, EventArgs e)
    {
      ComPortsAlias comportalias = FindSelectedComPortsAlias();
      if (comportalias != null)
      {
        // Deletion is allowed only if no entry in comPortInfoList has a DeviceID equal to the
        // alias's COM port key. For example, an alias keyed "COM3" while COM3 is listed is
        // silently kept.
        bool canDelete = true;
        for (int index = 0; index < MainForm.mainForm.comPortInfoList.Count; ++index)
        {
          if (comportalias.COM_PORT_KEY_STRING == MainForm.mainForm.comPortInfoList[index].DeviceID)
            canDelete = false;
        }
        if (canDelete)
        {
          ComPortsAliasRepo.Delete(comportalias);
          FillComPortsAliasFromDB(false);
          lSerialNumber.Visible = tbComPortsAlias.Visible = bDeleteCOMPortAlias.Visible = bSaveComPortsAlias.Visible = lSerialNum.Visible = lAliass.Visible = false;
        }
      }
    }

    private void FormAdminCenter_VisibleChanged(object sender, EventArgs e)
    {
      if (!Visible)
        return;
      // Only the top-left corner is tested against the owner's bounds. With the owner at (100,100)
      // and width 800, a form X of 950 fails and the form moves to (100,100). Owner must be
      // non-null when the form is shown.
      bool badLocation = false;
      if (Location.X < Owner.Location.X)
        badLocation = true;
      if (Location.X > Owner.Location.X + Owner.Width)
        badLocation = true;
      if (Location.Y < Owner.Location.Y)
        badLocation = true;
      if (Location.Y > Owner.Location.Y + Owner.Height)
        badLocation = true;
      if (!badLocation)
        return;
      Location = Owner.Location;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }
  }
}
