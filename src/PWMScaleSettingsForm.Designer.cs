namespace PelteVik
{
    partial class PWMScaleSettingsForm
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
            this.labelCanal4 = new System.Windows.Forms.Label();
            this.cbCanal4 = new System.Windows.Forms.ComboBox();
            this.labelCanal12 = new System.Windows.Forms.Label();
            this.cbCanal12 = new System.Windows.Forms.ComboBox();
            this.labelCanal3 = new System.Windows.Forms.Label();
            this.cbCanal3 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxSend = new System.Windows.Forms.PictureBox();
            this.btSendPwmParams = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSend)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCanal4
            // 
            this.labelCanal4.AutoSize = true;
            this.labelCanal4.Location = new System.Drawing.Point(10, 17);
            this.labelCanal4.Name = "labelCanal4";
            this.labelCanal4.TabIndex = 0;
            this.labelCanal4.Text = "Canal 4 (Timer0)";
            // 
            // cbCanal4
            // 
            this.cbCanal4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCanal4.Items.AddRange(new object[] {
            "1 - 62500 Hz",
            "2 - 7812 Hz",
            "3 - 976 Hz",
            "4 - 244 Hz",
            "5 - 61 Hz"});
            this.cbCanal4.Location = new System.Drawing.Point(150, 14);
            this.cbCanal4.Name = "cbCanal4";
            this.cbCanal4.Size = new System.Drawing.Size(110, 21);
            this.cbCanal4.TabIndex = 1;
            // 
            // labelCanal12
            // 
            this.labelCanal12.AutoSize = true;
            this.labelCanal12.Location = new System.Drawing.Point(10, 47);
            this.labelCanal12.Name = "labelCanal12";
            this.labelCanal12.TabIndex = 2;
            this.labelCanal12.Text = "Canaux 1 et 2 (Timer1)";
            // 
            // cbCanal12
            // 
            this.cbCanal12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCanal12.Items.AddRange(new object[] {
            "1 - 31372 Hz",
            "2 - 3921 Hz",
            "3 - 490 Hz",
            "4 - 122 Hz",
            "5 - 30 Hz"});
            this.cbCanal12.Location = new System.Drawing.Point(150, 44);
            this.cbCanal12.Name = "cbCanal12";
            this.cbCanal12.Size = new System.Drawing.Size(110, 21);
            this.cbCanal12.TabIndex = 3;
            // 
            // labelCanal3
            // 
            this.labelCanal3.AutoSize = true;
            this.labelCanal3.Location = new System.Drawing.Point(10, 77);
            this.labelCanal3.Name = "labelCanal3";
            this.labelCanal3.TabIndex = 4;
            this.labelCanal3.Text = "Canal 3 (Timer2)";
            // 
            // cbCanal3
            // 
            this.cbCanal3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCanal3.Items.AddRange(new object[] {
            "1 - 31372 Hz",
            "2 - 3921 Hz",
            "3 - 980 Hz",
            "4 - 490 Hz",
            "5 - 245 Hz",
            "6 - 122 Hz",
            "7 - 30 Hz"});
            this.cbCanal3.Location = new System.Drawing.Point(150, 74);
            this.cbCanal3.Name = "cbCanal3";
            this.cbCanal3.Size = new System.Drawing.Size(110, 21);
            this.cbCanal3.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pictureBoxSend);
            this.panel1.Controls.Add(this.btSendPwmParams);
            this.panel1.Controls.Add(this.cbCanal4);
            this.panel1.Controls.Add(this.labelCanal4);
            this.panel1.Controls.Add(this.cbCanal12);
            this.panel1.Controls.Add(this.labelCanal12);
            this.panel1.Controls.Add(this.cbCanal3);
            this.panel1.Controls.Add(this.labelCanal3);
            this.panel1.Location = new System.Drawing.Point(48, 236);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 124);
            this.panel1.TabIndex = 25;
            // 
            // pictureBoxSend
            // 
            this.pictureBoxSend.Location = new System.Drawing.Point(342, 44);
            this.pictureBoxSend.Name = "pictureBoxSend";
            this.pictureBoxSend.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxSend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSend.TabIndex = 22;
            this.pictureBoxSend.TabStop = false;
            this.pictureBoxSend.Visible = false;
            // 
            // btSendPwmParams
            // 
            this.btSendPwmParams.Location = new System.Drawing.Point(264, 84);
            this.btSendPwmParams.Name = "btSendPwmParams";
            this.btSendPwmParams.Size = new System.Drawing.Size(120, 28);
            this.btSendPwmParams.TabIndex = 21;
            this.btSendPwmParams.Text = "Envoi des paramétres";
            this.btSendPwmParams.UseVisualStyleBackColor = true;
            this.btSendPwmParams.Click += new System.EventHandler(this.btSendPwmParams_Click);
            // 
            // PWMScaleSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(494, 372);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PWMScaleSettingsForm";
            this.ShowInTaskbar = false;
            this.Text = "Réglages fréquence PWM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PWMScaleSettingsForm_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSend)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelCanal4;
        private System.Windows.Forms.ComboBox cbCanal4;
        private System.Windows.Forms.Label labelCanal12;
        private System.Windows.Forms.ComboBox cbCanal12;
        private System.Windows.Forms.Label labelCanal3;
        private System.Windows.Forms.ComboBox cbCanal3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btSendPwmParams;
        private System.Windows.Forms.PictureBox pictureBoxSend;
    }
}
