using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BlueActivity.Controls;
using XPTable.Models;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace peldadex
{
    public partial class Station : UserControl
    {
        /// <summary>
        /// Builds the screen's controls, then continues in InitializeSetupPanel, InitializeTableHeader,
        /// InitializePersonalInfo and InitializeTableColumns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Station));
            imageList1 = new ImageList(components);
            txbTime = new TextBox();
            lblDate = new Label();
            dtpStation = new DateTimePicker();
            lblExerciseCmb = new Label();
            cmbExcersise = new ComboBox();
            lblSportCmb = new Label();
            lblNote = new Label();
            cmbTrainee = new ComboBox();
            lblNameCmb = new Label();
            dsStationValues = new DataSet();
            dtLstvTable = new DataTable();
            dataColumnVALUE_ID = new DataColumn();
            dataColumnLOAD_REP_IN = new DataColumn();
            dataColumnLOAD_REP = new DataColumn();
            dataColumnDISP_REP_IN = new DataColumn();
            dataColumnDISP_REP = new DataColumn();
            dataColumnAVERAGE_POWER_IN = new DataColumn();
            dataColumnAVERAGE_POWER = new DataColumn();
            dataColumnAVERAGE_VELOCITY_IN = new DataColumn();
            dataColumnAVERAGE_VELOCITY = new DataColumn();
            dataColumnPERCENT_POWER = new DataColumn();
            dataColumnPEAK_POWER_IN = new DataColumn();
            dataColumnPEAK_POWER = new DataColumn();
            dataColumnPERCENT_PEAK_POWER = new DataColumn();
            dataColumnPEAK_VELOCITY_IN = new DataColumn();
            dataColumnPEAK_VELOCITY = new DataColumn();
            dataColumnPERCENT_VELOCITY = new DataColumn();
            dataColumnDATA_REP = new DataColumn();
            dataColumnAVG_PARTIAL_POWER_IN = new DataColumn();
            dataColumnAVG_PARTIAL_POWER = new DataColumn();
            dataColumnAVG_PARTIAL_VELOCITY_IN = new DataColumn();
            dataColumnAVG_PARTIAL_VELOCITY = new DataColumn();
            dataColumnAVG_PARTIAL_PERCENT = new DataColumn();
            dataColumnAVG_PARTIAL_POWER_CALC_IN = new DataColumn();
            dataColumnAVG_PARTIAL_POWER_CALC = new DataColumn();
            dataColumnPARTIAL_AVG_RANGE_REP_IN = new DataColumn();
            dataColumnPARTIAL_AVG_RANGE_REP = new DataColumn();
            dataColumnECCEN_VEL_IN = new DataColumn();
            dataColumnECCEN_VEL = new DataColumn();
            dataColumnPEAK_FORCE_IN = new DataColumn();
            dataColumnPEAK_FORCE = new DataColumn();
            dataColumnPEAK_FORCE_CALC_IN = new DataColumn();
            dataColumnPEAK_FORCE_CALC = new DataColumn();
            dataColumnPEAK_FORCE_PERCENT = new DataColumn();
            cmsXpTable = new ContextMenuStrip(components);
            tsmiDeleteRep = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiExportToCSV = new ToolStripMenuItem();
            tsmiExportRawDataToCSV = new ToolStripMenuItem();
            modifyLoadToolStripMenuItem = new ToolStripMenuItem();
            lblValueShower = new Label();
            cmbSport = new ComboBox();
            lblRepNo1 = new Label();
            rbShowAVGPowerPartial = new RadioButton();
            rbShowAVGPower = new RadioButton();
            rbShowPeakPower = new RadioButton();
            rbShowAVGVelocity = new RadioButton();
            rbShowPeakVelocity = new RadioButton();
            lblPer1 = new Label();
            lblMeasuredUnits = new Label();
            lblPercent = new Label();
            timerCircTrain = new Timer(components);
            lblNoT = new Label();
            lblAverageVelocityT = new Label();
            lblAveragePowerT = new Label();
            lblBestRep2T = new Label();
            lblPartialValuesT = new Label();
            lblPartialPowerUnitT = new Label();
            lblLineBlue = new Label();
            lblLineRed = new Label();
            lblPeakValues = new Label();
            lblPeakVelUnitT = new Label();
            lblPeakPowerUnitT = new Label();
            lblAverageValues = new Label();
            lblAverageVelocityUnitT = new Label();
            lblBestRep1T = new Label();
            lblAveragePowerUnitT = new Label();
            bwReporter = new BackgroundWorker();
            alphaGradientPanel1 = new AlphaGradientPanel();
            colorWithAlpha1 = new ColorWithAlpha();
            colorWithAlpha2 = new ColorWithAlpha();
            rbShowPeakForce = new RadioButton();
            label1 = new Label();
            lblWorkStationID = new Label();
            lblStationId = new Label();
            agpBasePanel = new AlphaGradientPanel();
            colorWithAlpha3 = new ColorWithAlpha();
            agpDataColor = new AlphaGradientPanel();
            colorWithAlpha4 = new ColorWithAlpha();
            lblLineReps = new Label();
            label7 = new Label();
            label5 = new Label();
            lblRepValue = new Label();
            lblRepPlus = new Label();
            lblRepMinus = new Label();
            lblLoadVal = new Label();
            label4 = new Label();
            pictureBox1 = new PictureBox();
            agpPersonalInfoCombo = new AlphaGradientPanel();
            colorWithAlpha19 = new ColorWithAlpha();
            colorWithAlpha20 = new ColorWithAlpha();
            lUnitsLoad = new Label();
            lAudioMinAdd = new Label();
            label12 = new Label();
            label2 = new Label();
            lVBT = new Label();
            lAudioLim = new Label();
            lTargetVel = new Label();
            lTargetVelAdd = new Label();
            lblMin = new Label();
            nudTargetVel = new NumericUpDown();
            lblMax = new Label();
            lTargetVelSub = new Label();
            chbVBT = new CheckBox();
            lPartialPercentAdd = new Label();
            lPartialPercentSub = new Label();
            lFilterSub = new Label();
            lFilterAdd = new Label();
            lLoadAdd = new Label();
            lLoadSub = new Label();
            chbEccVel = new CheckBox();
            label10 = new Label();
            chbRestTime = new CheckBox();
            lblPartialPercent = new Label();
            nudPartialPercent = new NumericUpDown();
            nudLoad = new NumericUpDown();
            lblLoadUnits = new Label();
            lblFilter = new Label();
            lblLoad = new Label();
            lblCm = new Label();
            rbAvgVelocity = new RadioButton();
            rbPeakVelocity = new RadioButton();
            rbPeakPower = new RadioButton();
            rbAvgPower = new RadioButton();
            rbPeakForce = new RadioButton();
            lblIButton = new Label();
            lblIButtonVal = new Label();
            rbPartialAvgPower = new RadioButton();
            lAudioMaxSub = new Label();
            lAudioMinSub = new Label();
            nudFilter = new NumericUpDown();
            lAudioMaxAdd = new Label();
            lVBTDownAdd = new Label();
            lVBTDownSub = new Label();
            lVBTUpSub = new Label();
            lVBTUpAdd = new Label();
            nudVBTUp = new NumericUpDown();
            nudAudioMax = new NumericUpDown();
            nudAudioMin = new NumericUpDown();
            nudVBTDown = new NumericUpDown();
            label13 = new Label();
            agpResetLast = new AlphaGradientPanel();
            colorWithAlpha12 = new ColorWithAlpha();
            colorWithAlpha21 = new ColorWithAlpha();
            lblDeleteRep = new Label();
            agpResetAll = new AlphaGradientPanel();
            colorWithAlpha22 = new ColorWithAlpha();
            colorWithAlpha23 = new ColorWithAlpha();
            lblDeleteAll = new Label();
            lblBatText = new Label();
            lblUnitBattery = new Label();
            lblUnitFW = new Label();
            lblMicrocomputerSetup = new Label();
            lblUnitID = new Label();
            lblPort = new Label();
            colorWithAlpha24 = new ColorWithAlpha();
            colorWithAlpha25 = new ColorWithAlpha();
            colorWithAlpha15 = new ColorWithAlpha();
            colorWithAlpha16 = new ColorWithAlpha();
            colorWithAlpha5 = new ColorWithAlpha();
            colorWithAlpha6 = new ColorWithAlpha();
            colorWithAlpha7 = new ColorWithAlpha();
            agpUpdatePersonalInfo = new AlphaGradientPanel();
            colorWithAlpha8 = new ColorWithAlpha();
            lblUpdatePersonalInfo = new Label();
            alphaGradientPanel2 = new AlphaGradientPanel();
            agpTableHeader = new AlphaGradientPanel();
            colorWithAlpha9 = new ColorWithAlpha();
            colorWithAlpha10 = new ColorWithAlpha();
            lPeakForceT_Down = new Label();
            lPartialAVGPowerT_Down = new Label();
            lEccVelT = new Label();
            lEccentrT = new Label();
            lblDisplacement2T = new Label();
            lPeakForPerT = new Label();
            lblBestRep5T = new Label();
            lPeakForceT_Up = new Label();
            lblPartialForceUnitT = new Label();
            bar13 = new Label();
            bar12 = new Label();
            lblDisplacementUnitT = new Label();
            bar3 = new Label();
            bar14 = new Label();
            bar11 = new Label();
            bar9 = new Label();
            bar8 = new Label();
            bar7 = new Label();
            bar5 = new Label();
            bar4 = new Label();
            bar10 = new Label();
            bar2 = new Label();
            bar6 = new Label();
            lAVGPartPowePerT = new Label();
            lPartialAVGPowerT_UP = new Label();
            lPeakVelT = new Label();
            lblPowerT = new Label();
            lBestVelPeakT = new Label();
            lblLoadUnitT = new Label();
            lblLoadT = new Label();
            bar1 = new Label();
            lblEccVelUnitT = new Label();
            lblLineHeader1 = new Label();
            lblDisplacement1T = new Label();
            agpPersonalInfoHeader = new AlphaGradientPanel();
            colorWithAlpha11 = new ColorWithAlpha();
            colorWithAplha12 = new ColorWithAlpha();
            lblPersonalInfoGroup = new Label();
            lblPersonalInfoExcersiseLoad = new Label();
            agpPersonalInfo = new AlphaGradientPanel();
            colorWithAlpha13 = new ColorWithAlpha();
            colorWithAlpha14 = new ColorWithAlpha();
            lblOr = new Label();
            lblCancel = new LinkLabel();
            dtpBornDate = new DateTimePicker();
            label26 = new Label();
            label25 = new Label();
            label23 = new Label();
            label24 = new Label();
            label22 = new Label();
            txbDescription = new TextBox();
            label21 = new Label();
            label20 = new Label();
            cmbSex = new ComboBox();
            label19 = new Label();
            txbWeight = new TextBox();
            lblWeight = new Label();
            txbHeight2 = new TextBox();
            lblHeight2 = new Label();
            txbHeight1 = new TextBox();
            lblHeight1 = new Label();
            label17 = new Label();
            label18 = new Label();
            rbUS = new RadioButton();
            rbMetric = new RadioButton();
            lblPersonalInfo = new Label();
            lblAddPerson = new Label();
            chbRawGraph = new CheckBox();
            lblGraphNotAvailable = new Label();
            label6 = new Label();
            colorWithAlpha17 = new ColorWithAlpha();
            colorWithAlpha18 = new ColorWithAlpha();
            dsMain = new QuatalixDataSet();
            lPersonHistory = new Label();
            lCircTrain = new Label();
            ilCircTrain = new ImageList(components);
            lblCircTime = new Label();
            timerConnect = new Timer(components);
            bwAddReps = new BackgroundWorker();
            bwTigerSetupRead = new BackgroundWorker();
            toolTip1 = new ToolTip(components);
            label3 = new Label();
            bwCommunic = new BackgroundWorker();
            cbGraph = new ComboBox();
            buttonAllGraphs = new Button();
            label8 = new Label();
            pictureGroup = new PictureBox();
            pictureTrainee = new PictureBox();
            pictureExercise = new PictureBox();
            lblGroup = new Label();
            lblExercise = new Label();
            lblTrainee = new Label();
            lblGroupLbl = new Label();
            lblexerciseLbl = new Label();
            lblPersonLbl = new Label();
            bForce = new Button();
            bPower = new Button();
            bVelocityPowerLoad = new Button();
            bVelocity = new Button();
            bVelDown = new Label();
            bVelUp = new Label();
            tbVelThershold = new Label();
            tbMaxForce = new Label();
            label9 = new Label();
            label11 = new Label();
            lEST1RM = new Label();
            timerButtons = new Timer(components);
            timerNUD = new Timer(components);
            lLeaderboard = new Label();
            zgcOneGraph = new ZedGraphControl();
            rbDisplacement = new RadioButton();
            rbTime = new RadioButton();
            button1 = new Button();
            XPtabulka = new Table();
            XPColumnModel = new ColumnModel();
            txcOrderNo = new CheckBoxColumn();
            tcxLoad = new TextColumn();
            txcDisplacement = new TextColumn();
            txcAveragePower = new TextColumn();
            txcAverageVelocity = new TextColumn();
            pbcAveragePowerPercent = new ProgressBarColumn();
            txcPeakPower = new TextColumn();
            pgcPeakPowerPercent = new ProgressBarColumn();
            txcPeakVelocity = new TextColumn();
            pgcPeakVelocityPercent = new ProgressBarColumn();
            txcPartialAveragePower = new TextColumn();
            pgcPartialAveragePowerPercent = new ProgressBarColumn();
            txcPartialPeakForce = new TextColumn();
            pgcPartialPeakForcePercent = new ProgressBarColumn();
            txcEccentricVelocity = new TextColumn();
            XPTableModel = new TableModel();
            colTxtDesc1 = new TextColumn();
            colTxtMaxAverageRepNo = new TextColumn();
            colTxtActualRepNo = new TextColumn();
            textColumn6 = new TextColumn();
            ((ISupportInitialize)dsStationValues).BeginInit();
            ((ISupportInitialize)dtLstvTable).BeginInit();
            cmsXpTable.SuspendLayout();
            alphaGradientPanel1.SuspendLayout();
            agpBasePanel.SuspendLayout();
            agpDataColor.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            agpPersonalInfoCombo.SuspendLayout();
            ((ISupportInitialize)nudTargetVel).BeginInit();
            ((ISupportInitialize)nudPartialPercent).BeginInit();
            ((ISupportInitialize)nudLoad).BeginInit();
            ((ISupportInitialize)nudFilter).BeginInit();
            ((ISupportInitialize)nudVBTUp).BeginInit();
            ((ISupportInitialize)nudAudioMax).BeginInit();
            ((ISupportInitialize)nudAudioMin).BeginInit();
            ((ISupportInitialize)nudVBTDown).BeginInit();
            agpResetLast.SuspendLayout();
            agpResetAll.SuspendLayout();
            agpUpdatePersonalInfo.SuspendLayout();
            agpTableHeader.SuspendLayout();
            agpPersonalInfo.SuspendLayout();
            ((ISupportInitialize)dsMain).BeginInit();
            ((ISupportInitialize)pictureGroup).BeginInit();
            ((ISupportInitialize)pictureTrainee).BeginInit();
            ((ISupportInitialize)pictureExercise).BeginInit();
            zgcOneGraph.SuspendLayout();
            ((ISupportInitialize)XPtabulka).BeginInit();
            SuspendLayout();
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "");
            imageList1.Images.SetKeyName(1, "");
            // 
            // txbTime
            // 
            txbTime.Enabled = false;
            txbTime.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            txbTime.Location = new Point(378, 1);
            txbTime.Margin = new Padding(0);
            txbTime.Name = "txbTime";
            txbTime.Size = new Size(54, 22);
            txbTime.TabIndex = 160;
            txbTime.Text = "99:99";
            txbTime.TextAlign = HorizontalAlignment.Center;
            // 
            // lblDate
            // 
            lblDate.AutoSize = true;
            lblDate.BackColor = Color.Transparent;
            lblDate.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblDate.ForeColor = Color.WhiteSmoke;
            lblDate.Location = new Point(21, 150);
            lblDate.Margin = new Padding(2, 0, 2, 0);
            lblDate.Name = "lblDate";
            lblDate.Size = new Size(26, 12);
            lblDate.TabIndex = 49;
            lblDate.Text = "Date";
            lblDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dtpStation
            // 
            dtpStation.CalendarFont = new Font("Segoe UI", 7F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(238)));
            dtpStation.Cursor = Cursors.Hand;
            dtpStation.CustomFormat = "dd/MM/yyyy";
            dtpStation.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            dtpStation.Format = DateTimePickerFormat.Custom;
            dtpStation.Location = new Point(296, 1);
            dtpStation.Margin = new Padding(2);
            dtpStation.Name = "dtpStation";
            dtpStation.Size = new Size(80, 22);
            dtpStation.TabIndex = 150;
            dtpStation.Value = new DateTime(2013, 1, 1, 0, 0, 0, 0);
            // 
            // lblExerciseCmb
            // 
            lblExerciseCmb.AutoSize = true;
            lblExerciseCmb.BackColor = Color.Transparent;
            lblExerciseCmb.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblExerciseCmb.ForeColor = Color.Gold;
            lblExerciseCmb.Location = new Point(6, 29);
            lblExerciseCmb.Margin = new Padding(2, 0, 2, 0);
            lblExerciseCmb.Name = "lblExerciseCmb";
            lblExerciseCmb.Size = new Size(48, 13);
            lblExerciseCmb.TabIndex = 36;
            lblExerciseCmb.Text = "Exercise";
            lblExerciseCmb.TextAlign = ContentAlignment.MiddleRight;
            lblExerciseCmb.Visible = false;
            // 
            // cmbExcersise
            // 
            cmbExcersise.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbExcersise.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbExcersise.Cursor = Cursors.Hand;
            cmbExcersise.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbExcersise.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            cmbExcersise.FormattingEnabled = true;
            cmbExcersise.Location = new Point(65, 26);
            cmbExcersise.Margin = new Padding(2);
            cmbExcersise.Name = "cmbExcersise";
            cmbExcersise.Size = new Size(220, 21);
            cmbExcersise.TabIndex = 130;
            cmbExcersise.Visible = false;
            cmbExcersise.SelectedIndexChanged += new EventHandler(cmbExcersise_SelectedIndexChanged);
            cmbExcersise.TextChanged += new EventHandler(cmbExcersise_TextChanged);
            // 
            // lblSportCmb
            // 
            lblSportCmb.AutoSize = true;
            lblSportCmb.BackColor = Color.Transparent;
            lblSportCmb.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblSportCmb.ForeColor = Color.Gold;
            lblSportCmb.Location = new Point(14, 5);
            lblSportCmb.Margin = new Padding(2, 0, 2, 0);
            lblSportCmb.Name = "lblSportCmb";
            lblSportCmb.Size = new Size(40, 13);
            lblSportCmb.TabIndex = 33;
            lblSportCmb.Text = "Group";
            lblSportCmb.TextAlign = ContentAlignment.MiddleRight;
            lblSportCmb.Visible = false;
            // 
            // lblNote
            // 
            lblNote.AutoSize = true;
            lblNote.BackColor = Color.Transparent;
            lblNote.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblNote.ForeColor = Color.WhiteSmoke;
            lblNote.Location = new Point(21, 63);
            lblNote.Margin = new Padding(2, 0, 2, 0);
            lblNote.Name = "lblNote";
            lblNote.Size = new Size(39, 12);
            lblNote.TabIndex = 31;
            lblNote.Text = "Note to";
            lblNote.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbTrainee
            // 
            cmbTrainee.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbTrainee.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbTrainee.Cursor = Cursors.Hand;
            cmbTrainee.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTrainee.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            cmbTrainee.FormattingEnabled = true;
            cmbTrainee.Location = new Point(65, 50);
            cmbTrainee.Margin = new Padding(2);
            cmbTrainee.Name = "cmbTrainee";
            cmbTrainee.Size = new Size(220, 21);
            cmbTrainee.TabIndex = 110;
            cmbTrainee.Visible = false;
            cmbTrainee.SelectedIndexChanged += new EventHandler(cmbTrainee_SelectedIndexChanged);
            cmbTrainee.TextChanged += new EventHandler(cmbTrainee_TextChanged);
            // 
            // lblNameCmb
            // 
            lblNameCmb.AutoSize = true;
            lblNameCmb.BackColor = Color.Transparent;
            lblNameCmb.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblNameCmb.ForeColor = Color.Gold;
            lblNameCmb.Location = new Point(11, 53);
            lblNameCmb.Margin = new Padding(2, 0, 2, 0);
            lblNameCmb.Name = "lblNameCmb";
            lblNameCmb.Size = new Size(43, 13);
            lblNameCmb.TabIndex = 27;
            lblNameCmb.Text = "Person";
            lblNameCmb.TextAlign = ContentAlignment.MiddleRight;
            lblNameCmb.Visible = false;
            // 
            // dsStationValues
            // 
            dsStationValues.DataSetName = "NewDataSet";
            dsStationValues.Tables.AddRange(new DataTable[] { dtLstvTable });
            // 
            // dtLstvTable
            // 
            dtLstvTable.Columns.AddRange(new DataColumn[] {
                dataColumnVALUE_ID,
                dataColumnLOAD_REP_IN,
                dataColumnLOAD_REP,
                dataColumnDISP_REP_IN,
                dataColumnDISP_REP,
                dataColumnAVERAGE_POWER_IN,
                dataColumnAVERAGE_POWER,
                dataColumnAVERAGE_VELOCITY_IN,
                dataColumnAVERAGE_VELOCITY,
                dataColumnPERCENT_POWER,
                dataColumnPEAK_POWER_IN,
                dataColumnPEAK_POWER,
                dataColumnPERCENT_PEAK_POWER,
                dataColumnPEAK_VELOCITY_IN,
                dataColumnPEAK_VELOCITY,
                dataColumnPERCENT_VELOCITY,
                dataColumnDATA_REP,
                dataColumnAVG_PARTIAL_POWER_IN,
                dataColumnAVG_PARTIAL_POWER,
                dataColumnAVG_PARTIAL_VELOCITY_IN,
                dataColumnAVG_PARTIAL_VELOCITY,
                dataColumnAVG_PARTIAL_PERCENT,
                dataColumnAVG_PARTIAL_POWER_CALC_IN,
                dataColumnAVG_PARTIAL_POWER_CALC,
                dataColumnPARTIAL_AVG_RANGE_REP_IN,
                dataColumnPARTIAL_AVG_RANGE_REP,
                dataColumnECCEN_VEL_IN,
                dataColumnECCEN_VEL,
                dataColumnPEAK_FORCE_IN,
                dataColumnPEAK_FORCE,
                dataColumnPEAK_FORCE_CALC_IN,
                dataColumnPEAK_FORCE_CALC,
                dataColumnPEAK_FORCE_PERCENT });
            dtLstvTable.TableName = "dtLstvTable";
            // 
            // data columns
            // 
            dataColumnVALUE_ID.ColumnName = "N_VALUE_ID";
            dataColumnVALUE_ID.DataType = typeof(int);
            dataColumnLOAD_REP_IN.Caption = "N_LOAD_REP_IN";
            dataColumnLOAD_REP_IN.ColumnName = "N_LOAD_REP_IN";
            dataColumnLOAD_REP_IN.DataType = typeof(int);
            dataColumnLOAD_REP.Caption = "N_LOAD_REP";
            dataColumnLOAD_REP.ColumnName = "N_LOAD_REP";
            dataColumnLOAD_REP.DataType = typeof(double);
            dataColumnDISP_REP_IN.ColumnName = "N_DISP_REP_IN";
            dataColumnDISP_REP_IN.DataType = typeof(double);
            dataColumnDISP_REP.ColumnName = "N_DISP_REP";
            dataColumnDISP_REP.DataType = typeof(double);
            dataColumnAVERAGE_POWER_IN.ColumnName = "N_AVERAGE_POWER_IN";
            dataColumnAVERAGE_POWER_IN.DataType = typeof(double);
            dataColumnAVERAGE_POWER.ColumnName = "N_AVERAGE_POWER";
            dataColumnAVERAGE_POWER.DataType = typeof(double);
            dataColumnAVERAGE_VELOCITY_IN.ColumnName = "N_AVERAGE_VELOCITY_IN";
            dataColumnAVERAGE_VELOCITY_IN.DataType = typeof(double);
            dataColumnAVERAGE_VELOCITY.ColumnName = "N_AVERAGE_VELOCITY";
            dataColumnAVERAGE_VELOCITY.DataType = typeof(double);
            dataColumnPERCENT_POWER.ColumnName = "N_PERC_AVG_POWER_VEL";
            dataColumnPERCENT_POWER.DataType = typeof(int);
            dataColumnPEAK_POWER_IN.ColumnName = "N_PEAK_POWER_IN";
            dataColumnPEAK_POWER_IN.DataType = typeof(double);
            dataColumnPEAK_POWER.ColumnName = "N_PEAK_POWER";
            dataColumnPEAK_POWER.DataType = typeof(double);
            dataColumnPERCENT_PEAK_POWER.Caption = "N_PERCENT_PEAK_POWER";
            dataColumnPERCENT_PEAK_POWER.ColumnName = "N_PERCENT_PEAK_POWER";
            dataColumnPEAK_VELOCITY_IN.ColumnName = "N_PEAK_VELOCITY_IN";
            dataColumnPEAK_VELOCITY_IN.DataType = typeof(double);
            dataColumnPEAK_VELOCITY.ColumnName = "N_PEAK_VELOCITY";
            dataColumnPEAK_VELOCITY.DataType = typeof(double);
            dataColumnPERCENT_VELOCITY.ColumnName = "N_PERCENT_PEAK_VELOCITY";
            dataColumnPERCENT_VELOCITY.DataType = typeof(int);
            dataColumnDATA_REP.ColumnName = "N_DATA_REP";
            dataColumnAVG_PARTIAL_POWER_IN.Caption = "N_AVG_PARTIAL_POWER_IN";
            dataColumnAVG_PARTIAL_POWER_IN.ColumnName = "N_AVG_PARTIAL_POWER_IN";
            dataColumnAVG_PARTIAL_POWER_IN.DataType = typeof(double);
            dataColumnAVG_PARTIAL_POWER.Caption = "N_AVG_PARTIAL_POWER";
            dataColumnAVG_PARTIAL_POWER.ColumnName = "N_AVG_PARTIAL_POWER";
            dataColumnAVG_PARTIAL_POWER.DataType = typeof(double);
            dataColumnAVG_PARTIAL_VELOCITY_IN.Caption = "N_AVG_PARTIAL_VELOCITY_IN";
            dataColumnAVG_PARTIAL_VELOCITY_IN.ColumnName = "N_AVG_PARTIAL_VELOCITY_IN";
            dataColumnAVG_PARTIAL_VELOCITY_IN.DataType = typeof(double);
            dataColumnAVG_PARTIAL_VELOCITY.Caption = "N_AVG_PARTIAL_VELOCITY";
            dataColumnAVG_PARTIAL_VELOCITY.ColumnName = "N_AVG_PARTIAL_VELOCITY";
            dataColumnAVG_PARTIAL_VELOCITY.DataType = typeof(double);
            dataColumnAVG_PARTIAL_PERCENT.Caption = "N_AVG_PARTIAL_PERCENT";
            dataColumnAVG_PARTIAL_PERCENT.ColumnName = "N_AVG_PARTIAL_PERCENT";
            dataColumnAVG_PARTIAL_PERCENT.DataType = typeof(double);
            dataColumnAVG_PARTIAL_POWER_CALC_IN.Caption = "N_AVG_PARTIAL_POWER_CALC_IN";
            dataColumnAVG_PARTIAL_POWER_CALC_IN.ColumnName = "N_AVG_PARTIAL_POWER_CALC_IN";
            dataColumnAVG_PARTIAL_POWER_CALC_IN.DataType = typeof(double);
            dataColumnAVG_PARTIAL_POWER_CALC.Caption = "N_AVG_PARTIAL_POWER_CALC";
            dataColumnAVG_PARTIAL_POWER_CALC.ColumnName = "N_AVG_PARTIAL_POWER_CALC";
            dataColumnAVG_PARTIAL_POWER_CALC.DataType = typeof(double);
            dataColumnPARTIAL_AVG_RANGE_REP_IN.ColumnName = "N_PARTIAL_AVG_RANGE_REP_IN";
            dataColumnPARTIAL_AVG_RANGE_REP_IN.DataType = typeof(double);
            dataColumnPARTIAL_AVG_RANGE_REP.ColumnName = "N_PARTIAL_AVG_RANGE_REP";
            dataColumnPARTIAL_AVG_RANGE_REP.DataType = typeof(double);
            dataColumnECCEN_VEL_IN.Caption = "N_ECCEN_VEL_IN";
            dataColumnECCEN_VEL_IN.ColumnName = "N_ECCEN_VEL_IN";
            dataColumnECCEN_VEL_IN.DataType = typeof(double);
            dataColumnECCEN_VEL.Caption = "N_ECCEN_VEL";
            dataColumnECCEN_VEL.ColumnName = "N_ECCEN_VEL";
            dataColumnECCEN_VEL.DataType = typeof(double);
            dataColumnPEAK_FORCE_IN.ColumnName = "N_PEAK_FORCE_IN";
            dataColumnPEAK_FORCE_IN.DataType = typeof(double);
            dataColumnPEAK_FORCE.ColumnName = "N_PEAK_FORCE";
            dataColumnPEAK_FORCE.DataType = typeof(double);
            dataColumnPEAK_FORCE_CALC_IN.Caption = "N_PEAK_FORCE_CALC_IN";
            dataColumnPEAK_FORCE_CALC_IN.ColumnName = "N_PEAK_FORCE_CALC_IN";
            dataColumnPEAK_FORCE_CALC_IN.DataType = typeof(double);
            dataColumnPEAK_FORCE_CALC.Caption = "N_PEAK_FORCE_CALC";
            dataColumnPEAK_FORCE_CALC.ColumnName = "N_PEAK_FORCE_CALC";
            dataColumnPEAK_FORCE_CALC.DataType = typeof(double);
            dataColumnPEAK_FORCE_PERCENT.ColumnName = "N_PEAK_FORCE_PERCENT";
            dataColumnPEAK_FORCE_PERCENT.DataType = typeof(double);
            // 
            // cmsXpTable
            // 
            cmsXpTable.ImageScalingSize = new Size(20, 20);
            cmsXpTable.Items.AddRange(new ToolStripItem[] {
                tsmiDeleteRep,
                toolStripSeparator1,
                tsmiExportToCSV,
                tsmiExportRawDataToCSV,
                modifyLoadToolStripMenuItem });
            cmsXpTable.Name = "cmsXpTable";
            cmsXpTable.Size = new Size(268, 98);
            // 
            // tsmiDeleteRep
            // 
            tsmiDeleteRep.Name = "tsmiDeleteRep";
            tsmiDeleteRep.Size = new Size(267, 22);
            tsmiDeleteRep.Text = "Delete rep from table";
            tsmiDeleteRep.Click += new EventHandler(tsmiDeleteRow_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(264, 6);
            // 
            // tsmiExportToCSV
            // 
            tsmiExportToCSV.Name = "tsmiExportToCSV";
            tsmiExportToCSV.Size = new Size(267, 22);
            tsmiExportToCSV.Text = "Export Summary Data to CSV file";
            tsmiExportToCSV.Click += new EventHandler(tsmiExportToCSV_Click);
            // 
            // tsmiExportRawDataToCSV
            // 
            tsmiExportRawDataToCSV.Name = "tsmiExportRawDataToCSV";
            tsmiExportRawDataToCSV.Size = new Size(267, 22);
            tsmiExportRawDataToCSV.Text = "Export Raw Data to CSV file";
            tsmiExportRawDataToCSV.Click += new EventHandler(tsmiExportRawDataToCSV_Click);
            // 
            // modifyLoadToolStripMenuItem
            // 
            modifyLoadToolStripMenuItem.Name = "modifyLoadToolStripMenuItem";
            modifyLoadToolStripMenuItem.Size = new Size(267, 22);
            modifyLoadToolStripMenuItem.Text = "Modify Load";
            modifyLoadToolStripMenuItem.Click += new EventHandler(modifyLoadToolStripMenuItem_Click);
            // 
            // lblValueShower
            // 
            lblValueShower.AutoEllipsis = true;
            lblValueShower.BackColor = Color.Transparent;
            lblValueShower.Font = new Font("Arial", 35F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            lblValueShower.ForeColor = Color.Black;
            lblValueShower.Location = new Point(5, 26);
            lblValueShower.Margin = new Padding(2, 0, 2, 0);
            lblValueShower.Name = "lblValueShower";
            lblValueShower.Size = new Size(106, 62);
            lblValueShower.TabIndex = 55;
            lblValueShower.Text = "9999";
            lblValueShower.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cmbSport
            // 
            cmbSport.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbSport.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbSport.Cursor = Cursors.Hand;
            cmbSport.DisplayMember = "N_SPORT_ID";
            cmbSport.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSport.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            cmbSport.FormattingEnabled = true;
            cmbSport.Location = new Point(65, 2);
            cmbSport.Margin = new Padding(2);
            cmbSport.Name = "cmbSport";
            cmbSport.Size = new Size(220, 21);
            cmbSport.TabIndex = 100;
            cmbSport.ValueMember = "N_SPORT_ID";
            cmbSport.Visible = false;
            cmbSport.SelectedIndexChanged += new EventHandler(cmbSport_SelectedIndexChanged);
            cmbSport.TextChanged += new EventHandler(cmbSport_TextChanged);
            // 
            // lblRepNo1
            // 
            lblRepNo1.AutoEllipsis = true;
            lblRepNo1.AutoSize = true;
            lblRepNo1.BackColor = Color.Transparent;
            lblRepNo1.Font = new Font("Arial", 25F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblRepNo1.ForeColor = Color.Black;
            lblRepNo1.Location = new Point(6, 157);
            lblRepNo1.Margin = new Padding(2, 0, 2, 0);
            lblRepNo1.Name = "lblRepNo1";
            lblRepNo1.Size = new Size(79, 28);
            lblRepNo1.TabIndex = 83;
            lblRepNo1.Text = "Rep #";
            lblRepNo1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rbShowAVGPowerPartial
            // 
            rbShowAVGPowerPartial.Cursor = Cursors.Hand;
            rbShowAVGPowerPartial.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            rbShowAVGPowerPartial.ForeColor = Color.White;
            rbShowAVGPowerPartial.Location = new Point(7, 43);
            rbShowAVGPowerPartial.Margin = new Padding(2);
            rbShowAVGPowerPartial.Name = "rbShowAVGPowerPartial";
            rbShowAVGPowerPartial.RightToLeft = RightToLeft.Yes;
            rbShowAVGPowerPartial.Size = new Size(94, 15);
            rbShowAVGPowerPartial.TabIndex = 12;
            rbShowAVGPowerPartial.Text = "Part AVG Power";
            rbShowAVGPowerPartial.UseVisualStyleBackColor = true;
            rbShowAVGPowerPartial.CheckedChanged += new EventHandler(rbShowAVGPowerPartial_CheckedChanged);
            // 
            // rbShowAVGPower
            // 
            rbShowAVGPower.BackgroundImageLayout = ImageLayout.None;
            rbShowAVGPower.Checked = true;
            rbShowAVGPower.Cursor = Cursors.Hand;
            rbShowAVGPower.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            rbShowAVGPower.ForeColor = Color.Yellow;
            rbShowAVGPower.Location = new Point(7, 27);
            rbShowAVGPower.Margin = new Padding(2);
            rbShowAVGPower.Name = "rbShowAVGPower";
            rbShowAVGPower.RightToLeft = RightToLeft.Yes;
            rbShowAVGPower.Size = new Size(94, 15);
            rbShowAVGPower.TabIndex = 10;
            rbShowAVGPower.Text = "AVG Power";
            rbShowAVGPower.UseVisualStyleBackColor = true;
            rbShowAVGPower.CheckedChanged += new EventHandler(rbShowAVGPower_CheckedChanged);
            rbShowAVGPower.Appearance = Appearance.Button;
            // 
            // rbShowPeakPower
            // 
            rbShowPeakPower.Cursor = Cursors.Hand;
            rbShowPeakPower.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            rbShowPeakPower.ForeColor = Color.White;
            rbShowPeakPower.Location = new Point(7, 59);
            rbShowPeakPower.Margin = new Padding(2);
            rbShowPeakPower.Name = "rbShowPeakPower";
            rbShowPeakPower.RightToLeft = RightToLeft.Yes;
            rbShowPeakPower.Size = new Size(94, 15);
            rbShowPeakPower.TabIndex = 14;
            rbShowPeakPower.Text = "PEAK Power";
            rbShowPeakPower.UseVisualStyleBackColor = true;
            rbShowPeakPower.CheckedChanged += new EventHandler(rbShowPeakPower_CheckedChanged);
            // 
            // rbShowAVGVelocity
            // 
            rbShowAVGVelocity.Cursor = Cursors.Hand;
            rbShowAVGVelocity.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            rbShowAVGVelocity.ForeColor = Color.White;
            rbShowAVGVelocity.Location = new Point(102, 27);
            rbShowAVGVelocity.Margin = new Padding(2);
            rbShowAVGVelocity.Name = "rbShowAVGVelocity";
            rbShowAVGVelocity.Size = new Size(88, 15);
            rbShowAVGVelocity.TabIndex = 11;
            rbShowAVGVelocity.Text = "AVG Velocity";
            rbShowAVGVelocity.UseVisualStyleBackColor = true;
            rbShowAVGVelocity.CheckedChanged += new EventHandler(rbShowAVGVelocity_CheckedChanged);
            // 
            // rbShowPeakVelocity
            // 
            rbShowPeakVelocity.Cursor = Cursors.Hand;
            rbShowPeakVelocity.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            rbShowPeakVelocity.ForeColor = Color.White;
            rbShowPeakVelocity.Location = new Point(102, 43);
            rbShowPeakVelocity.Margin = new Padding(2);
            rbShowPeakVelocity.Name = "rbShowPeakVelocity";
            rbShowPeakVelocity.Size = new Size(88, 15);
            rbShowPeakVelocity.TabIndex = 13;
            rbShowPeakVelocity.Text = "PEAK Velocity";
            rbShowPeakVelocity.UseVisualStyleBackColor = true;
            rbShowPeakVelocity.CheckedChanged += new EventHandler(rbShowPeakVelocity_CheckedChanged);
            // 
            // lblPer1
            // 
            lblPer1.BackColor = Color.Transparent;
            lblPer1.Font = new Font("Arial", 30F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblPer1.ForeColor = Color.Black;
            lblPer1.Location = new Point(120, 88);
            lblPer1.Margin = new Padding(2, 0, 2, 0);
            lblPer1.Name = "lblPer1";
            lblPer1.Size = new Size(70, 37);
            lblPer1.TabIndex = 34;
            lblPer1.Text = "%";
            lblPer1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMeasuredUnits
            // 
            lblMeasuredUnits.AutoEllipsis = true;
            lblMeasuredUnits.BackColor = Color.Transparent;
            lblMeasuredUnits.Font = new Font("Arial", 25F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblMeasuredUnits.ForeColor = Color.Black;
            lblMeasuredUnits.Location = new Point(114, 26);
            lblMeasuredUnits.Margin = new Padding(2, 0, 2, 0);
            lblMeasuredUnits.Name = "lblMeasuredUnits";
            lblMeasuredUnits.Size = new Size(80, 62);
            lblMeasuredUnits.TabIndex = 54;
            lblMeasuredUnits.Text = "[m/s]";
            lblMeasuredUnits.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPercent
            // 
            lblPercent.BackColor = Color.Transparent;
            lblPercent.Font = new Font("Arial", 30F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            lblPercent.ForeColor = Color.Black;
            lblPercent.Location = new Point(2, 88);
            lblPercent.Margin = new Padding(2, 0, 2, 0);
            lblPercent.Name = "lblPercent";
            lblPercent.Size = new Size(108, 37);
            lblPercent.TabIndex = 38;
            lblPercent.Text = "0";
            lblPercent.TextAlign = ContentAlignment.MiddleRight;
            // 
            // timerCircTrain
            // 
            timerCircTrain.Enabled = true;
            timerCircTrain.Interval = 250;
            timerCircTrain.Tick += new EventHandler(timerCircTrain_Tick);
            // 
            // lblNoT
            // 
            lblNoT.AutoSize = true;
            lblNoT.BackColor = Color.Transparent;
            lblNoT.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblNoT.ForeColor = Color.White;
            lblNoT.Location = new Point(2, 27);
            lblNoT.Margin = new Padding(2, 0, 2, 0);
            lblNoT.Name = "lblNoT";
            lblNoT.Size = new Size(26, 13);
            lblNoT.TabIndex = 100;
            lblNoT.Text = "No.";
            lblNoT.MouseHover += new EventHandler(lblNoT_MouseHover);
            // 
            // lblAverageVelocityT
            // 
            lblAverageVelocityT.AutoSize = true;
            lblAverageVelocityT.BackColor = Color.Transparent;
            lblAverageVelocityT.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblAverageVelocityT.ForeColor = Color.White;
            lblAverageVelocityT.Location = new Point(123, 27);
            lblAverageVelocityT.Margin = new Padding(2, 0, 2, 0);
            lblAverageVelocityT.Name = "lblAverageVelocityT";
            lblAverageVelocityT.Size = new Size(51, 13);
            lblAverageVelocityT.TabIndex = 102;
            lblAverageVelocityT.Text = "Velocity";
            lblAverageVelocityT.MouseHover += new EventHandler(lblAverageVelocityT_MouseHover);
            // 
            // lblAveragePowerT
            // 
            lblAveragePowerT.AutoSize = true;
            lblAveragePowerT.BackColor = Color.Transparent;
            lblAveragePowerT.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblAveragePowerT.ForeColor = Color.White;
            lblAveragePowerT.Location = new Point(84, 27);
            lblAveragePowerT.Margin = new Padding(2, 0, 2, 0);
            lblAveragePowerT.Name = "lblAveragePowerT";
            lblAveragePowerT.Size = new Size(42, 13);
            lblAveragePowerT.TabIndex = 101;
            lblAveragePowerT.Text = "Power";
            lblAveragePowerT.MouseHover += new EventHandler(lblAveragePowerT_MouseHover);
            // 
            // lblBestRep2T
            // 
            lblBestRep2T.AutoSize = true;
            lblBestRep2T.BackColor = Color.Transparent;
            lblBestRep2T.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblBestRep2T.ForeColor = Color.White;
            lblBestRep2T.Location = new Point(242, 27);
            lblBestRep2T.Margin = new Padding(2, 0, 2, 0);
            lblBestRep2T.Name = "lblBestRep2T";
            lblBestRep2T.Size = new Size(27, 22);
            lblBestRep2T.TabIndex = 97;
            lblBestRep2T.Text = "%";
            lblBestRep2T.MouseHover += new EventHandler(lblBestRep2T_MouseHover);
            // 
            // lblPartialValuesT
            // 
            lblPartialValuesT.AutoSize = true;
            lblPartialValuesT.BackColor = Color.Transparent;
            lblPartialValuesT.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblPartialValuesT.ForeColor = Color.White;
            lblPartialValuesT.Location = new Point(362, 2);
            lblPartialValuesT.Margin = new Padding(2, 0, 2, 0);
            lblPartialValuesT.Name = "lblPartialValuesT";
            lblPartialValuesT.Size = new Size(85, 13);
            lblPartialValuesT.TabIndex = 83;
            lblPartialValuesT.Text = "Partial Values";
            lblPartialValuesT.MouseHover += new EventHandler(lblPartialValuesT_MouseHover);
            // 
            // lblPartialPowerUnitT
            // 
            lblPartialPowerUnitT.AutoSize = true;
            lblPartialPowerUnitT.BackColor = Color.Transparent;
            lblPartialPowerUnitT.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblPartialPowerUnitT.ForeColor = Color.White;
            lblPartialPowerUnitT.Location = new Point(355, 46);
            lblPartialPowerUnitT.Margin = new Padding(2, 0, 2, 0);
            lblPartialPowerUnitT.Name = "lblPartialPowerUnitT";
            lblPartialPowerUnitT.Size = new Size(25, 13);
            lblPartialPowerUnitT.TabIndex = 78;
            lblPartialPowerUnitT.Text = "[W]";
            lblPartialPowerUnitT.MouseHover += new EventHandler(lblPartialPowerUnitT_MouseHover);
            // 
            // lblLineBlue
            // 
            lblLineBlue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblLineBlue.BackColor = Color.Blue;
            lblLineBlue.Location = new Point(372, -171);
            lblLineBlue.Margin = new Padding(2, 0, 2, 0);
            lblLineBlue.Name = "lblLineBlue";
            lblLineBlue.Size = new Size(1, 0);
            lblLineBlue.TabIndex = 96;
            lblLineBlue.Text = ".";
            // 
            // lblLineRed
            // 
            lblLineRed.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblLineRed.BackColor = Color.Red;
            lblLineRed.Location = new Point(738, 58);
            lblLineRed.Margin = new Padding(2, 0, 2, 0);
            lblLineRed.Name = "lblLineRed";
            lblLineRed.Size = new Size(1, 387);
            lblLineRed.TabIndex = 95;
            lblLineRed.Text = ".";
            // 
            // lblPeakValues
            // 
            lblPeakValues.AutoSize = true;
            lblPeakValues.BackColor = Color.Transparent;
            lblPeakValues.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblPeakValues.ForeColor = Color.White;
            lblPeakValues.Location = new Point(262, 2);
            lblPeakValues.Margin = new Padding(2, 0, 2, 0);
            lblPeakValues.Name = "lblPeakValues";
            lblPeakValues.Size = new Size(77, 13);
            lblPeakValues.TabIndex = 82;
            lblPeakValues.Text = "Peak Values";
            lblPeakValues.MouseHover += new EventHandler(lblPeakValues_MouseHover);
            // 
            // lblPeakVelUnitT
            // 
            lblPeakVelUnitT.AutoSize = true;
            lblPeakVelUnitT.BackColor = Color.Transparent;
            lblPeakVelUnitT.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblPeakVelUnitT.ForeColor = Color.White;
            lblPeakVelUnitT.Location = new Point(273, 39);
            lblPeakVelUnitT.Margin = new Padding(2, 0, 2, 0);
            lblPeakVelUnitT.Name = "lblPeakVelUnitT";
            lblPeakVelUnitT.Size = new Size(22, 13);
            lblPeakVelUnitT.TabIndex = 78;
            lblPeakVelUnitT.Text = "[?]";
            lblPeakVelUnitT.MouseHover += new EventHandler(lblPeakVelUnitT_MouseHover);
            // 
            // lblPeakPowerUnitT
            // 
            lblPeakPowerUnitT.AutoSize = true;
            lblPeakPowerUnitT.BackColor = Color.Transparent;
            lblPeakPowerUnitT.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblPeakPowerUnitT.ForeColor = Color.White;
            lblPeakPowerUnitT.Location = new Point(206, 39);
            lblPeakPowerUnitT.Margin = new Padding(2, 0, 2, 0);
            lblPeakPowerUnitT.Name = "lblPeakPowerUnitT";
            lblPeakPowerUnitT.Size = new Size(25, 13);
            lblPeakPowerUnitT.TabIndex = 78;
            lblPeakPowerUnitT.Text = "[W]";
            lblPeakPowerUnitT.MouseHover += new EventHandler(lblPeakPowerUnitT_MouseHover);
            // 
            // lblAverageValues
            // 
            lblAverageValues.AutoSize = true;
            lblAverageValues.BackColor = Color.Transparent;
            lblAverageValues.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblAverageValues.ForeColor = Color.White;
            lblAverageValues.Location = new Point(86, 2);
            lblAverageValues.Margin = new Padding(2, 0, 2, 0);
            lblAverageValues.Name = "lblAverageValues";
            lblAverageValues.Size = new Size(96, 13);
            lblAverageValues.TabIndex = 81;
            lblAverageValues.Text = "Average Values";
            lblAverageValues.MouseHover += new EventHandler(lblAverageValues_MouseHover);
            // 
            // lblAverageVelocityUnitT
            // 
            lblAverageVelocityUnitT.AutoSize = true;
            lblAverageVelocityUnitT.BackColor = Color.Transparent;
            lblAverageVelocityUnitT.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblAverageVelocityUnitT.ForeColor = Color.White;
            lblAverageVelocityUnitT.Location = new Point(136, 39);
            lblAverageVelocityUnitT.Margin = new Padding(2, 0, 2, 0);
            lblAverageVelocityUnitT.Name = "lblAverageVelocityUnitT";
            lblAverageVelocityUnitT.Size = new Size(22, 13);
            lblAverageVelocityUnitT.TabIndex = 77;
            lblAverageVelocityUnitT.Text = "[?]";
            lblAverageVelocityUnitT.MouseHover += new EventHandler(lblAverageVelocityUnitT_MouseHover);
            // 
            // lblBestRep1T
            // 
            lblBestRep1T.AutoSize = true;
            lblBestRep1T.BackColor = Color.Transparent;
            lblBestRep1T.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblBestRep1T.ForeColor = Color.White;
            lblBestRep1T.Location = new Point(170, 27);
            lblBestRep1T.Margin = new Padding(2, 0, 2, 0);
            lblBestRep1T.Name = "lblBestRep1T";
            lblBestRep1T.Size = new Size(27, 22);
            lblBestRep1T.TabIndex = 77;
            lblBestRep1T.Text = "%";
            lblBestRep1T.MouseHover += new EventHandler(lblBestRep1T_MouseHover);
            // 
            // lblAveragePowerUnitT
            // 
            lblAveragePowerUnitT.AutoSize = true;
            lblAveragePowerUnitT.BackColor = Color.Transparent;
            lblAveragePowerUnitT.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblAveragePowerUnitT.ForeColor = Color.White;
            lblAveragePowerUnitT.Location = new Point(94, 39);
            lblAveragePowerUnitT.Margin = new Padding(2, 0, 2, 0);
            lblAveragePowerUnitT.Name = "lblAveragePowerUnitT";
            lblAveragePowerUnitT.Size = new Size(25, 13);
            lblAveragePowerUnitT.TabIndex = 75;
            lblAveragePowerUnitT.Text = "[W]";
            lblAveragePowerUnitT.MouseHover += new EventHandler(lblAveragePowerUnitT_MouseHover);
            // 
            // bwReporter
            // 
            bwReporter.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            bwReporter.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // 
            // alphaGradientPanel1
            // 
            alphaGradientPanel1.BackColor = Color.Transparent;
            alphaGradientPanel1.Border = false;
            alphaGradientPanel1.BorderColor = Color.Transparent;
            alphaGradientPanel1.Colors.Add(colorWithAlpha1);
            alphaGradientPanel1.Colors.Add(colorWithAlpha2);
            alphaGradientPanel1.ContentPadding = new Padding(0);
            InitializeSetupPanel();
            InitializeTableHeader();
            InitializePersonalInfo();
            InitializeTableColumns();
        }
    }
}
