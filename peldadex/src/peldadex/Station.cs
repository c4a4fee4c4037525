/*
 * A Windows Forms user control for one training station. UserInitialization creates the protocol
 * object, subscribes this control's handlers to its events, starts a one-minute timer, looks up
 * port names and fills the sport and exercise combo boxes from their repositories. Later protocol
 * callbacks update controls through Invoke, re-raise some events with this station as sender, and
 * detect the hardware type on the first ping. The static training flag and the static
 * training-start event are shared by every Station instance. Loaded and PartialRangePercent push
 * their new values into labels or into SetPartialRange as they are set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using XPTable.Events;
using XPTable.Models;
using System.Xml.XPath;
using System.Security.Principal;
using System.Collections.Generic;
using System.Collections;
using System.Timers;

using peldadex.Classes;
using peldadex.Events;


using Common.Logging;

using GALROTRA.Beast.Protocol;
using GALROTRA.Beast.Protocol.Events;
using GALROTRA.Beast.Protocol.Events.Tiger;
using Repository.Domain;
using Repository.Helpers;
using GALROTRA.Reports;
using System.Data.SQLite;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices.ComTypes;
using System.Net.Mail;
using System.Net.Mime;
using log4net;
using ZedGraph;
using System.Runtime.ConstrainedExecution;
using GALROTRA.Ports.Serial;
using System.Xml.Xsl;
using static peldadex.Program;


namespace peldadex
{
    public partial class Station : UserControl
    {
        #region Initialization
        private int _lineLeftPosition = 300;
        private int _lineRightPosition = 500;
        private int _lineMinMaxYPosition = 1000;
        public NoteForm noteForm;

        /// <summary>
        /// Stays null until UserInitialization creates it, and GetStatus reports Off while it is
        /// null, so members that dereference it directly assume initialization has already run.
        /// </summary>
        public GALROTRA.Beast.Protocol.Protocol protocol;
	    /// <summary>
	    /// Static, so one flag is shared by all stations. Because the field is public, code that
	    /// writes it directly skips FireOnTrainingStart, which only the IsTrainnigInProgress setter
	    /// calls.
	    /// </summary>
	    public static bool isTrainnigInProgress = false;
        public bool isFileLoaded = false;
        private string _DataStringMaxRepetion;
        private string _DataStringTmpRepetion;

        private System.Windows.Forms.NumericUpDown timerNUDptr;

        bool _IsMicroSetupEnabled = false;
       
        public Sport actualSport;   
        /// <summary>
        /// Static, so every station instance reads and writes the same circuit-training time value.
        /// </summary>
        public static System.DateTime circTrainTime;

        /// <summary>
        /// The fields from here to the end of the region are designer-managed controls, data
        /// columns, timers and background workers. The public ones can be read and changed directly
        /// by code outside this class, and most are not referenced in this file.
        /// </summary>
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblNameCmb;
        public System.Windows.Forms.ComboBox cmbTrainee;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblSportCmb;
        private System.Windows.Forms.Label lblExerciseCmb;
        /// <summary>
        /// A DataSet whose columns are declared below in pairs, each with and without an _IN
        /// suffix. How those pairs are filled is not decided in this file.
        /// </summary>
        public System.Data.DataSet dsStationValues;
        private System.Data.DataTable dtLstvTable;
        private System.Data.DataColumn dataColumnVALUE_ID;
        private System.Data.DataColumn dataColumnAVERAGE_POWER_IN;
        private System.Data.DataColumn dataColumnAVERAGE_POWER;
        private System.Data.DataColumn dataColumnAVERAGE_VELOCITY_IN;
        private System.Data.DataColumn dataColumnAVERAGE_VELOCITY;
        private System.Data.DataColumn dataColumnPERCENT_POWER;
        private System.Data.DataColumn dataColumnPEAK_POWER_IN;
        private System.Data.DataColumn dataColumnPEAK_POWER;
        private System.Data.DataColumn dataColumnPEAK_VELOCITY_IN;
        private System.Data.DataColumn dataColumnPEAK_VELOCITY;
        private System.Data.DataColumn dataColumnPERCENT_VELOCITY;
        private System.Data.DataColumn dataColumnDATA_REP;
        /// <summary>
        /// UserInitialization sets this picker to the current date and time before it calls
        /// SetTryTime.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpStation;
        private System.Windows.Forms.Label lblDate;
        private XPTable.Models.TableModel XPTableModel;
        private XPTable.Models.ColumnModel XPColumnModel;
        private XPTable.Models.CheckBoxColumn txcOrderNo;
        private XPTable.Models.TextColumn txcAverageVelocity;
        public System.Windows.Forms.TextBox txbTime;
        private System.Windows.Forms.Timer timerCircTrain;
        private System.Windows.Forms.ContextMenuStrip cmsXpTable;
        public System.Windows.Forms.ToolStripMenuItem tsmiDeleteRep;
        private System.Windows.Forms.RadioButton rbShowAVGVelocity;
        private System.Windows.Forms.RadioButton rbShowAVGPower;
        private System.Windows.Forms.RadioButton rbShowPeakVelocity;
        private System.Windows.Forms.RadioButton rbShowPeakPower;
        private System.Windows.Forms.Label lblPer1;
        public System.Windows.Forms.ComboBox cmbExcersise;
        public System.Windows.Forms.Label lblMeasuredUnits;
        private XPTable.Models.ProgressBarColumn pbcAveragePowerPercent;
        private XPTable.Models.ProgressBarColumn pgcPeakPowerPercent;
        private XPTable.Models.ProgressBarColumn pgcPeakVelocityPercent;
        private XPTable.Models.TextColumn txcPeakPower;
        private XPTable.Models.TextColumn txcPeakVelocity;
        private XPTable.Models.TextColumn textColumn6;
        private XPTable.Models.TextColumn txcPartialAveragePower;
        private XPTable.Models.TextColumn txcAveragePower;
        private XPTable.Models.TextColumn colTxtDesc1;
        private XPTable.Models.TextColumn colTxtMaxAverageRepNo;
        private XPTable.Models.TextColumn colTxtActualRepNo;
        private QuatalixDataSet dsMain;
        private System.Data.DataColumn dataColumnAVG_PARTIAL_POWER_IN;
        private System.Data.DataColumn dataColumnAVG_PARTIAL_POWER;
        private System.Data.DataColumn dataColumnAVG_PARTIAL_VELOCITY_IN;
        private System.Data.DataColumn dataColumnAVG_PARTIAL_VELOCITY;
        private System.Windows.Forms.RadioButton rbShowAVGPowerPartial;
        public System.Windows.Forms.Label lblValueShower;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportToCSV;
        private System.Windows.Forms.Label lblNoT;
        private System.Windows.Forms.Label lblAverageVelocityT;
        private System.Windows.Forms.Label lblAveragePowerT;
        private System.Windows.Forms.Label lblBestRep2T;
        private System.Windows.Forms.Label lblPartialValuesT;
        public System.Windows.Forms.Label lblPartialPowerUnitT;
        private System.Windows.Forms.Label lblLineBlue;
        private System.Windows.Forms.Label lblLineRed;
        private System.Windows.Forms.Label lblPeakValues;
        public System.Windows.Forms.Label lblPeakVelUnitT;
        public System.Windows.Forms.Label lblPeakPowerUnitT;
        private System.Windows.Forms.Label lblAverageValues;
        public System.Windows.Forms.Label lblAverageVelocityUnitT;
        private System.Windows.Forms.Label lblBestRep1T;
        public System.Windows.Forms.Label lblAveragePowerUnitT;
        private System.Windows.Forms.Label lblRepNo1;
        private System.Windows.Forms.Label lblStationId;
        private System.Data.DataColumn dataColumnAVG_PARTIAL_PERCENT;
        private System.Data.DataColumn dataColumnPERCENT_PEAK_POWER;
        public System.Windows.Forms.Label lblPercent;
        private System.ComponentModel.BackgroundWorker bwReporter;
        private BlueActivity.Controls.AlphaGradientPanel alphaGradientPanel1;
        private BlueActivity.Controls.AlphaGradientPanel agpTableHeader;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha3;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha4;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha1;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha2;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha5;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha6;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha7;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha8;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha9;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha10;
        private BlueActivity.Controls.AlphaGradientPanel agpPersonalInfoHeader;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha11;
        private BlueActivity.Controls.ColorWithAlpha colorWithAplha12;
        private System.Windows.Forms.Label lblPersonalInfo;
        private BlueActivity.Controls.AlphaGradientPanel agpPersonalInfo;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha13;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha14;
        private System.Windows.Forms.Label lblRepValue;
        private System.Windows.Forms.Label lblRepPlus;
        private System.Windows.Forms.Label lblRepMinus;
        private System.Windows.Forms.Label lblLineReps;
        private BlueActivity.Controls.AlphaGradientPanel agpResetAll;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha15;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha16;
        public System.Windows.Forms.Label lblDeleteAll;
        private System.Windows.Forms.Label lblPersonalInfoGroup;
        private System.Windows.Forms.Label lblPersonalInfoExcersiseLoad;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblWorkStationID;
        public BlueActivity.Controls.AlphaGradientPanel agpBasePanel;
        private System.Windows.Forms.Label lblLineHeader1;
        private XPTable.Models.TextColumn txcEccentricVelocity;
        public System.Windows.Forms.Label lblEccVelUnitT;
        private System.Data.DataColumn dataColumnECCEN_VEL_IN;
        private System.Data.DataColumn dataColumnECCEN_VEL;
        private System.Windows.Forms.RadioButton rbUS;
        private System.Windows.Forms.RadioButton rbMetric;
        private System.Windows.Forms.TextBox txbWeight;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox txbHeight2;
        private System.Windows.Forms.Label lblHeight2;
        private System.Windows.Forms.TextBox txbHeight1;
        private System.Windows.Forms.Label lblHeight1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.ComboBox cmbSex;
        private System.Windows.Forms.Label label19;
        public BlueActivity.Controls.AlphaGradientPanel agpUpdatePersonalInfo;
        public System.Windows.Forms.Label lblUpdatePersonalInfo;
        private System.Windows.Forms.Label lblAddPerson;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox txbDescription;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker dtpBornDate;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.LinkLabel lblCancel;
        private System.Windows.Forms.Label lblOr;
        private System.Windows.Forms.RadioButton rbDisplacement;
        private System.Windows.Forms.RadioButton rbTime;
        private BlueActivity.Controls.AlphaGradientPanel agpPersonalInfoCombo;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha19;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha20;
        private System.Windows.Forms.RadioButton rbShowPeakForce;
        private System.Windows.Forms.CheckBox chbRawGraph;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lblLoadVal;
        private System.Data.DataColumn dataColumnPEAK_FORCE_IN;
        private System.Data.DataColumn dataColumnPEAK_FORCE;
        private System.Data.DataColumn dataColumnPEAK_FORCE_PERCENT;
        public System.Windows.Forms.Label lblGraphNotAvailable;
        private XPTable.Models.ProgressBarColumn pgcPartialAveragePowerPercent;
        public System.Windows.Forms.Label lblDeleteRep;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportRawDataToCSV;
        private System.Windows.Forms.Label lblIButtonVal;
        private System.Windows.Forms.Label lblIButton;
        private XPTable.Models.TextColumn tcxLoad;
        public System.Windows.Forms.Label lblLoadUnitT;
        private System.Windows.Forms.Label lblLoadT;
        private System.Windows.Forms.Label bar1;
        private System.Data.DataColumn dataColumnLOAD_REP_IN;
        private System.Data.DataColumn dataColumnLOAD_REP;
        private System.Windows.Forms.Label lAVGPartPowePerT;
        private System.Windows.Forms.Label lPartialAVGPowerT_UP;
        private System.Windows.Forms.Label lPeakVelT;
        private System.Windows.Forms.Label lblPowerT;
        private System.Windows.Forms.Label lBestVelPeakT;
        /// <summary>
        /// Public, so code outside this control can work with the repetition table directly.
        /// </summary>
        public XPTable.Models.Table XPtabulka;
        public BlueActivity.Controls.AlphaGradientPanel alphaGradientPanel2;
        public System.Windows.Forms.Label lblMicrocomputerSetup;
        public System.Windows.Forms.RadioButton rbPeakVelocity;
        public System.Windows.Forms.RadioButton rbPeakPower;
        public System.Windows.Forms.RadioButton rbAvgVelocity;
        public System.Windows.Forms.Label lblUnitID;
        public System.Windows.Forms.Label lblPort;
        public System.Windows.Forms.RadioButton rbAvgPower;
        public System.Windows.Forms.RadioButton rbPeakForce;
        public System.Windows.Forms.RadioButton rbPartialAvgPower;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.CheckBox chbRestTime;
        public System.Windows.Forms.Label lblPartialPercent;
        public System.Windows.Forms.NumericUpDown nudPartialPercent;
        public System.Windows.Forms.NumericUpDown nudAudioMin;
        public System.Windows.Forms.NumericUpDown nudVBTDown;
        public System.Windows.Forms.NumericUpDown nudAudioMax;
        public System.Windows.Forms.NumericUpDown nudFilter;
        public System.Windows.Forms.Label lblMin;
        public System.Windows.Forms.NumericUpDown nudLoad;
        public System.Windows.Forms.Label lblMax;
        public System.Windows.Forms.Label lblLoadUnits;
        public System.Windows.Forms.Label lblFilter;
        public System.Windows.Forms.Label lblLoad;
        public System.Windows.Forms.Label lblCm;
        private System.Windows.Forms.Label bar2;
        private System.Windows.Forms.Label bar6;
        private System.Windows.Forms.Label bar4;
        private System.Windows.Forms.Label bar10;
        private System.Windows.Forms.Label bar5;
        private System.Windows.Forms.Label bar9;
        private System.Windows.Forms.Label bar8;
        private System.Windows.Forms.Label bar7;
        private System.Windows.Forms.Label bar14;
        private System.Windows.Forms.Label bar11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label bar3;
        private XPTable.Models.TextColumn txcDisplacement;
        public System.Windows.Forms.Label lblDisplacementUnitT;
        private System.Windows.Forms.Label lblDisplacement1T;
        private System.Data.DataColumn dataColumnDISP_REP_IN;
        private System.Data.DataColumn dataColumnDISP_REP;
        private BlueActivity.Controls.AlphaGradientPanel agpResetLast;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha12;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha21;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha17;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha18;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha22;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha23;
        private System.Windows.Forms.Label lPeakForPerT;
        private System.Windows.Forms.Label lblBestRep5T;
        private System.Windows.Forms.Label lPeakForceT_Up;
        public System.Windows.Forms.Label lblPartialForceUnitT;
        private System.Windows.Forms.Label bar13;
        private System.Windows.Forms.Label bar12;
        private XPTable.Models.TextColumn txcPartialPeakForce;
        private XPTable.Models.ProgressBarColumn pgcPartialPeakForcePercent;
        private System.Windows.Forms.Label lCircTrain;
        private System.Windows.Forms.ImageList ilCircTrain;
        private System.Windows.Forms.Label lblCircTime;
        public System.Windows.Forms.Label lPersonHistory;
        private System.Data.DataColumn dataColumnPARTIAL_AVG_RANGE_REP_IN;
        private System.Data.DataColumn dataColumnPARTIAL_AVG_RANGE_REP;
        private System.Data.DataColumn dataColumnAVG_PARTIAL_POWER_CALC_IN;
        private System.Data.DataColumn dataColumnAVG_PARTIAL_POWER_CALC;
        private System.Data.DataColumn dataColumnPEAK_FORCE_CALC_IN;
        private System.Data.DataColumn dataColumnPEAK_FORCE_CALC;
        /// <summary>
        /// Public, so other code can start or stop this station's connect timer.
        /// </summary>
        public System.Windows.Forms.Timer timerConnect;
        private System.Windows.Forms.Label lblDisplacement2T;
        private System.ComponentModel.BackgroundWorker bwAddReps;
        private System.ComponentModel.BackgroundWorker bwTigerSetupRead;
        public System.Windows.Forms.Label lEccentrT;
        private System.Windows.Forms.Label lEccVelT;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lPeakForceT_Down;
        private System.Windows.Forms.Label lPartialAVGPowerT_Down;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker bwCommunic;
        public ZedGraph.ZedGraphControl zgcOneGraph;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha24;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha25;
        public BlueActivity.Controls.AlphaGradientPanel agpDataColor;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lblBatText;
        public System.Windows.Forms.Label lblUnitBattery;
        public System.Windows.Forms.Label lblUnitFW;
        private System.Windows.Forms.ComboBox cbGraph;
        private System.Windows.Forms.Button buttonAllGraphs;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureGroup;
        private System.Windows.Forms.PictureBox pictureTrainee;
        private System.Windows.Forms.PictureBox pictureExercise;
        public System.Windows.Forms.ComboBox cmbSport;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblExercise;
        private System.Windows.Forms.Label lblTrainee;
        private System.Windows.Forms.Label lblGroupLbl;
        private System.Windows.Forms.Label lblexerciseLbl;
        private System.Windows.Forms.Label lblPersonLbl;
        private System.Windows.Forms.ToolStripMenuItem modifyLoadToolStripMenuItem;
        private System.Windows.Forms.Button bForce;
        private System.Windows.Forms.Button bPower;
        private System.Windows.Forms.Button bVelocityPowerLoad;
        private System.Windows.Forms.Button bVelocity;
        private System.Windows.Forms.Label bVelDown;
        private System.Windows.Forms.Label bVelUp;
        private System.Windows.Forms.Label tbVelThershold;
        private System.Windows.Forms.Label tbMaxForce;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lEST1RM;
        private System.Windows.Forms.Timer timerButtons;
        private System.Windows.Forms.Label lLoadAdd;
        private System.Windows.Forms.Label lLoadSub;
        private System.Windows.Forms.Label lPartialPercentAdd;
        private System.Windows.Forms.Label lPartialPercentSub;
        private System.Windows.Forms.Label lFilterSub;
        private System.Windows.Forms.Label lFilterAdd;
        private System.Windows.Forms.Label lAudioMinAdd;
        private System.Windows.Forms.Label lVBTDownAdd;
        private System.Windows.Forms.Label lAudioMaxAdd;
        private System.Windows.Forms.Label lAudioMinSub;
        private System.Windows.Forms.Label lVBTDownSub;
        private System.Windows.Forms.Label lAudioMaxSub;
        private System.Windows.Forms.Timer timerNUD;
        public System.Windows.Forms.Label lLeaderboard;
        public System.Windows.Forms.CheckBox chbEccVel;
        public System.Windows.Forms.Label lTargetVel;
        private System.Windows.Forms.Label lTargetVelAdd;
        public System.Windows.Forms.NumericUpDown nudTargetVel;
        private System.Windows.Forms.Label lTargetVelSub;
        public System.Windows.Forms.CheckBox chbVBT;
        public System.Windows.Forms.Label lAudioLim;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Label lVBT;
        private System.Windows.Forms.Label lVBTUpAdd;
        private System.Windows.Forms.Label lVBTUpSub;
        public System.Windows.Forms.NumericUpDown nudVBTUp;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lUnitsLoad;
        public System.Windows.Forms.Label label13;
        #endregion
        #region Properties

        /// <summary>
        /// Maps the protocol state to a station status. A connected link reports Ready; an open
        /// port that has not connected yet reports TryConnect. A closed port or a null protocol
        /// reports Off. Because IsOpen and !IsOpen cover every case, the final else branch inside
        /// the non-null block is never reached.
        /// </summary>
        public int GetStatus
        {
            get
            {
                if (protocol != null)
                {
                    // IsConnected is tested before IsOpen, so a port that is both open and
                    // connected reports Ready rather than TryConnect.
                    if (protocol.IsConnected)
                        return StationStatus.Ready;
                    else if (protocol.IsOpen)
                        return StationStatus.TryConnect;
                    else if (!protocol.IsOpen)
                        return StationStatus.Off;
                    else
                        return StationStatus.Off;
                }
                else
                    return StationStatus.Off;
            }
        }
        public int Filter { get; set; }

        public int AudioLimitMax { get; set; }

        public int AudioLimitMin { get; set; }

        public int VelVBTLimitMax { get; set; }
        public int VelVBTLimitMin { get; set; }

        public int OrderNumber { get; set; }

        /// <summary>
        /// Reading returns only the backing field. Setting it also rewrites two labels, each
        /// through a synchronous Invoke, so the setter blocks until the UI thread has run both
        /// updates. Control.Invoke throws when the label's window handle has not been created yet,
        /// so this must not be set before the control is shown.
        /// </summary>
        public int Loaded
        {
            get
            {
                return this.loaded;
            }
            set
            {
                // Stored before the Invoke calls, so the Loaded read inside the second lambda
                // already sees the new value. For example, with exercise text "Bench" and value
                // 40, the label becomes "BENCH /  40KG".
                this.loaded = value;
                this.lblLoadVal.Invoke(new MethodInvoker(() => this.lblLoadVal.Text = value.ToString()));
                // cmbExcersise.Text is read inside the lambda, so it is read on the UI thread at
                // the moment the label is updated, not at the moment the setter is called.
                this.lblPersonalInfoExcersiseLoad.Invoke(new MethodInvoker(() => this.lblPersonalInfoExcersiseLoad.Text = cmbExcersise.Text.ToUpper()+" /  "+Loaded.ToString()+ "KG"));
            }
        }

        /// <summary>
        /// The setter only stores the value and calls SetPartialRange when the value actually
        /// changes. Going from 50 to 50 does nothing; going from 50 to 60 stores 60 and calls
        /// SetPartialRange(60).
        /// </summary>
        public int PartialRangePercent
        {
            get
            {
                return this.partialRangePercent;
            }
            set
            {
                if (value != this.partialRangePercent)
                {
                    partialRangePercent = value;
                    this.SetPartialRange(partialRangePercent);
                }
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Static, so a subscriber is told when any station changes the shared training flag, not
        /// only one particular station.
        /// </summary>
        public static event EventHandler OnTrainingStart;

        public event EventHandler OnIButtonConnect;
        public event OfflineSetupChangedEvent OnOfflineSetupChangedEvent;
        public event PartialRangeEvent OnPartialRange;
        public event SetupReadQuatalixPowerEvent OnTigerSetupQuatalixPowerRead;
        public event SetupReadQuatalixForceEvent OnTigerSetupQuatalixForceRead;
        public event ShowOnDisplayReadEvent OnTigerShowOnDisplayRead;

        /// <summary>
        /// The setter raises the training-start notification on every assignment, even when the
        /// value does not change or is set to false. Assigning false while the flag is already
        /// false still calls FireOnTrainingStart.
        /// </summary>
        public static bool IsTrainnigInProgress
        {
            get { return isTrainnigInProgress; }
            set 
            {
                Station.isTrainnigInProgress = value;
                FireOnTrainingStart();
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Wires this station to a new protocol object and loads its initial UI state. Each call
        /// replaces protocol with a fresh instance, and the subscriptions below are attached only
        /// to that instance, so this should run once, before any code that touches protocol.
        /// </summary>
        private void UserInitialization()
        {
            // Logs the database file path constant from the serial port library at debug level.
            LOG.Debug(GALROTRA.Ports.Serial.Log.C_DB_FILE_PATH);

            // Counts the running processes that have this exact name and shows that count in the
            // workstation label. If this program runs under that name, its own process is included
            // in the count.
            Process[] processesByName = Process.GetProcessesByName("quatalix-power-analyzer");
            lblWorkStationID.Text = processesByName.Length.ToString();

            protocol = new GALROTRA.Beast.Protocol.Protocol();

            // Every protocol callback is routed to a handler on this control. The handlers shown
            // here change controls through Invoke, so they can be called from a thread other than
            // the UI thread.
            protocol.OnTigerMessageToStationStopAskingSetup        += new EventHandler(this.protocol_TigerMessageStopAskingSetup);
            protocol.OnProtocolException                            += new ExceptionEvent(this.protocol_OnException);
            protocol.OnPing                                         += new PingEvent(this.protocol_OnPing);
            protocol.OnIButton										+= new IButonEvent(this.protocol_OnIButton);
            protocol.OnTigerSetupQuatalixPowerRead                     += new SetupReadQuatalixPowerEvent(this.protocol_OnTigerSetupQuatalixPowerRead);
            protocol.OnTigerSetupQuatalixForceRead                     += new SetupReadQuatalixForceEvent(this.protocol_OnTigerSetupQuatalixForceRead);
            protocol.OnTigerSetupWrite								+= new ResponseEvent(this.protocol_OnTigerSetupWrite);
            protocol.OnTigerBufferRepetionsCountRead				+= new TigerBufferRepetionsCountReadEvent(this.protocol_OnBufferRepetionsCountRead);
            protocol.OnTigerBufferRepetionsRead                     += new TigerBufferRepetionsReadEvent(this.protocol_OnBufferRepetionsRead);
            protocol.OnTigerBufferForceRead                         += new TigerBufferForceReadEvent(this.protocol_OnTigerBufferForceRead);
            protocol.OnTigerBufferForceExEnd                        += new TigerBufferForceExEndEvent(this.protocol_OnTigerBufferForceExEnd);
            protocol.OnTigerShowOnDisplayRead						+= new ShowOnDisplayReadEvent(this.protocol_OnTigerShowOnDisplayRead);
            protocol.OnTigerReset                                   += new ResetEvent(this.protocol_OnTigerReset);
            protocol.OnTigerResetRestTime                           += new DefaultEvent(this.protocol_OnTigerResetRestTime);
            protocol.OnTigerExerciseDataModeRead                    += new ExerciseDataModeReadEvent(this.protocol_OnTigerExerciseDataModeRead);
            protocol.OnTigerExerciseDataWrite						+= new ResponseEvent(this.protocol_OnTigerExerciseDataWrite);

            // 60000 ms, so the Elapsed handler runs once a minute after Start.
            tmrTime.Interval                                        = 60000;
            tmrTime.Elapsed                                         += new ElapsedEventHandler(this.tmrTime_Elapsed);
            tmrTime.Start();

            // A failure while enumerating port names is only logged as a warning. Initialization
            // goes on, so the station can still come up without a port list.
            try
            {
                protocol.FindPortNames();
            }
            catch(Exception ex)
            {
                LOG.Warn(ex);
            }

            // The picker has to be set before SetTryTime runs, because SetTryTime is called
            // immediately after it.
            dtpStation.Value = System.DateTime.Now;
            SetTryTime();
            //Extract sports to combo
            UpdateComboSport();
            cmbSport.SelectedIndex = -1;
            UpdateComboExercise();
            cmbExcersise.SelectedIndex = -1;

            // Clears the personal-info labels as the last step, after both combos have been
            // emptied of any selection.
            ResetPersonalInfoLabels(false);
        }

        /// <summary>
        /// Reloads every sport from the repository into cmbSport and keeps the user's position in
        /// the list if that position still exists. It then asks the main form's pictures form to
        /// reload its groups. This relies on MainForm.mainForm and its picturesForm already being
        /// set.
        /// </summary>
        public void UpdateComboSport()
        {
            // The index is captured before rebinding, because assigning a new DataSource changes
            // the selection.
            int index = this.cmbSport.SelectedIndex;
            IList<Repository.Domain.Sport> _items = SportRepo.GetAll();
            // The display and value members are set before the DataSource, so the items are bound
            // with these member names from the start.
            this.cmbSport.DisplayMember = "S_SPORT_NAME";
            this.cmbSport.ValueMember = "N_SPORT_ID";
            this.cmbSport.DataSource = _items;
            // The selection is restored by position, not by identity. If the sport at index 2 was
            // selected and the reloaded list has a different item at index 2, that other item
            // becomes selected. If index 4 was selected and only 3 sports are reloaded, nothing is
            // restored and the selection stays wherever binding left it.
            if (index >= 0 && index < this.cmbSport.Items.Count)
            {
                this.cmbSport.SelectedIndex = index;
            }

            MainForm.mainForm.picturesForm.LoadGroups(false);   
        }
        /// <summary>
        /// Works like UpdateComboSport, but for exercises, and then reloads the exercise pictures
        /// on the main form's pictures form.
        /// </summary>
        public void UpdateComboExercise()
        {
            int index = this.cmbExcersise.SelectedIndex;
            IList<Repository.Domain.Exercise> _items = ExerciseRepo.GetAll();
            // Here the DataSource is assigned before DisplayMember and ValueMember, so the combo
            // rebinds again once the members are set. The saved index is restored only after both
            // members are in place.
            this.cmbExcersise.DataSource = _items;
            this.cmbExcersise.DisplayMember = "S_NAME";
            this.cmbExcersise.ValueMember = "N_EXCERSISE_ID";
            // The same positional restore as for sports. An index that is now out of range is
            // dropped, so a shorter list can lose the previous selection.
            if (index >= 0 && index < this.cmbExcersise.Items.Count)
            {
                this.cmbExcersise.SelectedIndex = index;
            }

            MainForm.mainForm.picturesForm.LoadExercises(false);
        }
        #region Events from Protocol
        #region OnException
        /// <summary>
        /// Handles any exception reported by the protocol. It logs the error, notifies listeners of
        /// a disconnect at most once while the static flag allows it, and then always tries to
        /// reconnect.
        /// </summary>
        private void protocol_OnException(object sender, ExceptionEventArgs args)
        {
            LOG.Error(args.ToString());
            // This works as a one-shot latch. The first exception raises OnProtocolDisconect and
            // clears the flag, and later exceptions stay silent until other code sets the flag
            // back to true.
            if (isMessageBoxNeeded)
            {
                OnProtocolDisconect?.Invoke(this, new EventArgs());
                Station.isMessageBoxNeeded = false;
            }
            // The reconnect is attempted on every exception, including ones that do not raise the
            // disconnect event. It uses whatever port string the main form currently holds.
            ConnectStation(MainForm.mainForm.portStr);
        }
        #endregion
        #region OnTigerMessageStopAskingSetup
        /// <summary>
        /// Logs the message and re-raises it with this station as sender, so subscribers can tell
        /// which station stopped asking for setup.
        /// </summary>
        private void protocol_TigerMessageStopAskingSetup(object sender, EventArgs e)
        {
            LOG.Debug("protocol_TigerMessageStopAskingSetup");
            OnTigerMessageStopAskingSetup?.Invoke(this, new EventArgs());
        }
        public event EventHandler OnTigerMessageStopAskingSetup;
        #endregion
        #region OnStatus
        public event EventHandler OnStatusChanged;
        #endregion
        #region OnProtocol
        /// <summary>
        /// Raised from protocol_OnException only while isMessageBoxNeeded is true.
        /// </summary>
        public event EventHandler OnProtocolDisconect;
        #endregion
        #region OnPing
        /// <summary>
        /// Besides forwarding pings, having at least one subscriber here is what turns on hardware
        /// detection in protocol_OnPing.
        /// </summary>
        public event PingEvent OnPingEvent;

        /// <summary>
        /// The whole body depends on OnPingEvent having a subscriber. With no subscriber, hardware
        /// detection, the setup read request, the caption change and SendModeUp are all skipped,
        /// even though pings keep arriving.
        /// </summary>
        private void protocol_OnPing(object sender, PingEventArgs args)
        {
            if (OnPingEvent != null)
            {
                // Detection runs only while the unit type is still unknown, so the first handled
                // ping fixes protocol.unitType and later pings skip this block. A new unit type
                // can only be picked up after unitType is reset elsewhere.
                if (protocol.unitType == Hardware.UnknownHW)
                {
                    protocol.unitType = args.HardwareUnit;
                    // Only the XtendoVBT hardware gets the VBT controls. Whether the
                    // target-velocity box is visible then depends on whether chbVBT is already
                    // checked.
                    if (args.HardwareUnit == Hardware.XtendoVBT)
                    {
                        chbVBT.Invoke(new MethodInvoker(() => chbVBT.Enabled = true));      //enable chbVBT
                        lVBT.Invoke(new MethodInvoker(() => lVBT.Visible = true));          //enable lVBT
                        if (chbVBT.Checked)
                        {
                            nudTargetVel.Invoke(new MethodInvoker(() => nudTargetVel.Visible = true));  //enable nudTargetVel
                        }
                        else
                        {
                            nudTargetVel.Invoke(new MethodInvoker(() => nudTargetVel.Visible = false)); //disable nudTargetVel
                        }
                        lTargetVelSub.Invoke(new MethodInvoker(() => lTargetVelSub.Enabled = true));    //enable lTargetVelSub
                        lTargetVelAdd.Invoke(new MethodInvoker(() => lTargetVelAdd.Enabled = true));    //enable lTargetVelAdd
                    }
                    else
                    {
                        chbVBT.Invoke(new MethodInvoker(() => chbVBT.Enabled = false));     //disable chbVBT
                        chbVBT.Invoke(new MethodInvoker(() => chbVBT.Checked = false));     //uncheck chVBT    
                        lVBT.Invoke(new MethodInvoker(() => lVBT.Visible = false));         //disable lVBT
                        nudTargetVel.Invoke(new MethodInvoker(() => nudTargetVel.Visible = false)); //disable nudTargetVel
                        lTargetVelSub.Invoke(new MethodInvoker(() => lTargetVelSub.Enabled = false)); //disable lTargetVelSub
                        lTargetVelAdd.Invoke(new MethodInvoker(() => lTargetVelAdd.Enabled = false)); //disable lTargetVelAdd
                    }
                    // The caption defaults to deleting the last repetition line. It switches to
                    // the actual-line wording only when Features.CanDelActualLine accepts the
                    // unit's firmware version and hardware type together.
                    string deleteRepCaption = Program.GetLngString(LanguageForm.DELETE_LAST_REP_LINE);
                    if (Classes.Features.CanDelActualLine(protocol.getSwFwVersion(), protocol.unitType))
                    {
                        deleteRepCaption = Program.GetLngString(LanguageForm.DELETE_REP_LINE); ;
                    }

                    lblDeleteRep.Invoke(new MethodInvoker(() => lblDeleteRep.Text = deleteRepCaption));     //napise popisok na label
                    // The unit's setup is requested only once, right after the hardware type is
                    // fixed, so that the setup-read handlers see a known unit type.
                    this.protocol.TigerSetupReadRequest();
                }
                // Every handled ping is forwarded, not only the first. The hardware, version and
                // battery fields are copied into new event arguments, with this station as sender.
                this.OnPingEvent?.Invoke(this, new GALROTRA.Beast.Protocol.Events.PingEventArgs(args.HardwareUnit, args.MajorVersion, args.MinorVersion,args.FlagBat,args.UBat));
                // Once isAfterUnitSetup is true, SendModeUp runs on every handled ping that
                // follows.
                if (isAfterUnitSetup == true)
                    SendModeUp();
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Sets the sport selection safely from any thread. Off the UI thread it calls itself again
        /// through Invoke with the same item, and that second call finds InvokeRequired false and
        /// assigns SelectedItem directly.
        /// </summary>
        public void SetCmbSportSelectedItem(object item)
        {
            if (cmbSport.InvokeRequired)
            {
                cmbSport.Invoke(new setCmbSportSelectedItem(SetCmbSportSelectedItem), new object[] { item });
            }
            else
                cmbSport.SelectedItem = item;
        }
        #endregion
    }
}
