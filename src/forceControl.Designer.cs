namespace PelteVik
{
    partial class ForceControl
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
            this.horizontalValueChooserForceCanal3 = new AlviVan.HorizontalValueChooser();
            this.horizontalValueChooserForceCanal1 = new AlviVan.HorizontalValueChooser();
            this.horizontalValueChooserForceCanal2 = new AlviVan.HorizontalValueChooser();
            this.horizontalValueChooserForceCanal4 = new AlviVan.HorizontalValueChooser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.horizontalValueChooserTriggerTemp = new AlviVan.HorizontalValueChooser();
            this.cBsecureMode = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // horizontalValueChooserForceCanal3
            // 
            this.horizontalValueChooserForceCanal3.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserForceCanal3.BaseText = "Canal3 Intensity:%percent";
            this.horizontalValueChooserForceCanal3.ChangeStep = 1;
            this.horizontalValueChooserForceCanal3.Location = new System.Drawing.Point(12, 113);
            this.horizontalValueChooserForceCanal3.MaxValue = 100;
            this.horizontalValueChooserForceCanal3.MinValue = 0;
            this.horizontalValueChooserForceCanal3.Name = "horizontalValueChooserForceCanal3";
            this.horizontalValueChooserForceCanal3.ScroolWidth = 102;
            this.horizontalValueChooserForceCanal3.Size = new System.Drawing.Size(136, 36);
            this.horizontalValueChooserForceCanal3.TabIndex = 25;
            this.horizontalValueChooserForceCanal3.Value = 0;
            // 
            // horizontalValueChooserForceCanal1
            // 
            this.horizontalValueChooserForceCanal1.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserForceCanal1.BaseText = "Canal1 Intensity:%percent";
            this.horizontalValueChooserForceCanal1.ChangeStep = 1;
            this.horizontalValueChooserForceCanal1.Location = new System.Drawing.Point(12, 15);
            this.horizontalValueChooserForceCanal1.MaxValue = 100;
            this.horizontalValueChooserForceCanal1.MinValue = 0;
            this.horizontalValueChooserForceCanal1.Name = "horizontalValueChooserForceCanal1";
            this.horizontalValueChooserForceCanal1.ScroolWidth = 102;
            this.horizontalValueChooserForceCanal1.Size = new System.Drawing.Size(146, 36);
            this.horizontalValueChooserForceCanal1.TabIndex = 23;
            this.horizontalValueChooserForceCanal1.Value = 0;
            // 
            // horizontalValueChooserForceCanal2
            // 
            this.horizontalValueChooserForceCanal2.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserForceCanal2.BaseText = "Canal2 Intensity:%percent";
            this.horizontalValueChooserForceCanal2.ChangeStep = 1;
            this.horizontalValueChooserForceCanal2.Location = new System.Drawing.Point(161, 15);
            this.horizontalValueChooserForceCanal2.MaxValue = 100;
            this.horizontalValueChooserForceCanal2.MinValue = 0;
            this.horizontalValueChooserForceCanal2.Name = "horizontalValueChooserForceCanal2";
            this.horizontalValueChooserForceCanal2.ScroolWidth = 102;
            this.horizontalValueChooserForceCanal2.Size = new System.Drawing.Size(136, 36);
            this.horizontalValueChooserForceCanal2.TabIndex = 24;
            this.horizontalValueChooserForceCanal2.Value = 0;
            // 
            // horizontalValueChooserForceCanal4
            // 
            this.horizontalValueChooserForceCanal4.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserForceCanal4.BaseText = "Canal4 Intensity:%percent";
            this.horizontalValueChooserForceCanal4.ChangeStep = 1;
            this.horizontalValueChooserForceCanal4.Location = new System.Drawing.Point(161, 113);
            this.horizontalValueChooserForceCanal4.MaxValue = 100;
            this.horizontalValueChooserForceCanal4.MinValue = 0;
            this.horizontalValueChooserForceCanal4.Name = "horizontalValueChooserForceCanal4";
            this.horizontalValueChooserForceCanal4.ScroolWidth = 102;
            this.horizontalValueChooserForceCanal4.Size = new System.Drawing.Size(127, 36);
            this.horizontalValueChooserForceCanal4.TabIndex = 25;
            this.horizontalValueChooserForceCanal4.Value = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.horizontalValueChooserForceCanal3);
            this.panel1.Controls.Add(this.horizontalValueChooserForceCanal1);
            this.panel1.Controls.Add(this.horizontalValueChooserForceCanal2);
            this.panel1.Controls.Add(this.horizontalValueChooserForceCanal4);
            this.panel1.Location = new System.Drawing.Point(7, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(493, 170);
            this.panel1.TabIndex = 28;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.horizontalValueChooserTriggerTemp);
            this.groupBox1.Controls.Add(this.cBsecureMode);
            this.groupBox1.Location = new System.Drawing.Point(316, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(151, 134);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mode sécurité";
            // 
            // horizontalValueChooserTriggerTemp
            // 
            this.horizontalValueChooserTriggerTemp.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserTriggerTemp.BaseText = "%temp";
            this.horizontalValueChooserTriggerTemp.ChangeStep = 1;
            this.horizontalValueChooserTriggerTemp.Location = new System.Drawing.Point(19, 78);
            this.horizontalValueChooserTriggerTemp.MaxValue = 100;
            this.horizontalValueChooserTriggerTemp.MinValue = 0;
            this.horizontalValueChooserTriggerTemp.Name = "horizontalValueChooserTriggerTemp";
            this.horizontalValueChooserTriggerTemp.ScroolWidth = 102;
            this.horizontalValueChooserTriggerTemp.Size = new System.Drawing.Size(109, 36);
            this.horizontalValueChooserTriggerTemp.TabIndex = 28;
            this.horizontalValueChooserTriggerTemp.Value = 50;
            // 
            // cBsecureMode
            // 
            this.cBsecureMode.AutoSize = true;
            this.cBsecureMode.Location = new System.Drawing.Point(19, 36);
            this.cBsecureMode.Name = "cBsecureMode";
            this.cBsecureMode.Size = new System.Drawing.Size(47, 17);
            this.cBsecureMode.TabIndex = 27;
            this.cBsecureMode.Text = "Actif";
            this.cBsecureMode.UseVisualStyleBackColor = true;
            this.cBsecureMode.CheckedChanged += new System.EventHandler(this.cBsecureMode_CheckedChanged);
            // 
            // ForceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ForceControl";
            this.Size = new System.Drawing.Size(507, 183);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private AlviVan.HorizontalValueChooser horizontalValueChooserForceCanal3;
        private AlviVan.HorizontalValueChooser horizontalValueChooserForceCanal2;
        private AlviVan.HorizontalValueChooser horizontalValueChooserForceCanal1;
        private AlviVan.HorizontalValueChooser horizontalValueChooserForceCanal4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cBsecureMode;
        private AlviVan.HorizontalValueChooser horizontalValueChooserTriggerTemp;
    }
}
