namespace peldadex
{
    partial class LanguageForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.buttonOKLanguage = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "English",
            "Činsky"});
            this.comboBox1.Location = new System.Drawing.Point(16, 15);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(219, 24);
            this.comboBox1.TabIndex = 0;
            // 
            // buttonOKLanguage
            // 
            this.buttonOKLanguage.Location = new System.Drawing.Point(16, 48);
            this.buttonOKLanguage.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOKLanguage.Name = "buttonOKLanguage";
            this.buttonOKLanguage.Size = new System.Drawing.Size(219, 24);
            this.buttonOKLanguage.TabIndex = 1;
            this.buttonOKLanguage.Text = "Ok";
            this.buttonOKLanguage.UseVisualStyleBackColor = true;
            this.buttonOKLanguage.Click += new System.EventHandler(this.buttonOKLanguage_Click);
            // 
            // LanguageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(246, 85);
            this.Controls.Add(this.buttonOKLanguage);
            this.Controls.Add(this.comboBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Language";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.LanguageForm_Deactivate);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button buttonOKLanguage;
    }
}
