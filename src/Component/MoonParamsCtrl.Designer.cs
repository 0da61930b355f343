using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using AlviVan; 


namespace PelteVik.Component
{
    partial class MoonParamsCtrl 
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
            this.checkBoxMoon = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.horizontalValueChooserMoonIntensity = new AlviVan.HorizontalValueChooser();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxMoon
            // 
            this.checkBoxMoon.Location = new System.Drawing.Point(10, 29);
            this.checkBoxMoon.Name = "checkBoxMoon";
            this.checkBoxMoon.Size = new System.Drawing.Size(98, 30);
            this.checkBoxMoon.TabIndex = 24;
            this.checkBoxMoon.Text = "Actif";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.horizontalValueChooserMoonIntensity);
            this.groupBox1.Controls.Add(this.checkBoxMoon);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(197, 71);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cycle Lunaire";
            // 
            // horizontalValueChooserMoonIntensity
            // 
            this.horizontalValueChooserMoonIntensity.BackColor = System.Drawing.Color.Transparent;
            this.horizontalValueChooserMoonIntensity.BaseText = "Intensité : %percent";
            this.horizontalValueChooserMoonIntensity.ChangeStep = 1;
            this.horizontalValueChooserMoonIntensity.Location = new System.Drawing.Point(61, 19);
            this.horizontalValueChooserMoonIntensity.MaxValue = 100;
            this.horizontalValueChooserMoonIntensity.MinValue = 0;
            this.horizontalValueChooserMoonIntensity.Name = "horizontalValueChooserMoonIntensity";
            this.horizontalValueChooserMoonIntensity.ScroolWidth = 102;
            this.horizontalValueChooserMoonIntensity.Size = new System.Drawing.Size(120, 38);
            this.horizontalValueChooserMoonIntensity.TabIndex = 25;
            this.horizontalValueChooserMoonIntensity.Value = 0;
            // 
            // MoonParamsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "MoonParamsCtrl";
            this.Size = new System.Drawing.Size(206, 82);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private HorizontalValueChooser horizontalValueChooserMoonIntensity;
        private CheckBox checkBoxMoon;
        private GroupBox groupBox1;



        #region exposed


        public int HorizontalValueChooserMoonIntensity
        {
            get
            {
                return this.horizontalValueChooserMoonIntensity.Value;
            }
            set
            {
                this.horizontalValueChooserMoonIntensity.Value = value;
            }
        }
        
        public bool CheckBoxMoon
        {
            get
            {
                return this.checkBoxMoon.Checked;
            }
            set
            {
                this.checkBoxMoon.Checked = value;
            }
        }

        public string CanalName
        {
            get
            {
                return this.canalName;
            }
            set
            {
                this.canalName = value;
            }
        }

        #endregion

        private DefaultForm ownerForm;
        private string canalName;

    }
}
