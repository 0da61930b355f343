using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PelteVik.Component;

namespace PelteVik
{
    public partial class CurveControl
    {
        private System.ComponentModel.IContainer components = null;

        private List<MoonParamsCtrl> canalControlList;
        private List<CheckBox> cBoxEnable;
        private List<Button> cButtonEdit;
        private Font defaultFont;
        private Font editFont;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cBoxEnable3 = new System.Windows.Forms.CheckBox();
            this.cBoxEnable1 = new System.Windows.Forms.CheckBox();
            this.cBoxEnable4 = new System.Windows.Forms.CheckBox();
            this.cBoxEnable2 = new System.Windows.Forms.CheckBox();
            this.labelCanal4 = new System.Windows.Forms.Label();
            this.labelCanal3 = new System.Windows.Forms.Label();
            this.labelCanal2 = new System.Windows.Forms.Label();
            this.labelCanal1 = new System.Windows.Forms.Label();
            this.btCanal4 = new System.Windows.Forms.Button();
            this.btCanal3 = new System.Windows.Forms.Button();
            this.btCanal2 = new System.Windows.Forms.Button();
            this.btCanal1 = new System.Windows.Forms.Button();
            this.groupBoxCanalEdit = new System.Windows.Forms.GroupBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxCanalName = new System.Windows.Forms.TextBox();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.labelCurvePoint = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.polyLineEditorControl = new PelteVik.Component.PolyLineEditorControl();
            this.groupBox1.SuspendLayout();
            this.groupBoxCanalEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.cBoxEnable3);
            this.groupBox1.Controls.Add(this.cBoxEnable1);
            this.groupBox1.Controls.Add(this.cBoxEnable4);
            this.groupBox1.Controls.Add(this.cBoxEnable2);
            this.groupBox1.Controls.Add(this.labelCanal4);
            this.groupBox1.Controls.Add(this.labelCanal3);
            this.groupBox1.Controls.Add(this.labelCanal2);
            this.groupBox1.Controls.Add(this.labelCanal1);
            this.groupBox1.Controls.Add(this.btCanal4);
            this.groupBox1.Controls.Add(this.btCanal3);
            this.groupBox1.Controls.Add(this.btCanal2);
            this.groupBox1.Controls.Add(this.btCanal1);
            this.groupBox1.Controls.Add(this.groupBoxCanalEdit);
            this.groupBox1.Location = new System.Drawing.Point(4, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(227, 316);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Paramétrage des canaux";
            // 
            // cBoxEnable3
            // 
            this.cBoxEnable3.Appearance = System.Windows.Forms.Appearance.Button;
            this.cBoxEnable3.Location = new System.Drawing.Point(142, 85);
            this.cBoxEnable3.Name = "cBoxEnable3";
            this.cBoxEnable3.Size = new System.Drawing.Size(16, 16);
            this.cBoxEnable3.TabIndex = 32;
            this.cBoxEnable3.UseVisualStyleBackColor = true;
            this.cBoxEnable3.CheckStateChanged += new System.EventHandler(this.cBoxEnable_CheckStateChanged);
            // 
            // cBoxEnable1
            // 
            this.cBoxEnable1.Appearance = System.Windows.Forms.Appearance.Button;
            this.cBoxEnable1.Location = new System.Drawing.Point(142, 22);
            this.cBoxEnable1.Name = "cBoxEnable1";
            this.cBoxEnable1.Size = new System.Drawing.Size(16, 16);
            this.cBoxEnable1.TabIndex = 32;
            this.cBoxEnable1.UseVisualStyleBackColor = true;
            this.cBoxEnable1.CheckStateChanged += new System.EventHandler(this.cBoxEnable_CheckStateChanged);
            // 
            // cBoxEnable4
            // 
            this.cBoxEnable4.Appearance = System.Windows.Forms.Appearance.Button;
            this.cBoxEnable4.Location = new System.Drawing.Point(142, 118);
            this.cBoxEnable4.Name = "cBoxEnable4";
            this.cBoxEnable4.Size = new System.Drawing.Size(16, 16);
            this.cBoxEnable4.TabIndex = 32;
            this.cBoxEnable4.UseVisualStyleBackColor = true;
            this.cBoxEnable4.CheckStateChanged += new System.EventHandler(this.cBoxEnable_CheckStateChanged);
            // 
            // cBoxEnable2
            // 
            this.cBoxEnable2.Appearance = System.Windows.Forms.Appearance.Button;
            this.cBoxEnable2.Location = new System.Drawing.Point(142, 53);
            this.cBoxEnable2.Name = "cBoxEnable2";
            this.cBoxEnable2.Size = new System.Drawing.Size(16, 16);
            this.cBoxEnable2.TabIndex = 32;
            this.cBoxEnable2.UseVisualStyleBackColor = true;
            this.cBoxEnable2.CheckStateChanged += new System.EventHandler(this.cBoxEnable_CheckStateChanged);
            // 
            // labelCanal4
            // 
            this.labelCanal4.AutoSize = true;
            this.labelCanal4.Location = new System.Drawing.Point(19, 119);
            this.labelCanal4.Name = "labelCanal4";
            this.labelCanal4.Size = new System.Drawing.Size(34, 13);
            this.labelCanal4.TabIndex = 31;
            this.labelCanal4.Text = "Canal";
            // 
            // labelCanal3
            // 
            this.labelCanal3.AutoSize = true;
            this.labelCanal3.Location = new System.Drawing.Point(19, 86);
            this.labelCanal3.Name = "labelCanal3";
            this.labelCanal3.Size = new System.Drawing.Size(34, 13);
            this.labelCanal3.TabIndex = 31;
            this.labelCanal3.Text = "Canal";
            // 
            // labelCanal2
            // 
            this.labelCanal2.AutoSize = true;
            this.labelCanal2.Location = new System.Drawing.Point(19, 55);
            this.labelCanal2.Name = "labelCanal2";
            this.labelCanal2.Size = new System.Drawing.Size(34, 13);
            this.labelCanal2.TabIndex = 31;
            this.labelCanal2.Text = "Canal";
            // 
            // labelCanal1
            // 
            this.labelCanal1.AutoSize = true;
            this.labelCanal1.Location = new System.Drawing.Point(19, 23);
            this.labelCanal1.Name = "labelCanal1";
            this.labelCanal1.Size = new System.Drawing.Size(34, 13);
            this.labelCanal1.TabIndex = 31;
            this.labelCanal1.Text = "Canal";
            // 
            // btCanal4
            // 
            this.btCanal4.Enabled = false;
            this.btCanal4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCanal4.Location = new System.Drawing.Point(164, 112);
            this.btCanal4.Name = "btCanal4";
            this.btCanal4.Size = new System.Drawing.Size(54, 27);
            this.btCanal4.TabIndex = 30;
            this.btCanal4.Text = "Edition";
            this.btCanal4.UseVisualStyleBackColor = false;
            this.btCanal4.Click += new System.EventHandler(this.btCanal_Clicked);
            // 
            // btCanal3
            // 
            this.btCanal3.Enabled = false;
            this.btCanal3.Location = new System.Drawing.Point(164, 79);
            this.btCanal3.Name = "btCanal3";
            this.btCanal3.Size = new System.Drawing.Size(54, 27);
            this.btCanal3.TabIndex = 30;
            this.btCanal3.Text = "Edition";
            this.btCanal3.Click += new System.EventHandler(this.btCanal_Clicked);
            // 
            // btCanal2
            // 
            this.btCanal2.Enabled = false;
            this.btCanal2.Location = new System.Drawing.Point(164, 48);
            this.btCanal2.Name = "btCanal2";
            this.btCanal2.Size = new System.Drawing.Size(54, 27);
            this.btCanal2.TabIndex = 30;
            this.btCanal2.Text = "Edition";
            this.btCanal2.Click += new System.EventHandler(this.btCanal_Clicked);
            // 
            // btCanal1
            // 
            this.btCanal1.Enabled = false;
            this.btCanal1.Location = new System.Drawing.Point(164, 16);
            this.btCanal1.Name = "btCanal1";
            this.btCanal1.Size = new System.Drawing.Size(54, 27);
            this.btCanal1.TabIndex = 30;
            this.btCanal1.Text = "Edition";
            this.btCanal1.Click += new System.EventHandler(this.btCanal_Clicked);
            // 
            // groupBoxCanalEdit
            // 
            this.groupBoxCanalEdit.Controls.Add(this.labelName);
            this.groupBoxCanalEdit.Controls.Add(this.textBoxCanalName);
            this.groupBoxCanalEdit.Controls.Add(this.panelSettings);
            this.groupBoxCanalEdit.Controls.Add(this.buttonReset);
            this.groupBoxCanalEdit.Location = new System.Drawing.Point(9, 145);
            this.groupBoxCanalEdit.Name = "groupBoxCanalEdit";
            this.groupBoxCanalEdit.Size = new System.Drawing.Size(209, 165);
            this.groupBoxCanalEdit.TabIndex = 29;
            this.groupBoxCanalEdit.TabStop = false;
            this.groupBoxCanalEdit.Text = "Réglages canal x";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(9, 22);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(81, 13);
            this.labelName.TabIndex = 30;
            this.labelName.Text = "Modifier le nom:";
            // 
            // textBoxCanalName
            // 
            this.textBoxCanalName.Location = new System.Drawing.Point(102, 20);
            this.textBoxCanalName.Name = "textBoxCanalName";
            this.textBoxCanalName.Size = new System.Drawing.Size(101, 20);
            this.textBoxCanalName.TabIndex = 29;
            this.textBoxCanalName.Text = "CanalName";
            this.textBoxCanalName.TextChanged += new System.EventHandler(this.textBoxCanalName_TextChanged);
            // 
            // panelSettings
            // 
            this.panelSettings.BackColor = System.Drawing.SystemColors.Control;
            this.panelSettings.Location = new System.Drawing.Point(6, 82);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(197, 73);
            this.panelSettings.TabIndex = 27;
            // 
            // labelCurvePoint
            // 
            this.labelCurvePoint.AutoSize = true;
            this.labelCurvePoint.Location = new System.Drawing.Point(101, 6);
            this.labelCurvePoint.Name = "labelCurvePoint";
            this.labelCurvePoint.Size = new System.Drawing.Size(85, 13);
            this.labelCurvePoint.TabIndex = 28;
            this.labelCurvePoint.Text = "Nombre de point";
            this.labelCurvePoint.Visible = false;
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(6, 46);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(197, 23);
            this.buttonReset.TabIndex = 25;
            this.buttonReset.Text = "Remise a zéro de la courbe";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // polyLineEditorControl
            // 
            this.polyLineEditorControl.Cursor = System.Windows.Forms.Cursors.No;
            this.polyLineEditorControl.Location = new System.Drawing.Point(236, 17);
            this.polyLineEditorControl.Name = "polyLineEditorControl";
            this.polyLineEditorControl.Size = new System.Drawing.Size(643, 316);
            this.polyLineEditorControl.TabIndex = 4;
            // 
            // CurveControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.polyLineEditorControl);
            this.Controls.Add(this.labelCurvePoint);
            this.Name = "CurveControl";
            this.Size = new System.Drawing.Size(882, 351);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxCanalEdit.ResumeLayout(false);
            this.groupBoxCanalEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        private PolyLineEditorControl polyLineEditorControl;
        private GroupBox groupBox1;
        private Button buttonReset;
        private Panel panelSettings;
        private Label labelCurvePoint;
        private GroupBox groupBoxCanalEdit;
        private Label labelName;
        private TextBox textBoxCanalName;
        private Label labelCanal4;
        private Label labelCanal3;
        private Label labelCanal2;
        private Label labelCanal1;
        private Button btCanal4;
        private Button btCanal3;
        private Button btCanal2;
        private Button btCanal1;
        private CheckBox cBoxEnable3;
        private CheckBox cBoxEnable1;
        private CheckBox cBoxEnable4;
        private CheckBox cBoxEnable2;
    }
}
