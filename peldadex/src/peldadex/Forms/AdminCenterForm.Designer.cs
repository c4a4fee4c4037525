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
    private static readonly Common.Logging.ILog LOG = Common.Logging.LogManager.GetLogger(typeof(AdminCenterForm));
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
    private Button bAddIButton;
    private Button bDeleteIButton;
    private Button bAddPicture;
    private Button bDeletePicture;
    private Button bDeleteNode;
    private Label lNewGroup;
    private TextBox tbNewGroup;
    private Button bAddGroup;
    private Label lNewExercise;
    private TextBox tbNewExercise;
    private Button bAddExercise;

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

    private static Button NewButton(Control parent, int x, int y, EventHandler click)
    {
      Button button = new Button();
      button.Location = new Point(x, y);
      button.Size = new Size(125, 25);
      button.Click += click;
      parent.Controls.Add(button);
      return button;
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
      this.tvGroups.AfterSelect += new TreeViewEventHandler(this.tvGroups_AfterSelect);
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
      this.lNewGroup = new Label();
      this.lNewGroup.Location = new Point(270, 215);
      this.lNewGroup.Size = new Size(150, 18);
      this.tbNewGroup = new TextBox();
      this.tbNewGroup.Location = new Point(270, 235);
      this.tbNewGroup.Size = new Size(125, 20);
      this.lNewExercise = new Label();
      this.lNewExercise.Location = new Point(270, 270);
      this.lNewExercise.Size = new Size(150, 18);
      this.tbNewExercise = new TextBox();
      this.tbNewExercise.Location = new Point(270, 290);
      this.tbNewExercise.Size = new Size(125, 20);
      this.tpPersons.Controls.AddRange(new Control[] { this.tvGroups, this.lLastName, this.tbLastName, this.lIButtonID, this.tbIButtonID,
        this.lNewGroup, this.tbNewGroup, this.lNewExercise, this.tbNewExercise });
      this.bAddIButton = NewButton(this.tpPersons, 270, 105, this.bAddIButton_Click);
      this.bDeleteIButton = NewButton(this.tpPersons, 400, 105, this.bDeleteIButton_Click);
      this.bAddPicture = NewButton(this.tpPersons, 270, 140, this.bAddPicture_Click);
      this.bDeletePicture = NewButton(this.tpPersons, 400, 140, this.bDeletePicture_Click);
      this.bDeleteNode = NewButton(this.tpPersons, 270, 175, this.bDeleteNode_Click);
      this.bAddGroup = NewButton(this.tpPersons, 400, 233, this.bAddGroup_Click);
      this.bAddExercise = NewButton(this.tpPersons, 400, 288, this.bAddExercise_Click);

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
      bAddIButton.Text = Program.GetLngString(LanguageForm.ADD_IBUTTON_LINE);
      bDeleteIButton.Text = Program.GetLngString(LanguageForm.DELETE_IBUTTON_LINE);
      bAddPicture.Text = Program.GetLngString(LanguageForm.ADD_PICTURE_LINE);
      bDeletePicture.Text = Program.GetLngString(LanguageForm.DELETE_PICTURE_LINE);
      bDeleteNode.Text = Program.GetLngString(DeleteLine());
      lNewGroup.Text = Program.GetLngString(LanguageForm.NEW_GROUP_LINE);
      bAddGroup.Text = Program.GetLngString(LanguageForm.ADD_GROUP_LINE);
      lNewExercise.Text = Program.GetLngString(LanguageForm.NEW_EXERCISE_LINE);
      bAddExercise.Text = Program.GetLngString(LanguageForm.ADD_EXERCISE_LINE);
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
      TreeNode exercisesNode = tvGroups.Nodes.Add(Program.GetLngString(LanguageForm.EXERCISES_LINE));
      exercisesNode.Tag = new SNodeTag();
      foreach (Exercise exercise in ExerciseRepo.GetAll())
        exercisesNode.Nodes.Add(exercise.S_NAME).Tag = new SNodeTag { nodeType = ENodeTag.ExerciseNode, ID = exercise.N_EXCERSISE_ID };
      tvGroups.ExpandAll();
    }

    private SNodeTag SelectedTag()
    {
      return tvGroups.SelectedNode == null ? new SNodeTag() : (SNodeTag)tvGroups.SelectedNode.Tag;
    }

    /// <summary>The delete button's row for the selected node: group, person or exercise.</summary>
    private int DeleteLine()
    {
      return new[] { LanguageForm.DELETE_LINE, LanguageForm.DELETE_GROUP_LINE, LanguageForm.DELETE_PERSON_LINE, LanguageForm.DELETE_EXERCISE_LINE }[(int)SelectedTag().nodeType];
    }

    /// <summary>
    /// A selected person's name and tag go into the two boxes; a tag read from the unit afterwards
    /// replaces the tag shown (in red) until it is assigned.
    /// </summary>
    private void tvGroups_AfterSelect(object sender, TreeViewEventArgs e)
    {
      bDeleteNode.Text = Program.GetLngString(DeleteLine());
      Trainee trainee = SelectedTrainee();
      if (trainee == null)
        return;
      Ibutton ibut = IbuttonRepo.GetByPK(trainee.IB_NUMBER);
      tbLastName.Text = trainee.S_NAME;
      tbIButtonID.Text = ibut == null ? "" : ibut.S_ID;
      tbIButtonID.BackColor = tbLastName.BackColor;
    }

    /// <summary>
    /// Runs a change of groups, persons or exercises and fills the Station's list of the changed kind
    /// again. One the database refuses (a group that still holds persons) is logged and nothing
    /// changes. The tree is filled again, keeping its selection.
    /// </summary>
    private void Change(ENodeTag changed, Action change)
    {
      SNodeTag selected = SelectedTag();
      try
      {
        change();
        Station station = MainForm.mainForm.myStation;
        if (changed == ENodeTag.SportNode)
          station.UpdateComboSport();
        if (changed == ENodeTag.TraineeNode)
          station.UpdateComboTrainee();
        if (changed == ENodeTag.ExerciseNode)
          station.UpdateComboExercise();
      }
      catch (Exception ex)
      {
        LOG.Warn(ex);
      }
      FillTree();
      tvGroups.SelectedNode = FindNode(tvGroups.Nodes, selected.nodeType, selected.ID);
      bDeleteNode.Text = Program.GetLngString(DeleteLine());
    }

    private void bAddGroup_Click(object sender, EventArgs e)
    {
      Sport sport = new Sport { S_SPORT_NAME = tbNewGroup.Text.Trim() };
      if (sport.S_SPORT_NAME.Length > 0)
        Change(ENodeTag.SportNode, () => SportRepo.Add(ref sport));
      tbNewGroup.Text = "";
    }

    private void bAddExercise_Click(object sender, EventArgs e)
    {
      Exercise exercise = new Exercise { S_NAME = tbNewExercise.Text.Trim() };
      if (exercise.S_NAME.Length > 0)
        Change(ENodeTag.ExerciseNode, () => ExerciseRepo.Add(exercise));
      tbNewExercise.Text = "";
    }

    private void bDeleteNode_Click(object sender, EventArgs e)
    {
      SNodeTag tag = SelectedTag();
      Change(tag.nodeType, () =>
      {
        if (tag.nodeType == ENodeTag.SportNode)
        {
          Sport sport = SportRepo.GetByPK(tag.ID);
          SportRepo.Delete(ref sport);
        }
        if (tag.nodeType == ENodeTag.TraineeNode)
          TraineeRepo.Delete(TraineeRepo.GetByPK(tag.ID));
        if (tag.nodeType == ENodeTag.ExerciseNode)
          ExerciseRepo.Delete(ExerciseRepo.GetByPK(tag.ID));
      });
      tbLastName.Text = tbIButtonID.Text = "";
    }

    /// <summary>Stores the picture (null removes it) of the selected group, person or exercise.</summary>
    private void SetPicture(byte[] picture)
    {
      SNodeTag tag = SelectedTag();
      Change(tag.nodeType, () =>
      {
        if (tag.nodeType == ENodeTag.SportNode)
        {
          Sport sport = SportRepo.GetByPK(tag.ID);
          sport.B_PICTURE = picture;
          SportRepo.Update(ref sport);
        }
        if (tag.nodeType == ENodeTag.TraineeNode)
        {
          Trainee trainee = TraineeRepo.GetByPK(tag.ID);
          trainee.B_PICTURE = picture;
          TraineeRepo.Update(trainee);
        }
        if (tag.nodeType == ENodeTag.ExerciseNode)
        {
          Exercise exercise = ExerciseRepo.GetByPK(tag.ID);
          exercise.B_PICTURE = picture;
          ExerciseRepo.Update(exercise);
        }
      });
    }

    private void bAddPicture_Click(object sender, EventArgs e)
    {
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.Filter = "Pictures (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
      if (ofd.ShowDialog() == DialogResult.OK)
        SetPicture(File.ReadAllBytes(ofd.FileName));
    }

    private void bDeletePicture_Click(object sender, EventArgs e)
    {
      SetPicture(null);
    }

    private Trainee SelectedTrainee()
    {
      return SelectedTag().nodeType == ENodeTag.TraineeNode ? TraineeRepo.GetByPK(SelectedTag().ID) : null;
    }

    /// <summary>The stored iButton with the id in tbIButtonID; an id not stored yet is added.</summary>
    private Ibutton IbuttonOfBox()
    {
      Ibutton ibut = IbuttonRepo.GetBySId(tbIButtonID.Text);
      if (ibut == null)
      {
        ibut = new Ibutton { S_ID = tbIButtonID.Text, S_ALIAS = tbIButtonID.Text };
        IbuttonRepo.Add(ref ibut);
      }
      return ibut;
    }

    private void bAddIButton_Click(object sender, EventArgs e)
    {
      Trainee trainee = SelectedTrainee();
      if (trainee == null || tbIButtonID.Text.Length == 0)
        return;
      trainee.IB_NUMBER = IbuttonOfBox().N_ID;
      TraineeRepo.Update(trainee);
      tbIButtonID.BackColor = tbLastName.BackColor;
    }

    private void bDeleteIButton_Click(object sender, EventArgs e)
    {
      Trainee trainee = SelectedTrainee();
      if (trainee == null)
        return;
      trainee.IB_NUMBER = 0;
      TraineeRepo.Update(trainee);
      tbIButtonID.Text = "";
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
        trainee.IB_NUMBER = IbuttonOfBox().N_ID;
      TraineeRepo.Add(trainee);
      FillTree();
      tvGroups.SelectedNode = FindNode(tvGroups.Nodes, ENodeTag.TraineeNode, trainee.N_MAN_ID);
      // After the selection, which shows the new person: the boxes wait for the next one.
      tbLastName.Text = tbIButtonID.Text = "";
      tbIButtonID.BackColor = tbLastName.BackColor;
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
