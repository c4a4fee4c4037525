using BlueActivity.Controls;

using System;
using System.Windows.Forms;

namespace peldadex
{
    public partial class Station : System.Windows.Forms.UserControl
    {
        private void InitializeSetupPanel()
        {
            this.alphaGradientPanel1.Controls.Add(this.rbShowPeakForce);
            this.alphaGradientPanel1.Controls.Add(this.rbShowAVGPowerPartial);
            this.alphaGradientPanel1.Controls.Add(this.label1);
            this.alphaGradientPanel1.Controls.Add(this.rbShowAVGPower);
            this.alphaGradientPanel1.Controls.Add(this.rbShowPeakVelocity);
            this.alphaGradientPanel1.Controls.Add(this.rbShowAVGVelocity);
            this.alphaGradientPanel1.Controls.Add(this.rbShowPeakPower);
            this.alphaGradientPanel1.Controls.Add(this.lblWorkStationID);
            this.alphaGradientPanel1.Controls.Add(this.lblStationId);
            this.alphaGradientPanel1.CornerRadius = 20;
            this.alphaGradientPanel1.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.alphaGradientPanel1.Gradient = true;
            this.alphaGradientPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.alphaGradientPanel1.GradientOffset = 1F;
            this.alphaGradientPanel1.GradientSize = new System.Drawing.Size(0, 0);
            this.alphaGradientPanel1.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.alphaGradientPanel1.Grayscale = false;
            this.alphaGradientPanel1.Image = null;
            this.alphaGradientPanel1.ImageAlpha = 75;
            this.alphaGradientPanel1.ImagePadding = new System.Windows.Forms.Padding(0);
            this.alphaGradientPanel1.ImagePosition = BlueActivity.Controls.ImagePosition.Center;
            this.alphaGradientPanel1.ImageSize = new System.Drawing.Size(48, 48);
            this.alphaGradientPanel1.Location = new System.Drawing.Point(853, 197);
            this.alphaGradientPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.alphaGradientPanel1.Name = "alphaGradientPanel1";
            this.alphaGradientPanel1.Rounded = false;
            this.alphaGradientPanel1.Size = new System.Drawing.Size(206, 77);
            this.alphaGradientPanel1.TabIndex = 109;
            this.alphaGradientPanel1.Visible = false;
            this.colorWithAlpha1.Alpha = 255;
            this.colorWithAlpha1.Color = System.Drawing.Color.Black;
            this.colorWithAlpha1.Parent = this.alphaGradientPanel1;

            this.colorWithAlpha2.Alpha = 255;
            this.colorWithAlpha2.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.colorWithAlpha2.Parent = this.alphaGradientPanel1;
            // 
            // rbShowPeakForce
            // 
            this.rbShowPeakForce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbShowPeakForce.Font = new System.Drawing.Font("Segoe UI", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.rbShowPeakForce.ForeColor = System.Drawing.Color.White;
            this.rbShowPeakForce.Location = new System.Drawing.Point(102, 59);
            this.rbShowPeakForce.Margin = new System.Windows.Forms.Padding(2);
            this.rbShowPeakForce.Name = "rbShowPeakForce";
            this.rbShowPeakForce.Size = new System.Drawing.Size(88, 15);
            this.rbShowPeakForce.TabIndex = 15;
            this.rbShowPeakForce.Text = "PEAK Force";
            this.rbShowPeakForce.UseVisualStyleBackColor = true;
            this.rbShowPeakForce.CheckedChanged += new System.EventHandler(this.rbShowPeakForce_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 1);
            this.label1.TabIndex = 89;
            this.label1.Text = "label1";
            // 
            // lblWorkStationID
            // 
            this.lblWorkStationID.AutoSize = true;
            this.lblWorkStationID.Font = new System.Drawing.Font("Segoe UI", 16.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblWorkStationID.ForeColor = System.Drawing.Color.White;
            this.lblWorkStationID.Location = new System.Drawing.Point(172, 2);
            this.lblWorkStationID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblWorkStationID.Name = "lblWorkStationID";
            this.lblWorkStationID.Size = new System.Drawing.Size(19, 21);
            this.lblWorkStationID.TabIndex = 6;
            this.lblWorkStationID.Text = "1";
            // 
            // lblStationId
            // 
            this.lblStationId.AutoSize = true;
            this.lblStationId.Font = new System.Drawing.Font("Segoe UI", 15.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStationId.ForeColor = System.Drawing.Color.White;
            this.lblStationId.Location = new System.Drawing.Point(5, 2);
            this.lblStationId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStationId.Name = "lblStationId";
            this.lblStationId.Size = new System.Drawing.Size(112, 20);
            this.lblStationId.TabIndex = 5;
            this.lblStationId.Text = "WORKSTATION";
            // 
            // agpBasePanel
            // 
            this.agpBasePanel.BackColor = System.Drawing.Color.Transparent;
            this.agpBasePanel.Border = true;
            this.agpBasePanel.BorderColor = System.Drawing.Color.Transparent;
            this.agpBasePanel.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpBasePanel.Controls.Add(this.pictureBox1);
            this.agpBasePanel.Controls.Add(this.agpDataColor);
            this.agpBasePanel.Controls.Add(this.agpPersonalInfoCombo);
            this.agpBasePanel.Controls.Add(this.agpResetLast);
            this.agpBasePanel.Controls.Add(this.agpResetAll);
            this.agpBasePanel.CornerRadius = 20;
            this.agpBasePanel.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpBasePanel.Gradient = true;
            this.agpBasePanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpBasePanel.GradientOffset = 1F;
            this.agpBasePanel.GradientSize = new System.Drawing.Size(0, 0);
            this.agpBasePanel.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpBasePanel.Grayscale = false;
            this.agpBasePanel.Image = null;
            this.agpBasePanel.ImageAlpha = 75;
            this.agpBasePanel.ImagePadding = new System.Windows.Forms.Padding(5);
            this.agpBasePanel.ImagePosition = BlueActivity.Controls.ImagePosition.Center;
            this.agpBasePanel.ImageSize = new System.Drawing.Size(48, 48);
            this.agpBasePanel.Location = new System.Drawing.Point(0, 135);
            this.agpBasePanel.Margin = new System.Windows.Forms.Padding(2);
            this.agpBasePanel.Name = "agpBasePanel";
            this.agpBasePanel.Rounded = false;
            this.agpBasePanel.Size = new System.Drawing.Size(435, 246);
            this.agpBasePanel.TabIndex = 110;
            this.colorWithAlpha3.Alpha = 255;
            this.colorWithAlpha3.Color = System.Drawing.Color.Black;
            this.colorWithAlpha3.Parent = this.agpBasePanel;
            // 
            // agpDataColor
            // 
            this.agpDataColor.BackColor = System.Drawing.Color.Transparent;
            this.agpDataColor.Border = true;
            this.agpDataColor.BorderColor = System.Drawing.Color.Transparent;
            this.agpDataColor.Colors.Add(this.colorWithAlpha3);
            this.agpDataColor.Colors.Add(this.colorWithAlpha4);
            this.agpDataColor.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpDataColor.Controls.Add(this.lblLineReps);
            this.agpDataColor.Controls.Add(this.label7);
            this.agpDataColor.Controls.Add(this.label5);
            this.agpDataColor.Controls.Add(this.lblPer1);
            this.agpDataColor.Controls.Add(this.lblValueShower);
            this.agpDataColor.Controls.Add(this.lblRepNo1);
            this.agpDataColor.Controls.Add(this.lblRepValue);
            this.agpDataColor.Controls.Add(this.lblMeasuredUnits);
            this.agpDataColor.Controls.Add(this.lblRepPlus);
            this.agpDataColor.Controls.Add(this.lblRepMinus);
            this.agpDataColor.Controls.Add(this.lblPercent);
            this.agpDataColor.Controls.Add(this.lblLoadVal);
            this.agpDataColor.Controls.Add(this.label4);
            this.agpDataColor.CornerRadius = 20;
            this.agpDataColor.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpDataColor.Gradient = true;
            this.agpDataColor.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpDataColor.GradientOffset = 1F;
            this.agpDataColor.GradientSize = new System.Drawing.Size(0, 0);
            this.agpDataColor.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpDataColor.Grayscale = false;
            this.agpDataColor.Image = null;
            this.agpDataColor.ImageAlpha = 75;
            this.agpDataColor.ImagePadding = new System.Windows.Forms.Padding(5);
            this.agpDataColor.ImagePosition = BlueActivity.Controls.ImagePosition.Center;
            this.agpDataColor.ImageSize = new System.Drawing.Size(48, 48);
            this.agpDataColor.Location = new System.Drawing.Point(2, 3);
            this.agpDataColor.Margin = new System.Windows.Forms.Padding(2);
            this.agpDataColor.Name = "agpDataColor";
            this.agpDataColor.Rounded = false;
            this.agpDataColor.Size = new System.Drawing.Size(200, 242);
            this.agpDataColor.TabIndex = 111;
            this.colorWithAlpha4.Alpha = 255;
            this.colorWithAlpha4.Color = System.Drawing.Color.FromArgb(135, 160, 74);
            this.colorWithAlpha4.Parent = this.agpBasePanel;
            // 
            // lblLineReps
            // 
            this.lblLineReps.BackColor = System.Drawing.Color.White;
            this.lblLineReps.ForeColor = System.Drawing.Color.White;
            this.lblLineReps.Location = new System.Drawing.Point(13, 190);
            this.lblLineReps.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineReps.Name = "lblLineReps";
            this.lblLineReps.Size = new System.Drawing.Size(190, 1);
            this.lblLineReps.TabIndex = 86;
            this.lblLineReps.Text = "lblLineReps";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 20.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(1, 1);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(192, 29);
            this.label7.TabIndex = 92;
            this.label7.Text = "Average Power";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 15.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(17, 128);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(169, 17);
            this.label5.TabIndex = 91;
            this.label5.Text = "% of the best rep in a set";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRepValue
            // 
            this.lblRepValue.AutoEllipsis = true;
            this.lblRepValue.AutoSize = true;
            this.lblRepValue.BackColor = System.Drawing.Color.Transparent;
            this.lblRepValue.Font = new System.Drawing.Font("Arial", 25.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRepValue.ForeColor = System.Drawing.Color.Black;
            this.lblRepValue.Location = new System.Drawing.Point(83, 156);
            this.lblRepValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblRepValue.Name = "lblRepValue";
            this.lblRepValue.Size = new System.Drawing.Size(55, 30);
            this.lblRepValue.TabIndex = 84;
            this.lblRepValue.Text = "999";
            this.lblRepValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRepPlus
            // 
            this.lblRepPlus.BackColor = System.Drawing.Color.FromArgb(247, 205, 105);
            this.lblRepPlus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRepPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRepPlus.Font = new System.Drawing.Font("Segoe UI", 20.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRepPlus.ForeColor = System.Drawing.Color.Black;
            this.lblRepPlus.Image = ((System.Drawing.Image)(peldadex.Properties.Resources.arrowDown));
            this.lblRepPlus.Location = new System.Drawing.Point(141, 158);
            this.lblRepPlus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRepPlus.Name = "lblRepPlus";
            this.lblRepPlus.Size = new System.Drawing.Size(26, 26);
            this.lblRepPlus.TabIndex = 70;
            this.lblRepPlus.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblRepPlus.Click += new System.EventHandler(this.lblRepPlus_Click);
            // 
            // lblRepMinus
            // 
            this.lblRepMinus.BackColor = System.Drawing.Color.FromArgb(247, 205, 105);
            this.lblRepMinus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRepMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRepMinus.Font = new System.Drawing.Font("Segoe UI", 20.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRepMinus.ForeColor = System.Drawing.Color.Black;
            this.lblRepMinus.Image = ((System.Drawing.Image)(peldadex.Properties.Resources.arrowUp));
            this.lblRepMinus.Location = new System.Drawing.Point(169, 158);
            this.lblRepMinus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRepMinus.Name = "lblRepMinus";
            this.lblRepMinus.Size = new System.Drawing.Size(26, 26);
            this.lblRepMinus.TabIndex = 60;
            this.lblRepMinus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRepMinus.Click += new System.EventHandler(this.lblRepMinus_Click);
            // 
            // lblLoadVal
            // 
            this.lblLoadVal.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadVal.Font = new System.Drawing.Font("Arial", 30.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadVal.ForeColor = System.Drawing.Color.Black;
            this.lblLoadVal.Location = new System.Drawing.Point(15, 194);
            this.lblLoadVal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLoadVal.Name = "lblLoadVal";
            this.lblLoadVal.Size = new System.Drawing.Size(120, 38);
            this.lblLoadVal.TabIndex = 89;
            this.lblLoadVal.Text = "---";
            this.lblLoadVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 24.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(139, 194);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 38);
            this.label4.TabIndex = 90;
            this.label4.Text = "[lbs]";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(71, -82);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(125, 65);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 131;
            this.pictureBox1.TabStop = false;
            // 
            // agpPersonalInfoCombo
            // 
            this.agpPersonalInfoCombo.BackColor = System.Drawing.Color.Transparent;
            this.agpPersonalInfoCombo.Border = false;
            this.agpPersonalInfoCombo.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.agpPersonalInfoCombo.Colors.Add(this.colorWithAlpha19);
            this.agpPersonalInfoCombo.Colors.Add(this.colorWithAlpha20);
            this.agpPersonalInfoCombo.ContentPadding = new System.Windows.Forms.Padding(0);
            this.agpPersonalInfoCombo.Controls.Add(this.lUnitsLoad);
            this.agpPersonalInfoCombo.Controls.Add(this.lAudioMinAdd);
            this.agpPersonalInfoCombo.Controls.Add(this.label12);
            this.agpPersonalInfoCombo.Controls.Add(this.label2);
            this.agpPersonalInfoCombo.Controls.Add(this.lVBT);
            this.agpPersonalInfoCombo.Controls.Add(this.lAudioLim);
            this.agpPersonalInfoCombo.Controls.Add(this.lTargetVel);
            this.agpPersonalInfoCombo.Controls.Add(this.lTargetVelAdd);
            this.agpPersonalInfoCombo.Controls.Add(this.lblMin);
            this.agpPersonalInfoCombo.Controls.Add(this.nudTargetVel);
            this.agpPersonalInfoCombo.Controls.Add(this.lblMax);
            this.agpPersonalInfoCombo.Controls.Add(this.lTargetVelSub);
            this.agpPersonalInfoCombo.Controls.Add(this.chbVBT);
            this.agpPersonalInfoCombo.Controls.Add(this.lPartialPercentAdd);
            this.agpPersonalInfoCombo.Controls.Add(this.lPartialPercentSub);
            this.agpPersonalInfoCombo.Controls.Add(this.lFilterSub);
            this.agpPersonalInfoCombo.Controls.Add(this.lFilterAdd);
            this.agpPersonalInfoCombo.Controls.Add(this.lLoadAdd);
            this.agpPersonalInfoCombo.Controls.Add(this.lLoadSub);
            this.agpPersonalInfoCombo.Controls.Add(this.chbEccVel);
            this.agpPersonalInfoCombo.Controls.Add(this.label10);
            this.agpPersonalInfoCombo.Controls.Add(this.chbRestTime);
            this.agpPersonalInfoCombo.Controls.Add(this.lblPartialPercent);
            this.agpPersonalInfoCombo.Controls.Add(this.nudPartialPercent);
            this.agpPersonalInfoCombo.Controls.Add(this.nudLoad);
            this.agpPersonalInfoCombo.Controls.Add(this.lblLoadUnits);
            this.agpPersonalInfoCombo.Controls.Add(this.lblFilter);
            this.agpPersonalInfoCombo.Controls.Add(this.lblLoad);
            this.agpPersonalInfoCombo.Controls.Add(this.lblCm);
            this.agpPersonalInfoCombo.Controls.Add(this.rbAvgVelocity);
            this.agpPersonalInfoCombo.Controls.Add(this.rbPeakVelocity);
            this.agpPersonalInfoCombo.Controls.Add(this.rbPeakPower);
            this.agpPersonalInfoCombo.Controls.Add(this.rbAvgPower);
            this.agpPersonalInfoCombo.Controls.Add(this.rbPeakForce);
            this.agpPersonalInfoCombo.Controls.Add(this.lblIButton);
            this.agpPersonalInfoCombo.Controls.Add(this.lblIButtonVal);
            this.agpPersonalInfoCombo.Controls.Add(this.rbPartialAvgPower);
            this.agpPersonalInfoCombo.Controls.Add(this.lAudioMaxSub);
            this.agpPersonalInfoCombo.Controls.Add(this.lAudioMinSub);
            this.agpPersonalInfoCombo.Controls.Add(this.nudFilter);
            this.agpPersonalInfoCombo.Controls.Add(this.lAudioMaxAdd);
            this.agpPersonalInfoCombo.Controls.Add(this.lVBTDownAdd);
            this.agpPersonalInfoCombo.Controls.Add(this.lVBTDownSub);
            this.agpPersonalInfoCombo.Controls.Add(this.lVBTUpSub);
            this.agpPersonalInfoCombo.Controls.Add(this.lVBTUpAdd);
            this.agpPersonalInfoCombo.Controls.Add(this.nudVBTUp);
            this.agpPersonalInfoCombo.Controls.Add(this.nudAudioMax);
            this.agpPersonalInfoCombo.Controls.Add(this.nudAudioMin);
            this.agpPersonalInfoCombo.Controls.Add(this.nudVBTDown);
            this.agpPersonalInfoCombo.Controls.Add(this.label13);
            this.agpPersonalInfoCombo.CornerRadius = 20;
            this.agpPersonalInfoCombo.Corners = ((BlueActivity.Controls.Corner)((((BlueActivity.Controls.Corner.TopLeft | BlueActivity.Controls.Corner.TopRight) | BlueActivity.Controls.Corner.BottomLeft) | BlueActivity.Controls.Corner.BottomRight)));
            this.agpPersonalInfoCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.agpPersonalInfoCombo.Gradient = true;
            this.agpPersonalInfoCombo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.agpPersonalInfoCombo.GradientOffset = 1F;
            this.agpPersonalInfoCombo.GradientSize = new System.Drawing.Size(0, 0);
            this.agpPersonalInfoCombo.GradientWrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
            this.agpPersonalInfoCombo.Grayscale = false;
            this.agpPersonalInfoCombo.Image = null;
            this.agpPersonalInfoCombo.ImageAlpha = 75;
            this.agpPersonalInfoCombo.ImagePadding = new System.Windows.Forms.Padding(0);
            this.agpPersonalInfoCombo.ImagePosition = BlueActivity.Controls.ImagePosition.Center;
            this.agpPersonalInfoCombo.ImageSize = new System.Drawing.Size(48, 48);
            this.agpPersonalInfoCombo.Location = new System.Drawing.Point(204, 3);
            this.agpPersonalInfoCombo.Margin = new System.Windows.Forms.Padding(0);
            this.agpPersonalInfoCombo.Name = "agpPersonalInfoCombo";
            this.agpPersonalInfoCombo.Rounded = false;
            this.agpPersonalInfoCombo.Size = new System.Drawing.Size(227, 213);
            this.agpPersonalInfoCombo.TabIndex = 164;
            this.colorWithAlpha19.Alpha = 255;
            this.colorWithAlpha19.Color = System.Drawing.Color.Black;
            this.colorWithAlpha19.Parent = this.agpPersonalInfoCombo;

            this.colorWithAlpha20.Alpha = 255;
            this.colorWithAlpha20.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.colorWithAlpha20.Parent = this.agpPersonalInfoCombo;

            // 
            // lUnitsLoad
            // 
            this.lUnitsLoad.AutoSize = true;
            this.lUnitsLoad.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lUnitsLoad.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lUnitsLoad.Location = new System.Drawing.Point(74, 2);
            this.lUnitsLoad.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lUnitsLoad.Name = "lUnitsLoad";
            this.lUnitsLoad.Size = new System.Drawing.Size(29, 12);
            this.lUnitsLoad.TabIndex = 249;
            this.lUnitsLoad.Text = "Units";
            this.lUnitsLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lAudioMinAdd
            // 
            this.lAudioMinAdd.BackColor = System.Drawing.Color.Silver;
            this.lAudioMinAdd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lAudioMinAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lAudioMinAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lAudioMinAdd.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lAudioMinAdd.Location = new System.Drawing.Point(76, 186);
            this.lAudioMinAdd.Margin = new System.Windows.Forms.Padding(2);
            this.lAudioMinAdd.Name = "lAudioMinAdd";
            this.lAudioMinAdd.Size = new System.Drawing.Size(15, 23);
            this.lAudioMinAdd.TabIndex = 238;
            this.lAudioMinAdd.Text = "+";
            this.lAudioMinAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lAudioMinAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lAudioMinAdd_MouseDown);
            this.lAudioMinAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label12.Location = new System.Drawing.Point(96, 191);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 13);
            this.label12.TabIndex = 248;
            this.label12.Text = "%";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Location = new System.Drawing.Point(97, 148);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 247;
            this.label2.Text = "%";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lVBT
            // 
            this.lVBT.AutoSize = true;
            this.lVBT.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lVBT.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lVBT.Location = new System.Drawing.Point(136, 23);
            this.lVBT.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lVBT.Name = "lVBT";
            this.lVBT.Size = new System.Drawing.Size(24, 12);
            this.lVBT.TabIndex = 243;
            this.lVBT.Text = "VBT";
            this.lVBT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lAudioLim
            // 
            this.lAudioLim.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lAudioLim.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lAudioLim.Location = new System.Drawing.Point(5, 129);
            this.lAudioLim.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lAudioLim.Name = "lAudioLim";
            this.lAudioLim.Size = new System.Drawing.Size(87, 12);
            this.lAudioLim.TabIndex = 242;
            this.lAudioLim.Text = "Audio Limits [%]:";
            this.lAudioLim.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lTargetVel
            // 
            this.lTargetVel.AutoSize = true;
            this.lTargetVel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lTargetVel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lTargetVel.Location = new System.Drawing.Point(152, 1);
            this.lTargetVel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lTargetVel.Name = "lTargetVel";
            this.lTargetVel.Size = new System.Drawing.Size(74, 12);
            this.lTargetVel.TabIndex = 241;
            this.lTargetVel.Text = "Target Velocity";
            this.lTargetVel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lTargetVelAdd
            // 
            this.lTargetVelAdd.BackColor = System.Drawing.Color.Silver;
            this.lTargetVelAdd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTargetVelAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lTargetVelAdd.Enabled = false;
            this.lTargetVelAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lTargetVelAdd.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lTargetVelAdd.Location = new System.Drawing.Point(206, 14);
            this.lTargetVelAdd.Margin = new System.Windows.Forms.Padding(2);
            this.lTargetVelAdd.Name = "lTargetVelAdd";
            this.lTargetVelAdd.Size = new System.Drawing.Size(15, 23);
            this.lTargetVelAdd.TabIndex = 239;
            this.lTargetVelAdd.Text = "+";
            this.lTargetVelAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTargetVelAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.llTargetVelAdd_MouseDown);
            this.lTargetVelAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMin.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMin.Location = new System.Drawing.Point(4, 191);
            this.lblMin.Margin = new System.Windows.Forms.Padding(0);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(24, 12);
            this.lblMin.TabIndex = 190;
            this.lblMin.Text = "Min";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudTargetVel
            // 
            this.nudTargetVel.BackColor = System.Drawing.Color.FromArgb(255, 70, 70);
            this.nudTargetVel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nudTargetVel.DecimalPlaces = 2;
            this.nudTargetVel.Font = new System.Drawing.Font("Segoe UI", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.nudTargetVel.ForeColor = System.Drawing.Color.White;
            this.nudTargetVel.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudTargetVel.Location = new System.Drawing.Point(177, 14);
            this.nudTargetVel.Margin = new System.Windows.Forms.Padding(0);
            this.nudTargetVel.Maximum = new decimal(new int[] { 50, 0, 0, 65536 });
            this.nudTargetVel.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudTargetVel.Name = "nudTargetVel";
            this.nudTargetVel.ReadOnly = true;
            this.nudTargetVel.Size = new System.Drawing.Size(45, 23);
            this.nudTargetVel.TabIndex = 238;
            this.nudTargetVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudTargetVel.Value = new decimal(new int[] { 15, 0, 0, 65536 });
            this.nudTargetVel.Visible = false;
            this.nudTargetVel.ValueChanged += new System.EventHandler(this.nudTargetVel_ValueChanged);
            this.nudTargetVel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            this.nudTargetVel.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.nudTargetVel_MouseWheel);
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMax.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMax.Location = new System.Drawing.Point(4, 149);
            this.lblMax.Margin = new System.Windows.Forms.Padding(0);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(26, 12);
            this.lblMax.TabIndex = 189;
            this.lblMax.Text = "Max";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lTargetVelSub
            // 
            this.lTargetVelSub.BackColor = System.Drawing.Color.Silver;
            this.lTargetVelSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTargetVelSub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lTargetVelSub.Enabled = false;
            this.lTargetVelSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lTargetVelSub.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lTargetVelSub.Location = new System.Drawing.Point(162, 14);
            this.lTargetVelSub.Margin = new System.Windows.Forms.Padding(2);
            this.lTargetVelSub.Name = "lTargetVelSub";
            this.lTargetVelSub.Size = new System.Drawing.Size(15, 23);
            this.lTargetVelSub.TabIndex = 237;
            this.lTargetVelSub.Text = "-";
            this.lTargetVelSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTargetVelSub.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lTargetVelSub_MouseDown);
            this.lTargetVelSub.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // chbVBT
            // 
            this.chbVBT.AutoSize = true;
            this.chbVBT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbVBT.Font = new System.Drawing.Font("Segoe UI", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chbVBT.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chbVBT.Location = new System.Drawing.Point(121, 23);
            this.chbVBT.Margin = new System.Windows.Forms.Padding(0);
            this.chbVBT.Name = "chbVBT";
            this.chbVBT.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbVBT.Size = new System.Drawing.Size(15, 14);
            this.chbVBT.TabIndex = 236;
            this.chbVBT.UseVisualStyleBackColor = true;
            this.chbVBT.CheckedChanged += new System.EventHandler(this.chbVBT_CheckedChanged);
            this.chbVBT.Paint += new System.Windows.Forms.PaintEventHandler(this.chbVBT_Paint);
            this.chbVBT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // lPartialPercentAdd
            // 
            this.lPartialPercentAdd.BackColor = System.Drawing.Color.Silver;
            this.lPartialPercentAdd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lPartialPercentAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lPartialPercentAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lPartialPercentAdd.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lPartialPercentAdd.Location = new System.Drawing.Point(177, 144);
            this.lPartialPercentAdd.Margin = new System.Windows.Forms.Padding(2);
            this.lPartialPercentAdd.Name = "lPartialPercentAdd";
            this.lPartialPercentAdd.Size = new System.Drawing.Size(15, 23);
            this.lPartialPercentAdd.TabIndex = 235;
            this.lPartialPercentAdd.Text = "+";
            this.lPartialPercentAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPartialPercentAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lPartialPercentAdd_MouseDown);
            this.lPartialPercentAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // lPartialPercentSub
            // 
            this.lPartialPercentSub.BackColor = System.Drawing.Color.Silver;
            this.lPartialPercentSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lPartialPercentSub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lPartialPercentSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lPartialPercentSub.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lPartialPercentSub.Location = new System.Drawing.Point(134, 144);
            this.lPartialPercentSub.Margin = new System.Windows.Forms.Padding(2);
            this.lPartialPercentSub.Name = "lPartialPercentSub";
            this.lPartialPercentSub.Size = new System.Drawing.Size(15, 23);
            this.lPartialPercentSub.TabIndex = 234;
            this.lPartialPercentSub.Text = "-";
            this.lPartialPercentSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPartialPercentSub.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lPartialPercentSub_MouseDown);
            this.lPartialPercentSub.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // lFilterSub
            // 
            this.lFilterSub.BackColor = System.Drawing.Color.Silver;
            this.lFilterSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lFilterSub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lFilterSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lFilterSub.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lFilterSub.Location = new System.Drawing.Point(135, 186);
            this.lFilterSub.Margin = new System.Windows.Forms.Padding(2);
            this.lFilterSub.Name = "lFilterSub";
            this.lFilterSub.Size = new System.Drawing.Size(15, 23);
            this.lFilterSub.TabIndex = 233;
            this.lFilterSub.Text = "-";
            this.lFilterSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lFilterSub.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lFilterSub_MouseDown);
            this.lFilterSub.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // lFilterAdd
            // 
            this.lFilterAdd.BackColor = System.Drawing.Color.Silver;
            this.lFilterAdd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lFilterAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lFilterAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lFilterAdd.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lFilterAdd.Location = new System.Drawing.Point(177, 186);
            this.lFilterAdd.Margin = new System.Windows.Forms.Padding(2);
            this.lFilterAdd.Name = "lFilterAdd";
            this.lFilterAdd.Size = new System.Drawing.Size(15, 23);
            this.lFilterAdd.TabIndex = 232;
            this.lFilterAdd.Text = "+";
            this.lFilterAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lFilterAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lFilterAdd_MouseDown);
            this.lFilterAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // lLoadAdd
            // 
            this.lLoadAdd.BackColor = System.Drawing.Color.Silver;
            this.lLoadAdd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lLoadAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lLoadAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lLoadAdd.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lLoadAdd.Location = new System.Drawing.Point(51, 15);
            this.lLoadAdd.Margin = new System.Windows.Forms.Padding(2);
            this.lLoadAdd.Name = "lLoadAdd";
            this.lLoadAdd.Size = new System.Drawing.Size(15, 23);
            this.lLoadAdd.TabIndex = 231;
            this.lLoadAdd.Text = "+";
            this.lLoadAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lLoadAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lLoadAdd_MouseDown);
            this.lLoadAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // lLoadSub
            // 
            this.lLoadSub.BackColor = System.Drawing.Color.Silver;
            this.lLoadSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lLoadSub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lLoadSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lLoadSub.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lLoadSub.Location = new System.Drawing.Point(7, 15);
            this.lLoadSub.Margin = new System.Windows.Forms.Padding(2);
            this.lLoadSub.Name = "lLoadSub";
            this.lLoadSub.Size = new System.Drawing.Size(15, 23);
            this.lLoadSub.TabIndex = 231;
            this.lLoadSub.Text = "-";
            this.lLoadSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lLoadSub.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lLoadSub_MouseDown);
            this.lLoadSub.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // chbEccVel
            // 
            this.chbEccVel.AutoSize = true;
            this.chbEccVel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbEccVel.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chbEccVel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chbEccVel.Location = new System.Drawing.Point(19, 91);
            this.chbEccVel.Margin = new System.Windows.Forms.Padding(0);
            this.chbEccVel.Name = "chbEccVel";
            this.chbEccVel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbEccVel.Size = new System.Drawing.Size(105, 16);
            this.chbEccVel.TabIndex = 186;
            this.chbEccVel.Text = "Eccentric velocity";
            this.chbEccVel.UseVisualStyleBackColor = true;
            this.chbEccVel.Click += new System.EventHandler(this.StoreSettingsRestTimeEccVel_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Location = new System.Drawing.Point(199, 149);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 13);
            this.label10.TabIndex = 204;
            this.label10.Text = "%";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbRestTime
            // 
            this.chbRestTime.AutoSize = true;
            this.chbRestTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chbRestTime.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chbRestTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chbRestTime.Location = new System.Drawing.Point(125, 91);
            this.chbRestTime.Margin = new System.Windows.Forms.Padding(0);
            this.chbRestTime.Name = "chbRestTime";
            this.chbRestTime.Size = new System.Drawing.Size(70, 16);
            this.chbRestTime.TabIndex = 187;
            this.chbRestTime.Text = "Rest Time";
            this.chbRestTime.UseVisualStyleBackColor = true;
            this.chbRestTime.Click += new System.EventHandler(this.StoreSettingsRestTimeEccVel_Click);
            // 
            // lblPartialPercent
            // 
            this.lblPartialPercent.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPartialPercent.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblPartialPercent.Location = new System.Drawing.Point(100, 129);
            this.lblPartialPercent.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPartialPercent.Name = "lblPartialPercent";
            this.lblPartialPercent.Size = new System.Drawing.Size(122, 12);
            this.lblPartialPercent.TabIndex = 200;
            this.lblPartialPercent.Text = "Partial AVG power Range";
            this.lblPartialPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudPartialPercent
            // 
            this.nudPartialPercent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nudPartialPercent.Font = new System.Drawing.Font("Segoe UI", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.nudPartialPercent.Location = new System.Drawing.Point(148, 144);
            this.nudPartialPercent.Margin = new System.Windows.Forms.Padding(2);
            this.nudPartialPercent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPartialPercent.Name = "nudPartialPercent";
            this.nudPartialPercent.ReadOnly = true;
            this.nudPartialPercent.Size = new System.Drawing.Size(45, 23);
            this.nudPartialPercent.TabIndex = 199;
            this.nudPartialPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPartialPercent.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudPartialPercent.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.nudPartialPercent_MouseWheel);
            // 
            // nudLoad
            // 
            this.nudLoad.BackColor = System.Drawing.Color.FromArgb(255, 70, 70);
            this.nudLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nudLoad.Font = new System.Drawing.Font("Segoe UI", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.nudLoad.ForeColor = System.Drawing.Color.White;
            this.nudLoad.Location = new System.Drawing.Point(22, 15);
            this.nudLoad.Margin = new System.Windows.Forms.Padding(0);
            this.nudLoad.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudLoad.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLoad.Name = "nudLoad";
            this.nudLoad.ReadOnly = true;
            this.nudLoad.Size = new System.Drawing.Size(45, 23);
            this.nudLoad.TabIndex = 197;
            this.nudLoad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLoad.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudLoad.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            this.nudLoad.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.nudLoad_MouseWheel);
            // 
            // lblLoadUnits
            // 
            this.lblLoadUnits.BackColor = System.Drawing.Color.Maroon;
            this.lblLoadUnits.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLoadUnits.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadUnits.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLoadUnits.Location = new System.Drawing.Point(89, 15);
            this.lblLoadUnits.Margin = new System.Windows.Forms.Padding(0);
            this.lblLoadUnits.Name = "lblLoadUnits";
            this.lblLoadUnits.Size = new System.Drawing.Size(23, 23);
            this.lblLoadUnits.TabIndex = 193;
            this.lblLoadUnits.Text = "kg";
            this.lblLoadUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoadUnits.Click += new System.EventHandler(this.lblKg_Click);
            // 
            // lblFilter
            // 
            this.lblFilter.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFilter.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblFilter.Location = new System.Drawing.Point(96, 170);
            this.lblFilter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(129, 12);
            this.lblFilter.TabIndex = 192;
            this.lblFilter.Text = "Min. Movement Threshold";
            this.lblFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoad
            // 
            this.lblLoad.AutoSize = true;
            this.lblLoad.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoad.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLoad.Location = new System.Drawing.Point(19, 1);
            this.lblLoad.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(27, 12);
            this.lblLoad.TabIndex = 191;
            this.lblLoad.Text = "Load";
            this.lblLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCm
            // 
            this.lblCm.AutoSize = true;
            this.lblCm.BackColor = System.Drawing.Color.Transparent;
            this.lblCm.Font = new System.Drawing.Font("Segoe UI", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCm.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCm.Location = new System.Drawing.Point(199, 191);
            this.lblCm.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCm.Name = "lblCm";
            this.lblCm.Size = new System.Drawing.Size(22, 13);
            this.lblCm.TabIndex = 194;
            this.lblCm.Text = "cm";
            this.lblCm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbAvgVelocity
            // 
            this.rbAvgVelocity.BackColor = System.Drawing.Color.Transparent;
            this.rbAvgVelocity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbAvgVelocity.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.rbAvgVelocity.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.rbAvgVelocity.Location = new System.Drawing.Point(123, 40);
            this.rbAvgVelocity.Margin = new System.Windows.Forms.Padding(0);
            this.rbAvgVelocity.Name = "rbAvgVelocity";
            this.rbAvgVelocity.Size = new System.Drawing.Size(100, 18);
            this.rbAvgVelocity.TabIndex = 181;
            this.rbAvgVelocity.TabStop = true;
            this.rbAvgVelocity.Text = "AVG Velocity";
            this.rbAvgVelocity.UseVisualStyleBackColor = false;
            this.rbAvgVelocity.CheckedChanged += new System.EventHandler(this.rbAvgVelocity_CheckedChanged);
            this.rbAvgVelocity.Click += new System.EventHandler(this.rbLed_Click);
            // 
            // rbPeakVelocity
            // 
            this.rbPeakVelocity.BackColor = System.Drawing.Color.Transparent;
            this.rbPeakVelocity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbPeakVelocity.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.rbPeakVelocity.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.rbPeakVelocity.Location = new System.Drawing.Point(123, 57);
            this.rbPeakVelocity.Margin = new System.Windows.Forms.Padding(0);
            this.rbPeakVelocity.Name = "rbPeakVelocity";
            this.rbPeakVelocity.Size = new System.Drawing.Size(100, 18);
            this.rbPeakVelocity.TabIndex = 183;
            this.rbPeakVelocity.TabStop = true;
            this.rbPeakVelocity.Text = "PEAK Velocity";
            this.rbPeakVelocity.UseVisualStyleBackColor = false;
            this.rbPeakVelocity.CheckedChanged += new System.EventHandler(this.rbPeakVelocity_CheckedChanged);
            this.rbPeakVelocity.Click += new System.EventHandler(this.rbLed_Click);
            // 
            // rbPeakPower
            // 
            this.rbPeakPower.BackColor = System.Drawing.Color.Transparent;
            this.rbPeakPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbPeakPower.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.rbPeakPower.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.rbPeakPower.Location = new System.Drawing.Point(14, 74);
            this.rbPeakPower.Margin = new System.Windows.Forms.Padding(0);
            this.rbPeakPower.Name = "rbPeakPower";
            this.rbPeakPower.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rbPeakPower.Size = new System.Drawing.Size(110, 18);
            this.rbPeakPower.TabIndex = 184;
            this.rbPeakPower.TabStop = true;
            this.rbPeakPower.Text = "PEAK Power";
            this.rbPeakPower.UseVisualStyleBackColor = false;
            this.rbPeakPower.CheckedChanged += new System.EventHandler(this.rbPeakPower_CheckedChanged);
            this.rbPeakPower.Click += new System.EventHandler(this.rbLed_Click);
            // 
            // rbAvgPower
            // 
            this.rbAvgPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rbAvgPower.Checked = true;
            this.rbAvgPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbAvgPower.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.rbAvgPower.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.rbAvgPower.Location = new System.Drawing.Point(14, 40);
            this.rbAvgPower.Margin = new System.Windows.Forms.Padding(0);
            this.rbAvgPower.Name = "rbAvgPower";
            this.rbAvgPower.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rbAvgPower.Size = new System.Drawing.Size(110, 18);
            this.rbAvgPower.TabIndex = 180;
            this.rbAvgPower.TabStop = true;
            this.rbAvgPower.Text = "AVG Power";
            this.rbAvgPower.UseVisualStyleBackColor = true;
            this.rbAvgPower.CheckedChanged += new System.EventHandler(this.rbAvgPower_CheckedChanged);
            this.rbAvgPower.Click += new System.EventHandler(this.rbLed_Click);
            // 
            // rbPeakForce
            // 
            this.rbPeakForce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbPeakForce.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.rbPeakForce.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.rbPeakForce.Location = new System.Drawing.Point(123, 74);
            this.rbPeakForce.Margin = new System.Windows.Forms.Padding(0);
            this.rbPeakForce.Name = "rbPeakForce";
            this.rbPeakForce.Size = new System.Drawing.Size(100, 18);
            this.rbPeakForce.TabIndex = 185;
            this.rbPeakForce.TabStop = true;
            this.rbPeakForce.Text = "PEAK Force";
            this.rbPeakForce.UseVisualStyleBackColor = true;
            this.rbPeakForce.CheckedChanged += new System.EventHandler(this.rbPeakForce_CheckedChanged);
            this.rbPeakForce.Click += new System.EventHandler(this.rbLed_Click);
            // 
            // lblIButton
            // 
            this.lblIButton.AutoSize = true;
            this.lblIButton.BackColor = System.Drawing.Color.Transparent;
            this.lblIButton.Font = new System.Drawing.Font("Segoe UI", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblIButton.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblIButton.Location = new System.Drawing.Point(43, 112);
            this.lblIButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblIButton.Name = "lblIButton";
            this.lblIButton.Size = new System.Drawing.Size(49, 13);
            this.lblIButton.TabIndex = 203;
            this.lblIButton.Text = "iButton:";
            this.lblIButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIButtonVal
            // 
            this.lblIButtonVal.AutoSize = true;
            this.lblIButtonVal.BackColor = System.Drawing.Color.Blue;
            this.lblIButtonVal.Font = new System.Drawing.Font("Segoe UI", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblIButtonVal.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblIButtonVal.Location = new System.Drawing.Point(93, 112);
            this.lblIButtonVal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblIButtonVal.Name = "lblIButtonVal";
            this.lblIButtonVal.Size = new System.Drawing.Size(100, 13);
            this.lblIButtonVal.TabIndex = 202;
            this.lblIButtonVal.Text = "Unknown iButton";
            this.lblIButtonVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbPartialAvgPower
            // 
            this.rbPartialAvgPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbPartialAvgPower.Font = new System.Drawing.Font("Segoe UI", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.rbPartialAvgPower.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.rbPartialAvgPower.Location = new System.Drawing.Point(4, 57);
            this.rbPartialAvgPower.Margin = new System.Windows.Forms.Padding(0);
            this.rbPartialAvgPower.Name = "rbPartialAvgPower";
            this.rbPartialAvgPower.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rbPartialAvgPower.Size = new System.Drawing.Size(120, 18);
            this.rbPartialAvgPower.TabIndex = 182;
            this.rbPartialAvgPower.TabStop = true;
            this.rbPartialAvgPower.Text = "Partial AVG Power";
            this.rbPartialAvgPower.UseVisualStyleBackColor = true;
            this.rbPartialAvgPower.CheckedChanged += new System.EventHandler(this.rbPartialAvgPower_CheckedChanged);
            this.rbPartialAvgPower.Click += new System.EventHandler(this.rbLed_Click);
            // 
            // lAudioMaxSub
            // 
            this.lAudioMaxSub.BackColor = System.Drawing.Color.Silver;
            this.lAudioMaxSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lAudioMaxSub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lAudioMaxSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lAudioMaxSub.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lAudioMaxSub.Location = new System.Drawing.Point(34, 144);
            this.lAudioMaxSub.Margin = new System.Windows.Forms.Padding(2);
            this.lAudioMaxSub.Name = "lAudioMaxSub";
            this.lAudioMaxSub.Size = new System.Drawing.Size(15, 23);
            this.lAudioMaxSub.TabIndex = 236;
            this.lAudioMaxSub.Text = "-";
            this.lAudioMaxSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lAudioMaxSub.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lAudioMaxSub_MouseDown);
            this.lAudioMaxSub.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StoreSettings_MouseUp);
            // 
            // lAudioMinSub
            // 
            this.lAudioMinSub.BackColor = System.Drawing.Color.Silver;
            this.lAudioMinSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        }
    }
}
