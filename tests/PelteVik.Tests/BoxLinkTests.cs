/*
 * Tests how the program finds and connects to boxes and how it frames their replies. Search runs a
 * PrisalinBoxSearchClass search with DefaultForm's own USB filters, bound by name to the form's
 * methods, and blocks until the finished event hands back the device list. The tests start boxes
 * with different USB IDs, Bluetooth ports and firmware versions and check which are found and
 * which connect. RawBox and TrickleBox reach the protected reply handling, one against a live box
 * and one against bytes handed over one per read.
 */
extern alias standin;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrisalinBoxShareCmd;
using standin::PrisalinBoxStandIn;
using Xunit;
using static PelteVik.Tests.Helpers;

namespace PelteVik.Tests
{
    public class BoxLinkTests
    {
        /// <summary>
        /// Searches as DefaultForm does, with its App.config filters. The form must exist before
        /// the boxes, or its own first search would open the device selector.
        /// </summary>
        public static List<PrisalinBoxSearchClass.PrisalinBoxDevice> Search(DefaultForm form, string btName, string btPin)
        {
            {
                List<PrisalinBoxSearchClass.PrisalinBoxDevice> found = null;
                PrisalinBoxSearchClass search = new PrisalinBoxSearchClass();
                // The handler only stores the list; WaitFor polls until it is non-null, so the
                // method returns only once the search has finished.
                search.PrisalinBoxSearchingFinished += devices => found = devices;
                // Both filters are the form's methods, found by name and bound to this form
                // instance, so the search accepts the same USB devices the program does; one takes
                // a numeric ID and the other a string.
                search.StartSearch(btName, btPin,
                    (Func<uint, bool>)Delegate.CreateDelegate(typeof(Func<uint, bool>), form, "USBFTDIDeviceSelectDelegate"),
                    (Func<string, bool>)Delegate.CreateDelegate(typeof(Func<string, bool>), form, "USBDefaultDeviceSelectDelegate"));
                WaitFor(() => found != null);
                return found;
            }
        }

        [Fact]
        public void SearchFindsTheBoxOnEveryPath()
        {
            using (DefaultForm form = NewDefaultForm())
            using (Box ftdi = StartBox("--ftdi", "6001", "--bt", FreePort().ToString()))
            using (Box usb = StartBox("--usb", "2341:0043"))
            using (Box otherChip = StartBox("--usb", "1234:5678"))
            {
                List<PrisalinBoxSearchClass.PrisalinBoxDevice> found = Search(form, "PRISALIN-BOX", "1234");
                Assert.Contains(found, d => d.COMPort == ftdi.PortName);
                Assert.Contains(found, d => d.COMPort == usb.PortName);
                // Under the form's filters, the FTDI box and the 2341:0043 box are found, while
                // the 1234:5678 box is not.
                Assert.DoesNotContain(found, d => d.COMPort == otherChip.PortName);
                // The box's address is lowered to match the text of the found device's address.
                Assert.Contains(found, d => d.IsBluetooth() && d.bluetooth.DeviceAddress.ToString() == ftdi.BluetoothAddress.ToLower());

                // A wrong code does not pair, and nobt makes no Bluetooth search.
                Assert.DoesNotContain(Search(form, "PRISALIN-BOX", "0000"), d => d.IsBluetooth());
                // NoBluetooth is static, so the finally restores it for every later test even when
                // the assert fails.
                Program.NoBluetooth = true;
                try
                {
                    Assert.DoesNotContain(Search(form, "PRISALIN-BOX", "1234"), d => d.IsBluetooth());
                }
                finally
                {
                    Program.NoBluetooth = false;
                }
            }
        }

        [Fact]
        public void ConnectNeedsARecentEnoughBox()
        {
            using (DefaultForm form = NewDefaultForm())
            using (Box box = StartBox("--usb", "2341:0043", "--bt", FreePort().ToString()))
            using (Box old = StartBox("--usb", "2341:0043", "--version", (DefaultForm.c_minFirmwareVersion - 1).ToString()))
            {
                PrisalinBoxSearchClass.PrisalinBoxDevice bluetooth = Search(form, "PRISALIN-BOX", "1234").Find(d => d.IsBluetooth());
                bluetooth.TryToConnect("1234");
                Assert.True(bluetooth.IsOk());
                bluetooth.Close();
                // Close turns IsOk false, so IsOk follows the open link and not just a past
                // success.
                Assert.False(bluetooth.IsOk());

                ConnectUsb(box).Close();

                var tooOld = new PrisalinBoxSearchClass.PrisalinBoxDevice() { COMPort = old.PortName };
                tooOld.TryToConnect("1234");
                Assert.False(tooOld.IsOk());
                tooOld.Close();

                // The port never answers, so TryToConnect has to give up on its own, within the 10
                // seconds asserted below.
                var silent = new PrisalinBoxSearchClass.PrisalinBoxDevice() { COMPort = SilentPort() };
                DateTime start = DateTime.Now;
                silent.TryToConnect("1234");
                Assert.False(silent.IsOk());
                Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(10));
                silent.Close();

                // The selector on that box: a second double-click is ignored, the wait ends.
                using (DeviceSelectorForm selector = new DeviceSelectorForm(new List<PrisalinBoxSearchClass.PrisalinBoxDevice> { silent }))
                {
                    selector.Show();
                    MouseEventArgs doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);
                    // The second double-click comes while the first connect is still pending and
                    // is ignored; once the wait picture hides, the selector is still shown,
                    // because that connect failed.
                    Call(selector, "listViewSelector_MouseDoubleClick", new object(), doubleClick);
                    Call(selector, "listViewSelector_MouseDoubleClick", new object(), doubleClick);
                    WaitFor(() => !Get<PictureBox>(selector, "pictureBoxWait").Visible);
                    Assert.True(selector.Visible);
                }
            }
        }

        /// <summary>
        /// Exposes the protected SendSimpleCmd so the test sees the raw reply payload and the ack
        /// result.
        /// </summary>
        class RawBox : UsbPrisalinBox
        {
            public RawBox(PrisalinBoxSearchClass.PrisalinBoxDevice device) : base(device) { }

            public bool Send(CMD command, ref byte[] reply)
            {
                return SendSimpleCmd(command, ref reply);
            }
        }

        /// <summary>A link that hands the reply over one byte per read, then times out.</summary>
        class TrickleBox : PrisalinBoxInterface
        {
            /// <summary>
            /// Writes are dropped and each read hands back at most one byte, so a reader expecting
            /// a whole frame in one read fails. An exhausted buffer throws TimeoutException, as a
            /// serial port read does.
            /// </summary>
            class Trickle : System.IO.MemoryStream
            {
                public Trickle(byte[] reply) : base(reply) { }
                public override void Write(byte[] buffer, int offset, int count) { }
                public override int Read(byte[] buffer, int offset, int count)
                {
                    if (Position == Length)
                        throw new TimeoutException();
                    return base.Read(buffer, offset, Math.Min(count, 1));
                }
            }

            readonly Trickle reply;
            public TrickleBox(params byte[] bytes) { reply = new Trickle(bytes); }
            protected override System.IO.Stream GetStream() { return reply; }
            public override void SendParams() { }
        }

        [Fact]
        public void RepliesAreFramedAndOnlyStatusTwoIsAnAck()
        {
            // The bytes are the command code, then 1, 0, the version 21 and the status 2.
            // GetVersion must gather them one read at a time and return the payload byte.
            Assert.Equal(21, new TrickleBox((byte)CMD.GETVERSION, 1, 0, 21, 2).GetVersion());

            using (DefaultForm form = NewDefaultForm())
            using (Box box = StartBox("--ftdi", "6001", "--version", "21"))
            {
                PrisalinBoxSearchClass.PrisalinBoxDevice device = ConnectUsb(box);
                RawBox raw = new RawBox(device);
                byte[] reply = null;
                Assert.True(raw.Send(CMD.GETVERSION, ref reply));
                // SendSimpleCmd hands back only the payload: one byte, the version set with
                // --version.
                Assert.Equal(new byte[] { 21 }, reply);
                Assert.True(raw.Send(CMD.DUMP, ref reply));
                // 358 is what BoxState.Dump writes: 19 for the version and nine shorts, 7 date, 32
                // Bluetooth, 4 × 56 canals, 1 relay pin, 6 masks, 4 trigger, 1 use-curve, 49 relay
                // points, 7 clock, 5 pins and 3 scales.
                Assert.Equal(358, reply.Length);
                // COM_ERROR gets no acknowledging reply from the box, so Send returns false.
                Assert.False(raw.Send(CMD.COM_ERROR, ref reply));

                // Expert window: version and dump buttons.
                {
                    ExpertForm expert = form.GetExpertControl();
                    expert.SetPrisalinBoxDevice(device);
                    Click(expert, "btDebugVersion_Click");
                    Click(expert, "buttonDumpSettings_Click");
                    // The log ends lines with \r\n where DumpSettings uses \n. Moon length 680 and
                    // canal3 scale 4 are BoxState's defaults, since nothing was sent to this box.
                    string log = Get<TextBox>(expert, "textBoxLog").Text;
                    Assert.Contains("PrisalinBoxVersion: 21", log);
                    Assert.Contains("firmware version: 21\r\nmoon_length: 680\r\n", log);
                    Assert.Contains("BT Name: PRISALIN-BOX\r\n", log);
                    Assert.Contains("relayPin: 3\r\n", log);
                    Assert.EndsWith("canal3, scale: 4\r\n\r\n\r\n", log);
                }
                device.Close();
            }
        }
    }
}
