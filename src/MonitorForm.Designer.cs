namespace PelteVik
{
    partial class MonitorForm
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
            this.components = new System.ComponentModel.Container();
            this.monitorControlCanal1 = new PelteVik.Component.MonitorControl();
            this.monitorControlCanal2 = new PelteVik.Component.MonitorControl();
            this.monitorControlCanal3 = new PelteVik.Component.MonitorControl();
            this.monitorControlCanal4 = new PelteVik.Component.MonitorControl();
            this.monitorControlRelais = new PelteVik.Component.MonitorControl();
            this.monitorControlTemp = new PelteVik.Component.MonitorControl();
            this.timerMonitor = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // monitorControlCanal1
            // 
            this.monitorControlCanal1.Location = new System.Drawing.Point(12, 12);
            this.monitorControlCanal1.Max = 255;
            this.monitorControlCanal1.Name = "monitorControlCanal1";
            this.monitorControlCanal1.Size = new System.Drawing.Size(81, 62);
            this.monitorControlCanal1.TabIndex = 0;
            this.monitorControlCanal1.Text = "Canal 1";
            // 
            // monitorControlCanal2
            // 
            this.monitorControlCanal2.Location = new System.Drawing.Point(99, 12);
            this.monitorControlCanal2.Max = 255;
            this.monitorControlCanal2.Name = "monitorControlCanal2";
            this.monitorControlCanal2.Size = new System.Drawing.Size(81, 62);
            this.monitorControlCanal2.TabIndex = 1;
            this.monitorControlCanal2.Text = "Canal 2";
            // 
            // monitorControlCanal3
            // 
            this.monitorControlCanal3.Location = new System.Drawing.Point(186, 12);
            this.monitorControlCanal3.Max = 255;
            this.monitorControlCanal3.Name = "monitorControlCanal3";
            this.monitorControlCanal3.Size = new System.Drawing.Size(81, 62);
            this.monitorControlCanal3.TabIndex = 2;
            this.monitorControlCanal3.Text = "Canal 3";
            // 
            // monitorControlCanal4
            // 
            this.monitorControlCanal4.Location = new System.Drawing.Point(273, 12);
            this.monitorControlCanal4.Max = 255;
            this.monitorControlCanal4.Name = "monitorControlCanal4";
            this.monitorControlCanal4.Size = new System.Drawing.Size(81, 62);
            this.monitorControlCanal4.TabIndex = 3;
            this.monitorControlCanal4.Text = "Canal 4";
            // 
            // monitorControlRelais
            // 
            this.monitorControlRelais.Location = new System.Drawing.Point(360, 12);
            this.monitorControlRelais.Max = 100;
            this.monitorControlRelais.Name = "monitorControlRelais";
            this.monitorControlRelais.Size = new System.Drawing.Size(81, 62);
            this.monitorControlRelais.TabIndex = 4;
            this.monitorControlRelais.Text = "Relais";
            // 
            // monitorControlTemp
            // 
            this.monitorControlTemp.Location = new System.Drawing.Point(447, 12);
            this.monitorControlTemp.Max = 100;
            this.monitorControlTemp.Name = "monitorControlTemp";
            this.monitorControlTemp.Size = new System.Drawing.Size(81, 62);
            this.monitorControlTemp.TabIndex = 5;
            this.monitorControlTemp.Text = "Temp";
            this.monitorControlTemp.UnitText = " °C";
            // 
            // timerMonitor
            // 
            this.timerMonitor.Interval = 1000;
            this.timerMonitor.Tick += new System.EventHandler(this.timerMonitor_Tick);
            // 
            // MonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(540, 150);
            this.Controls.Add(this.monitorControlCanal1);
            this.Controls.Add(this.monitorControlCanal2);
            this.Controls.Add(this.monitorControlCanal3);
            this.Controls.Add(this.monitorControlCanal4);
            this.Controls.Add(this.monitorControlRelais);
            this.Controls.Add(this.monitorControlTemp);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MonitorForm";
            this.ShowInTaskbar = false;
            this.Text = "Monitoring";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MonitorForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.MonitorForm_VisibleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MonitorForm_Paint);
            this.ResumeLayout(false);
        }

        #endregion

        private PelteVik.Component.MonitorControl monitorControlCanal1;
        private PelteVik.Component.MonitorControl monitorControlCanal2;
        private PelteVik.Component.MonitorControl monitorControlCanal3;
        private PelteVik.Component.MonitorControl monitorControlCanal4;
        private PelteVik.Component.MonitorControl monitorControlRelais;
        private PelteVik.Component.MonitorControl monitorControlTemp;
        private System.Windows.Forms.Timer timerMonitor;
    }
}
