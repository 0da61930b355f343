namespace PelteVik
{
    partial class ExpertForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.btDumpSettings = new System.Windows.Forms.Button();
            this.btDebugVersion = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.horizontalValueChooserMax = new AlviVan.HorizontalValueChooser();
            this.horizontalValueChooserMin = new AlviVan.HorizontalValueChooser();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbMoon = new System.Windows.Forms.CheckBox();
            this.labelOffset = new System.Windows.Forms.Label();
            this.trackBarOffset = new System.Windows.Forms.TrackBar();
            this.labelScale = new System.Windows.Forms.Label();
            this.trackBarScale = new System.Windows.Forms.TrackBar();
            this.labelLength = new System.Windows.Forms.Label();
            this.trackBarLength = new System.Windows.Forms.TrackBar();
            this.btClear = new System.Windows.Forms.Button();
            this.btSaveLog = new System.Windows.Forms.Button();
            this.saveLogDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLength)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxLog
            // 
            this.textBoxLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLog.Location = new System.Drawing.Point(6, 70);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(324, 302);
            this.textBoxLog.TabIndex = 0;
            // 
            // btDumpSettings
            // 
            this.btDumpSettings.Location = new System.Drawing.Point(80, 41);
            this.btDumpSettings.Name = "btDumpSettings";
            this.btDumpSettings.Size = new System.Drawing.Size(179, 23);
            this.btDumpSettings.TabIndex = 1;
            this.btDumpSettings.Text = "Récupération paramètres";
            this.btDumpSettings.UseVisualStyleBackColor = true;
            this.btDumpSettings.Click += new System.EventHandler(this.buttonDumpSettings_Click);
            // 
            // btDebugVersion
            // 
            this.btDebugVersion.Location = new System.Drawing.Point(6, 41);
            this.btDebugVersion.Name = "btDebugVersion";
            this.btDebugVersion.Size = new System.Drawing.Size(68, 23);
            this.btDebugVersion.TabIndex = 1;
            this.btDebugVersion.Text = "Version";
            this.btDebugVersion.UseVisualStyleBackColor = true;
            this.btDebugVersion.Click += new System.EventHandler(this.btDebugVersion_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.horizontalValueChooserMax);
            this.groupBox1.Controls.Add(this.horizontalValueChooserMin);
            this.groupBox1.Location = new System.Drawing.Point(336, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(146, 107);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PWM Min/Max";
            // 
            // horizontalValueChooserMax
            // 
            this.horizontalValueChooserMax.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserMax.BaseText = "PWM Max ";
            this.horizontalValueChooserMax.ChangeStep = 1;
            this.horizontalValueChooserMax.Location = new System.Drawing.Point(7, 59);
            this.horizontalValueChooserMax.MaxValue = 255;
            this.horizontalValueChooserMax.MinValue = 0;
            this.horizontalValueChooserMax.Name = "horizontalValueChooserMax";
            this.horizontalValueChooserMax.ScroolWidth = 102;
            this.horizontalValueChooserMax.Size = new System.Drawing.Size(116, 54);
            this.horizontalValueChooserMax.TabIndex = 23;
            this.horizontalValueChooserMax.Value = 255;
            // 
            // horizontalValueChooserMin
            // 
            this.horizontalValueChooserMin.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserMin.BaseText = "PWM Min ";
            this.horizontalValueChooserMin.ChangeStep = 1;
            this.horizontalValueChooserMin.Location = new System.Drawing.Point(13, 19);
            this.horizontalValueChooserMin.MaxValue = 255;
            this.horizontalValueChooserMin.MinValue = 0;
            this.horizontalValueChooserMin.Name = "horizontalValueChooserMin";
            this.horizontalValueChooserMin.ScroolWidth = 102;
            this.horizontalValueChooserMin.Size = new System.Drawing.Size(116, 54);
            this.horizontalValueChooserMin.TabIndex = 22;
            this.horizontalValueChooserMin.Value = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbMoon);
            this.groupBox3.Controls.Add(this.labelOffset);
            this.groupBox3.Controls.Add(this.trackBarOffset);
            this.groupBox3.Controls.Add(this.labelScale);
            this.groupBox3.Controls.Add(this.trackBarScale);
            this.groupBox3.Controls.Add(this.labelLength);
            this.groupBox3.Controls.Add(this.trackBarLength);
            this.groupBox3.Location = new System.Drawing.Point(336, 131);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(146, 193);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Moon Params";
            // 
            // cbMoon
            // 
            this.cbMoon.AutoSize = true;
            this.cbMoon.Location = new System.Drawing.Point(32, 175);
            this.cbMoon.Name = "cbMoon";
            this.cbMoon.Size = new System.Drawing.Size(81, 17);
            this.cbMoon.TabIndex = 11;
            this.cbMoon.Text = "MoonCurve";
            this.cbMoon.UseVisualStyleBackColor = true;
            this.cbMoon.CheckedChanged += new System.EventHandler(this.cbMoon_CheckedChanged);
            // 
            // labelOffset
            // 
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new System.Drawing.Point(53, 127);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(38, 13);
            this.labelOffset.TabIndex = 10;
            this.labelOffset.Text = "Offset ";
            this.labelOffset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarOffset
            // 
            this.trackBarOffset.Location = new System.Drawing.Point(20, 140);
            this.trackBarOffset.Maximum = 300;
            this.trackBarOffset.Minimum = -300;
            this.trackBarOffset.Name = "trackBarOffset";
            this.trackBarOffset.Size = new System.Drawing.Size(104, 45);
            this.trackBarOffset.TabIndex = 9;
            this.trackBarOffset.Value = 180;
            this.trackBarOffset.ValueChanged += new System.EventHandler(this.trackBarLength_ValueChanged);
            // 
            // labelScale
            // 
            this.labelScale.AutoSize = true;
            this.labelScale.Location = new System.Drawing.Point(38, 74);
            this.labelScale.Name = "labelScale";
            this.labelScale.Size = new System.Drawing.Size(68, 13);
            this.labelScale.TabIndex = 8;
            this.labelScale.Text = "Length scale";
            this.labelScale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarScale
            // 
            this.trackBarScale.Location = new System.Drawing.Point(20, 89);
            this.trackBarScale.Maximum = 600;
            this.trackBarScale.Name = "trackBarScale";
            this.trackBarScale.Size = new System.Drawing.Size(104, 45);
            this.trackBarScale.TabIndex = 5;
            this.trackBarScale.Value = 1;
            this.trackBarScale.ValueChanged += new System.EventHandler(this.trackBarLength_ValueChanged);
            // 
            // labelLength
            // 
            this.labelLength.AutoSize = true;
            this.labelLength.Location = new System.Drawing.Point(53, 16);
            this.labelLength.Name = "labelLength";
            this.labelLength.Size = new System.Drawing.Size(40, 13);
            this.labelLength.TabIndex = 7;
            this.labelLength.Text = "Length";
            this.labelLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarLength
            // 
            this.trackBarLength.Location = new System.Drawing.Point(22, 30);
            this.trackBarLength.Maximum = 2000;
            this.trackBarLength.Minimum = 1;
            this.trackBarLength.Name = "trackBarLength";
            this.trackBarLength.Size = new System.Drawing.Size(104, 45);
            this.trackBarLength.TabIndex = 6;
            this.trackBarLength.Value = 680;
            this.trackBarLength.ValueChanged += new System.EventHandler(this.trackBarLength_ValueChanged);
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(203, 399);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(82, 23);
            this.btClear.TabIndex = 1;
            this.btClear.Text = "Effacer";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btSaveLog
            // 
            this.btSaveLog.Location = new System.Drawing.Point(6, 399);
            this.btSaveLog.Name = "btSaveLog";
            this.btSaveLog.Size = new System.Drawing.Size(82, 23);
            this.btSaveLog.TabIndex = 1;
            this.btSaveLog.Text = "Sauver";
            this.btSaveLog.UseVisualStyleBackColor = true;
            this.btSaveLog.Click += new System.EventHandler(this.btSave_Click);
            // 
            // saveLogDialog
            // 
            this.saveLogDialog.DefaultExt = "txt";
            this.saveLogDialog.FileName = "log";
            // 
            // ExpertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 463);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btSaveLog);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btDumpSettings);
            this.Controls.Add(this.btDebugVersion);
            this.Controls.Add(this.textBoxLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpertForm";
            this.Text = "ExpertInterface - only for testing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExpertForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Button btDumpSettings;
        private System.Windows.Forms.Button btDebugVersion;
        private AlviVan.HorizontalValueChooser horizontalValueChooserMax;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelOffset;
        private System.Windows.Forms.TrackBar trackBarOffset;
        private System.Windows.Forms.Label labelScale;
        private System.Windows.Forms.TrackBar trackBarScale;
        private System.Windows.Forms.Label labelLength;
        private System.Windows.Forms.TrackBar trackBarLength;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.CheckBox cbMoon;
        private System.Windows.Forms.Button btSaveLog;
        private System.Windows.Forms.SaveFileDialog saveLogDialog;
        private AlviVan.HorizontalValueChooser horizontalValueChooserMin;
    }
}
