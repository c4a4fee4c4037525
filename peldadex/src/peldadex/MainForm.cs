/*
 * Runs the analyzer's main window. The constructor creates the owned forms and restores their
 * saved bounds. It puts one Station control in the lower panel of the split container and
 * subscribes to the station's and protocol's events. Clicks on the top strip go to the station,
 * and layout switches between a complete and a compact strip. A background worker registers WMI
 * watchers for USB hubs being added or removed; each event calls RefreshUSB, which rebuilds the
 * port combobox from comPortInfoList. Selecting a combobox entry sets portStr, which
 * ConnectStation needs. Unit events can arrive off the UI thread, so handlers update controls
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using peldadex.Classes;
using peldadex.Forms;
using peldadex.Properties;

using log4net;
using System.Reflection;

using BlueActivity.Controls;
using GALROTRA.Ports.Serial;
using GALROTRA.Beast.Protocol;
using System.Net;
using peldadex.Events;
using GALROTRA.Beast.Protocol.Messages.Tiger;
using GALROTRA.Beast.Protocol.Events.Tiger;
using Repository.Domain;
using Repository.Helpers;


namespace peldadex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shared logger for the form; it is used for port scans, connection steps, setup-timer
        /// changes and swallowed exceptions.
        /// </summary>
        private static readonly Common.Logging.ILog LOG = Common.Logging.LogManager.GetLogger(typeof(FilePELDADEX));
        /// <summary>
        /// Layout style read by UpdateVisualStyle and flipped by ChangeMyVisStyle; it is static, so
        /// it is shared by every instance and by other classes.
        /// </summary>
        public static EVisualStyle myVisualStyle = EVisualStyle.CompleteVisualStyle;
        /// <summary>
        /// Style that the last full layout pass ended in. The complete branch compares it with
        /// CompactVisualStyle and maximizes the window again when switching back from compact.
        /// </summary>
        public static EVisualStyle myVisualStyleLast = EVisualStyle.CompleteVisualStyle;
        /// <summary>
        /// Owned forms are created once in the constructor and kept for the life of the main form;
        /// their handles are forced early so other code can Invoke on their controls.
        /// </summary>
        public peldadex.Forms.AdminCenterForm adminCenterForm;
        public peldadex.Forms.PicturesForm picturesForm;
        public peldadex.Forms.GraphsForm graphsForm;
        public CompetitionForm competitionForm;
        public SplashGenerateForm splashGenerateForm;
        /// <summary>
        /// Static reference to the single main form. It is assigned before InitializeComponent so
        /// that code running during construction can reach it; DisconnectStation also calls through
        /// it.
        /// </summary>
        public static MainForm mainForm;
        /// <summary>
        /// Status background colours: green for plugged/connected, pink for unplugged USB, dark
        /// grey for an idle microcomputer label, red for a disconnected microcomputer.
        /// </summary>
        public static Color zelenaBg = Color.FromArgb(135, 160, 74);
        public static Color ruzovaBg = Color.FromArgb(157, 49, 92);
        public static Color zltaBg = Color.FromArgb(230, 230, 0);
        public static Color ciernaBg = Color.FromArgb(64, 64, 64);
        public static Color cervenaBg = Color.FromArgb(255, 0, 0);

        /// <summary>
        /// Index into C_MSG_USB: 0 means unplugged and 1 means plugged in. The index is kept
        /// separately so UpdateLanguage can replace the strings and redraw the current state.
        /// </summary>
        private int C_MSG_USB_ID = 0;
        /// <summary>
        /// Default English texts; UpdateLanguage overwrites both entries in place with the
        /// localized strings.
        /// </summary>
        private string[] C_MSG_USB = { "USB UNPLUGED", "USB PLUGGED IN" };
        /// <summary>
        /// Index into C_MSG_MC: 0 means disconnected and 1 means connected. SetUIConnected and
        /// SetUIDisonnected switch it, and UpdateLanguage re-reads it.
        /// </summary>
        private int C_MSG_MC_ID = 0;
        private string[] C_MSG_MC = { "MICROCOMPUTER DISCONNECT", "MICROCOMPUTER CONNECT" };
        /// <summary>
        /// Screen-saver setting captured at startup; ExitHandler writes it back before closing.
        /// </summary>
        private object origScreenSaveSetting;
        /// <summary>
        /// Set to true by OnReadMemory just before the unit is asked for its stored repetitions;
        /// nothing in this form clears it.
        /// </summary>
        public static bool readMemory = false;
        /// <summary>
        /// The single station control. Its protocol object lists ports, opens the connection and
        /// requests memory reads.
        /// </summary>
        public Station myStation;


        /// <summary>
        /// "Major.Minor.Build" of the entry assembly, built in the constructor and compared with
        /// the downloaded version text.
        /// </summary>
        private string swVersion = "";
        /// <summary>
        /// Client for the version-file download; DownloadFile assigns it in a using block.
        /// </summary>
        private WebClient webClient;

        /// <summary>
        /// COM name of the port to connect to. It is null when nothing is selected and "N/A" when
        /// GetConnectedPort found no port. ConnectStation only proceeds for names that start with
        /// "COM".
        /// </summary>
        public string portStr = null;
        /// <summary>
        /// Setup-polling timer. It starts after a setup read or when training ends. It stops when
        /// training starts, on disconnect, on closing, or when the station raises its stop-asking
        /// event.
        /// </summary>
        public TimerPlus tmrTigerMessageStopAskingSetup = new TimerPlus();
        private DateTime lastStamp = DateTime.Now;
        /// <summary>
        /// Started when a download begins and reset in DownloadDataCompleted.
        /// </summary>
        private Stopwatch sw = new Stopwatch();

        /// <summary>
        /// Height shared by every item in the top strip. It stays -1 until the first layout pass
        /// copies agpVisStyle's height into it.
        /// </summary>
        private int menuHeight = -1;
        /// <summary>
        /// Splash window shown while ports are refreshed or a connection is toggled.
        /// </summary>
        public SplashConnectForm splashConnectForm = null;
        /// <summary>
        /// Horizontal gap in pixels between neighbouring strip items and between the About button
        /// and the right window edge.
        /// </summary>
        public int buttonSpaceX = 5;
        /// <summary>
        /// Ports from the last scan, in the same order as the combobox items, so
        /// cmbComPort.SelectedIndex indexes straight into this list.
        /// </summary>
        public List<COMPortInfo> comPortInfoList = new List<COMPortInfo>();
        private int i_off_try_ready_on_last = StationStatus.On;

        /// <summary>
        /// Win32 combobox message; with wParam -1 it sets the height of the selection field rather
        /// than the list items.
        /// </summary>
        private const int CB_SETITEMHEIGHT = 0x153;
        /// <summary>
        /// Raw user32 SendMessage, used only to send CB_SETITEMHEIGHT to the port combobox.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);


        /// <summary>
        /// The order of construction matters: the static reference, then the designer controls,
        /// then the config, the owned forms, the station and its events, and finally a language
        /// pass that needs all of them.
        /// </summary>
        public MainForm()
        {
            // Assigned before InitializeComponent, so event handlers raised while the designer
            // controls are built already see the instance.
            mainForm = this;
            InitializeComponent();


            // Runs after InitializeComponent so Bounds already holds the designer size; it fills
            // the Config position values used just below.
            Program.ReadConfig(false, Bounds);

            // The generation splash is owned by this form, so it stays above it and closes with
            // it.
            splashGenerateForm = new SplashGenerateForm();
            splashGenerateForm.Owner = this;

            adminCenterForm = new peldadex.Forms.AdminCenterForm();
            // CreateGraphics forces the window handle to be created before the form is ever shown,
            // which Invoke calls on this form's controls depend on.
            adminCenterForm.CreateGraphics();
            adminCenterForm.Owner = this;

            picturesForm = new peldadex.Forms.PicturesForm();
            picturesForm.Owner = this;
            picturesForm.CreateGraphics();

            graphsForm = new peldadex.Forms.GraphsForm();
            graphsForm.Owner = this;
            graphsForm.CreateGraphics();

            competitionForm = new CompetitionForm();
            competitionForm.Owner = this;
            competitionForm.CreateGraphics();

            // Each owned form is restored from its own slot read by Program.ReadConfig(false, Bounds);
            // a slot whose X is -1 is empty and that form keeps its default position and size.
            if (Config.xPosFormAdminCenter != -1)
            {
                adminCenterForm.Location = new Point(Config.xPosFormAdminCenter, Config.yPosFormAdminCenter);
                adminCenterForm.Size = new Size(Config.widthSizeFormAdminCenter, Config.heightSizeFormAdminCenter);
            }
            if (Config.xPosPicturesForm != -1)
            {
                picturesForm.Location = new Point(Config.xPosPicturesForm, Config.yPosPicturesForm);
                picturesForm.Size = new Size(Config.widthSizePicturesForm, Config.heightSizePicturesForm);
            }
            if (Config.xPosFormGraphs != -1)
            {
                graphsForm.Location = new Point(Config.xPosFormGraphs, Config.yPosFormGraphs);
                graphsForm.Size = new Size(Config.widthSizeFormGraphs, Config.heightSizeFormGraphs);
            }
            if (Config.xPosFormCompetition != -1)
            {
                competitionForm.Location = new Point(Config.xPosFormCompetition, Config.yPosFormCompetition);
                competitionForm.Size = new Size(Config.widthSizeFormCompetition, Config.heightSizeFormCompetition);
            }


            myStation = new Station();
            splashConnectForm = new SplashConnectForm();

            // Showing and hiding at once creates the splash's handle, so later
            // splashConnectForm.Invoke calls from the WMI thread in RefreshUSB have a window to
            // marshal to.
            splashConnectForm.Show();
            splashConnectForm.Hide();

            // isResized is true and the style starts as complete, so this runs the full layout;
            // makeMeMax sizes the window to the primary working area.
            UpdateVisualStyle(true, true);

            // Captured before anything changes the screen-saver key, so ExitHandler can restore
            // the exact previous value.
            origScreenSaveSetting = StationHelper.ScreenSaverRegKey;
            // Starts the USB hub watchers on a worker thread; their events can arrive at any time
            // after this point.
            backgroundWorker1.RunWorkerAsync();

            // Each version part is joined with '.', for example major 1, minor 4, build 3 gives
            // "1.4.3".
            swVersion = Assembly.GetEntryAssembly().GetName().Version.Major.ToString() + '.' + Assembly.GetEntryAssembly().GetName().Version.Minor.ToString() + '.' + Assembly.GetEntryAssembly().GetName().Version.Build.ToString();


            // Any exception in directory setup, event wiring or port discovery is logged as fatal
            // and construction continues.
            try
            {
                // The data directory tree is created only on the first run; the flag is saved as
                // "N" right away so later starts skip this.
                if (Settings.Default.FIRST_RUN == "Y")
                {
                    DirectoryPELDADEX dirTemp = new DirectoryPELDADEX(Config.C_DATA_STORE_PATH);
                    dirTemp.CreateWholeDirStructure(Config.C_DATA_STORE_PATH);
                    Settings.Default.FIRST_RUN = "N";
                    Settings.Default.Save();
                }





                // Kept hidden until StationParameters makes it visible after it is docked into
                // Panel2.
                myStation.Visible = false;
                // Station and protocol events are raised from the communication side, so each
                // handler below moves its control updates onto the UI thread with Invoke.
                myStation.OnPartialRange += new PartialRangeEvent(station_OnPartialRange);
                myStation.OnProtocolDisconect += new EventHandler(protocol_OnProtocolDisconect);
                myStation.OnPingEvent += new GALROTRA.Beast.Protocol.Events.PingEvent(protocol_OnPingEvent);

                myStation.OnStatusChanged += new EventHandler(StationStatusChanged);
                myStation.OnOfflineSetupChangedEvent += new OfflineSetupChangedEvent(station_OnOfflineSetupChangedEvent);
                myStation.OnPartialRange += new PartialRangeEvent(station_OnPartialRange);
                myStation.OnTigerSetupQuatalixPowerRead += new GALROTRA.Beast.Protocol.Events.Tiger.SetupReadQuatalixPowerEvent(protocol_OnTigerSetupQuatalixPowerRead);
                myStation.OnTigerSetupQuatalixForceRead += new GALROTRA.Beast.Protocol.Events.Tiger.SetupReadQuatalixForceEvent(protocol_OnTigerSetupQuatalixForceRead);
                myStation.OnTigerShowOnDisplayRead += new GALROTRA.Beast.Protocol.Events.Tiger.ShowOnDisplayReadEvent(protocol_OnTigerShowOnDisplayRead);

                myStation.OnTigerMessageStopAskingSetup += new EventHandler(station_OnTigerMessageStopAskingSetup);
                // Static event on Station, raised when training starts or stops; the handler
                // checks IsTrainnigInProgress to tell which.
                Station.OnTrainingStart += new EventHandler(station_OnTrainingStart);


                // Panel2 is emptied and then filled with the station and the full-size gradient
                // backdrop built from colorCierna1/colorCierna2.
                splitContainer2.Panel2.Controls.Clear();
                splitContainer2.Panel2.Controls.Add(myStation);
                splitContainer2.Panel2.Controls.Add(alphaGradientPanel1);

                // Docks the station to fill Panel2 and makes it visible.
                StationParameters(myStation);
                SetStationOff();
                // The window title comes from the workstation label the station has already
                // filled.
                Text = myStation.lblWorkStationID.Text + " - Power Analyzer";

                // Scans the ports now so FormMain_Load knows whether to run a refresh once the
                // form is loaded.
                portStr = GetConnectedPort();
            }
            catch (Exception ex)
            {
                LOG.Fatal("Zle je: ", ex);
            }
            bool downloadUpdate = false;
            if (downloadUpdate)
            {
                DownloadFile("http://www.vendor.example/power-analyzer-version.txt", "");
            }

            // Must run after myStation, adminCenterForm and competitionForm exist, because it
            // forwards to each of them.
            UpdateLanguage();

            // Starts the microcomputer label in the disconnected state whatever the designer text
            // was.
            C_MSG_MC_ID = 0;
            lblStatusMicrocomputer.Text = C_MSG_MC[C_MSG_MC_ID];
        }

        /// <summary>
        /// Enables or disables the File button, its label, and the station's person-history label.
        /// Pass doInvode = true from non-UI threads; each control is then set through its own
        /// synchronous Invoke. The person-history label is skipped while myStation is null.
        /// </summary>
        public void EnableOpenButton(bool doInvode, bool enabled)
        {
            if (doInvode)
            {
                agpFile.Invoke((MethodInvoker)(() => agpFile.Enabled = enabled));
                lblFile.Invoke((MethodInvoker)(() => lblFile.Enabled = enabled));
                if (myStation != null)
                {
                    myStation.lPersonHistory.Invoke((MethodInvoker)(() => myStation.lPersonHistory.Enabled = enabled));
                }
            }
            else
            {
                agpFile.Enabled = enabled;
                lblFile.Enabled = enabled;
                if (myStation != null)
                {
                    myStation.lPersonHistory.Enabled = enabled;
                }

            }
        }
        /// <summary>
        /// Same pattern for the Save button and its label. doInvoke chooses between marshalled and
        /// direct assignment.
        /// </summary>
        public void EnableSaveButton(bool doInvoke, bool enabled)
        {
            if (doInvoke)
            {
                agpSave.Invoke((MethodInvoker)(() => agpSave.Enabled = enabled));
                lblSave.Invoke((MethodInvoker)(() => lblSave.Enabled = enabled));
            }
            else
            {
                agpSave.Enabled = enabled;
                lblSave.Enabled = enabled;
            }
        }
        /// <summary>
        /// Report and Export CSV are always enabled or disabled together, through Invoke when
        /// doInvoke is true.
        /// </summary>
        public void EnableReportButton(bool doInvoke, bool enabled)
        {
            if (doInvoke)
            {
                agpReport.Invoke((MethodInvoker)(() => agpReport.Enabled = enabled));
                lblReport.Invoke((MethodInvoker)(() => lblReport.Enabled = enabled));
                agpExport.Invoke((MethodInvoker)(() => agpExport.Enabled = enabled));
                lblExport.Invoke((MethodInvoker)(() => lblExport.Enabled = enabled));
            }
            else
            {
                agpReport.Enabled = enabled;
                lblReport.Enabled = enabled;
                agpExport.Enabled = enabled;
                lblExport.Enabled = enabled;
            }
        }
        /// <summary>
        /// A non-empty portStr, including "N/A", runs the same refresh as a USB arrival; the
        /// refresh clears portStr and picks it again from the combobox.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(portStr))
                DeviceInsertedEvent(this, null);
        }

        /// <summary>
        /// Lays out one strip button next to its left neighbour. The panel's first child must be
        /// its Label. The width is label.PreferredWidth + buttonSpaceX, the height is menuHeight,
        /// and X is 5 past the neighbour's right edge. For example, a neighbour at X=5 with width
        /// 173 gives X=183. A zero size and point as the neighbour puts the first button at X=5,
        /// Y=0. The label is then centred vertically.
        /// </summary>
        public void UpravAGPPodlaSuseda(int menuHeight, ref AlphaGradientPanel agp, System.Drawing.Size susedSize, Point susedLoc)
        {
            Label label = (Label)agp.Controls[0];
            agp.Size = new Size(label.PreferredWidth + buttonSpaceX, menuHeight);
            agp.Location = new Point(susedLoc.X + susedSize.Width + buttonSpaceX, susedLoc.Y);
            label.Location = new Point(0, (agp.Size.Height / 2) - (label.Height / 2));
        }

        /// <summary>
        /// Point buttonSpaceX to the right of a control with location p and size s, on the same
        /// row; it is used for the strip items that are not label panels.
        /// </summary>
        public Point LocationNeibr(Point p, Size s)
        {
            return new Point(p.X + s.Width + buttonSpaceX, p.Y);
        }

        public void DownloadFile(string urlAddress, string location)
        {
            using (webClient = new WebClient())
                try
                {
                    webClient.DownloadDataCompleted += DownloadDataCompleted;

                    Uri url = urlAddress.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                ? new Uri(urlAddress)
                : new Uri("http://" + urlAddress);


                    // Timing starts here and is reset when the completion handler runs.
                    sw.Start();
                    try
                    {
                        // Exceptions thrown while starting the download are logged as warnings;
                        // later failures surface in the completion handler.
                        webClient.DownloadDataAsync(url);
                    }
                    catch (Exception ex2)
                    {
                        LOG.Warn("Version file download failed", ex2);
                    }
                }
                finally
                {
                }
        }

        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Compares the downloaded version with swVersion by removing the dots and parsing both as
        /// integers. For example, "1.4.3" becomes 143, and against a running "1.4.2" (142) it shows
        /// the new-version message. A cancelled download shows a notice. A failed download throws
        /// when e.Result is read, and a non-numeric text throws in int.Parse; both are caught and
        /// logged.
        /// </summary>
        private void DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                sw.Reset();

                if (e.Cancelled)
                    MessageBox.Show("Download has been canceled.");
                else
                {
                    string latestVersion = System.Text.Encoding.UTF8.GetString(e.Result);
                    int newVer = int.Parse(latestVersion.Replace(".", ""));
                    if (newVer > int.Parse(swVersion.Replace(".", "")))
                    {
                        string message = $"\n\n New version of Quatalix Power Analyzer has been realeased!\n Version ({latestVersion}) is available at http://www.vendor.example\n\n Copyright © Quatalix Sports Machines 2019";
                        MMB.ManagedMessageBox.ShowMessage(message);
                    }
                }
            }
            catch (Exception ex)
            {
                LOG.Warn(ex);
            }
        }

        /// <summary>
        /// Delegate used to re-invoke FillPortCombo on the UI thread.
        /// </summary>
        private delegate bool _FillPortCombo(bool doGetAvailablePorts, bool isRefreshReq);
        /// <summary>
        /// Rebuilds the port combobox. Called off the UI thread, it runs itself synchronously
        /// through Invoke and returns false whatever the inner result. An entry is "in use" only
        /// when it is the station's current port and the station is neither Off nor Ready. For
        /// example, with the station On and using COM3, COM3 is in use and every other entry is
        /// ready.
        /// </summary>
        public bool FillPortCombo(bool doGetAvailablePorts, bool isRefreshReq)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new _FillPortCombo(FillPortCombo), doGetAvailablePorts, isRefreshReq);
                return false;
            }
            else
            {
                // Relabel-only mode: it works from the existing comPortInfoList without rescanning
                // and keeps the previous selection, but an in-use entry takes the selection.
                if (!doGetAvailablePorts)
                {
                    int indexToSelect = cmbComPort.SelectedIndex;
                    cmbComPort.Items.Clear();
                    foreach (var i in comPortInfoList)
                    {
                        if (!(i.COMName == myStation.protocol.portNameStr && myStation.GetStatus != StationStatus.Off) || myStation.GetStatus == StationStatus.Ready)
                        {
                            cmbComPort.Items.Add(new ComboboxItem(i.AliasName, i.AliasName + " - ready"));
                        }
                        else
                        {
                            cmbComPort.Items.Add(new ComboboxItem(i.AliasName, i.AliasName + " - in use"));
                            indexToSelect = cmbComPort.Items.Count - 1;
                        }
                    }
                    // After Items.Clear the index is -1, so this assignment raises
                    // SelectedValueChanged, which sets portStr again from comPortInfoList.
                    cmbComPort.SelectedIndex = indexToSelect;
                    return true;
                }
                else
                {
                    // portStr is cleared and is only set again when the SelectedIndex assignment
                    // below raises SelectedValueChanged; with an empty list it stays null.
                    portStr = null;
                    if (isRefreshReq)
                    {
                        GetAvailablePorts();
                    }

                    // The previous selection survives the rebuild. A missing selection (-1)
                    // becomes the first entry, and an index past the new end is clamped below.
                    int selectedIndex = cmbComPort.SelectedIndex;
                    if (selectedIndex == -1)
                    {
                        selectedIndex = 0;
                    }
                    cmbComPort.Items.Clear();
                    foreach (COMPortInfo i in comPortInfoList)
                    {
                        string portTemp = i.COMName;
                        LOG.Info(DateTime.Now.ToString() + ":" + "Available Port: " + portTemp);

                        // Only PortName of this SerialPort is compared with the station's port;
                        // the port is never opened here.
                        SerialPort sp = new SerialPort(portTemp, 38400, Parity.None, 8, StopBits.One);
                        try
                        {
                            if (!(sp.PortName == myStation.protocol.portNameStr && myStation.GetStatus != StationStatus.Off) || myStation.GetStatus == StationStatus.Ready)
                            {
                                cmbComPort.Items.Add(new ComboboxItem(i.AliasName, i.AliasName + " - ready"));
                            }
                            else
                            {
                                cmbComPort.Items.Add(new ComboboxItem(i.AliasName, i.AliasName + " - in use"));
                            }
                        }
                        catch { }

                    }
                    // The last in-use entry wins the selection, so the port the station is talking
                    // on stays selected.
                    for (int i = 0; i < cmbComPort.Items.Count; i++)
                        if (((ComboboxItem)cmbComPort.Items[i]).Text.Contains(" - in use"))
                        {
                            selectedIndex = i;
                        }
                    if (cmbComPort.Items.Count > 0)
                    {
                        // Clamping example: previously index 3, now two ports, so the selection
                        // becomes index 1.
                        if (selectedIndex >= cmbComPort.Items.Count)
                        {
                            selectedIndex = cmbComPort.Items.Count - 1;
                        }
                        cmbComPort.SelectedIndex = selectedIndex;

                        // At least one port: USB shows as plugged in on green, and the
                        // microcomputer label background turns green.
                        C_MSG_USB_ID = 1;
                        lblUSBStatus.Invoke((MethodInvoker)(() => lblUSBStatus.Text = C_MSG_USB[C_MSG_USB_ID]));
                        lblUSBStatus.Invoke((MethodInvoker)(() => lblUSBStatus.BackColor = zelenaBg));
                        lblStatusMicrocomputer.Invoke((MethodInvoker)(() => lblStatusMicrocomputer.BackColor = zelenaBg));
                        SetStationStatus();
                        return true;
                    }
                    else
                    {
                        // No ports: USB shows as unplugged on pink, the microcomputer label turns
                        // dark grey, and the method returns false.
                        C_MSG_USB_ID = 0;
                        lblUSBStatus.Invoke((MethodInvoker)(() => lblUSBStatus.Text = C_MSG_USB[C_MSG_USB_ID]));
                        lblUSBStatus.Invoke((MethodInvoker)(() => lblUSBStatus.BackColor = ruzovaBg));
                        lblStatusMicrocomputer.Invoke((MethodInvoker)(() => lblStatusMicrocomputer.BackColor = ciernaBg));
                        SetStationOff();
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces comPortInfoList with a fresh scan from the protocol and applies aliases stored
        /// by device ID. A device ID with no stored alias gets a new repository row holding its
        /// current alias name. A known ID gets its stored alias. The admin center's alias list is
        /// then reloaded from the database.
        /// </summary>
        public void GetAvailablePorts()
        {
            comPortInfoList.Clear();
            comPortInfoList = myStation.protocol.FindPortNames();
            for (int i = 0; i < comPortInfoList.Count; i++)
            {
                COMPortInfo comInfo = comPortInfoList[i];
                ComPortsAlias CPA = ComPortsAliasRepo.GetByComPortKeyString(comInfo.DeviceID);
                if (CPA == null)
                {
                    ComPortsAlias newItem = new ComPortsAlias();
                    newItem.COM_PORT_KEY_STRING = comInfo.DeviceID;
                    newItem.ALIAS_STRING = comInfo.AliasName;
                    int res = ComPortsAliasRepo.Add(ref newItem);
                }
                else
                {
                    comInfo.AliasName = CPA.ALIAS_STRING;
                }
                // The updated entry is assigned back into the list so the alias change is kept.
                comPortInfoList[i] = comInfo;
            }
            adminCenterForm.FillComPortsAliasFromDB(true);
        }
        /// <summary>
        /// With doConnect true, a protocol that is still open is disconnected; if it is already
        /// closed, the same call starts a new connection attempt on portStr.
        /// </summary>
        private void protocol_OnProtocolDisconect(object sender, EventArgs e)
        {
            ConnectionHandler(true);
        }

        /// <summary>
        /// Copies unit identity, firmware and battery from a ping into both the station and the
        /// admin center. The body runs only when the event arrives off the UI thread. Firmware
        /// shows as "FW: major.minor", for example 2 and 7 give "FW: 2.7". Each ping also marks the
        /// station as connected.
        /// </summary>
        private void protocol_OnPingEvent(object sender, GALROTRA.Beast.Protocol.Events.PingEventArgs args)
        {
            if (myStation.InvokeRequired)
            {
                myStation.lblUnitID.Invoke((MethodInvoker)(() => myStation.lblUnitID.Text = args.HardwareUnitStr));
                adminCenterForm.lblUnitID.Invoke((MethodInvoker)(() => adminCenterForm.lblUnitID.Text = args.HardwareUnitStr));
                myStation.lblUnitFW.Invoke((MethodInvoker)(() => myStation.lblUnitFW.Text = "FW: " + args.MajorVersion + "." + args.MinorVersion));
                adminCenterForm.lblUnitFW.Invoke((MethodInvoker)(() => adminCenterForm.lblUnitFW.Text = "FW: " + args.MajorVersion + "." + args.MinorVersion));
                SetMyStationStatus(true);
                // A non-empty battery voltage shows the battery labels and prefers the flag text
                // over the voltage text; an empty voltage hides both battery labels and the
                // battery caption.
                if (args.UBatStr.Length > 0)
                {
                    adminCenterForm.lblUnitBattery.Invoke((MethodInvoker)(() => adminCenterForm.lblUnitBattery.Visible = true));
                    if (args.FlagBatStr.Length > 0)
                    {
                        myStation.lblUnitBattery.Invoke((MethodInvoker)(() => myStation.lblUnitBattery.Text = args.FlagBatStr));
                        adminCenterForm.lblUnitBattery.Invoke((MethodInvoker)(() => adminCenterForm.lblUnitBattery.Text = args.FlagBatStr));
                    }
                    else
                    {
                        myStation.lblUnitBattery.Invoke((MethodInvoker)(() => myStation.lblUnitBattery.Text = args.UBatStr));
                        adminCenterForm.lblUnitBattery.Invoke((MethodInvoker)(() => adminCenterForm.lblUnitBattery.Text = args.UBatStr));
                    }
                }
                else
                {
                    myStation.lblBatText.Invoke((MethodInvoker)(() => myStation.lblBatText.Visible = false));
                    myStation.lblUnitBattery.Invoke((MethodInvoker)(() => myStation.lblUnitBattery.Visible = false));
                    adminCenterForm.lblUnitBattery.Invoke((MethodInvoker)(() => adminCenterForm.lblUnitBattery.Visible = false));
                }

                if ((int)args.HardwareUnit == (int)E_UnitTypes.TIGER)
                {
                    myStation.chbEccVel.Invoke((MethodInvoker)(() => myStation.chbEccVel.Visible = true));
                    myStation.chbRestTime.Invoke((MethodInvoker)(() => myStation.chbRestTime.Visible = true));
                }
                if ((int)args.HardwareUnit == (int)E_UnitTypes.MICRO)
                {
                }
                // The eccentric-velocity and rest-time checkboxes are visible only for S4 and
                // TIGER units; every other unit type hides them.
                if ((int)args.HardwareUnit == (int)E_UnitTypes.S4 || (int)args.HardwareUnit == (int)E_UnitTypes.TIGER)
                {
                    myStation.chbEccVel.Invoke((MethodInvoker)(() => myStation.chbEccVel.Visible = true));
                    myStation.chbRestTime.Invoke((MethodInvoker)(() => myStation.chbRestTime.Visible = true));
                }
                else
                {
                    myStation.chbEccVel.Invoke((MethodInvoker)(() => myStation.chbEccVel.Visible = false));
                    myStation.chbRestTime.Invoke((MethodInvoker)(() => myStation.chbRestTime.Visible = false));
                }
            }

        }

        /// <summary>
        /// The station signals that setup polling is no longer needed.
        /// </summary>
        private void station_OnTigerMessageStopAskingSetup(object sender, EventArgs e)
        {
            this.tmrTigerMessageStopAskingSetup.Stop();
        }

        /// <summary>
        /// The same event covers both transitions: polling stops while training is in progress and
        /// starts again once it ends.
        /// </summary>
        private void station_OnTrainingStart(object sender, EventArgs e)
        {
            if (Station.IsTrainnigInProgress)
            {
                LOG.Debug("StopAskingSetup 2");
                this.tmrTigerMessageStopAskingSetup.Stop();
            }
            else
            {
                LOG.Debug("StartAskingSetup");
                this.tmrTigerMessageStopAskingSetup.Start();
            }
        }

        /// <summary>
        /// Shows the unit's partial-range percentage in the station's numeric field on the UI
        /// thread.
        /// </summary>
        private void station_OnPartialRange(object sender, PartialRangeEventArgs e)
        {
            myStation.nudPartialPercent.Invoke((MethodInvoker)(() => myStation.nudPartialPercent.Value = e.PartialRange));
        }

        /// <summary>
        /// Marks the wheel event as handled, so the control that receives it does not change its
        /// value by scrolling.
        /// </summary>
        private void control_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Selects the station radio button that matches the LED the unit reports as shown; any
        /// other LED value leaves the current choice unchanged.
        /// </summary>
        private void protocol_OnTigerShowOnDisplayRead(object sender, GALROTRA.Beast.Protocol.Events.Tiger.ShowOnDisplayReadEventArgs args)
        {
            if (args.Led == Led.AVERAGE_POWER_LED)
                myStation.rbAvgPower.Invoke((MethodInvoker)(() => myStation.rbAvgPower.Checked = true));
            else if (args.Led == Led.PARTIAL_AVERAGE_POWER_LED)
                myStation.rbPartialAvgPower.Invoke((MethodInvoker)(() => myStation.rbPartialAvgPower.Checked = true));
            else if (args.Led == Led.PEAK_POWER_LED)
                myStation.rbPeakPower.Invoke((MethodInvoker)(() => myStation.rbPeakPower.Checked = true));
            else if (args.Led == Led.AVERAGE_VELOCITY_LED)
                myStation.rbAvgVelocity.Invoke((MethodInvoker)(() => myStation.rbAvgVelocity.Checked = true));
            else if (args.Led == Led.PEAK_VELOCITY_LED)
                myStation.rbPeakVelocity.Invoke((MethodInvoker)(() => myStation.rbPeakVelocity.Checked = true));
            else if (args.Led == Led.PEAK_FORCE_LED)
                myStation.rbPeakForce.Invoke((MethodInvoker)(() => myStation.rbPeakForce.Checked = true));
        }

        /// <summary>
        /// Copies a setup stored on the unit into the station's fields. NumericUpDown throws when
        /// Value is outside Minimum..Maximum. The Max field's minimum and the Min field's maximum
        /// are therefore moved first so the new pair fits. VBT limits and target velocity are
        /// copied only when VBT training is on; otherwise the VBT box is cleared.
        /// </summary>
        private void station_OnOfflineSetupChangedEvent(object sender, OfflineSetupChangedEventArgs args)
        {
            myStation.nudFilter.Invoke((MethodInvoker)(() => myStation.nudFilter.Value = args.Filter));
            myStation.nudAudioMax.Invoke((MethodInvoker)(() => myStation.nudAudioMax.Minimum = args.AudioLimitMin));
            myStation.nudAudioMin.Invoke((MethodInvoker)(() => myStation.nudAudioMin.Maximum = args.AudioLimitMax));

            myStation.nudAudioMax.Invoke((MethodInvoker)(() => myStation.nudAudioMax.Value = args.AudioLimitMax));
            myStation.nudAudioMin.Invoke((MethodInvoker)(() => myStation.nudAudioMin.Value = args.AudioLimitMin));
            if (args.isVBTTrainig)
            {
                myStation.nudVBTUp.Invoke((MethodInvoker)(() => myStation.nudVBTUp.Value = args.vbtMax));
                myStation.nudVBTDown.Invoke((MethodInvoker)(() => myStation.nudVBTDown.Value = args.vbtMin));
                myStation.nudTargetVel.Invoke((MethodInvoker)(() => myStation.nudTargetVel.Value = args.targetVelocity));
                myStation.chbVBT.Invoke((MethodInvoker)(() => myStation.chbVBT.Checked = args.isVBTTrainig));
            }
            else
            {
                myStation.chbVBT.Invoke((MethodInvoker)(() => myStation.chbVBT.Checked = false));
            }
            myStation.nudLoad.Invoke((MethodInvoker)(() => myStation.nudLoad.Value = args.Loaded));
            myStation.nudPartialPercent.Invoke((MethodInvoker)(() => myStation.nudPartialPercent.Value = args.PartialPercent));
            // Called once the audio limits are in place, so the marker lines use the new values.
            myStation.BlueMaxRedMinAudioLines();
        }

        /// <summary>
        /// Applies a power setup read from the unit and treats it as proof that the link is up.
        /// isSetFromFromUnit is true only while this handler fills the fields. The audio limits use
        /// the same Minimum/Maximum ordering as the offline setup.
        /// </summary>
        private void protocol_OnTigerSetupQuatalixPowerRead(object sender, GALROTRA.Beast.Protocol.Events.Tiger.SetupReadQuatalixPowerEventArgs args)
        {
            myStation.isSetFromFromUnit = true;
            myStation.nudFilter.Invoke((MethodInvoker)(() => myStation.nudFilter.Value = args.Filter));
            myStation.nudAudioMax.Invoke((MethodInvoker)(() => myStation.nudAudioMax.Minimum = args.PipDown));
            myStation.nudAudioMin.Invoke((MethodInvoker)(() => myStation.nudAudioMin.Maximum = args.PipUp));
            myStation.nudAudioMax.Invoke((MethodInvoker)(() => myStation.nudAudioMax.Value = args.PipUp));
            myStation.nudAudioMin.Invoke((MethodInvoker)(() => myStation.nudAudioMin.Value = args.PipDown));
            if ((int)myStation.protocol.unitType == (int)E_UnitTypes.S4)
            {
                myStation.nudVBTUp.Invoke((MethodInvoker)(() => myStation.nudVBTUp.Value = args.VBTUp));
                myStation.nudVBTDown.Invoke((MethodInvoker)(() => myStation.nudVBTDown.Value = args.VBTDown));
                // The nominal velocity arrives in hundredths, so 85 becomes 0.85.
                myStation.nudTargetVel.Invoke((MethodInvoker)(() => myStation.nudTargetVel.Value = (decimal)args.VBTNominal / 100));
            }
            myStation.nudPartialPercent.Invoke((MethodInvoker)(() => myStation.nudPartialPercent.Value = args.PartialPercent));
            // Kept on the station as well as in the field.
            myStation.PartialRangePercent = args.PartialPercent;

            // Bit 15 of Load selects the unit and the lower 15 bits carry the amount. For example,
            // 120 means 120 kg and 32868 means 100 lb.
            if (args.Load < 32768)
            {
                Station.myMC_LoadUnits = E_MC_LoadUnits.E_MC_LoadUnits_KG;
                myStation.nudLoad.Invoke((MethodInvoker)(() => myStation.nudLoad.Value = args.Load));
            }
            else
            {
                Station.myMC_LoadUnits = E_MC_LoadUnits.E_MC_LoadUnits_LBS;
                myStation.nudLoad.Invoke((MethodInvoker)(() => myStation.nudLoad.Value = args.Load - 32768));
            }

            // Updates the station's load-unit display after Station.myMC_LoadUnits was set above.
            myStation.SetLoadUnit(true);

            // Settings_1 is a bit mask: 0x01 is eccentric velocity, 0x02 is rest time and 0x04 is
            // VBT. For example, 0x05 checks eccentric velocity and VBT and clears rest time.
            if ((args.Settings_1 & 0x01) != 0)
                myStation.chbEccVel.Invoke((MethodInvoker)(() => myStation.chbEccVel.Checked = true));
            else
                myStation.chbEccVel.Invoke((MethodInvoker)(() => myStation.chbEccVel.Checked = false));

            if ((args.Settings_1 & 0x02) != 0)
                myStation.chbRestTime.Invoke((MethodInvoker)(() => myStation.chbRestTime.Checked = true));
            else
                myStation.chbRestTime.Invoke((MethodInvoker)(() => myStation.chbRestTime.Checked = false));

            if ((args.Settings_1 & 0x04) != 0)
                myStation.chbVBT.Invoke((MethodInvoker)(() => myStation.chbVBT.Checked = true));
            else
                myStation.chbVBT.Invoke((MethodInvoker)(() => myStation.chbVBT.Checked = false));




            // The connected UI, station status and audio state are applied only after all fields
            // are filled.
            SetUIConnected();
            SetMyStationStatus(true);
            myStation.AudioLimitMax = args.PipUp;
            myStation.AudioLimitMin = args.PipDown;
            myStation.BlueMaxRedMinAudioLines();
            myStation.isAfterUnitSetup = true;

            // The timer is started only if it is not already running, so repeated setup reads do
            // not restart it.
            if (!this.tmrTigerMessageStopAskingSetup.Enabled)
            {
                LOG.Debug("StartAskingSetup");
                this.tmrTigerMessageStopAskingSetup.Start();
            }
            myStation.isSetFromFromUnit = false;
        }

        /// <summary>
        /// A force setup read carries no fields that are copied here; it only switches the UI to
        /// connected and starts setup polling like the power variant.
        /// </summary>
        private void protocol_OnTigerSetupQuatalixForceRead(object sender, GALROTRA.Beast.Protocol.Events.Tiger.SetupReadQuatalixForceEventArgs args)
        {
            myStation.isSetFromFromUnit = true;
            SetUIConnected();
            SetMyStationStatus(true);
            myStation.BlueMaxRedMinAudioLines();
            myStation.isAfterUnitSetup = true;

            if (!this.tmrTigerMessageStopAskingSetup.Enabled)
            {
                LOG.Debug("StartAskingSetup");
                this.tmrTigerMessageStopAskingSetup.Start();
            }
            myStation.isSetFromFromUnit = false;
        }

        private void StationStatusChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the chosen port, closes the startup splash, and brings the window to the front
        /// once it is first visible.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (!string.IsNullOrEmpty(portStr))
                myStation.lblPort.Invoke((MethodInvoker)(() => myStation.lblPort.Text = portStr));

            LOG.Info(DateTime.Now.ToString() + ":" + "MainForm Show");
            SplashUtility<FormSplash>.Close();
            base.OnShown(e);
            Activate();
        }

        //---------------------------------------------------------------------For new UI--------------------------------------------------------
        private void StationParameters(Station i_st)
        {

            i_st.IsMicromputerSetupEnabled = true;
            i_st.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            i_st.Dock = DockStyle.Fill;
            i_st.Width = 1300;
            i_st.Visible = true;
        }

        public void SetBasePanelStationColor(int i_off_ready_onIn)
        {
        }
        public void SetStationStatus()
        {
            SetBasePanelStationColor(myStation.GetStatus);
        }

        private void SetStationOn()
        {

        }
        public void SetStationReady()
        {
        }
        private void SetStationOff()
        {
        }
        private delegate void _SetStationsStatus(bool i_connected);
        /// <summary>
        /// Runs on the UI thread, re-invoking itself if needed. Disconnected re-applies the
        /// station's current status. Connected disables the File button, so no file can be opened
        /// while a unit is attached, and applies the On status.
        /// </summary>
        public void SetMyStationStatus(bool i_connected)
        {
            if (this.InvokeRequired)
                this.Invoke(new _SetStationsStatus(SetMyStationStatus), new Object[] { i_connected });
            else
            {
                if (!i_connected)
                {
                    SetStationStatus();
                }
                else
                {
                    EnableOpenButton(false, false);

                    SetBasePanelStationColor(StationStatus.On);
                }
            }
        }

        /// <summary>
        /// Rescans the ports and returns the first port's COM name. With no ports it returns "N/A",
        /// which ConnectStation later rejects because it does not start with "COM".
        /// </summary>
        private string GetConnectedPort()
        {
            GetAvailablePorts();
            if (comPortInfoList.Count == 0)
                return "N/A";
            string comPort = comPortInfoList[0].COMName;
            LOG.Debug("GetConnectedPort() provided device on: " + comPort);
            return comPort;
        }

        /// <summary>
        /// Toggles the connection: an open protocol, or a request with doConnect false, always
        /// disconnects. Otherwise it connects to portStr. If a file was loaded beforehand, the
        /// station is reset after a successful connect.
        /// </summary>
        private void ConnectionHandler(bool doConnect)
        {
            LOG.Info(":ConnectionHandler" + " " + "protocol.isOpen:" + myStation.protocol.IsOpen + ". " + "doConnect:" + doConnect);
            //already connected so disconnect
            if (myStation.protocol.IsOpen || !doConnect)
            {
                DisconnectStation();
            }
            else
            {
                if (doConnect)
                {
                    if (!ConnectStation())
                    {
                        return;
                    }

                    if (myStation.isFileLoaded)
                    {
                        myStation.ResetStation(false);
                    }
                }
            }
        }

        /// <summary>
        /// A null portStr returns false with no message. A name not starting with "COM", such as
        /// "N/A", shows a connection error and returns false. Otherwise the station's connect call
        /// runs and true is returned; the actual link state is reported later through the ping and
        /// setup-read events.
        /// </summary>
        public bool ConnectStation()
        {
            if (portStr == null)
                return false;
            if (portStr.StartsWith("COM"))
            {
                LOG.Debug("BeginPairing() on port: " + portStr);
                myStation.ConnectStation(portStr);
                LOG.Debug("End Pairing");
            }
            else
            {
                MessageBox.Show("HW device Power Analyzer not found. Please check wireless/cable connection from USB device to computer.","Connection error",MessageBoxButtons.OK);
                LOG.Debug(portStr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tears down the connection in a fixed order: polling stops, the UI and station status go
        /// to disconnected, and the File button is re-enabled through Invoke. The protocol is
        /// closed only if open, and the training flag is cleared. Exceptions are logged, not
        /// rethrown.
        /// </summary>
        private void DisconnectStation()
        {
            try
            {
                LOG.Info("DisconnectStation" + " " + "stationStatus:" + myStation.GetStatus);
                LOG.Debug("StopAskingSetup 3");
                this.tmrTigerMessageStopAskingSetup.Stop();
                SetUIDisonnected();
                SetMyStationStatus(false);
                myStation.isFileLoaded = false;
                mainForm.EnableOpenButton(true, true);
                if (myStation.protocol.IsOpen)
                {
                    myStation.protocol.CloseProtocol();

                }
                Station.IsTrainnigInProgress = false;
            }
            catch (Exception ex)
            {
                LOG.Warn(ex);
            }
        }
        /// <summary>
        /// Delegate used to re-invoke SetUIConnected on the UI thread.
        /// </summary>
        private delegate void _SetUIConnected();
        /// <summary>
        /// Shows the connected state and enables Read Memory. It hides the connect splash, disables
        /// deleting repetitions while a unit is attached, and shows portStr when it is not empty.
        /// </summary>
        public void SetUIConnected()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new _SetUIConnected(SetUIConnected), new Object[] { });
                return;
            }
            else
            {
                C_MSG_MC_ID = 1;
                lblStatusMicrocomputer.Text = C_MSG_MC[C_MSG_MC_ID];
                lblStatusMicrocomputer.BackColor = zelenaBg;

                lblReadMemory.Enabled = true;
                splashConnectForm.Hide();

                myStation.tsmiDeleteRep.Enabled = false;
                if (!string.IsNullOrEmpty(portStr))
                {
                    myStation.lblPort.Invoke((MethodInvoker)(() => myStation.lblPort.Text = portStr));
                }

            }
        }
        /// <summary>
        /// Delegate used to re-invoke SetUIDisonnected on the UI thread.
        /// </summary>
        private delegate void _SetUIDisonnected();
        /// <summary>
        /// Reverse of SetUIConnected: a red disconnected label, Read Memory off, a placeholder port
        /// text, and deleting repetitions allowed again.
        /// </summary>
        private void SetUIDisonnected()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new _SetUIDisonnected(SetUIDisonnected), new Object[] { });
                return;
            }
            else
            {
                C_MSG_MC_ID = 0;
                lblStatusMicrocomputer.Text = C_MSG_MC[C_MSG_MC_ID];
                lblStatusMicrocomputer.BackColor = cervenaBg;

                lblReadMemory.Enabled = false;

                myStation.lblPort.Text = "-----";

                myStation.tsmiDeleteRep.Enabled = true;
            }
        }

        private void HelpHandle()
        {
            System.Diagnostics.Process helpFile = new System.Diagnostics.Process();
            helpFile.EnableRaisingEvents = false;
            helpFile.StartInfo.FileName = Application.StartupPath + "\\help.pdf";
            helpFile.Start();
        }

        /// <summary>
        /// Both the Admin Center panel and its label open the same owned form.
        /// </summary>
        private void SettingsHandler()
        {
            adminCenterForm.ShowMe();
        }

        private void agpAdminCenter_Click(object sender, EventArgs e)
        {
            SettingsHandler();
        }

        private void lblAdminCenter_Click(object sender, EventArgs e)
        {
            SettingsHandler();
        }

        /// <summary>
        /// Disconnects only when the protocol is open, restores the screen-saver setting captured
        /// at startup, then closes and disposes the form.
        /// </summary>
        private void ExitHandler()
        {
            if (myStation.protocol.IsOpen)
                DisconnectStation();
            StationHelper.ScreenSaverRegKey = origScreenSaveSetting;
            Close();
            Dispose();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            ExitHandler();
        }



        /// <summary>
        /// Minimizes the window; it is not wired to a control in this form.
        /// </summary>
        private void lblMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void lblReadMemory_Click(object sender, EventArgs e)
        {
            OnReadMemory();
        }

        private void agpReadMemory_Click(object sender, EventArgs e)
        {
            OnReadMemory();
        }

        /// <summary>
        /// Gated on lblReadMemory.Enabled, which only SetUIConnected turns on. A click on the
        /// surrounding panel is therefore also ignored while no unit is connected.
        /// </summary>
        private void OnReadMemory()
        {
            if (lblReadMemory.Enabled)
            {
                readMemory = true;
                myStation.protocol.TigerBufferRepetionsCountRead();
            }
        }

        /// <summary>
        /// Stops setup polling so the timer cannot fire while the form is closing.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            LOG.Debug("StopAskingSetup 4");
            this.tmrTigerMessageStopAskingSetup.Stop();
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            OnHelpClick();
        }

        private void agpHelp_Click(object sender, EventArgs e)
        {
            OnHelpClick();
        }
        /// <summary>
        /// Starts an external browser process on the vendor site; any failure to start it is
        /// swallowed.
        /// </summary>
        private void OnHelpClick()
        {
            try
            {
                Process.Start("iexplore", "www.vendor.example");
            }
            catch { }
        }

        private void lblAbout_Click(object sender, EventArgs e)
        {
            OnAboutClick();
        }

        private void agpAbout_Click(object sender, EventArgs e)
        {
            OnAboutClick();
        }
        /// <summary>
        /// Shows a new About box modally each time.
        /// </summary>
        private void OnAboutClick()
        {
            peldadex.Forms.AboutBox aboutBox = new peldadex.Forms.AboutBox();
            aboutBox.ShowDialog();
        }

        /// <summary>
        /// Runs on the worker thread. Two WMI queries check every 2 seconds for Win32_USBHub
        /// instances being created or deleted, and both call RefreshUSB on a WMI thread. The
        /// endless sleep loop, each pass about 5.5 hours, keeps the worker method from returning.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            WqlEventQuery query;
            query = new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'");
            ManagementEventWatcher watcher = new ManagementEventWatcher(query);
            watcher.EventArrived += new EventArrivedEventHandler(DeviceInsertedEvent);
            watcher.Start();


            query = new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'");
            ManagementEventWatcher remWatcher = new ManagementEventWatcher(query);
            remWatcher.EventArrived += new EventArrivedEventHandler(DeviceRemovedEvent);
            remWatcher.Start();

            while (true)
            {
                Thread.Sleep(20000000);
            }
        }

        private void DeviceInsertedEvent(object sender, EventArrivedEventArgs e)
        {
            RefreshUSB();
        }

        private void DeviceRemovedEvent(object sender, EventArrivedEventArgs e)
        {
            RefreshUSB();
        }
        /// <summary>
        /// Counter for the synthetic repetitions added by the hidden bAddRep button; each click
        /// increments it.
        /// </summary>
        int orderNumberVirtual = 0;
        /// <summary>
        /// Builds one synthetic repetition and adds it to the station. Every index and time field
        /// is the counter value. Ten detail samples are built from one RawMessage over the byte
        /// array, and before each sample byte 3 is set to the counter and byte 4 to zero.
        /// </summary>
        private void AddRep_Click(object sender, EventArgs e)
        {
            orderNumberVirtual++;
            int iDx = orderNumberVirtual;
            int iPosition = orderNumberVirtual;
            int iTime = orderNumberVirtual;
            int iTimestamp = orderNumberVirtual;
            int iTimeFromRepLast = orderNumberVirtual;
            int iRestTimeFromLastRep = orderNumberVirtual;

            List<TigerExerciseDataDetailResponse> listUserSample = new List<TigerExerciseDataDetailResponse>();

            Byte[] x = { 0x23, 0x6, 0, 0, 0, 0, 0, 0x2A };
            RawMessage rm = new RawMessage(x);
            for (int j = 0; j < 10; j++)
            {
                x[4] = 0;
                x[3] = (Byte)orderNumberVirtual;
                TigerExerciseDataDetailResponse s = new TigerExerciseDataDetailResponse(rm);
                listUserSample.Add(s);

            }

            BufferRepetionsReadEventArgs args = new BufferRepetionsReadEventArgs(orderNumberVirtual
                    , iDx
                    , iPosition
                    , iTime
                    , iTimestamp
                    , iTimeFromRepLast
                    , iRestTimeFromLastRep
                    , iRestTimeFromLastRep
                    , iRestTimeFromLastRep
                    , listUserSample);

            myStation.AddRep(args, true);
        }

        /// <summary>
        /// Every resize runs a layout pass with isResized true, which only the complete style acts
        /// on.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            UpdateVisualStyle(true, false);
        }
        /// <summary>
        /// Sets the height of the combobox's selection field, which the ComboBox properties do not
        /// expose.
        /// </summary>
        private void SetComboBoxHeight(IntPtr comboBoxHandle, int comboBoxDesiredHeight)
        {
            SendMessage(comboBoxHandle, CB_SETITEMHEIGHT, -1, comboBoxDesiredHeight);
        }
        /// <summary>
        /// Lays out the top strip and the window for the current style. The graph margins are
        /// always refreshed first. Complete style chains VisStyle, File, Save, Report, Export,
        /// Admin Center, Read Memory and Refresh USB, then the USB label, the port combobox and the
        /// microcomputer status, with Help and About pinned to the right edge. Compact style keeps
        /// only VisStyle and Save before the combobox and locks the window size.
        /// </summary>
        public void UpdateVisualStyle(bool isResized, bool makeMeMax)
        {
            Stvorcovanie();
            // A resize relayouts only in the complete visual style. Other styles keep the size
            // fixed when they were chosen.
            if (isResized && myVisualStyle != EVisualStyle.CompleteVisualStyle)
            {

            }
            else
            {
                // System resize-border thickness, used to shrink the combobox height and pad the
                // compact window size.
                int resizeBorder = SystemInformation.VerticalResizeBorderThickness;

                // The strip height follows agpVisStyle, so every button gets that height; the
                // designer gives 28.
                menuHeight = agpVisStyle.Size.Height;
                if (myVisualStyle == EVisualStyle.CompleteVisualStyle)
                {
                    agpFile.Visible = true;
                    agpSave.Visible = true;
                    agpReport.Visible = true;
                    agpExport.Visible = true;
                    agpAdminCenter.Visible = true;
                    agpReadMemory.Visible = true;
                    agpHelp.Visible = true;
                    agpAbout.Visible = true;
                    agpRefreshUSB.Visible = true;
                    lblUSBStatus.Visible = true;

                    // The first button is placed against a zero-sized neighbour at the origin,
                    // which puts it at X=5, Y=0.
                    UpravAGPPodlaSuseda(menuHeight, ref agpVisStyle, new Size(0, 0), new Point(0, 0));
                    UpravAGPPodlaSuseda(menuHeight, ref agpFile, agpVisStyle.Size, agpVisStyle.Location);
                    UpravAGPPodlaSuseda(menuHeight, ref agpSave, agpFile.Size, agpFile.Location);
                    UpravAGPPodlaSuseda(menuHeight, ref agpReport, agpSave.Size, agpSave.Location);
                    UpravAGPPodlaSuseda(menuHeight, ref agpExport, agpReport.Size, agpReport.Location);


                    UpravAGPPodlaSuseda(menuHeight, ref agpAdminCenter, agpExport.Size, agpExport.Location);
                    UpravAGPPodlaSuseda(menuHeight, ref agpReadMemory, agpAdminCenter.Size, agpAdminCenter.Location);
                    UpravAGPPodlaSuseda(menuHeight, ref agpRefreshUSB, agpReadMemory.Size, agpReadMemory.Location);



                    lblUSBStatus.Location = LocationNeibr(agpRefreshUSB.Location, agpRefreshUSB.Size);
                    lblUSBStatus.AutoSize = false;
                    lblUSBStatus.Size = new Size(lblUSBStatus.Size.Width, menuHeight);
                    cmbComPort.Location = LocationNeibr(lblUSBStatus.Location, lblUSBStatus.Size);
                    // The selection field is the strip height minus the border; for example, 28
                    // minus a 4-pixel border gives 24.
                    SetComboBoxHeight(cmbComPort.Handle, menuHeight - resizeBorder);
                    cmbComPort.Refresh();

                    lblStatusMicrocomputer.Location = LocationNeibr(cmbComPort.Location, cmbComPort.Size);
                    lblStatusMicrocomputer.AutoSize = false;
                    lblStatusMicrocomputer.Size = new Size(lblStatusMicrocomputer.Size.Width, menuHeight);


                    agpHelp.Size = new Size(lblHelp.Size.Width, menuHeight);
                    lblHelp.Location = new Point(0, (agpHelp.Height / 2) - (lblHelp.Height / 2));
                    agpAbout.Size = new Size(lblAbout.Size.Width, menuHeight);
                    lblAbout.Location = new Point(0, (agpAbout.Height / 2) - (lblAbout.Height / 2));

                    // The top panel ends at the bottom of the strip; with every item at Y=0 and a
                    // height of 28 the splitter sits at 28.
                    splitContainer2.SplitterDistance = cmbComPort.Location.Y + menuHeight;

                    // About is placed buttonSpaceX from the right client edge and Help to its
                    // left, so both stay anchored when the width changes.
                    agpAbout.Location = new Point(ClientRectangle.Width - agpAbout.Size.Width - buttonSpaceX, lblStatusMicrocomputer.Location.Y);
                    agpHelp.Location = new Point(agpAbout.Location.X - agpHelp.Size.Width - buttonSpaceX, agpAbout.Location.Y);


                    FormBorderStyle = FormBorderStyle.Sizable;
                    MaximizeBox = true;

                    // Caps the window at the primary screen's working area; makeMeMax also sizes
                    // the window to that area.
                    MaximumSize = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Size;
                    if (makeMeMax)
                    {
                        Size = MaximumSize;
                    }
                    // Coming back from compact, the window is maximized again.
                    if (myVisualStyleLast == EVisualStyle.CompactVisualStyle)
                    {
                        WindowState = FormWindowState.Maximized;
                    }
                    myVisualStyleLast = EVisualStyle.CompleteVisualStyle;
                }
                if (myVisualStyle == EVisualStyle.CompactVisualStyle)
                {
                    agpFile.Visible = false;
                    agpSave.Visible = true;
                    agpReport.Visible = false;
                    agpExport.Visible = false;
                    agpAdminCenter.Visible = false;
                    agpReadMemory.Visible = false;
                    agpHelp.Visible = false;
                    agpAbout.Visible = false;
                    agpRefreshUSB.Visible = false;
                    lblUSBStatus.Visible = false;

                    UpravAGPPodlaSuseda(menuHeight, ref agpVisStyle, new Size(0, 0), new Point(0, 0));

                    UpravAGPPodlaSuseda(menuHeight, ref agpSave, agpVisStyle.Size, agpVisStyle.Location);
                    cmbComPort.Location = LocationNeibr(agpSave.Location, agpSave.Size);
                    SetComboBoxHeight(cmbComPort.Handle, menuHeight - resizeBorder);
                    cmbComPort.Refresh();

                    lblStatusMicrocomputer.Location = LocationNeibr(cmbComPort.Location, cmbComPort.Size);
                    lblStatusMicrocomputer.AutoSize = false;
                    int statusWidth = lblStatusMicrocomputer.Size.Width;
                    lblStatusMicrocomputer.AutoSize = false;
                    lblStatusMicrocomputer.Size = new Size(statusWidth, menuHeight);

                    agpHelp.Size = new Size(lblHelp.Size.Width, menuHeight);
                    lblHelp.Location = new Point(0, (agpHelp.Height / 2) - (lblHelp.Height / 2));
                    agpAbout.Size = new Size(lblAbout.Size.Width, menuHeight);
                    lblAbout.Location = new Point(0, (agpAbout.Height / 2) - (lblAbout.Height / 2));

                    splitContainer2.SplitterDistance = cmbComPort.Location.Y + menuHeight;

                    agpAbout.Location = new Point(ClientRectangle.Width - agpAbout.Size.Width - buttonSpaceX, lblStatusMicrocomputer.Location.Y);
                    agpHelp.Location = new Point(agpAbout.Location.X - agpHelp.Size.Width - buttonSpaceX, agpAbout.Location.Y);

                    // Compact mode removes the maximize box and leaves the maximized state so the
                    // size set below applies.
                    MaximizeBox = false;
                    if (WindowState == FormWindowState.Maximized)
                    {
                        WindowState = FormWindowState.Normal;
                    }
                    Rectangle screenRectangle = myStation.agpBasePanel.RectangleToScreen(new System.Drawing.Rectangle(0, 0, myStation.agpBasePanel.Width, myStation.agpBasePanel.Height));
                    // Width is the base panel's X plus its on-screen width plus three resize
                    // borders. Height is the caption, strip and graph top plus three borders.
                    // MaximumSize is then locked to that size.
                    Size = new System.Drawing.Size(myStation.agpBasePanel.Location.X + screenRectangle.Width + (3 * resizeBorder), SystemInformation.CaptionHeight + menuHeight + myStation.zgcOneGraph.Location.Y + (3 * resizeBorder));
                    MaximumSize = Size;
                    myVisualStyleLast = EVisualStyle.CompactVisualStyle;

                }
                // The station relayouts its own controls for the chosen style.
                if (myStation != null)
                {
                    myStation.UpdateVisualStyle();
                }
            }
        }



        private void agpRefreshUSB_Click(object sender, EventArgs e)
        {
            RefreshUSB();
        }
        private void lblRefreshUSB_Click(object sender, EventArgs e)
        {
            RefreshUSB();
        }

        /// <summary>
        /// Can run on a WMI thread, so the splash is shown and hidden through Invoke; FillPortCombo
        /// marshals itself. The cursor is restored after the rescan, and the combobox is rebuilt
        /// with a fresh port scan.
        /// </summary>
        private void RefreshUSB()
        {
            splashConnectForm.Invoke((MethodInvoker)(() => splashConnectForm.Show()));
            System.Windows.Forms.Cursor cursorTemp = System.Windows.Forms.Cursor.Current;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            FillPortCombo(true, true);
            Cursor.Current = cursorTemp;
            splashConnectForm.Invoke((MethodInvoker)(() => splashConnectForm.Hide()));
        }

        private void agpOpen_Click(object sender, EventArgs e)
        {
            OnOpenClick();
        }

        private void lblOpen_Click(object sender, EventArgs e)
        {
            OnOpenClick();
        }
        /// <summary>
        /// Clears the circuit-training flag and opens a training file from the data store path.
        /// </summary>
        private void OnOpenClick()
        {
            Station.isCircTrain = false;
            myStation.OpenFile(Config.C_DATA_STORE_PATH, false);
        }

        private void agpSave_Click(object sender, EventArgs e)
        {
            OnSaveClick();
        }

        private void lblSave_Click(object sender, EventArgs e)
        {
            OnSaveClick();
        }
        /// <summary>
        /// Saves the current training through the station with fixed flags.
        /// </summary>
        public void OnSaveClick()
        {
            myStation.SaveTraining(true, false, false, false);
        }

        private void agpReport_Click(object sender, EventArgs e)
        {
            OnReportClick();
        }

        private void lblReport_Click(object sender, EventArgs e)
        {
            OnReportClick();
        }

        /// <summary>
        /// The report is produced by the station.
        /// </summary>
        public void OnReportClick()
        {
            myStation.ExportReport();
        }

        private void lblExport_Click(object sender, EventArgs e)
        {
            OnExportCSVClick();
        }

        private void agpExport_Click(object sender, EventArgs e)
        {
            OnExportCSVClick();
        }
        /// <summary>
        /// CSV export is delegated to the station.
        /// </summary>
        public void OnExportCSVClick()
        {
            myStation.ExportCSVClick();
        }

        /// <summary>
        /// The label is disabled during the call to block repeated clicks. An open but unconnected
        /// protocol is torn down and its queue cleaned. Otherwise the connection is toggled: an
        /// open protocol disconnects and a closed one connects to portStr.
        /// </summary>
        private void LblStatusMicrocomputer_Click(object sender, EventArgs e)
        {
            lblStatusMicrocomputer.Enabled = false;
            LOG.Debug("LblStatusMicrocomputer_Click");
            splashConnectForm.Show();
            if (!myStation.protocol.IsConnected && myStation.protocol.IsOpen)
            {
                ConnectionHandler(false);
                myStation.protocol.CleanUpQeue();
            }
            else
                ConnectionHandler(true);
            splashConnectForm.Hide();
            lblStatusMicrocomputer.Enabled = true;
        }

        /// <summary>
        /// Relies on comPortInfoList and the combobox items being in the same order. An empty list
        /// or an out-of-range or negative index clears portStr.
        /// </summary>
        private void cmbComPort_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comPortInfoList.Count > 0 && cmbComPort.SelectedIndex >= 0 && cmbComPort.SelectedIndex < comPortInfoList.Count)
            {
                portStr = comPortInfoList[cmbComPort.SelectedIndex].COMName;
            }
            else
            {
                portStr = null;
            }
        }

        /// <summary>
        /// Replaces the localized status strings inside the message arrays and re-renders both
        /// status labels from their current indexes. It then relabels the strip buttons and
        /// forwards the language change to the station, the admin center and the competition form.
        /// </summary>
        public void UpdateLanguage()
        {
            C_MSG_USB[0] = Program.GetLngString(LanguageForm.USB_UNPLUGED_LINE);
            C_MSG_USB[1] = Program.GetLngString(LanguageForm.USB_PLUGGED_IN_LINE);
            C_MSG_MC[1] = Program.GetLngString(LanguageForm.MICROCOMPUTER_CONNECT_LINE);
            C_MSG_MC[0] = Program.GetLngString(LanguageForm.MICROCOMPUTER_DISCONNECT_LINE);
            lblUSBStatus.Text = C_MSG_USB[C_MSG_USB_ID];
            lblStatusMicrocomputer.Text = C_MSG_MC[C_MSG_MC_ID];

            lblFile.Text = Program.GetLngString(LanguageForm.FILE_LINE);
            lblSave.Text = Program.GetLngString(LanguageForm.SAVE_LINE);
            lblReport.Text = Program.GetLngString(LanguageForm.REPORT_LINE);
            lblExport.Text = Program.GetLngString(LanguageForm.EXPORT_CSV_LINE);
            lblAdminCenter.Text = Program.GetLngString(LanguageForm.ADMIN_CENTER_LINE);
            lblReadMemory.Text = Program.GetLngString(LanguageForm.READ_MEMORY_LINE);
            lblRefreshUSB.Text = Program.GetLngString(LanguageForm.REFRESH_USB_LINE);
            lblHelp.Text = Program.GetLngString(LanguageForm.HELP_LINE);
            lblAbout.Text = Program.GetLngString(LanguageForm.ABOUT_LINE);

            lVisStyle.Text = Program.GetLngString(LanguageForm.COMPACT_VIEW_LINE);

            myStation.UpdateLanguage();
            adminCenterForm.UpdateLanguage();
            competitionForm.UpdateLanguage();
        }

        //visuals--------------------------------------------------
        private void lVisStyle_Click(object sender, System.EventArgs e)
        {
            ChangeMyVisStyle();
        }

        private void agpVisStyle_Click(object sender, System.EventArgs e)
        {
            ChangeMyVisStyle();
        }

        /// <summary>
        /// Flips between compact and complete, with a label naming the style a click would switch
        /// to. The graphs form is hidden when entering compact, then the layout runs with isResized
        /// false so it always applies.
        /// </summary>
        public void ChangeMyVisStyle()
        {
            if (myVisualStyle == EVisualStyle.CompactVisualStyle)
            {
                myVisualStyle = EVisualStyle.CompleteVisualStyle;
                lVisStyle.Text = Program.GetLngString(LanguageForm.COMPACT_VIEW_LINE);
            }
            else
            {
                myVisualStyle = EVisualStyle.CompactVisualStyle;
                graphsForm.Visible = false;
                lVisStyle.Text = Program.GetLngString(LanguageForm.VIEW_ALL_LINE);
            }
            UpdateVisualStyle(false, false);
        }



        private void lVisStyle_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lVisStyle, agpVisStyle);
        }
        private void lVisStyle_MouseHover(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lVisStyle, agpVisStyle);
        }
        private void lVisStyle_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveButton(lVisStyle, agpVisStyle);
        }

        private void lblFile_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblFile, agpFile);
        }

        private void lblFile_MouseHover(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblFile, agpFile);
        }

        private void lblFile_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveButton(lblFile, agpFile);
        }

        /// <summary>
        /// Hover look: only enabled labels turn yellow and give their panel a 3D border, so
        /// disabled buttons give no hover feedback.
        /// </summary>
        private void MouseEnterHoverButton(Label myLabel, AlphaGradientPanel myAGP)
        {
            if (myLabel.Enabled)
            {
                myLabel.BackColor = System.Drawing.Color.Yellow;
                myAGP.BorderStyle = BorderStyle.Fixed3D;
            }
        }
        /// <summary>
        /// Restores the normal yellow (255, 201, 14) that the designer gives the strip labels, and
        /// removes the border; disabled labels are left as they are.
        /// </summary>
        private void MouseLeaveButton(Label myLabel, AlphaGradientPanel myAGP)
        {
            if (myLabel.Enabled)
            {
                myLabel.BackColor = System.Drawing.Color.FromArgb(255, 201, 14);
                myAGP.BorderStyle = BorderStyle.None;
            }
        }

        private void lblSave_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblSave, agpSave);
        }

        private void lblSave_MouseHover(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblSave, agpSave);
        }

        private void lblSave_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveButton(lblSave, agpSave);
        }

        private void lblReport_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblReport, agpReport);
        }

        private void lblReport_MouseHover(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblReport, agpReport);
        }

        private void lblReport_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveButton(lblReport, agpReport);
        }

        private void lblExport_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblExport, agpExport);
        }

        private void lblExport_MouseHover(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblExport, agpExport);
        }

        private void lblExport_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveButton(lblExport, agpExport);
        }

        private void lblAdminCenter_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblAdminCenter, agpAdminCenter);
        }

        private void lblAdminCenter_MouseHover(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblAdminCenter, agpAdminCenter);
        }

        private void lblAdminCenter_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveButton(lblAdminCenter, agpAdminCenter);
        }

        private void lblReadMemory_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblReadMemory, agpReadMemory);
        }

        private void lblReadMemory_MouseHover(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblReadMemory, agpReadMemory);
        }
        private void lblReadMemory_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveButton(lblReadMemory, agpReadMemory);
        }

        private void lblRefreshUSB_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblRefreshUSB, agpRefreshUSB);
        }

        private void lblRefreshUSB_MouseHover(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblRefreshUSB, agpRefreshUSB);
        }
        private void lblRefreshUSB_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveButton(lblRefreshUSB, agpRefreshUSB);
        }

        /// <summary>
        /// The status label has no surrounding panel, so the hover border goes on the label itself.
        /// </summary>
        private void lblStatusMicrocomputer_MouseHover(object sender, EventArgs e)
        {
            lblStatusMicrocomputer.BorderStyle = BorderStyle.Fixed3D;
        }

        private void lblStatusMicrocomputer_MouseLeave(object sender, EventArgs e)
        {
            // Under Mono a new border rebuilds the label's window, which raises a leave while the pointer is still on it.
            if (lblStatusMicrocomputer.ClientRectangle.Contains(lblStatusMicrocomputer.PointToClient(Control.MousePosition))) return;
            lblStatusMicrocomputer.BorderStyle = BorderStyle.None;
        }

        private void lblHelp_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblHelp, agpHelp);
        }

        private void lblHelp_MouseHover(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblHelp, agpHelp);
        }

        private void lblHelp_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveButton(lblHelp, agpHelp);
        }

        private void lblAbout_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblAbout, agpAbout);
        }

        private void lblAbout_MouseHover(object sender, EventArgs e)
        {
            MouseEnterHoverButton(lblAbout, agpAbout);
        }

        private void lblAbout_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveButton(lblAbout, agpAbout);
        }
        //end hovers
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            Stvorcovanie();
        }

        private void FormMain_ResizeEnd(object sender, EventArgs e)
        {
            Stvorcovanie();
        }
        /// <summary>
        /// Fixes the station graph's outer margins at 10 on all sides, then 50 on top and 20 at the
        /// bottom, and repaints. SizeChanged can fire while InitializeComponent applies the
        /// maximized state, before the station exists, which is why it checks for null.
        /// </summary>
        private void Stvorcovanie()
        {
            if (myStation != null)
            {
                myStation.zgcOneGraph.MasterPane.Margin.All = 10;
                myStation.zgcOneGraph.MasterPane.Margin.Top = 50;
                myStation.zgcOneGraph.MasterPane.Margin.Bottom = 20;
                myStation.zgcOneGraph.Invalidate();
            }
        }
    }
}
