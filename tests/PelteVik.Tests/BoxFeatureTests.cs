/*
 * Drives the program's windows against a box started in each test and checks what reaches the box:
 * saved screens, diagnostic modes seen through the monitor, the Bluetooth name and code, PWM
 * scales, and avrdude flashing. Each test opens a DefaultForm before starting the box, connects
 * over USB, then works a window through its private fields and handlers. It reads the result back
 * either as DumpSettings text or straight from box.State, which the test and the box share. Three
 * tests also dispose the box midway and check that the window then shows its error picture.
 */
extern alias standin;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using standin::PrisalinBoxStandIn;
using Xunit;
using static PelteVik.Tests.Helpers;

namespace PelteVik.Tests
{
    public class BoxFeatureTests
    {
        [Fact]
        public void SaveSendsTheScreensToTheBox()
        {
            using (DefaultForm form = NewDefaultForm())
            using (Box box = StartBox("--usb", "2341:0043"))
            {
                PrisalinBoxSearchClass.PrisalinBoxDevice device = ConnectUsb(box);
                WizardTests.FillScreens(form);

                using (SaveForm save = WizardTests.NewSaveForm(form, device))
                {
                    save.Show();
                    PictureBox state = Get<PictureBox>(save, "pictureBoxState");
                    // Waits, with the helper's limit of 60, for the form's private sending flag to
                    // drop, so the state picture is checked only once it shows the outcome of the
                    // whole send.
                    WaitFor(() => !Get<bool>(save, "sending"), 60);
                    Assert.Equal(Ok, Colour(state));
                }

                // The dump is read back from the box through a new interface on the same device,
                // so every assertion below checks what the save actually sent, in DumpSettings'
                // text format.
                string dump = new UsbPrisalinBox(device).DumpSettings();
                Assert.Contains("moon_length: 900\n", dump);
                // Dump writes the year as Year - 2000, and SetConfig reads it back as 2000 plus
                // the byte, so the init date sent by the save shows up as the current year minus
                // 2000.
                Assert.Contains("daylight save mode: 0\npwm_invert: 1\nsecure mode : 1\nsecure tempe: 42\n** Init Date **\nyear: " + (DateTime.Now.Year - 2000) + "\n", dump);
                Assert.Contains("BT Name: AQUA\nBT CodeName: 9876\n", dump);
                Assert.Contains("*** Canal 1:\npinIndex: 9\nvaluescount: 3\ntime(0): 0\ntime(1): 720\ntime(2): 1440\n", dump);
                Assert.Contains("intensity(1): 80\n", dump);
                Assert.Contains("enable_moon: 1\nmoon_intensity: 30\nforcedVal: 40\n", dump);
                // The 48 digits are the three 16-bit relay masks, one digit per half hour of the
                // day: the same slots that BoxState.Monitor picks with minute / 30.
                Assert.Contains("pinIndex: 3\n100000000000000110000000000000000000000000000001\ntemp_trigger: 1\ntrigger_val: 35\nUse curve: 0\n", dump);
                device.Close();

                // The box gone: the send fails and says so.
                device.TryToConnect("1234");
                box.Dispose();
                using (SaveForm save = WizardTests.NewSaveForm(form, device))
                {
                    save.Show();
                    WaitFor(() => !Get<bool>(save, "sending"), 60);
                    Assert.Equal(Error, Colour(Get<PictureBox>(save, "pictureBoxState")));
                }
                device.Close();
            }
        }

        [Fact]
        public void DiagnosticModesDriveTheMonitoredOutputs()
        {
            using (DefaultForm form = NewDefaultForm())
            using (Box box = StartBox("--ftdi", "6001", "--temp", "31"))
            {
                PrisalinBoxSearchClass.PrisalinBoxDevice device = ConnectUsb(box);
                // The test and monitor windows are the form's own instances, taken from its
                // private fields, and both are pointed at the same device.
                TestModeForm test = Get<TestModeForm>(form, "testModeForm");
                MonitorForm monitor = Get<MonitorForm>(form, "monitorForm");
                test.SetPrisalinBoxDevice(device);
                monitor.SetPrisalinBoxDevice(device);
                monitor.Show();
                // Each read asks the monitor to update, then collects its six control values in
                // the order of the box's MONITOR reply: four canals, relay, temperature.
                Func<int[]> read = () =>
                {
                    monitor.UpdateValues();
                    return new[] { "Canal1", "Canal2", "Canal3", "Canal4", "Relais", "Temp" }.Select(name => Get<PelteVik.Component.MonitorControl>(monitor, "monitorControl" + name).Value).ToArray();
                };

                // Real time: the sliders' values, scaled to a byte.
                Get<AlviVan.HorizontalValueChooser>(test, "horizontalValueChooser1").Value = 100;
                Get<AlviVan.HorizontalValueChooser>(test, "horizontalValueChooser3").Value = 50;
                Click(test, "btRealTimeCanal_Click");
                // Slider values are percent: 100 gives 255, and 50 gives 127, half of 255 rounded
                // down. The relay reads 0 because RelayUseCurve is off and every mask bit is 0,
                // and 31 is the temperature given with --temp.
                Assert.Equal(new[] { 255, 0, 127, 0, 0, 31 }, read());
                // Only one read has been made so far, so the canal 1 control holds exactly one
                // value; every later read adds another.
                Assert.Single(Get<PelteVik.Component.MonitorControl>(monitor, "monitorControlCanal1").GetValues());

                // Auto test: the outputs cycle.
                Click(test, "btAutoTestMode_Click");
                int first = read()[0];
                Thread.Sleep(1100);
                // In the auto cycle, BoxState.Monitor gives canal i the whole elapsed seconds × 16
                // + i × 64, mod 256, so after 1.1 s canal 1 has moved by 16 or 32 and cannot match
                // the first read.
                Assert.NotEqual(first, read()[0]);

                // Stop: back to the stored curves, flat at 0.
                Click(test, "btStopDiagnostic_Click");
                // Back on the curves, each default curve runs from minute 0 to 1440 at intensity
                // 0, so every canal gives PwmMin + 0 = 0, and InvertPwm 0 leaves it unflipped.
                Assert.Equal(new[] { 0, 0, 0, 0, 0, 31 }, read());

                // A window given no box yet sends nothing and hides on a close.
                using (TestModeForm unset = new TestModeForm(form))
                {
                    unset.Show();
                    Click(unset, "btAutoTestMode_Click");
                    unset.Close();
                    Assert.False(unset.Visible);
                }

                // A relay on its curve reports the curve's value, 0-100.
                box.State.RelayUseCurve = 1;
                // With both relay points at 50 the curve is flat, so ValueAt returns 50 at any
                // minute, even minute 0 where it takes Intensity[0]; the relay value is reported
                // as is, not scaled to 255.
                box.State.Relay.Intensity[0] = box.State.Relay.Intensity[1] = 50;
                Assert.Equal(50, read()[4]);

                monitor.Hide();
                monitor.UpdateValues();
                // The five reads above each added one value to canal 1, so the update made while
                // the monitor is hidden must add none for the count to stay 5.
                Assert.Equal(5, Get<PelteVik.Component.MonitorControl>(monitor, "monitorControlCanal1").GetValues().Count);
                device.Close();
            }
        }

        [Fact]
        public void BluetoothNameAndCodeGoToTheBox()
        {
            using (DefaultForm form = NewDefaultForm())
            using (Box box = StartBox("--ftdi", "6001", "--bt", FreePort().ToString()))
            {
                PrisalinBoxSearchClass.PrisalinBoxDevice device = ConnectUsb(box);
                BluetoothSettingsForm bluetooth = Get<BluetoothSettingsForm>(form, "bTSettingsForm");
                bluetooth.SetPrisalinBoxDevice(device);
                Get<TextBox>(bluetooth, "tbBluetoothName").Text = "AQUARIUM";
                // The code field is left empty, and the asserts below expect 1234 both from the
                // form and in the box's dump.
                Get<TextBox>(bluetooth, "tbBluetoothCode").Text = "";
                Click(bluetooth, "btSendBtParams_Click");
                // The send button comes back enabled when the send ends, so waiting on it puts the
                // picture check after the result.
                WaitFor(() => Get<Button>(bluetooth, "btSendBtParams").Enabled);

                Assert.Equal(Ok, Colour(Get<PictureBox>(bluetooth, "pictureBoxSend")));
                Assert.Equal("1234", bluetooth.GetBluetoothCode());
                Assert.Contains("BT Name: AQUARIUM\nBT CodeName: 1234\n", new UsbPrisalinBox(device).DumpSettings());
                // Searching by the new name finds the box's Bluetooth link and the old default
                // name no longer does, so the name reached the Bluetooth side and not only the
                // stored settings.
                Assert.Contains(BoxLinkTests.Search(form, "AQUARIUM", "1234"), d => d.IsBluetooth());
                Assert.DoesNotContain(BoxLinkTests.Search(form, "PRISALIN-BOX", "1234"), d => d.IsBluetooth());
                device.Close();
            }
        }

        [Fact]
        public void PwmScalesGoToTheBoxInDumpOrder()
        {
            using (DefaultForm form = NewDefaultForm())
            using (Box box = StartBox("--ftdi", "6001"))
            {
                PrisalinBoxSearchClass.PrisalinBoxDevice device = ConnectUsb(box);
                PWMScaleSettingsForm pwm = Get<PWMScaleSettingsForm>(form, "pwmSettingsForm");
                pwm.SetPrisalinBoxDevice(device);
                // Each combo index is the scale minus one: indexes 0, 4 and 6 appear in the dump
                // as scales 1, 5 and 7.
                Get<ComboBox>(pwm, "cbCanal4").SelectedIndex = 0;
                Get<ComboBox>(pwm, "cbCanal12").SelectedIndex = 4;
                Get<ComboBox>(pwm, "cbCanal3").SelectedIndex = 6;
                Click(pwm, "btSendPwmParams_Click");
                WaitFor(() => Get<Button>(pwm, "btSendPwmParams").Enabled);

                Assert.Equal(Ok, Colour(Get<PictureBox>(pwm, "pictureBoxSend")));
                // The dump lists the three PwmScales bytes as canal4, canal1_2, canal3. BoxState's
                // default of 3, 3, 4 is why the expert log in BoxLinkTests ends with canal3 at
                // scale 4.
                Assert.Contains("canal4, scale: 1\ncanal1_2, scale: 5\ncanal3, scale: 7\n", new UsbPrisalinBox(device).DumpSettings());

                // The box gone: the error picture.
                box.Dispose();
                Click(pwm, "btSendPwmParams_Click");
                WaitFor(() => Get<Button>(pwm, "btSendPwmParams").Enabled);
                Assert.Equal(Error, Colour(Get<PictureBox>(pwm, "pictureBoxSend")));
                device.Close();
            }
        }

        /// <summary>
        /// POSIX symlink and unlink from libc, which return 0 on success and -1 on failure; the
        /// results are not checked here.
        /// </summary>
        [DllImport("libc")] static extern int symlink(string target, string path);
        [DllImport("libc")] static extern int unlink(string path);

        [Fact]
        public void FlashWritesTheFirmwareAndClearsTheEeprom()
        {
            // FlashForm runs Bin/avrdude.exe beside the running program, here the test host.
            string bin = Path.GetFullPath(Path.GetDirectoryName(Application.ExecutablePath) + "\\Bin");
            // The old link is removed first, since symlink fails when its path already exists; the
            // new link points the program's Bin path at the Bin folder in the test output.
            unlink(bin);
            symlink(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bin"), bin);

            using (DefaultForm form = NewDefaultForm())
            using (Box box = StartBox("--ftdi", "6001"))
            {
                PrisalinBoxSearchClass.PrisalinBoxDevice device = ConnectUsb(box);
                FlashForm flash = Get<FlashForm>(form, "flashForm");
                flash.SetPrisalinBoxDevice(device);
                flash.Show();
                PictureBox state = Get<PictureBox>(flash, "pictureBoxState");

                Click(flash, "btUpload_Click");
                // Right after the click, while the upload is still running, the device already
                // reports that it is not ok.
                Assert.False(device.IsOk());
                WaitFor(() => !Get<bool>(flash, "uploadInProgress"), 60);
                Assert.Equal(Ok, Colour(state));
                // Flash starts as 32768 bytes of 0xFF from Filled, so a byte other than 0xFF at
                // index 1 can only come from the uploaded image.
                Assert.Equal(new byte[] { 0xFF, 0xCF, 0xFF }, box.State.Flash.Take(3));
                Assert.True(flash.NeedRefresh());

                // One EEPROM byte is moved away from 0xFF first so the clear has something to
                // undo; the EEPROM also starts as all 0xFF from Filled.
                box.State.Eeprom[5] = 1;
                Click(flash, "btClear_Click");
                WaitFor(() => !Get<bool>(flash, "uploadInProgress"), 60);
                Assert.Equal(Ok, Colour(state));
                Assert.All(box.State.Eeprom, value => Assert.Equal(0xFF, value));

                // The box unplugged: avrdude cannot reach it.
                box.Dispose();
                Click(flash, "btUpload_Click");
                WaitFor(() => !Get<bool>(flash, "uploadInProgress"), 60);
                Assert.Equal(Error, Colour(state));

                // No avrdude beside the program: the error shows and the buttons come back.
                unlink(bin);
                foreach (string button in new[] { "btUpload_Click", "btClear_Click" })
                {
                    // The picture is cleared before each click, so the Error colour checked below
                    // comes from this click and not the one before. uploadInProgress being false
                    // right after the click shows the failure is reported at once.
                    state.Image = null;
                    Click(flash, button);
                    Assert.False(Get<bool>(flash, "uploadInProgress"));
                    Assert.Equal(Error, Colour(state));
                    Assert.True(Get<Button>(flash, "btUpload").Enabled);
                }
            }
        }
    }
}
