namespace PelteVik
{
    partial class AdvancedSettingsForm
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
            this.checkBoxDaylightSaving = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxInvertPWM = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxDaylightSaving
            // 
            this.checkBoxDaylightSaving.AutoSize = true;
            this.checkBoxDaylightSaving.Checked = true;
            this.checkBoxDaylightSaving.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDaylightSaving.Location = new System.Drawing.Point(26, 32);
            this.checkBoxDaylightSaving.Name = "checkBoxDaylightSaving";
            this.checkBoxDaylightSaving.Size = new System.Drawing.Size(185, 17);
            this.checkBoxDaylightSaving.TabIndex = 0;
            this.checkBoxDaylightSaving.Text = "Changement d'heure automatique";
            this.checkBoxDaylightSaving.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxDaylightSaving);
            this.groupBox1.Location = new System.Drawing.Point(33, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 73);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gestion de l'heure d'été";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxInvertPWM);
            this.groupBox2.Location = new System.Drawing.Point(33, 183);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(416, 73);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Alimentation PWM";
            // 
            // checkBoxInvertPWM
            // 
            this.checkBoxInvertPWM.AutoSize = true;
            this.checkBoxInvertPWM.Location = new System.Drawing.Point(26, 32);
            this.checkBoxInvertPWM.Name = "checkBoxInvertPWM";
            this.checkBoxInvertPWM.Size = new System.Drawing.Size(192, 17);
            this.checkBoxInvertPWM.TabIndex = 0;
            this.checkBoxInvertPWM.Text = "Inverser les valeurs du signal PWM";
            this.checkBoxInvertPWM.UseVisualStyleBackColor = true;
            // 
            // AdvancedSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(494, 372);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSettingsForm";
            this.ShowInTaskbar = false;
            this.Text = "Réglages Avancés";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedSettingsForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox checkBoxDaylightSaving;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxInvertPWM;
    }
}
