/*
 * Exercises the main window from outside by reaching its private fields and handlers through
 * reflection: it steps through the wizard screens, fills every settings screen with known values,
 * checks the binary buffer built from them byte by byte, round-trips the screens through the XML
 * settings file, and checks the moon and canal value calculations. Each test builds its own
 * DefaultForm through NewDefaultForm, which returns only once the form's first search has
 * finished.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using AlviVan;
using PelteVik.Component;
using Xunit;
using static PelteVik.Tests.Helpers;

namespace PelteVik.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Next moves Starting, Manual, Curve, Relais, then Force. On the last screen the button
        /// turns into Save and stays disabled while no box is connected.
        /// </summary>
        [Fact]
        public void StepsFollowTheWizardOrderAndSaveNeedsABox()
        {
            using (DefaultForm form = NewDefaultForm())
            {
                Panel panel = Get<Panel>(form, "panelContent");
                Button next = Get<Button>(form, "btNext");
                // The panel shows one screen at a time, so Controls[0] is the current step.
                Assert.IsType<StartingControl>(panel.Controls[0]);

                Click(form, "buttonNext_Click");
                Assert.IsType<ManualControl>(panel.Controls[0]);
                Click(form, "buttonNext_Click");
                Assert.IsType<CurveControl>(panel.Controls[0]);
                Click(form, "buttonNext_Click");
                Assert.IsType<RelaisControl>(panel.Controls[0]);
                Assert.Equal(Strings.resources.NextButton, next.Text);
                Click(form, "buttonNext_Click");
                Assert.IsType<ForceControl>(panel.Controls[0]);
                Assert.Equal(Strings.resources.SaveButton, next.Text);
                Assert.False(next.Enabled);

                Click(form, "buttonPrevious_Click");
                Assert.IsType<RelaisControl>(panel.Controls[0]);
                // Going back must replace the screen, not stack a second control on top of the
                // first.
                Assert.Single(panel.Controls);
            }
        }

        /// <summary>Puts known values on every screen that the payload and the .lbox file hold.</summary>
        internal static void FillScreens(DefaultForm form)
        {
            // Read back as the first Int16 of the payload at offset 0.
            Get<TrackBar>(Get<ExpertForm>(form, "expertForm"), "trackBarLength").Value = 900;
            Get<AdvancedSettingsForm>(form, "advancedSettingsForm").LoadComponentSettings(new AdvancedSettings() { InvertPWM = true, DaylightSaving = false });
            // Canal intensities 40 and 70 land at offsets 102 and 261, which are the
            // fixed-intensity bytes of canals 1 and 4. The temperature 42 shows at offset 16.
            Get<ForceControl>(form, "forceControl").LoadComponentSettings(new ForceControlSettings() { SecureModeChecked = true, SecureTemperature = 42, CanalIntensity = new[] { 40, 0, 0, 70 } });
            Get<BluetoothSettingsForm>(form, "bTSettingsForm").LoadComponentSettings(new BluetoothSettings() { BluetoothName = "AQUA", BluetoothCode = "9876" });
            // The second argument 0 picks canal 1. Its middle point (720, 80) is found at offsets
            // 54 and 85.
            Get<CurveControl>(form, "curveControl").LoadComponentSettings(new CurveControlSettingsSlot()
            {
                count = 3, times = new[] { 0, 720, 1440 }, intensity = new[] { 0, 80, 0 }, CanalEnable = true, MoonEnable = true, MoonIntensity = 30
            }, 0);
            RelaisControlSettings relay = new RelaisControlSettings() { EnableTrigger = true, horizontalValueChooserTriggerTemp = 35 };
            // These slots sit at the edges of 16-bit words: bits 0 and 15 of the first word, bit 0
            // of the second and bit 15 of the third.
            relay.grid[0] = relay.grid[15] = relay.grid[16] = relay.grid[47] = true;
            Get<RelaisControl>(form, "relaisControl").LoadComponentSettings(relay);
        }

        /// <summary>The save window on the main window's parts, as DefaultForm opens it.</summary>
        internal static SaveForm NewSaveForm(DefaultForm form, PrisalinBoxSearchClass.PrisalinBoxDevice device)
        {
            // The same control instances the form holds are passed in, so the save window reads
            // whatever the tests have put on the screens.
            return new SaveForm(device, Get<CurveControl>(form, "curveControl"), Get<RelaisControl>(form, "relaisControl"), Get<ForceControl>(form, "forceControl"),
                Get<ExpertForm>(form, "expertForm"), Get<BluetoothSettingsForm>(form, "bTSettingsForm"), Get<AdvancedSettingsForm>(form, "advancedSettingsForm"));
        }

        /// <summary>
        /// The clock is a parameter so the time bytes are fixed. The device is null because
        /// building the buffer here needs only the screens.
        /// </summary>
        static byte[] Payload(DefaultForm form, DateTime now)
        {
            return NewSaveForm(form, null).GetBinaryBuffer(now);
        }

        [Fact]
        public void PayloadHoldsEveryScreenInTheBoxLayout()
        {
            using (DefaultForm form = NewDefaultForm())
            {
                FillScreens(form);
                byte[] data = Payload(form, new DateTime(2026, 12, 13, 22, 30, 15));

                // The last block, the 7 time bytes at offset 321, ends the buffer at 328.
                Assert.Equal(328, data.Length);
                Assert.Equal(900, BitConverter.ToInt16(data, 0));
                Assert.Equal(new byte[] { 0, 0, 1, 0, 1, 0, 42, 0 }, Slice(data, 10, 8));
                Assert.Equal("AQUA\0", System.Text.Encoding.ASCII.GetString(data, 18, 5));
                Assert.Equal("9876\0", System.Text.Encoding.ASCII.GetString(data, 34, 5));
                // Canal 1: pin 9, three points, moon on at 30, fixed intensity 40.
                Assert.Equal(new byte[] { 9, 3 }, Slice(data, 50, 2));
                // Canal blocks are 53 bytes apart. Canal 2 starts at 103 and canal 4 at 50 + 3 ×
                // 53 = 209, and each fixed intensity sits at block offset 52 (102, 261).
                Assert.Equal(720, BitConverter.ToInt16(data, 54));
                Assert.Equal(80, data[85]);
                Assert.Equal(new byte[] { 1, 30, 40 }, Slice(data, 100, 3));
                // Canal 2 is off: a flat line from 0 to 1440.
                Assert.Equal(new byte[] { 10, 2 }, Slice(data, 103, 2));
                Assert.Equal(1440, BitConverter.ToInt16(data, 107));
                // Canal 4: pin 5, fixed intensity 70.
                Assert.Equal(5, data[209]);
                Assert.Equal(70, data[261]);
                // Relay: pin 3, trigger on at 35, grid; slots 0, 15, 16 and 47 packed bit by bit.
                Assert.Equal(new byte[] { 3, 1, 35, 0 }, Slice(data, 262, 4));
                // Little-endian words: slots 0 and 15 give 0x8001 = -32767, slot 16 gives 1, and
                // slot 47 gives 0x8000 = -32768.
                Assert.Equal(new short[] { -32767, 1, -32768 }, new[] { BitConverter.ToInt16(data, 315), BitConverter.ToInt16(data, 317), BitConverter.ToInt16(data, 319) });
                // Time, second first; Sunday is 0.
                Assert.Equal(new byte[] { 15, 30, 22, 0, 13, 12, 26 }, Slice(data, 321, 7));
            }
        }

        /// <summary>
        /// Returns a copy so Assert.Equal can compare the bytes element by element.
        /// </summary>
        static byte[] Slice(byte[] data, int start, int count)
        {
            byte[] part = new byte[count];
            Array.Copy(data, start, part, 0, count);
            return part;
        }

        /// <summary>
        /// Settings pass through XML from one form into a second, fresh form. Both forms must then
        /// build the same payload and write the same file again.
        /// </summary>
        [Fact]
        public void LboxFileGivesBackTheScreens()
        {
            using (DefaultForm saved = NewDefaultForm())
            using (DefaultForm loaded = NewDefaultForm())
            {
                FillScreens(saved);
                PWMScaleSettingsForm pwm = Get<PWMScaleSettingsForm>(saved, "pwmSettingsForm");
                // The PWM scales are not part of the payload, so they are checked on their own
                // after loading.
                pwm.LoadComponentSettings(new PWMScaleSettings() { Canal4Scale = 1, Canal12Scale = 5, Canal3Scale = 7 });

                // A point off the pixel grid: it snaps on the first save, then keeps that value.
                Get<CurveControl>(saved, "curveControl").LoadComponentSettings(new CurveControlSettingsSlot()
                {
                    count = 3, times = new[] { 0, 599, 1440 }, intensity = new[] { 0, 37, 0 }, CanalEnable = true
                }, 1);

                // What Fichier > Sauvegarder and Fichier > Charger do around their file dialogs.
                XmlSerializer serializer = new XmlSerializer(typeof(DefaultForm.BasePrisalinBoxSettings));
                // Fills a new settings object through the form's private SaveSettings and
                // serializes it to a string, as the file menu does before writing.
                Func<DefaultForm, string> save = form =>
                {
                    DefaultForm.BasePrisalinBoxSettings settings = new DefaultForm.BasePrisalinBoxSettings();
                    // Call looks up the overload from the runtime types of the arguments, here the
                    // settings object's type.
                    Call(form, "SaveSettings", settings);
                    StringWriter writer = new StringWriter();
                    serializer.Serialize(writer, settings);
                    return writer.ToString();
                };
                string file = save(saved);
                Call(loaded, "LoadSettings", serializer.Deserialize(new StringReader(file)));

                // Both payloads share one timestamp, so their time bytes cannot differ.
                DateTime now = DateTime.Now;
                Assert.Equal(Payload(saved, now), Payload(loaded, now));
                Assert.Equal(new byte[] { 1, 5, 7 }, Get<PWMScaleSettingsForm>(loaded, "pwmSettingsForm").GetPwmScaleBytes());

                // Saving the loaded form must give the same text. This holds only if the point
                // snapped on the first save keeps its value.
                Assert.Equal(file, save(loaded));
                // Reloading the file into the original form and saving again also shows that the
                // snapped value is stable.
                Call(saved, "LoadSettings", serializer.Deserialize(new StringReader(file)));
                Assert.Equal(file, save(saved));
            }
        }

        [Fact]
        public void MoonValueFollowsThePhaseAndTheNight()
        {
            using (DefaultForm form = NewDefaultForm())
            {
                MoonParamsCtrl moon = Get<System.Collections.Generic.List<MoonParamsCtrl>>(Get<CurveControl>(form, "curveControl"), "canalControlList")[0];
                moon.HorizontalValueChooserMoonIntensity = 50;
                // With the moon checkbox still off, the value is 0 even at the peak hour.
                Assert.Equal(0, moon.GetMoonValue(180));

                // Offset 180: the moon peaks at 03:00 and is gone by day.
                moon.CheckBoxMoon = true;
                Assert.Equal(50, moon.GetMoonValue(180));
                // 900 minutes is 15:00, which is daytime, so the value is 0.
                Assert.Equal(0, moon.GetMoonValue(900));

                // A flat bell: after 12:00 the phase is the next day's, 98.9 % of the full moon.
                ExpertForm expert = Get<ExpertForm>(form, "expertForm");
                Get<TrackBar>(expert, "trackBarScale").Value = 0;
                Get<TrackBar>(expert, "trackBarLength").Value = 1;
                moon.HorizontalValueChooserMoonIntensity = 100;
                Assert.Equal(100, moon.GetMoonValue(180));
                // 98.9 % of 100 comes out as 98, so the fraction is cut off rather than rounded.
                Assert.Equal(98, moon.GetMoonValue(1380));
            }
        }

        [Fact]
        public void CanalValueIsTheHighestOfItsCurves()
        {
            using (DefaultForm form = NewDefaultForm())
            using (CanalControl canal = new CanalControl(form))
            {
                canal.LoadComponentSettings(new CanalControlSettings() { Enable1 = true, ValueStart1 = 600, ValueEnd1 = 1200, ValueRampDuration1 = 60, ValueMaxIntensity1 = 80 });
                // 900 lies between the start at 600 and the end at 1200, past the ramp, so the
                // value is the full 80.
                Assert.Equal(80, canal.GetCanalValue(900));
                Assert.Equal(0, canal.GetCanalValue(500));
                // 630 is halfway through the 60-minute ramp, yet it gives 22 instead of a linear
                // 40, so the ramp is not a straight line.
                Assert.Equal(22, canal.GetCanalValue(630));

                // Across midnight, and a second curve: the highest wins.
                canal.LoadComponentSettings(new CanalControlSettings() { Enable1 = true, ValueStart1 = 1320, ValueEnd1 = 360, ValueMaxIntensity1 = 80,
                    Enable2 = true, ValueStart2 = 0, ValueEnd2 = 1440, ValueMaxIntensity2 = 30 });
                // 120 falls inside the 1320-to-360 curve, which wraps past midnight, and its 80
                // beats the second curve's 30.
                Assert.Equal(80, canal.GetCanalValue(120));
                // 720 lies outside the first curve, so only the all-day curve at 30 counts.
                Assert.Equal(30, canal.GetCanalValue(720));

                // A chooser's scroll bar reaches its MaxValue, the default one too.
                HScrollBar bar = Get<HScrollBar>(new HorizontalValueChooser(), "hScrollBar");
                // For a scroll bar, Maximum - LargeChange + 1 is the highest value the user can
                // scroll to. It must equal the chooser's MaxValue of 100.
                Assert.Equal(100, bar.Maximum - bar.LargeChange + 1);
            }
        }
    }
}
