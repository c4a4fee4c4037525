using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Repository.Domain;
using Repository.Helpers;

namespace peldadex.Forms
{
  public partial class AdminCenterForm
  {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// True once the controls exist, so the iButton handler may write into tbIButtonID.
    /// </summary>
    public bool isInitComplete = false;

    public TabControl tabControl1;
    private TabPage tpPersons;
    private TabPage tpUnits;
    private TabPage tpPorts;

    private TreeView tvGroups;
    private Label lLastName;
    public TextBox tbLastName;
    private Label lIButtonID;
    public TextBox tbIButtonID;

    public Label lblUnitID;
    public Label lblUnitFW;
    public Label lblUnitBattery;
    private GroupBox gbLoad;
    public RadioButton rbLoadKg;
    public RadioButton rbLoadLbs;
    private GroupBox gbDist;
    public RadioButton rbDistM;
    public RadioButton rbDistFt;
    public RadioButton rbDistInch;
    private GroupBox gbVel;
    public RadioButton rbVelMS;
    public RadioButton rbVelFtS;
    public RadioButton rbVelInchS;
    private GroupBox gbForce;
    public RadioButton rbForceN;
    public RadioButton rbForceLbf;
    private GroupBox gbPower;
    public RadioButton rbPowerW;
    public RadioButton rbPowerLbfFtS;
    private GroupBox gbSelectors;
    public RadioButton rbPictures;
    public RadioButton rbTexts;

    private ListBox lbComPortsAlias;
    private Label lAddComPort;
    private Label lSerialNum;
    private Label lSerialNumber;
    private Label lAliass;
    public TextBox tbComPortsAlias;
    public Button bSaveComPortsAlias;
    public Button bDeleteCOMPortAlias;

    public AdminCenterForm()
    {
      InitializeComponent();
      isInitComplete = true;
    }

    private static RadioButton NewRadio(GroupBox box, string text, int y, bool check, EventHandler click)
    {
      RadioButton rb = new RadioButton();
      rb.Text = text;
      rb.Location = new Point(10, y);
      rb.Size = new Size(120, 20);
      rb.Checked = check;
      rb.Click += click;
      box.Controls.Add(rb);
      return rb;
    }

    private static GroupBox NewGroup(Control parent, int x, int y, int h)
    {
      GroupBox box = new GroupBox();
      box.Location = new Point(x, y);
      box.Size = new Size(140, h);
      parent.Controls.Add(box);
      return box;
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.tabControl1 = new TabControl();
      this.tpPersons = new TabPage();
      this.tpUnits = new TabPage();
      this.tpPorts = new TabPage();
      this.tabControl1.Dock = DockStyle.Fill;
      this.tabControl1.TabPages.AddRange(new TabPage[] { this.tpPersons, this.tpUnits, this.tpPorts });

      // tab 0: groups and their persons
      this.tvGroups = new TreeView();
      this.tvGroups.Location = new Point(8, 8);
      this.tvGroups.Size = new Size(250, 340);
      this.tvGroups.HideSelection = false;
      this.lLastName = new Label();
      this.lLastName.Location = new Point(270, 10);
      this.lLastName.Size = new Size(150, 18);
      this.tbLastName = new TextBox();
      this.tbLastName.Location = new Point(270, 30);
      this.tbLastName.Size = new Size(200, 20);
      this.lIButtonID = new Label();
      this.lIButtonID.Location = new Point(270, 60);
      this.lIButtonID.Size = new Size(150, 18);
      this.tbIButtonID = new TextBox();
      this.tbIButtonID.Location = new Point(270, 80);
      this.tbIButtonID.Size = new Size(200, 20);
      this.tpPersons.Controls.AddRange(new Control[] { this.tvGroups, this.lLastName, this.tbLastName, this.lIButtonID, this.tbIButtonID });

      // tab 1: the unit and the units shown
      this.lblUnitID = new Label();
      this.lblUnitID.Location = new Point(8, 8);
      this.lblUnitID.Size = new Size(200, 18);
      this.lblUnitFW = new Label();
      this.lblUnitFW.Location = new Point(210, 8);
      this.lblUnitFW.Size = new Size(120, 18);
      this.lblUnitBattery = new Label();
      this.lblUnitBattery.Location = new Point(340, 8);
      this.lblUnitBattery.Size = new Size(140, 18);
      this.tpUnits.Controls.AddRange(new Control[] { this.lblUnitID, this.lblUnitFW, this.lblUnitBattery });
      this.gbLoad = NewGroup(this.tpUnits, 8, 35, 75);
      this.rbLoadKg = NewRadio(this.gbLoad, "kg", 18, true, this.rbLoadLbm_Click);
      this.rbLoadLbs = NewRadio(this.gbLoad, "lbs", 42, false, this.rbLoadLbm_Click);
      this.gbDist = NewGroup(this.tpUnits, 156, 35, 100);
      this.rbDistM = NewRadio(this.gbDist, "mm", 18, true, this.rbDistM_Click);
      this.rbDistFt = NewRadio(this.gbDist, "ft", 42, false, this.rbDistFt_Click);
      this.rbDistInch = NewRadio(this.gbDist, "in", 66, false, this.rbDistInch_Click);
      this.gbVel = NewGroup(this.tpUnits, 304, 35, 100);
      this.rbVelMS = NewRadio(this.gbVel, "m/s", 18, true, this.rbVelMS_Click);
      this.rbVelFtS = NewRadio(this.gbVel, "ft/s", 42, false, this.rbVelFtS_Click);
      this.rbVelInchS = NewRadio(this.gbVel, "in/s", 66, false, this.rbVelInchS_Click);
      this.gbForce = NewGroup(this.tpUnits, 8, 145, 75);
      this.rbForceN = NewRadio(this.gbForce, "N", 18, true, this.rbForceN_Click);
      this.rbForceLbf = NewRadio(this.gbForce, "lbf", 42, false, this.rbForceLbf_Click);
      this.gbPower = NewGroup(this.tpUnits, 156, 145, 75);
      this.rbPowerW = NewRadio(this.gbPower, "W", 18, true, this.rbPowerW_Click);
      this.rbPowerLbfFtS = NewRadio(this.gbPower, "lbf.ft/s", 42, false, this.rbPowerLbfFtS_Click);
      this.gbSelectors = NewGroup(this.tpUnits, 304, 145, 75);
      this.rbPictures = NewRadio(this.gbSelectors, "Pictures", 18, true, null);
      this.rbTexts = NewRadio(this.gbSelectors, "Texts", 42, false, null);
      this.rbPictures.CheckedChanged += new EventHandler(this.rbPictures_CheckedChanged);
      this.rbTexts.CheckedChanged += new EventHandler(this.rbTexts_CheckedChanged);

      // tab 2: port aliases
      this.lbComPortsAlias = new ListBox();
      this.lbComPortsAlias.Location = new Point(8, 8);
      this.lbComPortsAlias.Size = new Size(250, 300);
      this.lbComPortsAlias.SelectedIndexChanged += new EventHandler(this.lbComPortsAlias_SelectedIndexChanged);
      this.lAddComPort = new Label();
      this.lAddComPort.Location = new Point(8, 315);
      this.lAddComPort.Size = new Size(250, 18);
      this.lAddComPort.Cursor = Cursors.Hand;
      this.lAddComPort.Click += new EventHandler(this.lAddComPort_Click);
      this.lSerialNum = new Label();
      this.lSerialNum.Location = new Point(270, 10);
      this.lSerialNum.Size = new Size(200, 18);
      this.lSerialNumber = new Label();
      this.lSerialNumber.Location = new Point(270, 30);
      this.lSerialNumber.Size = new Size(250, 18);
      this.lAliass = new Label();
      this.lAliass.Location = new Point(270, 60);
      this.lAliass.Size = new Size(200, 18);
      this.tbComPortsAlias = new TextBox();
      this.tbComPortsAlias.Location = new Point(270, 80);
      this.tbComPortsAlias.Size = new Size(200, 20);
      this.tbComPortsAlias.TextChanged += new EventHandler(this.tbComPortsAlias_TextChanged);
      this.bSaveComPortsAlias = new Button();
      this.bSaveComPortsAlias.Location = new Point(270, 110);
      this.bSaveComPortsAlias.Size = new Size(95, 25);
      this.bSaveComPortsAlias.Click += new EventHandler(this.bSaveComPortsAlias_Click);
      this.bDeleteCOMPortAlias = new Button();
      this.bDeleteCOMPortAlias.Location = new Point(375, 110);
      this.bDeleteCOMPortAlias.Size = new Size(95, 25);
      this.bDeleteCOMPortAlias.Click += new EventHandler(this.bDeleteCOMPortAlias_Click);
      this.tpPorts.Controls.AddRange(new Control[] { this.lbComPortsAlias, this.lAddComPort, this.lSerialNum, this.lSerialNumber,
        this.lAliass, this.tbComPortsAlias, this.bSaveComPortsAlias, this.bDeleteCOMPortAlias });
      lSerialNumber.Visible = tbComPortsAlias.Visible = bDeleteCOMPortAlias.Visible = bSaveComPortsAlias.Visible = lSerialNum.Visible = lAliass.Visible = false;

      this.ClientSize = new Size(540, 400);
      this.Controls.Add(this.tabControl1);
      this.StartPosition = FormStartPosition.Manual;
      this.ShowInTaskbar = false;
      this.FormClosing += new FormClosingEventHandler(this.AdminCenterForm_FormClosing);
      this.VisibleChanged += new EventHandler(this.FormAdminCenter_VisibleChanged);
      UpdateLanguage();
    }

    public void UpdateLanguage()
    {
      Text = Program.GetLngString(LanguageForm.ADMIN_CENTER_LINE);
      tpPersons.Text = Program.GetLngString(LanguageForm.GROUPS_PERSONS_LINE);
      tpUnits.Text = Program.GetLngString(LanguageForm.UNITS_LINE);
      tpPorts.Text = Program.GetLngString(LanguageForm.USB_LINE);
      lLastName.Text = Program.GetLngString(LanguageForm.LAST_NAME_LINE);
      lIButtonID.Text = Program.GetLngString(LanguageForm.ASSIGNED_IBUTTON_LINE);
      gbLoad.Text = Program.GetLngString(LanguageForm.LOAD_LINE);
      gbDist.Text = Program.GetLngString(LanguageForm.DISTANCE_LINE);
      gbVel.Text = Program.GetLngString(LanguageForm.VELOCITY_LINE);
      gbForce.Text = Program.GetLngString(LanguageForm.FORCE_LINE);
      gbPower.Text = Program.GetLngString(LanguageForm.POWER_LINE);
      gbSelectors.Text = Program.GetLngString(LanguageForm.VIEW_ALL_LINE);
      lAddComPort.Text = Program.GetLngString(LanguageForm.ADD_LINE);
      lSerialNum.Text = Program.GetLngString(LanguageForm.ID_LINE);
      lAliass.Text = Program.GetLngString(LanguageForm.NAME_LINE);
      bSaveComPortsAlias.Text = Program.GetLngString(LanguageForm.SAVE_LINE);
      bDeleteCOMPortAlias.Text = Program.GetLngString(LanguageForm.DELETE_LINE);
    }

    public void ShowMe()
    {
      FillTree();
      Show();
      BringToFront();
    }

    private void AdminCenterForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // A user close only hides the form, as the pictures form does.
      if (e.CloseReason == CloseReason.UserClosing)
      {
        Hide();
        e.Cancel = true;
      }
      Config.xPosFormAdminCenter = Location.X;
      Config.yPosFormAdminCenter = Location.Y;
      Config.widthSizeFormAdminCenter = Size.Width;
      Config.heightSizeFormAdminCenter = Size.Height;
      Program.SaveConfig();
    }

    public static Image ByteToImage(byte[] bytes)
    {
      // The stream stays open for the image's lifetime, as GDI+ needs.
      return Image.FromStream(new MemoryStream(bytes));
    }

    #region groups and persons

    private void FillTree()
    {
      tvGroups.Nodes.Clear();
      foreach (Sport sport in SportRepo.GetAll())
      {
        TreeNode sportNode = tvGroups.Nodes.Add(sport.S_SPORT_NAME);
        sportNode.Tag = new SNodeTag { nodeType = ENodeTag.SportNode, ID = sport.N_SPORT_ID };
        foreach (Trainee trainee in TraineeRepo.GetByGroup(sport.N_SPORT_ID))
          sportNode.Nodes.Add(trainee.S_NAME).Tag = new SNodeTag { nodeType = ENodeTag.TraineeNode, ID = trainee.N_MAN_ID };
      }
    }

    private TreeNode FindNode(TreeNodeCollection nodes, ENodeTag type, int id)
    {
      foreach (TreeNode node in nodes)
      {
        SNodeTag tag = (SNodeTag)node.Tag;
        if (tag.nodeType == type && tag.ID == id)
          return node;
        TreeNode found = FindNode(node.Nodes, type, id);
        if (found != null)
          return found;
      }
      return null;
    }

    public void SelectNode(Sport sport, TraineeCmb trainee)
    {
      FillTree();
      TreeNode node = FindNode(tvGroups.Nodes, ENodeTag.TraineeNode, trainee.N_MAN_ID);
      if (node == null && sport != null)
        node = FindNode(tvGroups.Nodes, ENodeTag.SportNode, sport.N_SPORT_ID);
      tvGroups.SelectedNode = node;
    }

    /// <summary>
    /// Adds the person named in tbLastName (with the iButton in tbIButtonID) to the group. With no
    /// name typed, only the group is selected and the name box waits for input.
    /// </summary>
    public void AddTrainee(Sport sport)
    {
      tabControl1.SelectedTab = tpPersons;
      FillTree();
      tvGroups.SelectedNode = FindNode(tvGroups.Nodes, ENodeTag.SportNode, sport.N_SPORT_ID);
      if (tbLastName.Text.Trim().Length == 0)
      {
        tbLastName.Focus();
        return;
      }
      Trainee trainee = new Trainee();
      trainee.S_NAME = tbLastName.Text.Trim();
      trainee.N_GROUP_ID = sport;
      if (tbIButtonID.Text.Length > 0)
      {
        Ibutton ibut = IbuttonRepo.GetBySId(tbIButtonID.Text);
        if (ibut == null)
        {
          ibut = new Ibutton { S_ID = tbIButtonID.Text, S_ALIAS = tbIButtonID.Text };
          IbuttonRepo.Add(ref ibut);
        }
        trainee.IB_NUMBER = ibut.N_ID;
      }
      TraineeRepo.Add(trainee);
      tbLastName.Text = tbIButtonID.Text = "";
      tbIButtonID.BackColor = tbLastName.BackColor;
      FillTree();
      tvGroups.SelectedNode = FindNode(tvGroups.Nodes, ENodeTag.TraineeNode, trainee.N_MAN_ID);
    }

    #endregion

    #region port aliases

    public void FillComPortsAliasFromDB(bool keepSelection)
    {
      if (InvokeRequired)
      {
        Invoke(new MethodInvoker(() => FillComPortsAliasFromDB(keepSelection)));
        return;
      }
      ComPortsAlias selected = keepSelection ? FindSelectedComPortsAlias() : null;
      lbComPortsAlias.DisplayMember = "ALIAS_STRING";
      lbComPortsAlias.DataSource = ComPortsAliasRepo.GetAll();
      lbComPortsAlias.SelectedIndex = -1;
      if (selected != null)
        SelectComPortsAliasByName(selected.ALIAS_STRING);
    }

    public ComPortsAlias FindSelectedComPortsAlias()
    {
      return lbComPortsAlias.SelectedItem as ComPortsAlias;
    }

    public void SelectComPortsAliasByName(string name)
    {
      for (int i = 0; i < lbComPortsAlias.Items.Count; i++)
        if (((ComPortsAlias)lbComPortsAlias.Items[i]).ALIAS_STRING == name)
          lbComPortsAlias.SelectedIndex = i;
    }

    /// <summary>
    /// Scans the ports again; the scan stores an alias for every new port and refills this list.
    /// </summary>
    public void AddComPortsAlias()
    {
      MainForm.mainForm.FillPortCombo(true, true);
    }

    private void lbComPortsAlias_SelectedIndexChanged(object sender, EventArgs e)
    {
      ComPortsAlias comportalias = FindSelectedComPortsAlias();
      lSerialNumber.Visible = tbComPortsAlias.Visible = bDeleteCOMPortAlias.Visible = lSerialNum.Visible = lAliass.Visible = comportalias != null;
      if (comportalias == null)
        return;
      lSerialNumber.Text = comportalias.COM_PORT_KEY_STRING;
      tbComPortsAlias.Text = comportalias.ALIAS_STRING;
      bSaveComPortsAlias.Visible = false;
    }

    #endregion
  }
}
