/*
 * Drives a device from a diagnostic window in one of two modes: live channel levels set by four
 * sliders, or the device's own automatic test. Each button handler first sets which sliders and
 * buttons are enabled and which wait animation shows. It then switches the other mode off before
 * switching its own on. Every command wraps the device handed to SetPrisalinBoxDevice in a new
 * Bluetooth or USB object chosen by its connection type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using static PelteVik.PrisalinBoxSearchClass;
using AlviVan;
using PelteVik.Properties;

namespace PelteVik
{
	public partial class TestModeForm : Form
	{
		private DefaultForm ownerForm;

		/// <summary>
		/// Null until SetPrisalinBoxDevice is called; its IsBluetooth result picks the wrapper for
		/// each command.
		/// </summary>
		private PrisalinBoxDevice PrisalinBoxDevice;

		public TestModeForm(DefaultForm _form)
		{
			InitializeComponent();
			this.ownerForm = _form;
			
			this.BackgroundImage = Resources.fond_diagnostic;
			
			// Both wait animations start hidden; the click handlers show the one for the mode that
			// is running.
			pictureBoxRunningAutoMode.Image = Resources.wait_animated;
			pictureBoxRunningAutoMode.Visible = false;
			pictureBoxRunningDiagnostic.Image = Resources.wait_animated;
			pictureBoxRunningDiagnostic.Visible = false;
		}

		public void SetPrisalinBoxDevice(PrisalinBoxSearchClass.PrisalinBoxDevice _PrisalinBoxDevice) {
			this.PrisalinBoxDevice = _PrisalinBoxDevice;
		}


		//******************************************
		//***************** EVENEMENTS *************
		//******************************************

		void TestModeForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				this.SendRealTimeValue(false);
				this.SetAutoMode(false);
				
				// A user close only hides the form, after both modes are switched off, so the same
				// instance can be shown again. Other close reasons skip the switch-off.
				// A modal form is let close, which hides it too: Mono leaves the main window
				// disabled after a cancelled modal close.
				e.Cancel = !Modal;
				this.Hide();
			}
		}

		void TestModeForm_Shown(object sender, EventArgs e)
		{
			// Reset runs only when a usable device is set; otherwise the controls keep the state
			// they had.
			if (PrisalinBoxDevice != null && PrisalinBoxDevice.IsOk())
			{
				Reset();
			}
		}

		private void Reset() {
			this.horizontalValueChooser1.Enabled = false;
			this.horizontalValueChooser2.Enabled = false;
			this.horizontalValueChooser3.Enabled = false;
			this.horizontalValueChooser4.Enabled = false;
			this.btAutoTestMode.Enabled = true;
			this.btRealTimeCanal.Enabled = true;
			this.pictureBoxRunningAutoMode.Visible = false;
			this.pictureBoxRunningDiagnostic.Visible = false;
		}

		private void btRealTimeCanal_Click(object sender, EventArgs e)
		{
			this.horizontalValueChooser1.Enabled = true;
			this.horizontalValueChooser2.Enabled = true;
			this.horizontalValueChooser3.Enabled = true;
			this.horizontalValueChooser4.Enabled = true;
			this.btRealTimeCanal.Enabled = false;
			this.btAutoTestMode.Enabled = true;
			this.pictureBoxRunningAutoMode.Visible = false;
			this.pictureBoxRunningDiagnostic.Visible = true;

			// Auto mode is switched off before live values start, so both modes are not on
			// together.
			SetAutoMode(false);
			SendRealTimeValue(true);
		}

		private void btAutoTestMode_Click(object sender, EventArgs e)
		{
			this.horizontalValueChooser1.Enabled = false;
			this.horizontalValueChooser2.Enabled = false;
			this.horizontalValueChooser3.Enabled = false;
			this.horizontalValueChooser4.Enabled = false;
			this.btAutoTestMode.Enabled = false;
			this.btRealTimeCanal.Enabled = true;
			this.pictureBoxRunningAutoMode.Visible = true;
			this.pictureBoxRunningDiagnostic.Visible = false;
			
			// Stops live values by sending the flag as 0, along with the current slider levels,
			// before auto mode is switched on.
			SendRealTimeValue(false);
			SetAutoMode(true);
		}

		private void btStopDiagnostic_Click(object sender, EventArgs e)
		{
			Reset();
			SetAutoMode(false);
			SendRealTimeValue(false);
		}

		private void horizontalValueChooser_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// All four sliders share this handler, so when a drag ends all four levels are resent, not
		/// only the one moved.
		/// </summary>
		private void horizontalValueChooser1_ScrollFinish(object sender, EventArgs e)
		{
			SendRealTimeValue(true);
		}
		
		/// <summary>
		/// Sends nothing until SetPrisalinBoxDevice has been called.
		/// </summary>
		private bool SetAutoMode(bool enable) {
			if (PrisalinBoxDevice == null)
				return false;
			PrisalinBoxInterface prisalinBox;
			// A new wrapper is built on every call; no wrapper object is kept between commands.
			if (PrisalinBoxDevice.IsBluetooth())
			{
				prisalinBox = new BluetoothPrisalinBox(PrisalinBoxDevice);
			}
			else
			{
				prisalinBox = new UsbPrisalinBox(PrisalinBoxDevice);
			}
			return prisalinBox.SetAutoMode(enable);
		}
		
		private bool SendRealTimeValue(bool enable) {
			if (PrisalinBoxDevice == null)
				return false;
			PrisalinBoxInterface prisalinBox;
			if (PrisalinBoxDevice.IsBluetooth())
			{
				prisalinBox = new BluetoothPrisalinBox(PrisalinBoxDevice);
			}
			else
			{
				prisalinBox = new UsbPrisalinBox(PrisalinBoxDevice);
			}

			// Packet layout: byte 0 is the on/off flag, and bytes 1 to 4 are channels 1 to 4
			// scaled from 0–100 percent to 0–255.
			byte[] values = new byte[5];
			values[0] = (byte)(enable ? 1 : 0);
			// Example: 50 percent gives 50 / 100 * 255 = 127.5, which the cast truncates to 127;
			// 100 gives 255.
			values[1] = (byte)(horizontalValueChooser1.Value / 100.0f * 255.0f);
			values[2] = (byte)(horizontalValueChooser2.Value / 100.0f * 255.0f);
			values[3] = (byte)(horizontalValueChooser3.Value / 100.0f * 255.0f);
			values[4] = (byte)(horizontalValueChooser4.Value / 100.0f * 255.0f);

			return prisalinBox.SendRealTimeValue(values);
		}

	}
}
