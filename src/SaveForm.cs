/*
 * Builds one parameter buffer from the other forms and controls and sends it to the connected box
 * as soon as the form is shown. SaveForm_Shown picks the Bluetooth or USB link, loads the buffer
 * into it, attaches SendResult and starts the send. SendResult posts itself to the UI thread, then
 * clears the sending flag and shows ok or error. FormClosing reads that flag to refuse a user
 * close until the result has come back.
 */
using System;
using System.IO;
using System.Windows.Forms;

using PelteVik.Properties;

namespace PelteVik
{
    /// <summary>
    /// Envoi de tous les paramètres au boitier (CFGVAR). Le tampon est construit à l'affichage,
    /// l'envoi tourne dans le thread de UsbPrisalinBox/BluetoothPrisalinBox et le résultat revient
    /// sur le thread de l'IHM.
    /// </summary>
    public partial class SaveForm : Form
    {
        private PrisalinBoxSearchClass.PrisalinBoxDevice PrisalinBoxDevice;
        private CurveControl curveControl;
        private RelaisControl relaisControl;
        private ForceControl forceControl;
        private ExpertForm expertForm;
        private BluetoothSettingsForm bTSettingsForm;
        private AdvancedSettingsForm advancedSettingsForm;
        /// <summary>
        /// Set just before SendParams and cleared only in SendResult on the UI thread;
        /// SaveForm_FormClosing relies on it.
        /// </summary>
        private bool sending = false;

        public SaveForm(PrisalinBoxSearchClass.PrisalinBoxDevice _PrisalinBoxDevice, CurveControl _curveControl, RelaisControl _relaisControl, ForceControl _forceControl,
            ExpertForm _expertForm, BluetoothSettingsForm _bTSettingsForm, AdvancedSettingsForm _advancedSettingsForm)
        {
            InitializeComponent();

            PrisalinBoxDevice = _PrisalinBoxDevice;
            curveControl = _curveControl;
            relaisControl = _relaisControl;
            forceControl = _forceControl;
            expertForm = _expertForm;
            bTSettingsForm = _bTSettingsForm;
            advancedSettingsForm = _advancedSettingsForm;
        }

        /// <summary>
        /// Le tampon envoyé au boitier, 328 octets dans cet ordre : paramètres globaux, avancés,
        /// sécurité, Bluetooth, les quatre canaux avec leur intensité fixe, le relais et l'heure.
        /// </summary>
        public byte[] GetBinaryBuffer(DateTime now)
        {
            MemoryStream buffer = new MemoryStream();
            expertForm.GetBinarizeStruct().SaveToByte(buffer);
            advancedSettingsForm.GetBinarizeStruct().SaveToByte(buffer);
            forceControl.GetBinarizeStruct().SaveToByte(buffer);
            byte[] bluetoothBytes = bTSettingsForm.GetBluetoothInfosByte();
            buffer.Write(bluetoothBytes, 0, bluetoothBytes.Length);

            // Each canal's fixed intensity from forceControl is written into the matching curve
            // entry, so it travels inside the curve block rather than the security block.
            CurveControlBinarize curves = curveControl.GetBinarizeStruct();
            for (int i = 0; i < 4; i++)
            {
                curves[i].ForceIntensity = forceControl.GetBinaryForceValue(i);
            }
            curves.SaveToByte(buffer);
            relaisControl.GetBinarizeStruct().SaveToByte(buffer);

            TimeBinarize time = new TimeBinarize();
            // The year is sent as its offset from 2000 in one byte, so year 2000+n goes out as n.
            time.year = (byte)(now.Year - 2000);
            time.month = (byte)now.Month;
            time.day = (byte)now.Day;
            // 0 = dimanche
            time.dayOfWeek = (byte)now.DayOfWeek;
            time.hour = (byte)now.Hour;
            time.minute = (byte)now.Minute;
            time.second = (byte)now.Second;
            time.SaveToByte(buffer);

            return buffer.ToArray();
        }

        private void SaveForm_Shown(object sender, EventArgs e)
        {
            PrisalinBoxInterface prisalinBox;
            if (PrisalinBoxDevice.IsBluetooth())
            {
                prisalinBox = new BluetoothPrisalinBox(PrisalinBoxDevice);
            }
            else
            {
                prisalinBox = new UsbPrisalinBox(PrisalinBoxDevice);
            }

            // The buffer is reset before the new one is pushed, then the result handler is
            // attached before SendParams starts, so a result raised during the send still reaches
            // SendResult.
            prisalinBox.ResetBinaryBuffer();
            prisalinBox.PushBuffer(GetBinaryBuffer(DateTime.Now));
            prisalinBox.SendResultEvent += new PrisalinBoxInterface.SerialSendResult(SendResult);

            pictureBoxState.Image = Resources.wait_animated;
            labelState.Text = "Envoi des paramètres en cours...";
            // Set before the send starts, so a close attempted at any point during the send is
            // refused.
            sending = true;
            prisalinBox.SendParams();
        }

        /// <summary>
        /// Appelé sur le thread d'envoi.
        /// </summary>
        private void SendResult(bool result)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and returns at once, so the sending
                // thread does not wait for the UI.
                BeginInvoke(new PrisalinBoxInterface.SerialSendResult(SendResult), result);
                return;
            }
            sending = false;
            pictureBoxState.Image = result ? Resources.ok : Resources.error;
            labelState.Text = result ? "Paramètres enregistrés dans le boitier" : "Erreur pendant l'envoi des paramètres";
        }

        /// <summary>
        /// A user close is refused while the send runs, so the result always finds the form.
        /// </summary>
        private void SaveForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes are blocked; closes for any other reason go through even mid-send.
            if (e.CloseReason == CloseReason.UserClosing && sending)
            {
                e.Cancel = true;
            }
        }
    }
}
