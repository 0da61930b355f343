using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PelteVik.Component;
using PelteVik.Properties;

namespace PelteVik
{
    /// <summary>
    /// Monitoring : les quatre canaux, le relais et la température lus dans le boitier une fois
    /// par seconde tant que la fenêtre est affichée, avec l'historique récent de chaque valeur.
    /// </summary>
    public partial class MonitorForm : Form
    {
        private DefaultForm ownerForm;
        private PrisalinBoxSearchClass.PrisalinBoxDevice PrisalinBoxDevice;
        private List<MonitorControl> monitorControls = new List<MonitorControl>();

        public MonitorForm(DefaultForm _form)
        {
            InitializeComponent();
            ownerForm = _form;

            BackgroundImage = Resources.fond_monitor;

            // Same order as the MONITOR reply: canal 1 to 4, relay, temperature.
            monitorControls.Add(monitorControlCanal1);
            monitorControls.Add(monitorControlCanal2);
            monitorControls.Add(monitorControlCanal3);
            monitorControls.Add(monitorControlCanal4);
            monitorControls.Add(monitorControlRelais);
            monitorControls.Add(monitorControlTemp);
        }

        public void SetPrisalinBoxDevice(PrisalinBoxSearchClass.PrisalinBoxDevice _PrisalinBoxDevice)
        {
            PrisalinBoxDevice = _PrisalinBoxDevice;
        }

        /// <summary>
        /// One reading; nothing is asked while the form is hidden or no box is connected.
        /// </summary>
        public void UpdateValues()
        {
            if (!Visible || PrisalinBoxDevice == null || !PrisalinBoxDevice.IsOk())
                return;

            PrisalinBoxInterface prisalinBox;
            if (PrisalinBoxDevice.IsBluetooth())
            {
                prisalinBox = new BluetoothPrisalinBox(PrisalinBoxDevice);
            }
            else
            {
                prisalinBox = new UsbPrisalinBox(PrisalinBoxDevice);
            }

            PrisalinBoxInterface.MonitorSettings values = prisalinBox.GetMonitorSettings();
            int[] readings = { values.canal1, values.canal2, values.canal3, values.canal4, values.relais, values.temp };
            for (int i = 0; i < monitorControls.Count; i++)
            {
                monitorControls[i].Value = Math.Max(monitorControls[i].Min, Math.Min(monitorControls[i].Max, readings[i]));
            }
            Invalidate();
        }

        private void timerMonitor_Tick(object sender, EventArgs e)
        {
            UpdateValues();
        }

        /// <summary>
        /// Draws each control's history in the box under it, oldest reading on the left.
        /// </summary>
        private void MonitorForm_Paint(object sender, PaintEventArgs e)
        {
            foreach (MonitorControl control in monitorControls)
            {
                Rectangle area = new Rectangle(control.Left, control.Bottom + 4, control.Width, 60);
                e.Graphics.FillRectangle(Brushes.White, area);
                e.Graphics.DrawRectangle(Pens.Gray, area);

                List<int> values = control.GetValues();
                if (values.Count < 2)
                    continue;

                PointF[] points = new PointF[values.Count];
                float step = (float)area.Width / (control.GetMaxCurvesPoint() - 1);
                float range = Math.Max(1, control.Max - control.Min);
                for (int i = 0; i < values.Count; i++)
                {
                    points[i] = new PointF(area.Left + i * step, area.Bottom - (values[i] - control.Min) * area.Height / range);
                }
                e.Graphics.DrawLines(Pens.Blue, points);
            }
        }

        private void MonitorForm_VisibleChanged(object sender, EventArgs e)
        {
            timerMonitor.Enabled = Visible;
        }

        /// <summary>
        /// A user close only hides the form, so the history is still there when it is shown again.
        /// </summary>
        private void MonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A modal form is let close, which hides it too: Mono leaves the main window
                // disabled after a cancelled modal close.
                e.Cancel = !Modal;
                Hide();
            }
        }
    }
}
