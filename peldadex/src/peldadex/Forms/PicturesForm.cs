/*
 * Shows a scrollable grid of picture tiles for one of three lists fetched from repositories:
 * sports, the trainees of the current sport, or exercises. Each tile is a zoomed image with a
 * read-only caption below it. A load method first asks CheckUpdateNeeded whether to proceed, which
 * also records the list kind. CleanUpFoNewPictures then frees the old tiles and sizes the grid
 * from the form width, and AddPicture places each tile by its index. The scroll bars and mouse
 * wheel only shift or hide existing tiles through UpdatePictures, while clicking a tile writes its
 * index into the matching combo box on MainForm.mainForm.myStation, highlights it and hides the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BlueActivity.Controls;
using Repository.Domain;
using Repository.Helpers;

namespace peldadex.Forms
{
    public class PicturesForm : Form
    {
        /// <summary>
        /// Layout sizes in pixels; one grid cell spans TEXT_WIDTH + HORIZONTAL_GAP_TEXT = 120
        /// across and PIC_SIZE + LABEL_HEIGHT + VERT_GAP = 160 down, with the picture on top of its
        /// caption.
        /// </summary>
        public static int   PIC_SIZE = 115;
        public static int TEXT_WIDTH = 115;
        public static int LABEL_HEIGHT = 35;
        public static int HORIZONTAL_GAP_TEXT = 5;
        public static int HOR_SPACE_PICTURE = 0;
        public static int VERT_GAP = 10;

        private VScrollBar vScrollBar;
        private HScrollBar hScrollBar;
        private AlphaGradientPanel agpBG;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha1;
        private BlueActivity.Controls.ColorWithAlpha colorWithAlpha2;
        /// <summary>
        /// Parallel lists: entry i of both belongs to the tile whose pictID is i, because tiles are
        /// appended in order from 0 after each cleanup.
        /// </summary>
        private List<PictureBox>   pictureBoxList = new List<PictureBox>();
        private List<RichTextBox>   richTextBoxList = new List<RichTextBox>();
        /// <summary>
        /// Index of the highlighted caption, or -1 when none; cleanup resets it so SelectPicture
        /// never indexes an entry that is gone.
        /// </summary>
        public int selectedPicture = -1;
        /// <summary>
        /// Grid dimensions kept as doubles so AddPicture can divide and take remainders directly;
        /// both are at least 1 after cleanup.
        /// </summary>
        public double colCount = 0;
        public double rowCount = 0;

        private System.ComponentModel.IContainer components = null;

        public PicturesForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Centres the picture over its caption using integer halves, so 115 / 2 - 115 / 2 = 0;
            // being static, it is shared by all instances and set on each construction.
            HOR_SPACE_PICTURE = TEXT_WIDTH / 2 - PIC_SIZE / 2;
        }

        /// <summary>
        /// Which list is shown; stamped into each tile's tag and used by the size handler to reload
        /// the same list.
        /// </summary>
        private EPictType myPicturesType = EPictType.EPictTypeNone;

        /// <summary>
        /// Disposes the current tiles and prepares grid metrics for newPicturesCount tiles; must
        /// run before AddPicture, which reads colCount.
        /// </summary>
        private void CleanUpFoNewPictures(int newPicturesCount)
        {
            for (int i = 0; i < pictureBoxList.Count; i++)
            {
                agpBG.Controls.Remove(pictureBoxList[i]);
                agpBG.Controls.Remove(richTextBoxList[i]);
                // The removed box and caption own their picture and font, so all four are freed.
                Image image = pictureBoxList[i].Image;
                Font font = richTextBoxList[i].Font;
                pictureBoxList[i].Dispose();
                richTextBoxList[i].Dispose();
                if (image != null) image.Dispose();
                font.Dispose();
            }
            selectedPicture = -1;

            pictureBoxList.Clear();
            richTextBoxList.Clear();
            // Integer division happens before Floor: a width of 831 gives (831 - 115) / 115 = 6
            // columns, and widths under 230 give 0, which is raised to 1.
            colCount = Math.Floor((double)((this.Width - PIC_SIZE) / PIC_SIZE));
            if (colCount < 1) colCount = 1;
            // Fractional division: 20 tiles in 6 columns gives rowCount 3.33, so the vertical
            // maximum becomes (int)2.33 = 2; zero tiles still yield 1 row.
            rowCount = newPicturesCount / colCount;
            if (rowCount < 1) rowCount = 1;
            // LargeChange is 1 on both bars, so Value can reach Maximum; resetting Value to 0
            // scrolls back to the first row and column.
            vScrollBar.Maximum = (int)(rowCount - 1);
            vScrollBar.Value = 0;
            hScrollBar.Maximum = (int)(colCount - 1);
            hScrollBar.Value = 0;
        }

        /// <summary>
        /// Greys the previous caption and paints the new one; selID must already have a caption in
        /// richTextBoxList.
        /// </summary>
        private void SelectPicture(int selID)
        {
            if (selectedPicture != -1)
            {
                richTextBoxList[selectedPicture].BackColor = Color.Gray;
            }
            selectedPicture = selID;
            richTextBoxList[selectedPicture].BackColor = Color.YellowGreen;
        }

        /// <summary>
        /// Builds one tile and adds it to the panel and lists. With colCount 6 and pictureID 13:
        /// row 2, col 1, x = 5 + 120 * 1 = 125, picture at y = 10 + 160 * 2 = 330 and caption at
        /// 330 + 115 = 445.
        /// </summary>
        private void AddPicture(int pictureID, int picturesCount, String textLabel, byte[] bytePicture, int selectPicID)
        {
            int row = (int)Math.Floor(pictureID / colCount);
            int col = (int)Math.Floor(pictureID % colCount);

            PictureBox pictureBox = new PictureBox();
            RichTextBox richTextBox = new RichTextBox();

            // The same tag goes on both controls so a click on either leads to the same selection.
            PicTag picTag = default(PicTag);
            picTag.pictType = myPicturesType;
            picTag.pictID = pictureID;
            picTag.rowID = row;
            picTag.colID = col;

            ((System.ComponentModel.ISupportInitialize)(pictureBox)).BeginInit();

            int x = HORIZONTAL_GAP_TEXT + (TEXT_WIDTH + HORIZONTAL_GAP_TEXT) * col;
            pictureBox.Location = new System.Drawing.Point(x + HOR_SPACE_PICTURE, VERT_GAP + (PIC_SIZE + LABEL_HEIGHT + VERT_GAP) * row);
            pictureBox.Size = new System.Drawing.Size(PIC_SIZE, PIC_SIZE);
            pictureBox.BorderStyle = BorderStyle.Fixed3D;
            pictureBox.Click += new EventHandler(pictureBox_Click);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Tag = picTag;

            pictureBox.Image = null;

            richTextBox.BorderStyle = BorderStyle.FixedSingle;
            richTextBox.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 238);
            richTextBox.Location = new System.Drawing.Point(x, VERT_GAP + (PIC_SIZE + LABEL_HEIGHT + VERT_GAP) * row + PIC_SIZE);
            richTextBox.Size = new System.Drawing.Size(TEXT_WIDTH, LABEL_HEIGHT);
            richTextBox.Click += new EventHandler(richTextBox_Click);
            richTextBox.Text = textLabel;
            richTextBox.ReadOnly = true;
            richTextBox.Tag = picTag;
            richTextBox.BackColor = Color.Gray;

            // A null byte array leaves the tile without an image.
            if (bytePicture != null)
            {
                pictureBox.Image = AdminCenterForm.ByteToImage(bytePicture);
            }


            agpBG.Controls.Add(pictureBox);
            agpBG.Controls.Add(richTextBox);
            ((System.ComponentModel.ISupportInitialize)(pictureBox)).EndInit();

            // Appended before selecting because SelectPicture looks the caption up by pictureID in
            // richTextBoxList.
            pictureBoxList.Add(pictureBox);
            richTextBoxList.Add(richTextBox);
            // Highlights the tile whose index equals the combo's selected index, or the first tile
            // when the combo has no selection (-1).
            if ((selectPicID == pictureID) || ((pictureID==0)&&(selectPicID==-1)))
            {
                SelectPicture(pictureID);
            }
        }

        /// <summary>
        /// Applies the scroll offsets: tiles above the vertical value or left of the horizontal
        /// value are hidden, and the rest move back by that many cells. With vertical value 1, a
        /// row-2 tile is drawn at y = 10 + 160 * 1 = 170. Tiles past the right or bottom edge stay
        /// visible but fall outside the panel.
        /// </summary>
        public void UpdatePictures()
        {
            for (int i = 0; i < pictureBoxList.Count; i++)
            {
                PictureBox pictureBox = pictureBoxList[i];
                RichTextBox richTextBox = richTextBoxList[i];
                PicTag picTag = (PicTag)pictureBox.Tag;
                if ((picTag.rowID >= vScrollBar.Value) && (picTag.colID >= hScrollBar.Value))
                {
                    pictureBox.Visible = true;
                    richTextBox.Visible = true;
                    int x = HORIZONTAL_GAP_TEXT + (TEXT_WIDTH + HORIZONTAL_GAP_TEXT) * (picTag.colID - hScrollBar.Value);
                    pictureBox.Location = new System.Drawing.Point(x + HOR_SPACE_PICTURE, VERT_GAP + (PIC_SIZE + LABEL_HEIGHT + VERT_GAP) * (picTag.rowID - vScrollBar.Value));
                    richTextBox.Location = new System.Drawing.Point(x, VERT_GAP + (PIC_SIZE + LABEL_HEIGHT + VERT_GAP) * (picTag.rowID - vScrollBar.Value) + PIC_SIZE);
                }
                else
                {
                    pictureBox.Visible = false;
                    richTextBox.Visible = false;
                }
            }
        }
        /// <summary>
        /// Returns false when there is no station or when forceShow is false, whatever the
        /// visibility or current type; otherwise records the requested list kind and returns true.
        /// </summary>
        private bool CheckUpdateNeeded(bool forceShow, EPictType myPicturesTypeIn)
        {
            if (MainForm.mainForm.myStation == null) return false;

            if (!forceShow)
            {
                if (this.Visible)
                {
                    if (myPicturesType != EPictType.EPictTypePerson)
                    {
                        return false;
                    }
                }
            }
            if (!forceShow)
            {
                return false;
            }

            myPicturesType = myPicturesTypeIn;
            return true;
        }
        /// <summary>
        /// Loads one tile per sport, preselects the index chosen in cmbSport and shows the form;
        /// tile i stands for entry i of the combo box.
        /// </summary>
        public void LoadGroups(bool forceShow)
        {
            if (!CheckUpdateNeeded(forceShow, EPictType.EPictTypeGroup)) return;

            IList<Sport> listOfPictures = SportRepo.GetAll();

            CleanUpFoNewPictures(listOfPictures.Count);

            for (int pictureID = 0; pictureID < listOfPictures.Count; pictureID++) 
            {
                Sport sport = listOfPictures[pictureID];
                AddPicture(pictureID, listOfPictures.Count, sport.S_SPORT_NAME, sport.B_PICTURE, MainForm.mainForm.myStation.cmbSport.SelectedIndex);
            }
            this.Show();

        }

        public void LoadPersons(bool forceShow)
        {
            if (!CheckUpdateNeeded(forceShow, EPictType.EPictTypePerson)) return;

            // Only trainees of the station's current sport are listed, so tile i stands for entry
            // i of cmbTrainee.
            IList<Trainee> listOfPictures = TraineeRepo.GetByGroup(MainForm.mainForm.myStation.actualSport.N_SPORT_ID);

            CleanUpFoNewPictures(listOfPictures.Count);

            for (int pictureID = 0; pictureID < listOfPictures.Count; pictureID++)
            {
                Trainee trainee = listOfPictures[pictureID];
                AddPicture(pictureID, listOfPictures.Count, trainee.S_NAME, trainee.B_PICTURE, MainForm.mainForm.myStation.cmbTrainee.SelectedIndex);
            }
            this.Show();

        }

        public void LoadExercises(bool forceShow)
        {
            // Same flow as LoadGroups, using all exercises and cmbExcersise.
            if (!CheckUpdateNeeded(forceShow, EPictType.EPictTypeExercise)) return;

            IList<Exercise> listOfPictures =ExerciseRepo.GetAll();

            CleanUpFoNewPictures(listOfPictures.Count);

            for (int pictureID = 0; pictureID < listOfPictures.Count; pictureID++)
            {
                Exercise exercise = listOfPictures[pictureID];
                AddPicture(pictureID, listOfPictures.Count, exercise.S_NAME, exercise.B_PICTURE, MainForm.mainForm.myStation.cmbExcersise.SelectedIndex);
            }
            this.Show();
        }

        /// <summary>
        /// A user close becomes a hide so the form and its tiles can be shown again; location and
        /// size are written to Config and saved on every close attempt, whatever the reason.
        /// </summary>
        private void PicturesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Hide();
                e.Cancel = true;
            }

            Config.xPosPicturesForm = Location.X;
            Config.yPosPicturesForm = Location.Y;
            Config.widthSizePicturesForm = Size.Width;
            Config.heightSizePicturesForm = Size.Height;

            Program.SaveConfig();
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            PicTag pictag = (PicTag)pictureBox.Tag;

            MakeSelection(pictag);
        }

        private void richTextBox_Click(object sender, EventArgs e)
        {
            RichTextBox richBox = (RichTextBox)sender;
            PicTag pictag = (PicTag)richBox.Tag;

            MakeSelection(pictag);
        }

        /// <summary>
        /// Copies the tile index into the combo box for the tile's list kind, highlights the
        /// caption and hides the form; tile and combo indices must match for this to pick the right
        /// item.
        /// </summary>
        private void MakeSelection(PicTag picTag)
        {
            RichTextBox rTb = richTextBoxList[picTag.pictID];
            if (picTag.pictType == EPictType.EPictTypeGroup)
            {
                MainForm.mainForm.myStation.cmbSport.SelectedIndex = picTag.pictID;
            }
            if (picTag.pictType == EPictType.EPictTypeExercise)
            {
                MainForm.mainForm.myStation.cmbExcersise.SelectedIndex = picTag.pictID;
            }
            if (picTag.pictType == EPictType.EPictTypePerson)
            {
                MainForm.mainForm.myStation.cmbTrainee.SelectedIndex = picTag.pictID;
            }
            SelectPicture(picTag.pictID);
            this.Hide();
        }


        /// <summary>
        /// Both scroll bars redraw the grid through UpdatePictures on each value change.
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            UpdatePictures();
        }

        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            UpdatePictures();
        }

        /// <summary>
        /// A negative delta (wheel toward the user) moves one row down, a positive one moves one
        /// row up, clamped to 0..Maximum; the value change then runs UpdatePictures.
        /// </summary>
        protected virtual void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                if (vScrollBar.Value < vScrollBar.Maximum)
                {
                    vScrollBar.Value++;
                }
            }
            if (e.Delta > 0)
            {
                if (vScrollBar.Value > 0)
                {
                    vScrollBar.Value--;
                }
            }

        }

        private void PicturesForm_Deactivate(object sender, EventArgs e)
        {
        }

        private void PicturesForm_MouseMove(object sender, EventArgs e)
        {

        }

        private void agpBG_MouseEnter(object sender, EventArgs e)
        {

        }

        private void PicturesForm_Shown(object sender, EventArgs e)
        {
            // Focuses the panel so it receives the mouse wheel events wired to OnMouseWheel.
            agpBG.Focus();
        }

        /// <summary>
        /// Reloads the current list with forceShow so colCount is recomputed for the new width;
        /// does nothing while no list kind is set.
        /// </summary>
        private void PicturesForm_SizeChanged(object sender, EventArgs e)
        {
            if (myPicturesType == EPictType.EPictTypeGroup)
            {
                LoadGroups(true);
            }
            if (myPicturesType == EPictType.EPictTypeExercise)
            {
                LoadExercises(true);
            }
            if (myPicturesType == EPictType.EPictTypePerson)
            {
                LoadPersons(true);
            }
        }

        /// <summary>
        /// When shown, moves the form onto its owner if its top-left corner lies outside the
        /// owner's bounds: an owner at (100, 100) sized 800 x 600 and a form at (50, 200) puts the
        /// form at (100, 100). Owner must be set.
        /// </summary>
        private void PicturesForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            { 
                bool badLocation=false;
                if (Location.X < Owner.Location.X) badLocation = true;
                if (Location.X > Owner.Location.X + Owner.Width) badLocation = true;

                if (Location.Y < Owner.Location.Y) badLocation = true;
                if (Location.Y > Owner.Location.Y + Owner.Height) badLocation = true;

                if (badLocation) Location = Owner.Location;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on an explicit Dispose, where disposing is true.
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
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(PicturesForm));
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            agpBG = new BlueActivity.Controls.AlphaGradientPanel();
            colorWithAlpha1 = new BlueActivity.Controls.ColorWithAlpha();
            colorWithAlpha2 = new BlueActivity.Controls.ColorWithAlpha();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(798, 0);
            this.vScrollBar.Maximum = 2;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 406);
            this.vScrollBar.TabIndex = 1;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // hScrollBar
            // 
            this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Location = new System.Drawing.Point(0, 389);
            this.hScrollBar.Maximum = 2;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(798, 17);
            this.hScrollBar.TabIndex = 2;
            this.hScrollBar.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            // 
            // agpBG
            // 
            this.agpBG.BackColor = System.Drawing.Color.Transparent;
            this.agpBG.Border = true;
            this.agpBG.BorderColor = System.Drawing.Color.Transparent;
            this.agpBG.Colors.Add(colorWithAlpha1);
            this.agpBG.Colors.Add(colorWithAlpha2);
            this.agpBG.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpBG.CornerRadius = 20;
            this.agpBG.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) 
            | BlueActivity.Controls.Corner.BottomLeft) 
            | BlueActivity.Controls.Corner.BottomRight)));
            this.agpBG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agpBG.Gradient = true;
            this.agpBG.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpBG.GradientOffset = 1F;
            this.agpBG.GradientSize = new System.Drawing.Size(0, 0);
            this.agpBG.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpBG.Grayscale = false;
            this.agpBG.Image = null;
            this.agpBG.ImageAlpha = 75;
            this.agpBG.ImagePadding = new System.Windows.Forms.Padding(0);
            this.agpBG.ImagePosition = BlueActivity.Controls.ImagePosition.Centre;
            this.agpBG.ImageSize = new System.Drawing.Size(48, 48);
            this.agpBG.Location = new System.Drawing.Point(0, 0);
            this.agpBG.Margin = new System.Windows.Forms.Padding(0);
            this.agpBG.Name = "agpBG";
            this.agpBG.Rounded = false;
            this.agpBG.Size = new System.Drawing.Size(798, 389);
            this.agpBG.TabIndex = 110;
            this.agpBG.MouseEnter += new System.EventHandler(this.agpBG_MouseEnter);
            this.agpBG.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
            // 
            // ColorWithAlpha 1
            // 
            colorWithAlpha1.Alpha=255;
            colorWithAlpha1.Color = System.Drawing.Color.Black;
            colorWithAlpha1.Parent = agpBG;
            // 
            // ColorWithAlpha 2
            // 
            colorWithAlpha2.Alpha=255;
            colorWithAlpha2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            colorWithAlpha2.Parent = agpBG;
            // 
            // PicturesForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(815, 406);
            this.Controls.Add(agpBG);
            this.Controls.Add(hScrollBar);
            this.Controls.Add(vScrollBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PicturesForm";
            this.ShowInTaskbar = false;
            this.Deactivate += new EventHandler(PicturesForm_Deactivate);
            this.FormClosing += new FormClosingEventHandler(PicturesForm_FormClosing);
            this.Shown += new EventHandler(PicturesForm_Shown);
            this.SizeChanged += new EventHandler(PicturesForm_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.PicturesForm_VisibleChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
