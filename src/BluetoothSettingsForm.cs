/*
 * Lets the user edit a Bluetooth name and code, persist them through a BluetoothSettings object,
 * and send them to a device box. The owner must call SetPrisalinBoxDevice before any send.
 * Clicking the send button packs both fields into a 32-byte block on the UI thread. It hands that
 * block to a BackgroundWorker, which picks a Bluetooth or USB transport and calls SendBtInfos. The
 * completion handler then shows an ok or notfound image and unlocks the controls. While a send
 * runs, the controls stay disabled and a user close is refused.
 */
using System;
using System.Windows.Forms;

namespace PelteVik
{
    // formulaire de réglage des paramétres bluetooth

    public partial class BluetoothSettingsForm : Form
    {
        DefaultForm ownerForm;
        System.ComponentModel.BackgroundWorker bg;
        /// <summary>
        /// Set by SetPrisalinBoxDevice and read on the worker thread to choose the transport.
        /// </summary>
        PrisalinBoxSearchClass.PrisalinBoxDevice PrisalinBoxDevice;
        
        public BluetoothSettingsForm(DefaultForm _form)
        {
            InitializeComponent();

            ownerForm = _form;

            this.BackgroundImage = global::PelteVik.Properties.Resources.fond_expert;

            // One worker is created per form and reused for every send.
            bg = new System.ComponentModel.BackgroundWorker();
            bg.DoWork += bg_DoSendParams;
            bg.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
            bg.WorkerSupportsCancellation = true;
        }

        public string GetBluetoothName()
        {
            return tbBluetoothName.Text;
        }

        public string GetBluetoothCode()
        {
            return tbBluetoothCode.Text;
        }

        /// <summary>
        /// Copies the text box values into settings; LoadComponentSettings does the reverse.
        /// </summary>
        public void SaveComponentSettings(BluetoothSettings settings)
        {
            settings.BluetoothName = tbBluetoothName.Text;
            settings.BluetoothCode = tbBluetoothCode.Text;
        }

        /// <summary>
        /// MaxLength limits only what the user types, so text set here can exceed 16 characters;
        /// GetBluetoothInfosByte still truncates it.
        /// </summary>
        public void LoadComponentSettings(BluetoothSettings settings)
        {
            tbBluetoothName.Text = settings.BluetoothName;
            tbBluetoothCode.Text = settings.BluetoothCode;
        }

        public void SetPrisalinBoxDevice(PrisalinBoxSearchClass.PrisalinBoxDevice _PrisalinBoxDevice)
        {
            PrisalinBoxDevice = _PrisalinBoxDevice;
        }

        private void BluetoothSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes are intercepted; a close from code or the system passes unchanged.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A modal form is let close, which hides it too: Mono leaves the main window
                // disabled after a cancelled modal close.
                e.Cancel = !Modal || !btSendBtParams.Enabled;
                // When idle, the status image is cleared and the form hidden; during a send the
                // form stays shown and the cancel above keeps it open.
                if (btSendBtParams.Enabled)
                {
                    pictureBoxSend.Visible = false;
                    this.Hide();
                }
            }
        }

        /// <summary>
        /// Builds a fixed 32-byte block: bytes 0-15 hold the name and bytes 16-31 the code, each
        /// cut to 16 characters and zero-padded. Empty fields are first reset to the defaults in
        /// the text boxes themselves, so the user sees what was sent. Example: name "BOX" and code
        /// "1234" give 'B','O','X' followed by 13 zeros, then '1','2','3','4' followed by 12 zeros.
        /// </summary>
        internal byte[] GetBluetoothInfosByte()
        {
            if (tbBluetoothName.Text.Length == 0)
            {
                tbBluetoothName.Text = "PRISALIN-BOX";
            }

            if (tbBluetoothCode.Text.Length == 0)
            {
                tbBluetoothCode.Text = "1234";
            }

            string name = tbBluetoothName.Text.Substring(0, Math.Min(16, tbBluetoothName.Text.Length));
            string code = tbBluetoothCode.Text.Substring(0, Math.Min(16, tbBluetoothCode.Text.Length));

            int index = 0;
            byte[] result = new byte[32];
            
            for (int i = 0; i < 16; ++i)
            {
                if (i < name.ToCharArray().Length)
                {
                    // The byte cast keeps only the low 8 bits of each UTF-16 character.
                    result[index++] = (byte)name.ToCharArray()[i];
                }
                else
                {
                    result[index++] = 0;
                }
            }

            for (int i = 0; i < 16; ++i)
            {
                if (i < code.ToCharArray().Length)
                {
                    result[index++] = (byte)code.ToCharArray()[i];
                }
                else
                {
                    result[index++] = 0;
                }
            }

            return result;
        }

        private void btSendBtParams_Click(object sender, EventArgs e)
        {
            // Disabling the button blocks a second RunWorkerAsync while the worker is busy, which
            // would throw. It also makes FormClosing refuse a user close.
            btSendBtParams.Enabled = false;

            tbBluetoothName.Enabled = false;
            tbBluetoothCode.Enabled = false;

            pictureBoxSend.Image = global::PelteVik.Properties.Resources.wait_animated;
            pictureBoxSend.Visible = true;

            // The block is built here, on the UI thread that owns the text boxes.
            bg.RunWorkerAsync(GetBluetoothInfosByte());
        }

        /// <summary>
        /// Runs on the worker thread, which touches no control. SetPrisalinBoxDevice must have been
        /// called, since the transport (Bluetooth or USB) is picked from that device.
        /// </summary>
        private void bg_DoSendParams(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            PrisalinBoxInterface interface_ = null;

            if (PrisalinBoxDevice.IsBluetooth())
            {
                // Bluetooth
                interface_ = new BluetoothPrisalinBox(PrisalinBoxDevice);
            }
            else
            {
                // Usb
                interface_ = new UsbPrisalinBox(PrisalinBoxDevice);
            }

            // The argument is the block built on the UI thread; the bool returned by SendBtInfos
            // becomes e.Result for the completion handler.
            e.Result = interface_.SendBtInfos((byte[])e.Argument);
        }

        /// <summary>
        /// Controls are re-enabled whatever the result; a send that failed or threw shows notfound.
        /// </summary>
        private void bg_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Error is tested first because reading Result after the worker threw would itself
            // throw; only a true result shows ok.
            pictureBoxSend.Image = (e.Error == null && (bool)e.Result) ? global::PelteVik.Properties.Resources.ok : global::PelteVik.Properties.Resources.notfound;
            btSendBtParams.Enabled = true;
            tbBluetoothName.Enabled = true;
            tbBluetoothCode.Enabled = true;
        }
    }
}
