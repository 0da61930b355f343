namespace PelteVik
{
    partial class FlashForm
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
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.cbBoxArduino = new System.Windows.Forms.ComboBox();
            this.btUpload = new System.Windows.Forms.Button();
            this.cbBoxCOM = new System.Windows.Forms.ComboBox();
            this.saveLogDialog = new System.Windows.Forms.SaveFileDialog();
            this.checkBoxShowLog = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxState = new System.Windows.Forms.PictureBox();
            this.btClear = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxState)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxLog
            // 
            this.textBoxLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLog.Location = new System.Drawing.Point(21, 76);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(351, 76);
            this.textBoxLog.TabIndex = 0;
            this.textBoxLog.Visible = false;
            // 
            // cbBoxArduino
            // 
            this.cbBoxArduino.FormattingEnabled = true;
            this.cbBoxArduino.Items.AddRange(new object[] {
            "Nano",
            "Uno"});
            this.cbBoxArduino.Location = new System.Drawing.Point(138, 13);
            this.cbBoxArduino.Name = "cbBoxArduino";
            this.cbBoxArduino.Size = new System.Drawing.Size(98, 21);
            this.cbBoxArduino.TabIndex = 21;
            this.cbBoxArduino.Text = "Arduino Model";
            this.cbBoxArduino.SelectedIndexChanged += new System.EventHandler(this.cbBoxSelectedIndexChanged);
            // 
            // btUpload
            // 
            this.btUpload.Enabled = false;
            this.btUpload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btUpload.Location = new System.Drawing.Point(242, 8);
            this.btUpload.Name = "btUpload";
            this.btUpload.Size = new System.Drawing.Size(130, 26);
            this.btUpload.TabIndex = 20;
            this.btUpload.Text = "Flash lumi-box";
            this.btUpload.UseVisualStyleBackColor = true;
            this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
            // 
            // cbBoxCOM
            // 
            this.cbBoxCOM.FormattingEnabled = true;
            this.cbBoxCOM.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
            this.cbBoxCOM.Location = new System.Drawing.Point(21, 13);
            this.cbBoxCOM.Name = "cbBoxCOM";
            this.cbBoxCOM.Size = new System.Drawing.Size(104, 21);
            this.cbBoxCOM.TabIndex = 19;
            this.cbBoxCOM.Text = "Pas de boitier USB";
            this.cbBoxCOM.SelectedIndexChanged += new System.EventHandler(this.cbBoxSelectedIndexChanged);
            // 
            // saveLogDialog
            // 
            this.saveLogDialog.DefaultExt = "txt";
            this.saveLogDialog.FileName = "log";
            // 
            // checkBoxShowLog
            // 
            this.checkBoxShowLog.AutoSize = true;
            this.checkBoxShowLog.Location = new System.Drawing.Point(21, 44);
            this.checkBoxShowLog.Name = "checkBoxShowLog";
            this.checkBoxShowLog.Size = new System.Drawing.Size(49, 17);
            this.checkBoxShowLog.TabIndex = 22;
            this.checkBoxShowLog.Text = "Infos";
            this.checkBoxShowLog.UseVisualStyleBackColor = true;
            this.checkBoxShowLog.CheckedChanged += new System.EventHandler(this.checkBoxShowLog_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxState);
            this.panel1.Controls.Add(this.btClear);
            this.panel1.Controls.Add(this.btUpload);
            this.panel1.Controls.Add(this.textBoxLog);
            this.panel1.Controls.Add(this.checkBoxShowLog);
            this.panel1.Controls.Add(this.cbBoxCOM);
            this.panel1.Controls.Add(this.cbBoxArduino);
            this.panel1.Location = new System.Drawing.Point(70, 221);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(426, 162);
            this.panel1.TabIndex = 23;
            // 
            // pictureBoxState
            // 
            this.pictureBoxState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxState.Location = new System.Drawing.Point(379, 8);
            this.pictureBoxState.Name = "pictureBoxState";
            this.pictureBoxState.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxState.TabIndex = 23;
            this.pictureBoxState.TabStop = false;
            // 
            // btClear
            // 
            this.btClear.Enabled = false;
            this.btClear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btClear.Location = new System.Drawing.Point(242, 40);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(130, 26);
            this.btClear.TabIndex = 20;
            this.btClear.Text = "Clear EEProm";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // FlashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(568, 393);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlashForm";
            this.ShowInTaskbar = false;
            this.Text = "Flash du firmware";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FlashForm_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxState)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.ComboBox cbBoxArduino;
        private System.Windows.Forms.Button btUpload;
        private System.Windows.Forms.ComboBox cbBoxCOM;
        private System.Windows.Forms.SaveFileDialog saveLogDialog;
        private System.Windows.Forms.CheckBox checkBoxShowLog;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxState;
        private System.Windows.Forms.Button btClear;
    }
}
