using System;
using System.Windows.Forms;

using PelteVik.Properties;

namespace PelteVik
{
    /// <summary>
    /// Fréquence PWM des canaux : le réglage de l'horloge (clock select) de chaque timer de
    /// l'Arduino, envoyé au boitier sur trois octets dans l'ordre du DUMP : canal 4 (broche 5,
    /// Timer0), canaux 1 et 2 (broches 9 et 10, Timer1), canal 3 (broche 11, Timer2).
    /// </summary>
    public partial class PWMScaleSettingsForm : Form
    {
        DefaultForm ownerForm;
        System.ComponentModel.BackgroundWorker bg;
        PrisalinBoxSearchClass.PrisalinBoxDevice PrisalinBoxDevice;

        public PWMScaleSettingsForm(DefaultForm _form)
        {
            InitializeComponent();

            ownerForm = _form;

            BackgroundImage = Resources.fond_settings;

            bg = new System.ComponentModel.BackgroundWorker();
            bg.DoWork += bg_DoSendParams;
            bg.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);

            LoadComponentSettings(new PWMScaleSettings());
        }

        public void SetPrisalinBoxDevice(PrisalinBoxSearchClass.PrisalinBoxDevice _PrisalinBoxDevice)
        {
            PrisalinBoxDevice = _PrisalinBoxDevice;
        }

        /// <summary>
        /// The item index plus one is the clock-select value.
        /// </summary>
        public void SaveComponentSettings(PWMScaleSettings settings)
        {
            settings.Canal4Scale = cbCanal4.SelectedIndex + 1;
            settings.Canal12Scale = cbCanal12.SelectedIndex + 1;
            settings.Canal3Scale = cbCanal3.SelectedIndex + 1;
        }

        public void LoadComponentSettings(PWMScaleSettings settings)
        {
            cbCanal4.SelectedIndex = settings.Canal4Scale - 1;
            cbCanal12.SelectedIndex = settings.Canal12Scale - 1;
            cbCanal3.SelectedIndex = settings.Canal3Scale - 1;
        }

        /// <summary>
        /// Three bytes in DUMP order: canal 4, canals 1-2, canal 3.
        /// </summary>
        public byte[] GetPwmScaleBytes()
        {
            return new byte[] { (byte)(cbCanal4.SelectedIndex + 1), (byte)(cbCanal12.SelectedIndex + 1), (byte)(cbCanal3.SelectedIndex + 1) };
        }

        private void btSendPwmParams_Click(object sender, EventArgs e)
        {
            btSendPwmParams.Enabled = false;
            pictureBoxSend.Image = Resources.wait_animated;
            pictureBoxSend.Visible = true;

            bg.RunWorkerAsync(GetPwmScaleBytes());
        }

        private void bg_DoSendParams(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            PrisalinBoxInterface interface_ = null;

            if (PrisalinBoxDevice.IsBluetooth())
            {
                interface_ = new BluetoothPrisalinBox(PrisalinBoxDevice);
            }
            else
            {
                interface_ = new UsbPrisalinBox(PrisalinBoxDevice);
            }

            e.Result = interface_.SendPwmScaleInfos((byte[])e.Argument);
        }

        private void bg_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            pictureBoxSend.Image = (e.Error == null && (bool)e.Result) ? Resources.ok : Resources.error;
            btSendPwmParams.Enabled = true;
        }

        /// <summary>
        /// A user close only hides the form; while a send runs the close is refused.
        /// </summary>
        private void PWMScaleSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A modal form is let close, which hides it too: Mono leaves the main window
                // disabled after a cancelled modal close.
                e.Cancel = !Modal || !btSendPwmParams.Enabled;
                if (btSendPwmParams.Enabled)
                {
                    pictureBoxSend.Visible = false;
                    Hide();
                }
            }
        }
    }
}
