namespace peldadex
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip miniToolStrip;
        private BlueActivity.Controls.ColorWithAlpha colorCierna1;
        private BlueActivity.Controls.ColorWithAlpha colorCierna2;

        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha3;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha4;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha5;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha6;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha7;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha8;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha9;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha10;
        private BlueActivity.Controls.ColorWithAlpha colorModra1;
        private BlueActivity.Controls.ColorWithAlpha colorModra2;
        private BlueActivity.Controls.ColorWithAlpha colorCervena1;
        private BlueActivity.Controls.ColorWithAlpha colorCervena2;
        private BlueActivity.Controls.ColorWithAlpha colorZelena1;
        private BlueActivity.Controls.ColorWithAlpha colorZelena2;
        private BlueActivity.Controls.ColorWithAlpha colorZlta1;
        private BlueActivity.Controls.ColorWithAlpha colorZlta2;
        private BlueActivity.Controls.AlphaGradientPanel agpHelp;

        private System.Windows.Forms.Label lblHelp;
        private BlueActivity.Controls.AlphaGradientPanel agpAdminCenter;
        private System.Windows.Forms.Label lblAdminCenter;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Button btnExit;


        private BlueActivity.Controls.AlphaGradientPanel agpAbout;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha11;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha12;
        private System.Windows.Forms.Label lblAbout;

        private BlueActivity.Controls.AlphaGradientPanel agpReadMemory;
        private System.Windows.Forms.Label lblReadMemory;

        private System.Windows.Forms.ComboBox cmbComPort;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.cmbComPort = new System.Windows.Forms.ComboBox();
            this.lblUSBStatus = new System.Windows.Forms.Label();
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.colorCierna1 = new BlueActivity.Controls.ColorWithAlpha();
            this.agpControlPanel = new BlueActivity.Controls.AlphaGradientPanel();
            this.colorCierna2 = new BlueActivity.Controls.ColorWithAlpha();
            this.agpVisStyle = new BlueActivity.Controls.AlphaGradientPanel();
            this.colorWithAlpha3 = new BlueActivity.Controls.ColorWithAlpha();
            this.agpAdminCenter = new BlueActivity.Controls.AlphaGradientPanel();
            this.colorWithAlpha4 = new BlueActivity.Controls.ColorWithAlpha();
            this.lblAdminCenter = new System.Windows.Forms.Label();
            this.lVisStyle = new System.Windows.Forms.Label();
            this.agpExport = new BlueActivity.Controls.AlphaGradientPanel();
            this.lblExport = new System.Windows.Forms.Label();
            this.agpRefreshUSB = new BlueActivity.Controls.AlphaGradientPanel();
            this.lblRefreshUSB = new System.Windows.Forms.Label();
            this.lblStatusMicrocomputer = new System.Windows.Forms.Label();
            this.agpFile = new BlueActivity.Controls.AlphaGradientPanel();
            this.lblFile = new System.Windows.Forms.Label();
            this.agpReport = new BlueActivity.Controls.AlphaGradientPanel();
            this.lblReport = new System.Windows.Forms.Label();
            this.agpSave = new BlueActivity.Controls.AlphaGradientPanel();
            this.lblSave = new System.Windows.Forms.Label();
            this.bAddRep = new System.Windows.Forms.Button();
            this.agpAbout = new BlueActivity.Controls.AlphaGradientPanel();
            this.lblAbout = new System.Windows.Forms.Label();
            this.agpReadMemory = new BlueActivity.Controls.AlphaGradientPanel();
            this.lblReadMemory = new System.Windows.Forms.Label();
            this.agpHelp = new BlueActivity.Controls.AlphaGradientPanel();
            this.lblHelp = new System.Windows.Forms.Label();
            this.alphaGradientPanel1 = new BlueActivity.Controls.AlphaGradientPanel();
            this.colorWithAlpha7 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorWithAlpha8 = new BlueActivity.Controls.ColorWithAlpha();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.colorWithAlpha5 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorWithAlpha6 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorWithAlpha11 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorWithAlpha12 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorWithAlpha9 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorWithAlpha10 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorModra1 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorModra2 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorCervena1 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorCervena2 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorZelena1 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorZelena2 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorZlta1 = new BlueActivity.Controls.ColorWithAlpha();
            this.colorZlta2 = new BlueActivity.Controls.ColorWithAlpha();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.timerPlus1 = new peldadex.Classes.TimerPlus();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timerPlus2 = new peldadex.Classes.TimerPlus();
            this.colorWithAlpha1 = new BlueActivity.Controls.ColorWithAlpha();
            this.agpControlPanel.SuspendLayout();
            this.agpVisStyle.SuspendLayout();
            this.agpAdminCenter.SuspendLayout();
            this.agpExport.SuspendLayout();
            this.agpRefreshUSB.SuspendLayout();
            this.agpFile.SuspendLayout();
            this.agpReport.SuspendLayout();
            this.agpSave.SuspendLayout();
            this.agpAbout.SuspendLayout();
            this.agpReadMemory.SuspendLayout();
            this.agpHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerPlus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerPlus2)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbComPort
            // 
            this.cmbComPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbComPort.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.cmbComPort.FormattingEnabled = true;
            this.cmbComPort.ItemHeight = 15;
            this.cmbComPort.Location = new System.Drawing.Point(875, 6);
            this.cmbComPort.Margin = new System.Windows.Forms.Padding(2);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new System.Drawing.Size(117, 23);
            this.cmbComPort.TabIndex = 178;
            this.cmbComPort.SelectedValueChanged += new System.EventHandler(this.cmbComPort_SelectedValueChanged);
            // 
            // lblUSBStatus
            // 
            this.lblUSBStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(49)))), ((int)(((byte)(92)))));
            this.lblUSBStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUSBStatus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUSBStatus.ForeColor = System.Drawing.Color.White;
            this.lblUSBStatus.Location = new System.Drawing.Point(757, 6);
            this.lblUSBStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUSBStatus.Name = "lblUSBStatus";
            this.lblUSBStatus.Size = new System.Drawing.Size(114, 24);
            this.lblUSBStatus.TabIndex = 24;
            this.lblUSBStatus.Text = " USB UNPLUGED  ";
            this.lblUSBStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.miniToolStrip.Location = new System.Drawing.Point(1, 155);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(433, 40);
            this.miniToolStrip.Stretch = true;
            this.miniToolStrip.TabIndex = 15;
            this.miniToolStrip.Visible = false;
            // 
            // colorCierna1
            // 
            this.colorCierna1.Alpha = ((byte)(255));
            this.colorCierna1.Color = System.Drawing.Color.Black;
            this.colorCierna1.Parent = this.alphaGradientPanel1;
            // 
            // agpControlPanel
            // 
            this.agpControlPanel.BackColor = System.Drawing.Color.Transparent;
            this.agpControlPanel.Border = false;
            this.agpControlPanel.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpControlPanel.Colors.Add(this.colorCierna1);
            this.agpControlPanel.Colors.Add(this.colorCierna2);
            this.agpControlPanel.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpControlPanel.Controls.Add(this.agpVisStyle);
            this.agpControlPanel.Controls.Add(this.agpExport);
            this.agpControlPanel.Controls.Add(this.agpRefreshUSB);
            this.agpControlPanel.Controls.Add(this.lblStatusMicrocomputer);
            this.agpControlPanel.Controls.Add(this.lblUSBStatus);
            this.agpControlPanel.Controls.Add(this.cmbComPort);
            this.agpControlPanel.Controls.Add(this.agpFile);
            this.agpControlPanel.Controls.Add(this.agpReport);
            this.agpControlPanel.Controls.Add(this.agpSave);
            this.agpControlPanel.Controls.Add(this.bAddRep);
            this.agpControlPanel.Controls.Add(this.agpAbout);
            this.agpControlPanel.Controls.Add(this.agpReadMemory);
            this.agpControlPanel.Controls.Add(this.agpAdminCenter);
            this.agpControlPanel.Controls.Add(this.agpHelp);
            this.agpControlPanel.CornerRadius = 20;
            this.agpControlPanel.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agpControlPanel.Gradient = true;
            this.agpControlPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpControlPanel.GradientOffset = 1F;
            this.agpControlPanel.GradientSize = new System.Drawing.Size(0, 0);
            this.agpControlPanel.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpControlPanel.Grayscale = false;
            this.agpControlPanel.Image = null;
            this.agpControlPanel.ImageAlpha = ((byte)(75));
            this.agpControlPanel.ImagePadding = new System.Windows.Forms.Padding(5);
            this.agpControlPanel.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Center | BlueActivity.Controls.ImagePosition.Fill)));
            this.agpControlPanel.ImageSize = new System.Drawing.Size(48, 48);
            this.agpControlPanel.Location = new System.Drawing.Point(0, 0);
            this.agpControlPanel.Margin = new System.Windows.Forms.Padding(2);
            this.agpControlPanel.Name = "agpControlPanel";
            this.agpControlPanel.Rounded = false;
            this.agpControlPanel.Size = new System.Drawing.Size(1522, 59);
            this.agpControlPanel.TabIndex = 181;
            // 
            // colorCierna2
            // 
            this.colorCierna2.Alpha = ((byte)(255));
            this.colorCierna2.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.colorCierna2.Parent = this.alphaGradientPanel1;
            // 
            // agpVisStyle
            // 
            this.agpVisStyle.AutoSize = true;
            this.agpVisStyle.BackColor = System.Drawing.Color.Transparent;
            this.agpVisStyle.Border = false;
            this.agpVisStyle.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpVisStyle.Colors.Add(this.colorWithAlpha3);
            this.agpVisStyle.Colors.Add(this.colorWithAlpha4);
            this.agpVisStyle.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpVisStyle.Controls.Add(this.lVisStyle);
            this.agpVisStyle.CornerRadius = 20;
            this.agpVisStyle.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpVisStyle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.agpVisStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.agpVisStyle.Gradient = true;
            this.agpVisStyle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpVisStyle.GradientOffset = 1F;
            this.agpVisStyle.GradientSize = new System.Drawing.Size(0, 0);
            this.agpVisStyle.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpVisStyle.Grayscale = false;
            this.agpVisStyle.Image = null;
            this.agpVisStyle.ImageAlpha = ((byte)(75));
            this.agpVisStyle.ImagePadding = new System.Windows.Forms.Padding(5);
            this.agpVisStyle.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Right | BlueActivity.Controls.ImagePosition.None)));
            this.agpVisStyle.ImageSize = new System.Drawing.Size(48, 48);
            this.agpVisStyle.Location = new System.Drawing.Point(4, 6);
            this.agpVisStyle.Margin = new System.Windows.Forms.Padding(2);
            this.agpVisStyle.Name = "agpVisStyle";
            this.agpVisStyle.Rounded = false;
            this.agpVisStyle.Size = new System.Drawing.Size(169, 28);
            this.agpVisStyle.TabIndex = 182;
            this.agpVisStyle.Click += new System.EventHandler(this.agpVisStyle_Click);
            // 
            // colorWithAlpha3
            // 
            this.colorWithAlpha3.Alpha = ((byte)(255));
            this.colorWithAlpha3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.colorWithAlpha3.Parent = this.agpHelp;
            // 
            // agpAdminCenter
            // 
            this.agpAdminCenter.AutoSize = true;
            this.agpAdminCenter.BackColor = System.Drawing.Color.Transparent;
            this.agpAdminCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.agpAdminCenter.Border = false;
            this.agpAdminCenter.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpAdminCenter.Colors.Add(this.colorWithAlpha3);
            this.agpAdminCenter.Colors.Add(this.colorWithAlpha4);
            this.agpAdminCenter.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpAdminCenter.Controls.Add(this.lblAdminCenter);
            this.agpAdminCenter.CornerRadius = 20;
            this.agpAdminCenter.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpAdminCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.agpAdminCenter.Gradient = true;
            this.agpAdminCenter.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpAdminCenter.GradientOffset = 1F;
            this.agpAdminCenter.GradientSize = new System.Drawing.Size(0, 0);
            this.agpAdminCenter.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpAdminCenter.Grayscale = false;
            this.agpAdminCenter.Image = null;
            this.agpAdminCenter.ImageAlpha = ((byte)(255));
            this.agpAdminCenter.ImagePadding = new System.Windows.Forms.Padding(0);
            this.agpAdminCenter.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Left | BlueActivity.Controls.ImagePosition.None)));
            this.agpAdminCenter.ImageSize = new System.Drawing.Size(25, 25);
            this.agpAdminCenter.Location = new System.Drawing.Point(441, 6);
            this.agpAdminCenter.Margin = new System.Windows.Forms.Padding(2);
            this.agpAdminCenter.Name = "agpAdminCenter";
            this.agpAdminCenter.Rounded = false;
            this.agpAdminCenter.Size = new System.Drawing.Size(115, 24);
            this.agpAdminCenter.TabIndex = 31;
            this.agpAdminCenter.Click += new System.EventHandler(this.agpAdminCenter_Click);
            // 
            // colorWithAlpha4
            // 
            this.colorWithAlpha4.Alpha = ((byte)(255));
            this.colorWithAlpha4.Color = System.Drawing.Color.Gray;
            this.colorWithAlpha4.Parent = this.agpHelp;
            // 
            // lblAdminCenter
            // 
            this.lblAdminCenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
            this.lblAdminCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdminCenter.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAdminCenter.ForeColor = System.Drawing.Color.Black;
            this.lblAdminCenter.Location = new System.Drawing.Point(0, 0);
            this.lblAdminCenter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAdminCenter.Name = "lblAdminCenter";
            this.lblAdminCenter.Size = new System.Drawing.Size(115, 24);
            this.lblAdminCenter.TabIndex = 0;
            this.lblAdminCenter.Text = "ADMIN CENTER";
            this.lblAdminCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAdminCenter.Click += new System.EventHandler(this.lblAdminCenter_Click);
            this.lblAdminCenter.MouseEnter += new System.EventHandler(this.lblAdminCenter_MouseEnter);
            this.lblAdminCenter.MouseLeave += new System.EventHandler(this.lblAdminCenter_MouseLeave);
            this.lblAdminCenter.MouseHover += new System.EventHandler(this.lblAdminCenter_MouseHover);
            // 
            // lVisStyle
            // 
            this.lVisStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
            this.lVisStyle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lVisStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lVisStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lVisStyle.ForeColor = System.Drawing.Color.Black;
            this.lVisStyle.Location = new System.Drawing.Point(0, 0);
            this.lVisStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lVisStyle.Name = "lVisStyle";
            this.lVisStyle.Size = new System.Drawing.Size(169, 28);
            this.lVisStyle.TabIndex = 170;
            this.lVisStyle.Text = "Kompaktne zobrazenie";
            this.lVisStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lVisStyle.Click += new System.EventHandler(this.lVisStyle_Click);
            this.lVisStyle.MouseEnter += new System.EventHandler(this.lVisStyle_MouseEnter);
            this.lVisStyle.MouseLeave += new System.EventHandler(this.lVisStyle_MouseLeave);
            this.lVisStyle.MouseHover += new System.EventHandler(this.lVisStyle_MouseHover);
            // 
            // agpExport
            // 
            this.agpExport.AutoSize = true;
            this.agpExport.BackColor = System.Drawing.Color.Transparent;
            this.agpExport.Border = false;
            this.agpExport.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpExport.Colors.Add(this.colorWithAlpha3);
            this.agpExport.Colors.Add(this.colorWithAlpha4);
            this.agpExport.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpExport.Controls.Add(this.lblExport);
            this.agpExport.CornerRadius = 20;
            this.agpExport.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpExport.Enabled = false;
            this.agpExport.Gradient = true;
            this.agpExport.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpExport.GradientOffset = 1F;
            this.agpExport.GradientSize = new System.Drawing.Size(0, 0);
            this.agpExport.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpExport.Grayscale = false;
            this.agpExport.Image = null;
            this.agpExport.ImageAlpha = ((byte)(75));
            this.agpExport.ImagePadding = new System.Windows.Forms.Padding(5);
            this.agpExport.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Center | BlueActivity.Controls.ImagePosition.Fill)));
            this.agpExport.ImageSize = new System.Drawing.Size(48, 48);
            this.agpExport.Location = new System.Drawing.Point(347, 6);
            this.agpExport.Margin = new System.Windows.Forms.Padding(2);
            this.agpExport.Name = "agpExport";
            this.agpExport.Rounded = false;
            this.agpExport.Size = new System.Drawing.Size(89, 24);
            this.agpExport.TabIndex = 191;
            this.agpExport.Click += new System.EventHandler(this.agpExport_Click);
            // 
            // lblExport
            // 
            this.lblExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
            this.lblExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExport.Enabled = false;
            this.lblExport.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExport.ForeColor = System.Drawing.Color.Black;
            this.lblExport.Location = new System.Drawing.Point(0, 0);
            this.lblExport.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(89, 24);
            this.lblExport.TabIndex = 190;
            this.lblExport.Text = "EXPORT CSV";
            this.lblExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExport.Click += new System.EventHandler(this.lblExport_Click);
            this.lblExport.MouseEnter += new System.EventHandler(this.lblExport_MouseEnter);
            this.lblExport.MouseLeave += new System.EventHandler(this.lblExport_MouseLeave);
            this.lblExport.MouseHover += new System.EventHandler(this.lblExport_MouseHover);
            // 
            // agpRefreshUSB
            // 
            this.agpRefreshUSB.AutoSize = true;
            this.agpRefreshUSB.BackColor = System.Drawing.Color.Transparent;
            this.agpRefreshUSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.agpRefreshUSB.Border = false;
            this.agpRefreshUSB.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpRefreshUSB.Colors.Add(this.colorWithAlpha3);
            this.agpRefreshUSB.Colors.Add(this.colorWithAlpha4);
            this.agpRefreshUSB.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpRefreshUSB.Controls.Add(this.lblRefreshUSB);
            this.agpRefreshUSB.CornerRadius = 20;
            this.agpRefreshUSB.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpRefreshUSB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.agpRefreshUSB.Gradient = true;
            this.agpRefreshUSB.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpRefreshUSB.GradientOffset = 1F;
            this.agpRefreshUSB.GradientSize = new System.Drawing.Size(0, 0);
            this.agpRefreshUSB.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpRefreshUSB.Grayscale = false;
            this.agpRefreshUSB.Image = null;
            this.agpRefreshUSB.ImageAlpha = ((byte)(255));
            this.agpRefreshUSB.ImagePadding = new System.Windows.Forms.Padding(0);
            this.agpRefreshUSB.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Left | BlueActivity.Controls.ImagePosition.None)));
            this.agpRefreshUSB.ImageSize = new System.Drawing.Size(25, 25);
            this.agpRefreshUSB.Location = new System.Drawing.Point(667, 6);
            this.agpRefreshUSB.Margin = new System.Windows.Forms.Padding(2);
            this.agpRefreshUSB.Name = "agpRefreshUSB";
            this.agpRefreshUSB.Rounded = false;
            this.agpRefreshUSB.Size = new System.Drawing.Size(85, 24);
            this.agpRefreshUSB.TabIndex = 31;
            this.agpRefreshUSB.Click += new System.EventHandler(this.agpRefreshUSB_Click);
            // 
            // lblRefreshUSB
            // 
            this.lblRefreshUSB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
            this.lblRefreshUSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRefreshUSB.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRefreshUSB.ForeColor = System.Drawing.Color.Black;
            this.lblRefreshUSB.Location = new System.Drawing.Point(0, 0);
            this.lblRefreshUSB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRefreshUSB.Name = "lblRefreshUSB";
            this.lblRefreshUSB.Size = new System.Drawing.Size(85, 24);
            this.lblRefreshUSB.TabIndex = 0;
            this.lblRefreshUSB.Text = "REFRESH USB";
            this.lblRefreshUSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRefreshUSB.Click += new System.EventHandler(this.lblRefreshUSB_Click);
            this.lblRefreshUSB.MouseEnter += new System.EventHandler(this.lblRefreshUSB_MouseEnter);
            this.lblRefreshUSB.MouseLeave += new System.EventHandler(this.lblRefreshUSB_MouseLeave);
            this.lblRefreshUSB.MouseHover += new System.EventHandler(this.lblRefreshUSB_MouseHover);
            // 
            // lblStatusMicrocomputer
            // 
            this.lblStatusMicrocomputer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblStatusMicrocomputer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStatusMicrocomputer.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatusMicrocomputer.ForeColor = System.Drawing.Color.White;
            this.lblStatusMicrocomputer.Location = new System.Drawing.Point(1021, 6);
            this.lblStatusMicrocomputer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatusMicrocomputer.Name = "lblStatusMicrocomputer";
            this.lblStatusMicrocomputer.Size = new System.Drawing.Size(196, 24);
            this.lblStatusMicrocomputer.TabIndex = 180;
            this.lblStatusMicrocomputer.Text = "MICROCOMPUTER DISCONNECT";
            this.lblStatusMicrocomputer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatusMicrocomputer.Click += new System.EventHandler(this.LblStatusMicrocomputer_Click);
            this.lblStatusMicrocomputer.MouseLeave += new System.EventHandler(this.lblStatusMicrocomputer_MouseLeave);
            this.lblStatusMicrocomputer.MouseHover += new System.EventHandler(this.lblStatusMicrocomputer_MouseHover);
            // 
            // agpFile
            // 
            this.agpFile.AutoSize = true;
            this.agpFile.BackColor = System.Drawing.Color.Transparent;
            this.agpFile.Border = false;
            this.agpFile.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpFile.Colors.Add(this.colorWithAlpha3);
            this.agpFile.Colors.Add(this.colorWithAlpha4);
            this.agpFile.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpFile.Controls.Add(this.lblFile);
            this.agpFile.CornerRadius = 20;
            this.agpFile.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.agpFile.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.agpFile.Gradient = true;
            this.agpFile.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpFile.GradientOffset = 1F;
            this.agpFile.GradientSize = new System.Drawing.Size(0, 0);
            this.agpFile.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpFile.Grayscale = false;
            this.agpFile.Image = null;
            this.agpFile.ImageAlpha = ((byte)(75));
            this.agpFile.ImagePadding = new System.Windows.Forms.Padding(5);
            this.agpFile.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Right | BlueActivity.Controls.ImagePosition.None)));
            this.agpFile.ImageSize = new System.Drawing.Size(48, 48);
            this.agpFile.Location = new System.Drawing.Point(176, 6);
            this.agpFile.Margin = new System.Windows.Forms.Padding(2);
            this.agpFile.Name = "agpFile";
            this.agpFile.Rounded = false;
            this.agpFile.Size = new System.Drawing.Size(38, 24);
            this.agpFile.TabIndex = 181;
            this.agpFile.Click += new System.EventHandler(this.agpOpen_Click);
            // 
            // lblFile
            // 
            this.lblFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
            this.lblFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFile.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFile.ForeColor = System.Drawing.Color.Black;
            this.lblFile.Location = new System.Drawing.Point(0, 0);
            this.lblFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(38, 24);
            this.lblFile.TabIndex = 170;
            this.lblFile.Text = "FILE";
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFile.Click += new System.EventHandler(this.lblOpen_Click);
            this.lblFile.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
            this.lblFile.MouseLeave += new System.EventHandler(this.lblFile_MouseLeave);
            this.lblFile.MouseHover += new System.EventHandler(this.lblFile_MouseHover);
            // 
            // agpReport
            // 
            this.agpReport.AutoSize = true;
            this.agpReport.BackColor = System.Drawing.Color.Transparent;
            this.agpReport.Border = false;
            this.agpReport.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpReport.Colors.Add(this.colorWithAlpha3);
            this.agpReport.Colors.Add(this.colorWithAlpha4);
            this.agpReport.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpReport.Controls.Add(this.lblReport);
            this.agpReport.CornerRadius = 20;
            this.agpReport.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpReport.Enabled = false;
            this.agpReport.Gradient = true;
            this.agpReport.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpReport.GradientOffset = 1F;
            this.agpReport.GradientSize = new System.Drawing.Size(0, 0);
            this.agpReport.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpReport.Grayscale = false;
            this.agpReport.Image = null;
            this.agpReport.ImageAlpha = ((byte)(75));
            this.agpReport.ImagePadding = new System.Windows.Forms.Padding(5);
            this.agpReport.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Center | BlueActivity.Controls.ImagePosition.Fill)));
            this.agpReport.ImageSize = new System.Drawing.Size(48, 48);
            this.agpReport.Location = new System.Drawing.Point(286, 6);
            this.agpReport.Margin = new System.Windows.Forms.Padding(2);
            this.agpReport.Name = "agpReport";
            this.agpReport.Rounded = false;
            this.agpReport.Size = new System.Drawing.Size(56, 24);
            this.agpReport.TabIndex = 2;
            this.agpReport.Click += new System.EventHandler(this.agpReport_Click);
            // 
            // lblReport
            // 
            this.lblReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
            this.lblReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReport.Enabled = false;
            this.lblReport.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblReport.ForeColor = System.Drawing.Color.Black;
            this.lblReport.Location = new System.Drawing.Point(0, 0);
            this.lblReport.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(56, 24);
            this.lblReport.TabIndex = 190;
            this.lblReport.Text = "REPORT";
            this.lblReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReport.Click += new System.EventHandler(this.lblReport_Click);
            this.lblReport.MouseEnter += new System.EventHandler(this.lblReport_MouseEnter);
            this.lblReport.MouseLeave += new System.EventHandler(this.lblReport_MouseLeave);
            this.lblReport.MouseHover += new System.EventHandler(this.lblReport_MouseHover);
            // 
            // agpSave
            // 
            this.agpSave.AutoSize = true;
            this.agpSave.BackColor = System.Drawing.Color.Transparent;
            this.agpSave.Border = false;
            this.agpSave.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpSave.Colors.Add(this.colorWithAlpha3);
            this.agpSave.Colors.Add(this.colorWithAlpha4);
            this.agpSave.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpSave.Controls.Add(this.lblSave);
            this.agpSave.CornerRadius = 20;
            this.agpSave.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpSave.Enabled = false;
            this.agpSave.Gradient = true;
            this.agpSave.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpSave.GradientOffset = 1F;
            this.agpSave.GradientSize = new System.Drawing.Size(0, 0);
            this.agpSave.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpSave.Grayscale = false;
            this.agpSave.Image = null;
            this.agpSave.ImageAlpha = ((byte)(75));
            this.agpSave.ImagePadding = new System.Windows.Forms.Padding(5);
            this.agpSave.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Center | BlueActivity.Controls.ImagePosition.Fill)));
            this.agpSave.ImageSize = new System.Drawing.Size(48, 48);
            this.agpSave.Location = new System.Drawing.Point(218, 6);
            this.agpSave.Margin = new System.Windows.Forms.Padding(2);
            this.agpSave.Name = "agpSave";
            this.agpSave.Rounded = false;
            this.agpSave.Size = new System.Drawing.Size(64, 24);
            this.agpSave.TabIndex = 1;
            this.agpSave.Click += new System.EventHandler(this.agpSave_Click);
            // 
            // lblSave
            // 
            this.lblSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSave.Enabled = false;
            this.lblSave.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSave.ForeColor = System.Drawing.Color.Black;
            this.lblSave.Location = new System.Drawing.Point(0, 0);
            this.lblSave.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(64, 24);
            this.lblSave.TabIndex = 180;
            this.lblSave.Text = "SAVE";
            this.lblSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSave.Click += new System.EventHandler(this.lblSave_Click);
            this.lblSave.MouseEnter += new System.EventHandler(this.lblSave_MouseEnter);
            this.lblSave.MouseLeave += new System.EventHandler(this.lblSave_MouseLeave);
            this.lblSave.MouseHover += new System.EventHandler(this.lblSave_MouseHover);
            // 
            // bAddRep
            // 
            this.bAddRep.Location = new System.Drawing.Point(1736, 51);
            this.bAddRep.Margin = new System.Windows.Forms.Padding(2);
            this.bAddRep.Name = "bAddRep";
            this.bAddRep.Size = new System.Drawing.Size(69, 35);
            this.bAddRep.TabIndex = 3;
            this.bAddRep.Text = "bAddRep";
            this.bAddRep.UseVisualStyleBackColor = true;
            this.bAddRep.Visible = false;
            this.bAddRep.Click += new System.EventHandler(this.AddRep_Click);
            // 
            // agpAbout
            // 
            this.agpAbout.AutoSize = true;
            this.agpAbout.BackColor = System.Drawing.Color.Transparent;
            this.agpAbout.Border = false;
            this.agpAbout.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpAbout.Colors.Add(this.colorWithAlpha3);
            this.agpAbout.Colors.Add(this.colorWithAlpha4);
            this.agpAbout.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpAbout.Controls.Add(this.lblAbout);
            this.agpAbout.CornerRadius = 20;
            this.agpAbout.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpAbout.Gradient = true;
            this.agpAbout.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpAbout.GradientOffset = 1F;
            this.agpAbout.GradientSize = new System.Drawing.Size(0, 0);
            this.agpAbout.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpAbout.Grayscale = false;
            this.agpAbout.Image = null;
            this.agpAbout.ImageAlpha = ((byte)(75));
            this.agpAbout.ImagePadding = new System.Windows.Forms.Padding(5);
            this.agpAbout.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Right | BlueActivity.Controls.ImagePosition.None)));
            this.agpAbout.ImageSize = new System.Drawing.Size(48, 48);
            this.agpAbout.Location = new System.Drawing.Point(1378, 2);
            this.agpAbout.Margin = new System.Windows.Forms.Padding(2);
            this.agpAbout.Name = "agpAbout";
            this.agpAbout.Rounded = false;
            this.agpAbout.Size = new System.Drawing.Size(68, 30);
            this.agpAbout.TabIndex = 0;
            this.agpAbout.Click += new System.EventHandler(this.agpAbout_Click);
            // 
            // lblAbout
            // 
            this.lblAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
            this.lblAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAbout.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAbout.ForeColor = System.Drawing.Color.Black;
            this.lblAbout.Location = new System.Drawing.Point(0, 0);
            this.lblAbout.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(68, 30);
            this.lblAbout.TabIndex = 2;
            this.lblAbout.Text = " ABOUT ";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAbout.Click += new System.EventHandler(this.lblAbout_Click);
            this.lblAbout.MouseEnter += new System.EventHandler(this.lblAbout_MouseEnter);
            this.lblAbout.MouseLeave += new System.EventHandler(this.lblAbout_MouseLeave);
            this.lblAbout.MouseHover += new System.EventHandler(this.lblAbout_MouseHover);
            // 
            // agpReadMemory
            // 
            this.agpReadMemory.AutoSize = true;
            this.agpReadMemory.BackColor = System.Drawing.Color.Transparent;
            this.agpReadMemory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.agpReadMemory.Border = false;
            this.agpReadMemory.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpReadMemory.Colors.Add(this.colorWithAlpha3);
            this.agpReadMemory.Colors.Add(this.colorWithAlpha4);
            this.agpReadMemory.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpReadMemory.Controls.Add(this.lblReadMemory);
            this.agpReadMemory.CornerRadius = 20;
            this.agpReadMemory.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpReadMemory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.agpReadMemory.Gradient = true;
            this.agpReadMemory.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpReadMemory.GradientOffset = 1F;
            this.agpReadMemory.GradientSize = new System.Drawing.Size(0, 0);
            this.agpReadMemory.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpReadMemory.Grayscale = false;
            this.agpReadMemory.Image = null;
            this.agpReadMemory.ImageAlpha = ((byte)(255));
            this.agpReadMemory.ImagePadding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.agpReadMemory.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Left | BlueActivity.Controls.ImagePosition.None)));
            this.agpReadMemory.ImageSize = new System.Drawing.Size(25, 25);
            this.agpReadMemory.Location = new System.Drawing.Point(563, 6);
            this.agpReadMemory.Margin = new System.Windows.Forms.Padding(2);
            this.agpReadMemory.Name = "agpReadMemory";
            this.agpReadMemory.Rounded = false;
            this.agpReadMemory.Size = new System.Drawing.Size(99, 24);
            this.agpReadMemory.TabIndex = 172;
            this.agpReadMemory.Click += new System.EventHandler(this.agpReadMemory_Click);
            // 
            // lblReadMemory
            // 
            this.lblReadMemory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
            this.lblReadMemory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReadMemory.Enabled = false;
            this.lblReadMemory.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblReadMemory.ForeColor = System.Drawing.Color.Black;
            this.lblReadMemory.Location = new System.Drawing.Point(0, 0);
            this.lblReadMemory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblReadMemory.Name = "lblReadMemory";
            this.lblReadMemory.Size = new System.Drawing.Size(99, 24);
            this.lblReadMemory.TabIndex = 0;
            this.lblReadMemory.Text = "READ MEMORY";
            this.lblReadMemory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReadMemory.Click += new System.EventHandler(this.lblReadMemory_Click);
            this.lblReadMemory.MouseEnter += new System.EventHandler(this.lblReadMemory_MouseEnter);
            this.lblReadMemory.MouseLeave += new System.EventHandler(this.lblReadMemory_MouseLeave);
            this.lblReadMemory.MouseHover += new System.EventHandler(this.lblReadMemory_MouseHover);
            // 
            // agpHelp
            // 
            this.agpHelp.AutoSize = true;
            this.agpHelp.BackColor = System.Drawing.Color.Transparent;
            this.agpHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.agpHelp.Border = false;
            this.agpHelp.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpHelp.Colors.Add(this.colorWithAlpha3);
            this.agpHelp.Colors.Add(this.colorWithAlpha4);
            this.agpHelp.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpHelp.Controls.Add(this.lblHelp);
            this.agpHelp.CornerRadius = 20;
            this.agpHelp.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.agpHelp.Gradient = true;
            this.agpHelp.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpHelp.GradientOffset = 1F;
            this.agpHelp.GradientSize = new System.Drawing.Size(0, 0);
            this.agpHelp.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpHelp.Grayscale = false;
            this.agpHelp.Image = null;
            this.agpHelp.ImageAlpha = ((byte)(255));
            this.agpHelp.ImagePadding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.agpHelp.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Right | BlueActivity.Controls.ImagePosition.None)));
            this.agpHelp.ImageSize = new System.Drawing.Size(25, 25);
            this.agpHelp.Location = new System.Drawing.Point(1450, 2);
            this.agpHelp.Margin = new System.Windows.Forms.Padding(2);
            this.agpHelp.Name = "agpHelp";
            this.agpHelp.Rounded = false;
            this.agpHelp.Size = new System.Drawing.Size(69, 29);
            this.agpHelp.TabIndex = 32;
            this.agpHelp.Click += new System.EventHandler(this.agpHelp_Click);
            // 
            // lblHelp
            // 
            this.lblHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(14)))));
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelp.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHelp.ForeColor = System.Drawing.Color.Black;
            this.lblHelp.Location = new System.Drawing.Point(0, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(69, 29);
            this.lblHelp.TabIndex = 0;
            this.lblHelp.Text = " HELP ";
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
            this.lblHelp.MouseEnter += new System.EventHandler(this.lblHelp_MouseEnter);
            this.lblHelp.MouseLeave += new System.EventHandler(this.lblHelp_MouseLeave);
            this.lblHelp.MouseHover += new System.EventHandler(this.lblHelp_MouseHover);
            // 
            // alphaGradientPanel1
            // 
            this.alphaGradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.alphaGradientPanel1.Border = false;
            this.alphaGradientPanel1.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.alphaGradientPanel1.Colors.Add(this.colorCierna1);
            this.alphaGradientPanel1.Colors.Add(this.colorCierna2);
            this.alphaGradientPanel1.ContentPadding = new System.Windows.Forms.Padding(0);
            this.alphaGradientPanel1.CornerRadius = 20;
            this.alphaGradientPanel1.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.alphaGradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alphaGradientPanel1.Gradient = true;
            this.alphaGradientPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.alphaGradientPanel1.GradientOffset = 1F;
            this.alphaGradientPanel1.GradientSize = new System.Drawing.Size(0, 0);
            this.alphaGradientPanel1.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.alphaGradientPanel1.Grayscale = false;
            this.alphaGradientPanel1.Image = null;
            this.alphaGradientPanel1.ImageAlpha = ((byte)(75));
            this.alphaGradientPanel1.ImagePadding = new System.Windows.Forms.Padding(5);
            this.alphaGradientPanel1.ImagePosition = ((BlueActivity.Controls.ImagePosition)((BlueActivity.Controls.ImagePosition.Center | BlueActivity.Controls.ImagePosition.Fill)));
            this.alphaGradientPanel1.ImageSize = new System.Drawing.Size(48, 48);
            this.alphaGradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.alphaGradientPanel1.Name = "alphaGradientPanel1";
            this.alphaGradientPanel1.Rounded = false;
            this.alphaGradientPanel1.Size = new System.Drawing.Size(1291, 745);
            this.alphaGradientPanel1.TabIndex = 182;
            // 
            // colorWithAlpha7
            // 
            this.colorWithAlpha7.Alpha = ((byte)(255));
            this.colorWithAlpha7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(94)))), ((int)(((byte)(124)))));
            this.colorWithAlpha7.Parent = null;
            // 
            // colorWithAlpha8
            // 
            this.colorWithAlpha8.Alpha = ((byte)(255));
            this.colorWithAlpha8.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(49)))), ((int)(((byte)(92)))));
            this.colorWithAlpha8.Parent = null;
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.lblLine2.BackColor = System.Drawing.Color.White;
            this.lblLine2.Location = new System.Drawing.Point(516, -27);
            this.lblLine2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(359, 0);
            this.lblLine2.TabIndex = 35;
            this.lblLine2.Text = "label2";
            // 
            // colorWithAlpha5
            // 
            this.colorWithAlpha5.Alpha = ((byte)(255));
            this.colorWithAlpha5.Color = System.Drawing.Color.Black;
            this.colorWithAlpha5.Parent = null;
            // 
            // colorWithAlpha6
            // 
            this.colorWithAlpha6.Alpha = ((byte)(255));
            this.colorWithAlpha6.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.colorWithAlpha6.Parent = null;
            // 
            // colorWithAlpha11
            // 
            this.colorWithAlpha11.Alpha = ((byte)(255));
            this.colorWithAlpha11.Color = System.Drawing.Color.Black;
            this.colorWithAlpha11.Parent = this.agpAbout;
            // 
            // colorWithAlpha12
            // 
            this.colorWithAlpha12.Alpha = ((byte)(255));
            this.colorWithAlpha12.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.colorWithAlpha12.Parent = this.agpAbout;
            // 
            // colorWithAlpha9
            // 
            this.colorWithAlpha9.Alpha = ((byte)(255));
            this.colorWithAlpha9.Color = System.Drawing.Color.Black;
            this.colorWithAlpha9.Parent = null;
            // 
            // colorWithAlpha10
            // 
            this.colorWithAlpha10.Alpha = ((byte)(255));
            this.colorWithAlpha10.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.colorWithAlpha10.Parent = null;
            // 
            // colorModra1
            // 
            this.colorModra1.Alpha = ((byte)(255));
            this.colorModra1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(66)))), ((int)(((byte)(93)))));
            this.colorModra1.Parent = null;
            // 
            // colorModra2
            // 
            this.colorModra2.Alpha = ((byte)(255));
            this.colorModra2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(106)))), ((int)(((byte)(136)))));
            this.colorModra2.Parent = null;
            // 
            // colorCervena1
            // 
            this.colorCervena1.Alpha = ((byte)(255));
            this.colorCervena1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(49)))), ((int)(((byte)(92)))));
            this.colorCervena1.Parent = null;
            // 
            // colorCervena2
            // 
            this.colorCervena2.Alpha = ((byte)(255));
            this.colorCervena2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(49)))), ((int)(((byte)(92)))));
            this.colorCervena2.Parent = null;
            // 
            // colorZelena1
            // 
            this.colorZelena1.Alpha = ((byte)(255));
            this.colorZelena1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(206)))), ((int)(((byte)(124)))));
            this.colorZelena1.Parent = null;
            // 
            // colorZelena2
            // 
            this.colorZelena2.Alpha = ((byte)(255));
            this.colorZelena2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(160)))), ((int)(((byte)(74)))));
            this.colorZelena2.Parent = null;
            // 
            // colorZlta1
            // 
            this.colorZlta1.Alpha = ((byte)(255));
            this.colorZlta1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(0)))));
            this.colorZlta1.Parent = null;
            // 
            // colorZlta2
            // 
            this.colorZlta2.Alpha = ((byte)(255));
            this.colorZlta2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(0)))));
            this.colorZlta2.Parent = null;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(820, 732);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(49, 46);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "x";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lblLine2);
            this.splitContainer2.Panel1.Controls.Add(this.agpControlPanel);
            this.splitContainer2.Panel1MinSize = 1;
            this.splitContainer2.Panel2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.splitContainer2.Size = new System.Drawing.Size(1522, 826);
            this.splitContainer2.SplitterDistance = 59;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 4;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // colorWithAlpha1
            // 
            this.colorWithAlpha1.Alpha = ((byte)(255));
            this.colorWithAlpha1.Color = System.Drawing.SystemColors.Control;
            this.colorWithAlpha1.Parent = this.agpReadMemory;
            // 
            // timerPlus1
            // 
            this.timerPlus1.Enabled = true;
            this.timerPlus1.SynchronizingObject = this;
            // 
            // timerPlus2
            // 
            this.timerPlus2.Enabled = true;
            this.timerPlus2.SynchronizingObject = this;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1522, 826);
            this.Controls.Add(this.splitContainer2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(322, 279);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Power Analyzer by Quatalix Sports Machines";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResizeEnd += new System.EventHandler(this.FormMain_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.agpControlPanel.ResumeLayout(false);
            this.agpControlPanel.PerformLayout();
            this.agpVisStyle.ResumeLayout(false);
            this.agpAdminCenter.ResumeLayout(false);
            this.agpExport.ResumeLayout(false);
            this.agpRefreshUSB.ResumeLayout(false);
            this.agpFile.ResumeLayout(false);
            this.agpReport.ResumeLayout(false);
            this.agpSave.ResumeLayout(false);
            this.agpAbout.ResumeLayout(false);
            this.agpReadMemory.ResumeLayout(false);
            this.agpHelp.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timerPlus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerPlus2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private peldadex.Classes.TimerPlus timerPlus1;
        private peldadex.Classes.TimerPlus timerPlus2;
        public System.Windows.Forms.Label lblStatusMicrocomputer;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lblUSBStatus;
        private System.Windows.Forms.Button bAddRep;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private BlueActivity.Controls.AlphaGradientPanel agpControlPanel;
        private BlueActivity.Controls.AlphaGradientPanel alphaGradientPanel1;
        public System.Windows.Forms.Label lblReport;
        private BlueActivity.Controls.AlphaGradientPanel agpSave;
        public System.Windows.Forms.Label lblFile;
        public System.Windows.Forms.Label lblSave;
        private BlueActivity.Controls.AlphaGradientPanel agpReport;
        public BlueActivity.Controls.AlphaGradientPanel agpFile;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha1;
        private BlueActivity.Controls.AlphaGradientPanel agpRefreshUSB;
        private System.Windows.Forms.Label lblRefreshUSB;
        private BlueActivity.Controls.AlphaGradientPanel agpExport;
        public System.Windows.Forms.Label lblExport;
        public BlueActivity.Controls.AlphaGradientPanel agpVisStyle;
        public System.Windows.Forms.Label lVisStyle;
    }
}
