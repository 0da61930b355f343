namespace PelteVik
{
    partial class BluetoothSettingsForm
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbBluetoothName = new System.Windows.Forms.TextBox();
            this.tbBluetoothCode = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxSend = new System.Windows.Forms.PictureBox();
            this.btSendBtParams = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSend)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Code";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nom";
            // 
            // tbBluetoothName
            // 
            this.tbBluetoothName.Location = new System.Drawing.Point(48, 11);
            this.tbBluetoothName.MaxLength = 16;
            this.tbBluetoothName.Name = "tbBluetoothName";
            this.tbBluetoothName.Size = new System.Drawing.Size(109, 20);
            this.tbBluetoothName.TabIndex = 1;
            this.tbBluetoothName.Text = "PRISALIN-BOX";
            // 
            // tbBluetoothCode
            // 
            this.tbBluetoothCode.Location = new System.Drawing.Point(47, 42);
            this.tbBluetoothCode.MaxLength = 16;
            this.tbBluetoothCode.Name = "tbBluetoothCode";
            this.tbBluetoothCode.Size = new System.Drawing.Size(110, 20);
            this.tbBluetoothCode.TabIndex = 0;
            this.tbBluetoothCode.Text = "1234";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pictureBoxSend);
            this.panel1.Controls.Add(this.btSendBtParams);
            this.panel1.Controls.Add(this.tbBluetoothCode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tbBluetoothName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(48, 286);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 74);
            this.panel1.TabIndex = 25;
            // 
            // pictureBoxSend
            // 
            this.pictureBoxSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxSend.Location = new System.Drawing.Point(342, 19);
            this.pictureBoxSend.Name = "pictureBoxSend";
            this.pictureBoxSend.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxSend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSend.TabIndex = 22;
            this.pictureBoxSend.TabStop = false;
            // 
            // btSendBtParams
            // 
            this.btSendBtParams.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btSendBtParams.Location = new System.Drawing.Point(206, 21);
            this.btSendBtParams.Name = "btSendBtParams";
            this.btSendBtParams.Size = new System.Drawing.Size(130, 28);
            this.btSendBtParams.TabIndex = 21;
            this.btSendBtParams.Text = "Envoi des paramétres";
            this.btSendBtParams.UseVisualStyleBackColor = true;
            this.btSendBtParams.Click += new System.EventHandler(this.btSendBtParams_Click);
            // 
            // BluetoothSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(494, 372);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BluetoothSettingsForm";
            this.ShowInTaskbar = false;
            this.Text = "Réglages Bluetooth";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BluetoothSettingsForm_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSend)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbBluetoothName;
        private System.Windows.Forms.TextBox tbBluetoothCode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btSendBtParams;
        private System.Windows.Forms.PictureBox pictureBoxSend;
    }
}
