/*
 * A user control that edits one output channel made of two time-windowed intensity curves and a
 * moon curve, each with its own on/off switch, with times in minutes of the day and intensities in
 * percent. Every child control's change is funnelled into a single ValueChanged event.
 * LoadComponentSettings and SaveComponentSettings copy the same twelve values to and from a
 * settings object, and GetBinarizeStruct packs them into fixed-width integers. GetCanalValue
 * evaluates the current settings at a given minute, and the moon part also reads offset, length
 * and scale from the owner form's expert control.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace AlviVan
{
    public partial class CanalControl : UserControl
    {
        /// <summary>
        /// Owner form whose expert control supplies the moon offset, length and scale read in
        /// GetMoonIntensity and GetHourValue.
        /// </summary>
        private PelteVik.DefaultForm ownerForm;

        public CanalControl(PelteVik.DefaultForm _ownerForm)
        {
            // Must run first, because the designer creates the child controls here and every
            // subscription and text assignment below dereferences them.
            this.InitializeComponent();

            this.ownerForm = _ownerForm;

            // events
            this.horizontalValueChooserStart1.ValueChanged += new HorizontalValueChooser.ValueChangedEventHandler(this.OnValueChanged);
            this.horizontalValueChooserEnd1.ValueChanged += new HorizontalValueChooser.ValueChangedEventHandler(this.OnValueChanged);
            this.horizontalValueChooserRampDuration1.ValueChanged += new HorizontalValueChooser.ValueChangedEventHandler(this.OnValueChanged);
            this.horizontalValueChooserMaxIntensity1.ValueChanged += new HorizontalValueChooser.ValueChangedEventHandler(this.OnValueChanged);

            this.horizontalValueChooserStart2.ValueChanged += new HorizontalValueChooser.ValueChangedEventHandler(this.OnValueChanged);
            this.horizontalValueChooserEnd2.ValueChanged += new HorizontalValueChooser.ValueChangedEventHandler(this.OnValueChanged);
            this.horizontalValueChooserRampDuration2.ValueChanged += new HorizontalValueChooser.ValueChangedEventHandler(this.OnValueChanged);
            this.horizontalValueChooserMaxIntensity2.ValueChanged += new HorizontalValueChooser.ValueChangedEventHandler(this.OnValueChanged);

            this.horizontalValueChooserMoonIntensity.ValueChanged += new HorizontalValueChooser.ValueChangedEventHandler(this.OnValueChanged);

            this.checkBoxCurve1.ValueChanged += new PelteVik.Component.VerticalCheckbox2.ValueChangedEventHandler(this.OnValueChanged);
            this.checkBoxCurve2.ValueChanged += new PelteVik.Component.VerticalCheckbox2.ValueChangedEventHandler(this.OnValueChanged);
            this.checkBoxMoon.CheckedChanged += new EventHandler(this.OnValueChanged);

            // Runs before the resource lookups below. Each localized prefix replaces the
            // designer's English text and keeps the %time or %percent placeholder appended after
            // it.
            PelteVik.Program.ApplyUICulture();
            this.horizontalValueChooserStart1.BaseText = PelteVik.Strings.resources.AutoCanalStart + "%time";
            this.horizontalValueChooserEnd1.BaseText = PelteVik.Strings.resources.AutoCanalEnd + "%time";
            this.horizontalValueChooserRampDuration1.BaseText = PelteVik.Strings.resources.AutoCanalRamp + "%time";
            this.horizontalValueChooserMaxIntensity1.BaseText = PelteVik.Strings.resources.AutoCanalIntensity + "%percent";
            this.checkBoxCurve1.CheckBoxText = PelteVik.Strings.resources.AutoCanalCheckBoxCurve + " 1";

            this.horizontalValueChooserStart2.BaseText = PelteVik.Strings.resources.AutoCanalStart + "%time";
            this.horizontalValueChooserEnd2.BaseText = PelteVik.Strings.resources.AutoCanalEnd + "%time";
            this.horizontalValueChooserRampDuration2.BaseText = PelteVik.Strings.resources.AutoCanalRamp + "%time";
            this.horizontalValueChooserMaxIntensity2.BaseText = PelteVik.Strings.resources.AutoCanalIntensity + "%percent";
            this.horizontalValueChooserMoonIntensity.BaseText = PelteVik.Strings.resources.AutoCanalMoonIntensity + "%percent";
            this.checkBoxCurve2.CheckBoxText = PelteVik.Strings.resources.AutoCanalCheckBoxCurve + " 2";
            this.checkBoxMoon.Text = PelteVik.Strings.resources.AutoCanalMoonFlag;
        }

        // in load program
        public void LoadComponentSettings(CanalControlSettings settings)
        {
            // Mirrors SaveComponentSettings field for field, so saving and then loading restores
            // the same state. Changing checkBoxMoon.Checked here raises its CheckedChanged event
            // and therefore ValueChanged.
            this.checkBoxCurve1.Checked = settings.Enable1;
            this.horizontalValueChooserStart1.Value = settings.ValueStart1;
            this.horizontalValueChooserEnd1.Value = settings.ValueEnd1;
            this.horizontalValueChooserRampDuration1.Value = settings.ValueRampDuration1;
            this.horizontalValueChooserMaxIntensity1.Value = settings.ValueMaxIntensity1;

            this.checkBoxCurve2.Checked = settings.Enable2;
            this.horizontalValueChooserStart2.Value = settings.ValueStart2;
            this.horizontalValueChooserEnd2.Value = settings.ValueEnd2;
            this.horizontalValueChooserRampDuration2.Value = settings.ValueRampDuration2;
            this.horizontalValueChooserMaxIntensity2.Value = settings.ValueMaxIntensity2;

            this.checkBoxMoon.Checked = settings.MoonEnable;
            this.horizontalValueChooserMoonIntensity.Value = settings.MoonIntensity; 
        }

        // save settings
        public void SaveComponentSettings(CanalControlSettings settings)
        {
            // Writes into the caller's object rather than returning a new one, so any settings
            // fields not assigned here keep their values.
            settings.Enable1 = this.checkBoxCurve1.Checked;
            settings.ValueStart1 = this.horizontalValueChooserStart1.Value;
            settings.ValueEnd1 = this.horizontalValueChooserEnd1.Value;
            settings.ValueRampDuration1 = this.horizontalValueChooserRampDuration1.Value;
            settings.ValueMaxIntensity1 = this.horizontalValueChooserMaxIntensity1.Value;

            settings.Enable2 = this.checkBoxCurve2.Checked;
            settings.ValueStart2 = this.horizontalValueChooserStart2.Value;
            settings.ValueEnd2 = this.horizontalValueChooserEnd2.Value;
            settings.ValueRampDuration2 = this.horizontalValueChooserRampDuration2.Value;
            settings.ValueMaxIntensity2 = this.horizontalValueChooserMaxIntensity2.Value;

            settings.MoonEnable = this.checkBoxMoon.Checked;
            settings.MoonIntensity = this.horizontalValueChooserMoonIntensity.Value;
        } 

        // Declare the delegate (if using non-generic pattern).
        public delegate void ValueChangedEventHandler(object sender, System.EventArgs e);

        // Declare the event.
        [System.ComponentModel.Category("Action"),
         System.ComponentModel.Description("Fires when a value is changed")]
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Every subscribed child event lands here. Listeners receive this control as sender and
        /// the child's EventArgs, so they cannot tell which setting changed, and the null check
        /// skips raising when nobody has subscribed.
        /// </summary>
        protected virtual void OnValueChanged(object sender, System.EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        /// <summary>
        /// Returns the channel level in percent at a minute of the day as the maximum of the three
        /// sources, where a disabled source counts as 0. The sources do not add up: curve 1 at 40
        /// and moon at 60 give 60.
        /// </summary>
        public int GetCanalValue(int time)
        {
            int valueCurve1 = (this.checkBoxCurve1.Checked ? GetCanal1Value(time) : 0);
            int valueCurve2 = (this.checkBoxCurve2.Checked ? GetCanal2Value(time) : 0);
            int valueMoon = (this.checkBoxMoon.Checked ? GetMoonValue(time) : 0);
            return Math.Max(valueCurve1, Math.Max(valueCurve2, valueMoon));
        }

        private int GetCanal1Value(int time)
        {
            // The cast truncates toward zero, so a computed 28.7 becomes 28.
            return (int)GetValue(time, this.horizontalValueChooserStart1.Value, this.horizontalValueChooserEnd1.Value, this.horizontalValueChooserMaxIntensity1.Value, this.horizontalValueChooserRampDuration1.Value);
        }

        private int GetCanal2Value(int time)
        {
            return (int)GetValue(time, this.horizontalValueChooserStart2.Value, this.horizontalValueChooserEnd2.Value, this.horizontalValueChooserMaxIntensity2.Value, this.horizontalValueChooserRampDuration2.Value);
        }

        private int GetMoonValue(int time)
        {
            float moonIntensity = GetMoonIntensity(time);
            // Scales the moon chooser percentage by the moon curve, which runs from 0 to 100. For
            // example, chooser 50 with curve 97.5 gives 50 * 97.5 / 100 = 48.75, truncated to 48.
            return (int)(this.horizontalValueChooserMoonIntensity.Value * moonIntensity / 100.0f);
        }

        /// <summary>
        /// Turns the minute count into a clock time on a fixed calendar day, so 1320 becomes 22:00.
        /// It takes that day's phase value, or the next day's from 13:00 on, shifts the clock back
        /// by the expert moon offset, and passes the result to GetHourValue. Because the date is
        /// fixed, the phase value is 100 up to 12:59 and about 98.9 from 13:00.
        /// </summary>
        protected float GetMoonIntensity(int time)
        {
            System.DateTime dateTime = new System.DateTime(2011, 1, 4, time / 60, time % 60, 0);
            System.DateTime moonDate = dateTime;
            // gère le passage jour/nuit
            if (dateTime.Hour > 12)
                moonDate = moonDate.AddDays(1);
            float baseValue = GetLuneValue(moonDate.Day, moonDate.Month, moonDate.Year);
            // The offset is split by /60 and %60 into whole hours and leftover minutes. moonMinute
            // can go negative, which GetHourValue absorbs because it only uses hour * 60 + minute.
            int moonHour = dateTime.Hour - this.ownerForm.GetExpertControl().GetMoonOffset() / 60;
            int moonMinute = dateTime.Minute - this.ownerForm.GetExpertControl().GetMoonOffset() % 60;
            return GetHourValue(baseValue, moonHour, moonMinute);

        }

        /// <summary>
        /// Computes a bell curve centred on midnight. The shifted time becomes a signed fraction of
        /// 12 hours, is scaled by the expert length and scale, and weights baseValue by exp(-x²/2).
        /// At 22:00 with length 100, scale 0 and base 98.9, x = -120/720 = -0.167, the factor is
        /// 0.986 and the result is about 97.5.
        /// </summary>
        private float GetHourValue(float baseValue, int hour, int minute)
        {          
            float divisionFactor = 60.0f * 12.0f;
            float normalizedValue = (hour * 60.0f + minute) / divisionFactor;
            // Hours 13 to 23 are measured backwards from the next midnight, so the bell stays
            // symmetric around 0:00 instead of being split at noon.
            if (hour > 12)
                normalizedValue = ((hour - 24) * 60.0f + minute) / divisionFactor;
            // gère la longueur de la lune
            float moonLength = this.ownerForm.GetExpertControl().GetMoonLength() / 100.0f;
            // si l'intensité n'est pas à 0 on calcul un facteur de divison pour gérer les cas ou la lune est si faible
            // qu'on voit pas son disque (pas assez de LED)
            // dans ce cas on ajuste la tailler de la lune pour s'adapter aux LEDs
            float moonScaleAdjust = (this.ownerForm.GetExpertControl().GetMoonScale() != 0 && baseValue != 0.0f ? 10000.0f / (baseValue * this.ownerForm.GetExpertControl().GetMoonScale()) : 1.0f);
            // With base 50 and scale 100 the adjust factor is 10000 / 5000 = 2, which doubles x
            // and narrows the bell. A larger length also narrows it.
            normalizedValue *= moonLength * moonScaleAdjust;
            float value = (float)System.Math.Exp(-normalizedValue * normalizedValue / 2);
            return baseValue * value;
        }

        /// <summary>
        /// Models the moon phase as a cosine with a period of 29.530588 days. Days are counted from
        /// the reference day in jourUn, moisUn and anneeUn, treating every year as 365.25 days and
        /// every month as 30.4375, so the result is 100 on that day and 0 half a lunation later.
        /// </summary>
        private float GetLuneValue(int jourActuel, int moisActuel, int anneeActuel)
        {
            int jourUn = 4;
            int moisUn = 1;
            int anneeUn = 11;
            anneeActuel -= 2000;
            float intensiteMax = 100;
            float lunaisonTot = 29.530588f; // les jours en un mois lunaire
            float normalisation = 365.25f;
            float normalisationMois = normalisation / 12.0f;
            // For the day after the reference day nbJours is 1, which gives cos(2π/29.53) ≈ 0.977
            // and a value of about 98.9.
            float nbJours = (anneeActuel - anneeUn) * normalisation + (moisActuel - moisUn) * normalisationMois + jourActuel - jourUn;
            float currentPosition = nbJours / lunaisonTot * 2 * (float)Math.PI;
            float intensiteActuelle = (float)(Math.Cos(currentPosition) + 1) * 0.5f * intensiteMax;
            return intensiteActuelle;
        }

        /// <summary>
        /// Returns the intensity inside the window from start to stop, with ramps at both ends and
        /// 0 outside. When start is after stop the window wraps past midnight and the result is
        /// intensity minus the window from stop to start. So start 1200 and stop 480 give full
        /// intensity at minute 100 and 0 at minute 800.
        /// </summary>
        private float GetValue(float time, float start, float stop, float intensity, float ramp)
        {
            // prend en comptes les valeurs décroissants
            if (start > stop)
                return intensity - GetValue(time, stop, start, intensity, ramp);

            // The clamp stops the two ramps from overlapping. With ramp 0, every time inside the
            // window takes the plateau branch, so the divisions by ramp below are never reached.
            ramp = Math.Min(ramp, (stop - start) / 2.0f); // l'augmentation progressive ne peut pas être supérieure a l'intervalle
            if (time < start || time > stop)
                return 0;
            if (time >= start + ramp && time <= stop - ramp)
                return intensity;
            // The width sets how steep the ramps are. At a window edge the scale is ±1, giving
            // exp(-1 / 0.2) ≈ 0.0067, so a ramp starts at under 1% of max rather than at 0.
            float width = 0.2f;
            float max = intensity;
            if (time < start + ramp)
            {
                // The scale runs from -1 at start to 0 at start + ramp. With start 480, ramp 60
                // and time 510 it is -0.5, giving exp(-1.25) ≈ 0.287, or 28.7 for intensity 100.
                float scale = ((time - start) / ramp - 1);
                return (float)Math.Exp(-scale * scale / width) * max;
            }
            else if (time > stop - ramp)
            {
                // Mirrors the rising ramp: the scale runs from 0 at stop - ramp to 1 at stop.
                float scale = ((time - stop + ramp) / ramp);
                return (float)Math.Exp(-scale * scale / width) * max;
            }
            return 0;
        }

        /// <summary>
        /// Packs the settings into fixed-width fields: enables as 1 or 0, times and ramps as short,
        /// and intensities as byte. The designer ranges of at most 1440 and 100 fit these types.
        /// </summary>
        public CanalControlBinarize GetBinarizeStruct()
        {
            return new CanalControlBinarize()
            {
                ParamsEnable1 = (byte)(this.checkBoxCurve1.Checked ? 1 : 0),
                Start1 = (short)this.horizontalValueChooserStart1.Value,
                End1 = (short)this.horizontalValueChooserEnd1.Value,
                Ramp1 = (short)this.horizontalValueChooserRampDuration1.Value,
                Intensity1 = (byte)this.horizontalValueChooserMaxIntensity1.Value,
                ParamsEnable2 = (byte)(this.checkBoxCurve2.Checked ? 1 : 0),
                Start2 = (short)this.horizontalValueChooserStart2.Value,
                End2 = (short)this.horizontalValueChooserEnd2.Value,
                Ramp2 = (short)this.horizontalValueChooserRampDuration2.Value,
                Intensity2 = (byte)this.horizontalValueChooserMaxIntensity2.Value,
                MoonEnable = (byte)(this.checkBoxMoon.Checked ? 1 : 0),
                MoonIntensity = (byte)this.horizontalValueChooserMoonIntensity.Value
            };
        }
    }
}
