/*
 * Test window that edits moon-curve parameters with three track bars and PWM min/max with two
 * value choosers. It also queries a device box for its version and a settings dump, writing both
 * into a text log. SetPrisalinBoxDevice must be called before either query button is used, since
 * each click builds a Bluetooth or USB interface from that device. That call also enables or
 * disables the dump button from the device's IsOk. Parameter values leave through
 * SaveComponentSettings, GetBinarizeStruct and the getters, and return through
 * LoadComponentSettings. A user close hides a non-modal form instead of closing it.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PelteVik
{
    public partial class ExpertForm : Form
    {
        DefaultForm ownerForm;
        /// <summary>
        /// Built once over the same three track bars; the MoonCurve check box only shows or hides
        /// it.
        /// </summary>
        MoonCurve curveForm;
        PrisalinBoxSearchClass.PrisalinBoxDevice PrisalinBoxDevice;
        
        public ExpertForm(DefaultForm _form)
        {
            InitializeComponent();

            ownerForm = _form;

            curveForm = new MoonCurve(trackBarLength, trackBarOffset, trackBarScale);
        }

        /// <summary>
        /// Only the dump button follows IsOk; the version button stays enabled.
        /// </summary>
        public void SetPrisalinBoxDevice(PrisalinBoxSearchClass.PrisalinBoxDevice _PrisalinBoxDevice)
        {
            PrisalinBoxDevice = _PrisalinBoxDevice;
            UpdateButton(PrisalinBoxDevice.IsOk());
        }

        public void SaveComponentSettings(DebugInterfaceSettings settings)
        {
            settings.MoonLength = trackBarLength.Value;
            settings.MoonScale = trackBarScale.Value;
            settings.MoonOffset = trackBarOffset.Value;

            settings.pwm_min = horizontalValueChooserMin.Value;
            settings.pwm_max = horizontalValueChooserMax.Value;
        }

        public void LoadComponentSettings(DebugInterfaceSettings settings)
        {
            // TrackBar.Value throws ArgumentOutOfRangeException outside the designer ranges, so
            // stored values must lie within them: length 1-2000, scale 0-600, offset -300 to 300.
            trackBarLength.Value = settings.MoonLength;
            trackBarScale.Value = settings.MoonScale;
            trackBarOffset.Value = settings.MoonOffset;

            horizontalValueChooserMin.Value = settings.pwm_min;
            horizontalValueChooserMax.Value = settings.pwm_max;

            // Setting Value raises ValueChanged only when the value changes, so the labels are
            // refreshed directly to cover unchanged values.
            trackBarLength_ValueChanged(null, null);
        }


        private void buttonDumpSettings_Click(object sender, EventArgs e)
        {
            PrisalinBoxInterface interface_ = null;

            // A new interface is built on each click, and the query runs directly in the UI-thread
            // handler rather than on a worker.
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

            PushToLog("Infos boitier: ");
            PushToLog(interface_.DumpSettings());
        }

        /// <summary>
        /// Splits on '\n' and appends each piece followed by CRLF, then one more CRLF when
        /// addEndline is true. For example, "a\nb" adds "a\r\nb\r\n\r\n". The caret then moves to
        /// the end so the box scrolls to the newest text.
        /// </summary>
        public void PushToLog(string str, bool addEndline = true)
        {
            string[] lines = str.Split('\n');
            for (int i = 0; i < lines.Length; ++i)
            {
                textBoxLog.Text += lines[i];
                textBoxLog.Text += "\r\n";
            }

            if (addEndline)
            {
                textBoxLog.Text += "\r\n";
            }
            
            textBoxLog.SelectionStart = textBoxLog.Text.Length;
            textBoxLog.ScrollToCaret();
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            textBoxLog.Text = "";
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (saveLogDialog.ShowDialog() == DialogResult.OK)
            {
                // Any IO failure, including the delete, is shown in a message box instead of
                // propagating.
                try
                {
                    // The file is deleted and recreated, so the saved log replaces earlier
                    // content; WriteLine adds a trailing line break.
                    if (File.Exists(saveLogDialog.FileName))
                    {
                        File.Delete(saveLogDialog.FileName);
                    }

                    using (StreamWriter sw = File.CreateText(saveLogDialog.FileName))
                    {
                        sw.WriteLine(textBoxLog.Text);
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, "Sauvegarde impossible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void cbBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButton(true);
        }

        /// <summary>
        /// Drives only btDumpSettings.
        /// </summary>
        private void UpdateButton(bool checkedState)
        {
            btDumpSettings.Enabled = checkedState;
        }

        /// <summary>
        /// Shared ValueChanged handler for all three track bars; it refreshes every label whichever
        /// bar moved.
        /// </summary>
        private void trackBarLength_ValueChanged(object sender, EventArgs e)
        {
            labelLength.Text = "Length " + trackBarLength.Value.ToString();
            labelScale.Text = "Scale " + trackBarScale.Value.ToString();
            labelOffset.Text = "Offset " + trackBarOffset.Value.ToString();
        }

        /// <summary>
        /// The short casts lose nothing for the track bars, whose ranges stay within -300 to 2000;
        /// the PWM choosers are set to 0-255 in the designer.
        /// </summary>
        public GlobalParamBinarize GetBinarizeStruct()
        {
            GlobalParamBinarize curve = new GlobalParamBinarize();
            curve.moonLength = (short)trackBarLength.Value;
            curve.moonScale = (short)trackBarScale.Value;
            curve.moonOffset = (short)trackBarOffset.Value;

            curve.pwmMin = (short)horizontalValueChooserMin.Value;
            curve.pwmMax = (short)horizontalValueChooserMax.Value;

            return curve;
        }

        public int GetMoonLength()
        {
            return trackBarLength.Value;
        }

        public int GetMoonScale()
        {
            return trackBarScale.Value;
        }

        public int GetMoonOffset()
        {
            return trackBarOffset.Value;
        }

        private void cbMoon_CheckedChanged(object sender, EventArgs e)
        {
            if (cbMoon.Checked)
            {
                // Hiding rather than closing keeps the single curveForm instance usable for later
                // checks.
                curveForm.Show();
            }
            else
            {
                curveForm.Hide();
            }
        }

        private void btDebugVersion_Click(object sender, EventArgs e)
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

            int version = interface_.GetVersion();
            // The integer version is appended to the log as is.
            PushToLog("PrisalinBoxVersion: " + version);
        }

        private void ExpertForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A modal form is let close, which hides it too: Mono leaves the main window
                // disabled after a cancelled modal close.
                e.Cancel = !Modal;
                // Hide runs in both cases, so a non-modal form whose close was cancelled is left
                // hidden and reusable.
                this.Hide();
            }
        }
    }
}
