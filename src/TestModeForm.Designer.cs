namespace PelteVik
{
	partial class TestModeForm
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pictureBoxRunningDiagnostic = new System.Windows.Forms.PictureBox();
			this.btRealTimeCanal = new System.Windows.Forms.Button();
			this.btAutoTestMode = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pictureBoxRunningAutoMode = new System.Windows.Forms.PictureBox();
			this.btStopDiagnostic = new System.Windows.Forms.Button();
			this.horizontalValueChooser1 = new AlviVan.HorizontalValueChooser();
			this.horizontalValueChooser4 = new AlviVan.HorizontalValueChooser();
			this.horizontalValueChooser2 = new AlviVan.HorizontalValueChooser();
			this.horizontalValueChooser3 = new AlviVan.HorizontalValueChooser();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunningDiagnostic)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunningAutoMode)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pictureBoxRunningDiagnostic);
			this.groupBox1.Controls.Add(this.btRealTimeCanal);
			this.groupBox1.Controls.Add(this.horizontalValueChooser1);
			this.groupBox1.Controls.Add(this.horizontalValueChooser4);
			this.groupBox1.Controls.Add(this.horizontalValueChooser2);
			this.groupBox1.Controls.Add(this.horizontalValueChooser3);
			this.groupBox1.Location = new System.Drawing.Point(12, 156);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(347, 138);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Diagnostic";
			// 
			// pictureBoxRunningDiagnostic
			// 
			this.pictureBoxRunningDiagnostic.Location = new System.Drawing.Point(20, 87);
			this.pictureBoxRunningDiagnostic.Name = "pictureBoxRunningDiagnostic";
			this.pictureBoxRunningDiagnostic.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxRunningDiagnostic.TabIndex = 3;
			this.pictureBoxRunningDiagnostic.TabStop = false;
			// 
			// btRealTimeCanal
			// 
			this.btRealTimeCanal.Location = new System.Drawing.Point(6, 19);
			this.btRealTimeCanal.Name = "btRealTimeCanal";
			this.btRealTimeCanal.Size = new System.Drawing.Size(66, 62);
			this.btRealTimeCanal.TabIndex = 0;
			this.btRealTimeCanal.Text = "Activer";
			this.btRealTimeCanal.UseVisualStyleBackColor = true;
			this.btRealTimeCanal.Click += new System.EventHandler(this.btRealTimeCanal_Click);
			// 
			// btAutoTestMode
			// 
			this.btAutoTestMode.Location = new System.Drawing.Point(15, 19);
			this.btAutoTestMode.Name = "btAutoTestMode";
			this.btAutoTestMode.Size = new System.Drawing.Size(80, 54);
			this.btAutoTestMode.TabIndex = 1;
			this.btAutoTestMode.Text = "Activer";
			this.btAutoTestMode.UseVisualStyleBackColor = true;
			this.btAutoTestMode.Click += new System.EventHandler(this.btAutoTestMode_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.pictureBoxRunningAutoMode);
			this.groupBox2.Controls.Add(this.btAutoTestMode);
			this.groupBox2.Location = new System.Drawing.Point(372, 156);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(110, 138);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Test automatique";
			// 
			// pictureBoxRunningAutoMode
			// 
			this.pictureBoxRunningAutoMode.Location = new System.Drawing.Point(41, 79);
			this.pictureBoxRunningAutoMode.Name = "pictureBoxRunningAutoMode";
			this.pictureBoxRunningAutoMode.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxRunningAutoMode.TabIndex = 2;
			this.pictureBoxRunningAutoMode.TabStop = false;
			// 
			// btStopDiagnostic
			// 
			this.btStopDiagnostic.Location = new System.Drawing.Point(185, 299);
			this.btStopDiagnostic.Name = "btStopDiagnostic";
			this.btStopDiagnostic.Size = new System.Drawing.Size(117, 62);
			this.btStopDiagnostic.TabIndex = 0;
			this.btStopDiagnostic.Text = "Désactiver";
			this.btStopDiagnostic.UseVisualStyleBackColor = true;
			this.btStopDiagnostic.Click += new System.EventHandler(this.btStopDiagnostic_Click);
			// 
			// horizontalValueChooser1
			// 
			this.horizontalValueChooser1.BackColor = System.Drawing.Color.Transparent;
			this.horizontalValueChooser1.BaseText = "Canal 1: %percent";
			this.horizontalValueChooser1.ChangeStep = 1;
			this.horizontalValueChooser1.Enabled = false;
			this.horizontalValueChooser1.Location = new System.Drawing.Point(78, 19);
			this.horizontalValueChooser1.MaxValue = 100;
			this.horizontalValueChooser1.MinValue = 0;
			this.horizontalValueChooser1.Name = "horizontalValueChooser1";
			this.horizontalValueChooser1.ScroolWidth = 118;
			this.horizontalValueChooser1.Size = new System.Drawing.Size(128, 54);
			this.horizontalValueChooser1.TabIndex = 4;
			this.horizontalValueChooser1.Value = 0;
			this.horizontalValueChooser1.ValueChanged += new AlviVan.HorizontalValueChooser.ValueChangedEventHandler(this.horizontalValueChooser_ValueChanged);
			this.horizontalValueChooser1.ScrollFinish += new AlviVan.HorizontalValueChooser.ValueChangedEventHandler(this.horizontalValueChooser1_ScrollFinish);
			// 
			// horizontalValueChooser4
			// 
			this.horizontalValueChooser4.BackColor = System.Drawing.Color.Transparent;
			this.horizontalValueChooser4.BaseText = "Canal 4: %percent";
			this.horizontalValueChooser4.ChangeStep = 1;
			this.horizontalValueChooser4.Enabled = false;
			this.horizontalValueChooser4.Location = new System.Drawing.Point(212, 79);
			this.horizontalValueChooser4.MaxValue = 100;
			this.horizontalValueChooser4.MinValue = 0;
			this.horizontalValueChooser4.Name = "horizontalValueChooser4";
			this.horizontalValueChooser4.ScroolWidth = 118;
			this.horizontalValueChooser4.Size = new System.Drawing.Size(128, 54);
			this.horizontalValueChooser4.TabIndex = 7;
			this.horizontalValueChooser4.Value = 0;
			this.horizontalValueChooser4.ValueChanged += new AlviVan.HorizontalValueChooser.ValueChangedEventHandler(this.horizontalValueChooser_ValueChanged);
			this.horizontalValueChooser4.ScrollFinish += new AlviVan.HorizontalValueChooser.ValueChangedEventHandler(this.horizontalValueChooser1_ScrollFinish);
			// 
			// horizontalValueChooser2
			// 
			this.horizontalValueChooser2.BackColor = System.Drawing.Color.Transparent;
			this.horizontalValueChooser2.BaseText = "Canal 2: %percent";
			this.horizontalValueChooser2.ChangeStep = 1;
			this.horizontalValueChooser2.Enabled = false;
			this.horizontalValueChooser2.Location = new System.Drawing.Point(212, 19);
			this.horizontalValueChooser2.MaxValue = 100;
			this.horizontalValueChooser2.MinValue = 0;
			this.horizontalValueChooser2.Name = "horizontalValueChooser2";
			this.horizontalValueChooser2.ScroolWidth = 118;
			this.horizontalValueChooser2.Size = new System.Drawing.Size(128, 54);
			this.horizontalValueChooser2.TabIndex = 5;
			this.horizontalValueChooser2.Value = 0;
			this.horizontalValueChooser2.ValueChanged += new AlviVan.HorizontalValueChooser.ValueChangedEventHandler(this.horizontalValueChooser_ValueChanged);
			this.horizontalValueChooser2.ScrollFinish += new AlviVan.HorizontalValueChooser.ValueChangedEventHandler(this.horizontalValueChooser1_ScrollFinish);
			// 
			// horizontalValueChooser3
			// 
			this.horizontalValueChooser3.BackColor = System.Drawing.Color.Transparent;
			this.horizontalValueChooser3.BaseText = "Canal 3: %percent";
			this.horizontalValueChooser3.ChangeStep = 1;
			this.horizontalValueChooser3.Enabled = false;
			this.horizontalValueChooser3.Location = new System.Drawing.Point(78, 79);
			this.horizontalValueChooser3.MaxValue = 100;
			this.horizontalValueChooser3.MinValue = 0;
			this.horizontalValueChooser3.Name = "horizontalValueChooser3";
			this.horizontalValueChooser3.ScroolWidth = 118;
			this.horizontalValueChooser3.Size = new System.Drawing.Size(128, 54);
			this.horizontalValueChooser3.TabIndex = 6;
			this.horizontalValueChooser3.Value = 0;
			this.horizontalValueChooser3.ValueChanged += new AlviVan.HorizontalValueChooser.ValueChangedEventHandler(this.horizontalValueChooser_ValueChanged);
			this.horizontalValueChooser3.ScrollFinish += new AlviVan.HorizontalValueChooser.ValueChangedEventHandler(this.horizontalValueChooser1_ScrollFinish);
			// 
			// TestModeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 373);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btStopDiagnostic);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TestModeForm";
			this.ShowInTaskbar = false;
			this.Text = "Diagnostic";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestModeForm_FormClosing);
			this.Shown += new System.EventHandler(this.TestModeForm_Shown);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunningDiagnostic)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRunningAutoMode)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBox1;
		private AlviVan.HorizontalValueChooser horizontalValueChooser4;
		private AlviVan.HorizontalValueChooser horizontalValueChooser3;
		private AlviVan.HorizontalValueChooser horizontalValueChooser2;
		private AlviVan.HorizontalValueChooser horizontalValueChooser1;
		private System.Windows.Forms.Button btRealTimeCanal;
		private System.Windows.Forms.Button btAutoTestMode;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.PictureBox pictureBoxRunningAutoMode;
		private System.Windows.Forms.PictureBox pictureBoxRunningDiagnostic;
		private System.Windows.Forms.Button btStopDiagnostic;
	}
}
