namespace AlviVan
{
    partial class CanalControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.niceGroupBox3 = new AlviVan.NiceGroupBox();
            this.horizontalValueChooserMoonIntensity = new AlviVan.HorizontalValueChooser();
            this.checkBoxMoon = new System.Windows.Forms.CheckBox();
            this.gBoxCurve1 = new AlviVan.NiceGroupBox();
            this.checkBoxCurve1 = new PelteVik.Component.VerticalCheckbox2();
            this.horizontalValueChooserMaxIntensity1 = new AlviVan.HorizontalValueChooser();
            this.horizontalValueChooserRampDuration1 = new AlviVan.HorizontalValueChooser();
            this.horizontalValueChooserStart1 = new AlviVan.HorizontalValueChooser();
            this.horizontalValueChooserEnd1 = new AlviVan.HorizontalValueChooser();
            this.gBoxCurve2 = new AlviVan.NiceGroupBox();
            this.checkBoxCurve2 = new PelteVik.Component.VerticalCheckbox2();
            this.horizontalValueChooserMaxIntensity2 = new AlviVan.HorizontalValueChooser();
            this.horizontalValueChooserEnd2 = new AlviVan.HorizontalValueChooser();
            this.horizontalValueChooserRampDuration2 = new AlviVan.HorizontalValueChooser();
            this.horizontalValueChooserStart2 = new AlviVan.HorizontalValueChooser();
            this.niceGroupBox3.SuspendLayout();
            this.gBoxCurve1.SuspendLayout();
            this.gBoxCurve2.SuspendLayout();
            this.SuspendLayout();
            // 
            // niceGroupBox3
            // 
            this.niceGroupBox3.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.niceGroupBox3.BorderColorLight = System.Drawing.SystemColors.ControlLightLight;
            this.niceGroupBox3.BorderRadius = 5;
            this.niceGroupBox3.Controls.Add(this.horizontalValueChooserMoonIntensity);
            this.niceGroupBox3.Controls.Add(this.checkBoxMoon);
            this.niceGroupBox3.Location = new System.Drawing.Point(4, 261);
            this.niceGroupBox3.Name = "niceGroupBox3";
            this.niceGroupBox3.Size = new System.Drawing.Size(363, 46);
            this.niceGroupBox3.TabIndex = 23;
            this.niceGroupBox3.TabStop = false;
            this.niceGroupBox3.Textoffset = 0;
            // 
            // horizontalValueChooserMoonIntensity
            // 
            this.horizontalValueChooserMoonIntensity.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserMoonIntensity.BaseText = "Max Intensity : %percent";
            this.horizontalValueChooserMoonIntensity.ChangeStep = 1;
            this.horizontalValueChooserMoonIntensity.Location = new System.Drawing.Point(218, 3);
            this.horizontalValueChooserMoonIntensity.MaxValue = 100;
            this.horizontalValueChooserMoonIntensity.MinValue = 0;
            this.horizontalValueChooserMoonIntensity.Name = "horizontalValueChooserMoonIntensity";
            this.horizontalValueChooserMoonIntensity.ScroolWidth = 102;
            this.horizontalValueChooserMoonIntensity.Size = new System.Drawing.Size(118, 36);
            this.horizontalValueChooserMoonIntensity.TabIndex = 22;
            this.horizontalValueChooserMoonIntensity.Value = 0;
            // 
            // checkBoxMoon
            // 
            this.checkBoxMoon.Location = new System.Drawing.Point(12, 7);
            this.checkBoxMoon.Name = "checkBoxMoon";
            this.checkBoxMoon.Size = new System.Drawing.Size(98, 30);
            this.checkBoxMoon.TabIndex = 7;
            this.checkBoxMoon.Text = "Moon phase";
            // 
            // gBoxCurve1
            // 
            this.gBoxCurve1.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gBoxCurve1.BorderColorLight = System.Drawing.SystemColors.ControlLightLight;
            this.gBoxCurve1.BorderRadius = 5;
            this.gBoxCurve1.Controls.Add(this.checkBoxCurve1);
            this.gBoxCurve1.Controls.Add(this.horizontalValueChooserMaxIntensity1);
            this.gBoxCurve1.Controls.Add(this.horizontalValueChooserRampDuration1);
            this.gBoxCurve1.Controls.Add(this.horizontalValueChooserStart1);
            this.gBoxCurve1.Controls.Add(this.horizontalValueChooserEnd1);
            this.gBoxCurve1.Location = new System.Drawing.Point(3, 3);
            this.gBoxCurve1.Name = "gBoxCurve1";
            this.gBoxCurve1.Size = new System.Drawing.Size(362, 125);
            this.gBoxCurve1.TabIndex = 21;
            this.gBoxCurve1.TabStop = false;
            this.gBoxCurve1.Textoffset = 0;
            // 
            // checkBoxCurve1
            // 
            this.checkBoxCurve1.CheckBoxText = "Curve 1";
            this.checkBoxCurve1.Checked = true;
            this.checkBoxCurve1.Location = new System.Drawing.Point(6, 13);
            this.checkBoxCurve1.Name = "checkBoxCurve1";
            this.checkBoxCurve1.Size = new System.Drawing.Size(24, 88);
            this.checkBoxCurve1.TabIndex = 19;
            // 
            // horizontalValueChooserMaxIntensity1
            // 
            this.horizontalValueChooserMaxIntensity1.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserMaxIntensity1.BaseText = "Max Intensity : %percent";
            this.horizontalValueChooserMaxIntensity1.ChangeStep = 1;
            this.horizontalValueChooserMaxIntensity1.Location = new System.Drawing.Point(219, 85);
            this.horizontalValueChooserMaxIntensity1.MaxValue = 100;
            this.horizontalValueChooserMaxIntensity1.MinValue = 0;
            this.horizontalValueChooserMaxIntensity1.Name = "horizontalValueChooserMaxIntensity1";
            this.horizontalValueChooserMaxIntensity1.ScroolWidth = 102;
            this.horizontalValueChooserMaxIntensity1.Size = new System.Drawing.Size(112, 36);
            this.horizontalValueChooserMaxIntensity1.TabIndex = 18;
            this.horizontalValueChooserMaxIntensity1.Value = 0;
            // 
            // horizontalValueChooserRampDuration1
            // 
            this.horizontalValueChooserRampDuration1.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserRampDuration1.BaseText = "Ramp Time : %time";
            this.horizontalValueChooserRampDuration1.ChangeStep = 1;
            this.horizontalValueChooserRampDuration1.Location = new System.Drawing.Point(43, 83);
            this.horizontalValueChooserRampDuration1.MaxValue = 720;
            this.horizontalValueChooserRampDuration1.MinValue = 0;
            this.horizontalValueChooserRampDuration1.Name = "horizontalValueChooserRampDuration1";
            this.horizontalValueChooserRampDuration1.ScroolWidth = 102;
            this.horizontalValueChooserRampDuration1.Size = new System.Drawing.Size(142, 36);
            this.horizontalValueChooserRampDuration1.TabIndex = 17;
            this.horizontalValueChooserRampDuration1.Value = 0;
            // 
            // horizontalValueChooserStart1
            // 
            this.horizontalValueChooserStart1.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserStart1.BaseText = "Start : %time";
            this.horizontalValueChooserStart1.ChangeStep = 1;
            this.horizontalValueChooserStart1.Location = new System.Drawing.Point(43, 4);
            this.horizontalValueChooserStart1.MaxValue = 1440;
            this.horizontalValueChooserStart1.MinValue = 0;
            this.horizontalValueChooserStart1.Name = "horizontalValueChooserStart1";
            this.horizontalValueChooserStart1.ScroolWidth = 280;
            this.horizontalValueChooserStart1.Size = new System.Drawing.Size(294, 36);
            this.horizontalValueChooserStart1.TabIndex = 15;
            this.horizontalValueChooserStart1.Value = 0;
            // 
            // horizontalValueChooserEnd1
            // 
            this.horizontalValueChooserEnd1.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserEnd1.BaseText = "End : %time";
            this.horizontalValueChooserEnd1.ChangeStep = 1;
            this.horizontalValueChooserEnd1.Location = new System.Drawing.Point(43, 43);
            this.horizontalValueChooserEnd1.MaxValue = 1440;
            this.horizontalValueChooserEnd1.MinValue = 0;
            this.horizontalValueChooserEnd1.Name = "horizontalValueChooserEnd1";
            this.horizontalValueChooserEnd1.ScroolWidth = 280;
            this.horizontalValueChooserEnd1.Size = new System.Drawing.Size(294, 36);
            this.horizontalValueChooserEnd1.TabIndex = 16;
            this.horizontalValueChooserEnd1.Value = 0;
            // 
            // gBoxCurve2
            // 
            this.gBoxCurve2.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gBoxCurve2.BorderColorLight = System.Drawing.SystemColors.ControlLightLight;
            this.gBoxCurve2.BorderRadius = 5;
            this.gBoxCurve2.Controls.Add(this.checkBoxCurve2);
            this.gBoxCurve2.Controls.Add(this.horizontalValueChooserMaxIntensity2);
            this.gBoxCurve2.Controls.Add(this.horizontalValueChooserEnd2);
            this.gBoxCurve2.Controls.Add(this.horizontalValueChooserRampDuration2);
            this.gBoxCurve2.Controls.Add(this.horizontalValueChooserStart2);
            this.gBoxCurve2.Location = new System.Drawing.Point(4, 130);
            this.gBoxCurve2.Name = "gBoxCurve2";
            this.gBoxCurve2.Size = new System.Drawing.Size(363, 128);
            this.gBoxCurve2.TabIndex = 20;
            this.gBoxCurve2.TabStop = false;
            this.gBoxCurve2.Textoffset = 0;
            // 
            // checkBoxCurve2
            // 
            this.checkBoxCurve2.CheckBoxText = "Curve 2";
            this.checkBoxCurve2.Checked = false;
            this.checkBoxCurve2.Location = new System.Drawing.Point(6, 12);
            this.checkBoxCurve2.Name = "checkBoxCurve2";
            this.checkBoxCurve2.Size = new System.Drawing.Size(24, 88);
            this.checkBoxCurve2.TabIndex = 19;
            // 
            // horizontalValueChooserMaxIntensity2
            // 
            this.horizontalValueChooserMaxIntensity2.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserMaxIntensity2.BaseText = "Max Intensity : %percent";
            this.horizontalValueChooserMaxIntensity2.ChangeStep = 1;
            this.horizontalValueChooserMaxIntensity2.Location = new System.Drawing.Point(218, 86);
            this.horizontalValueChooserMaxIntensity2.MaxValue = 100;
            this.horizontalValueChooserMaxIntensity2.MinValue = 0;
            this.horizontalValueChooserMaxIntensity2.Name = "horizontalValueChooserMaxIntensity2";
            this.horizontalValueChooserMaxIntensity2.ScroolWidth = 102;
            this.horizontalValueChooserMaxIntensity2.Size = new System.Drawing.Size(112, 36);
            this.horizontalValueChooserMaxIntensity2.TabIndex = 18;
            this.horizontalValueChooserMaxIntensity2.Value = 0;
            // 
            // horizontalValueChooserEnd2
            // 
            this.horizontalValueChooserEnd2.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserEnd2.BaseText = "End : %time";
            this.horizontalValueChooserEnd2.ChangeStep = 1;
            this.horizontalValueChooserEnd2.Location = new System.Drawing.Point(46, 45);
            this.horizontalValueChooserEnd2.MaxValue = 1440;
            this.horizontalValueChooserEnd2.MinValue = 0;
            this.horizontalValueChooserEnd2.Name = "horizontalValueChooserEnd2";
            this.horizontalValueChooserEnd2.ScroolWidth = 280;
            this.horizontalValueChooserEnd2.Size = new System.Drawing.Size(296, 36);
            this.horizontalValueChooserEnd2.TabIndex = 16;
            this.horizontalValueChooserEnd2.Value = 0;
            // 
            // horizontalValueChooserRampDuration2
            // 
            this.horizontalValueChooserRampDuration2.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserRampDuration2.BaseText = "Ramp Time : %time";
            this.horizontalValueChooserRampDuration2.ChangeStep = 1;
            this.horizontalValueChooserRampDuration2.Location = new System.Drawing.Point(46, 86);
            this.horizontalValueChooserRampDuration2.MaxValue = 720;
            this.horizontalValueChooserRampDuration2.MinValue = 0;
            this.horizontalValueChooserRampDuration2.Name = "horizontalValueChooserRampDuration2";
            this.horizontalValueChooserRampDuration2.ScroolWidth = 102;
            this.horizontalValueChooserRampDuration2.Size = new System.Drawing.Size(142, 36);
            this.horizontalValueChooserRampDuration2.TabIndex = 17;
            this.horizontalValueChooserRampDuration2.Value = 0;
            // 
            // horizontalValueChooserStart2
            // 
            this.horizontalValueChooserStart2.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserStart2.BaseText = "Start : %time";
            this.horizontalValueChooserStart2.ChangeStep = 1;
            this.horizontalValueChooserStart2.Location = new System.Drawing.Point(45, 4);
            this.horizontalValueChooserStart2.MaxValue = 1440;
            this.horizontalValueChooserStart2.MinValue = 0;
            this.horizontalValueChooserStart2.Name = "horizontalValueChooserStart2";
            this.horizontalValueChooserStart2.ScroolWidth = 280;
            this.horizontalValueChooserStart2.Size = new System.Drawing.Size(300, 36);
            this.horizontalValueChooserStart2.TabIndex = 15;
            this.horizontalValueChooserStart2.Value = 0;
            // 
            // CanalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.niceGroupBox3);
            this.Controls.Add(this.gBoxCurve1);
            this.Controls.Add(this.gBoxCurve2);
            this.Name = "CanalControl";
            this.Size = new System.Drawing.Size(376, 313);
            this.niceGroupBox3.ResumeLayout(false);
            this.gBoxCurve1.ResumeLayout(false);
            this.gBoxCurve2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxMoon;
        private HorizontalValueChooser horizontalValueChooserStart2;
        private HorizontalValueChooser horizontalValueChooserRampDuration2;
        private HorizontalValueChooser horizontalValueChooserEnd2;
        private HorizontalValueChooser horizontalValueChooserMaxIntensity2;
        private HorizontalValueChooser horizontalValueChooserStart1;
        private HorizontalValueChooser horizontalValueChooserRampDuration1;
        private HorizontalValueChooser horizontalValueChooserEnd1;
        private HorizontalValueChooser horizontalValueChooserMaxIntensity1;
        private NiceGroupBox gBoxCurve2;
        private NiceGroupBox gBoxCurve1;
        private HorizontalValueChooser horizontalValueChooserMoonIntensity;
        private NiceGroupBox niceGroupBox3;
        private PelteVik.Component.VerticalCheckbox2 checkBoxCurve2;
        private PelteVik.Component.VerticalCheckbox2 checkBoxCurve1;
    }
}
