/*
 * Computes one channel's moonlight level for a minute of the day. The user's intensity setting is
 * scaled by a cosine lunar-phase brightness from GetLuneValue, which GetHourValue then shapes over
 * the night with a Gaussian. Offset, length and scale come from the owner form's expert control,
 * so ownerForm must be set in the constructor.
 */
using System.Windows.Forms;
using System;

namespace PelteVik.Component
{
    public partial class MoonParamsCtrl : UserControl
    {
        public MoonParamsCtrl(DefaultForm _ownerform)
        {
            InitializeComponent();
            ownerForm = _ownerform;

        }

        public int GetMoonValue(int time)
        {
            int intensity = 0;

            if (checkBoxMoon.Checked)
            {
                float moonIntensity = GetMoonIntensity(time);
                // With a setting of 50 and a moon intensity of 98.6, this gives 50 * 98.6 / 100 =
                // 49.3, truncated to 49. An unchecked box returns 0.
                intensity = (int)(this.horizontalValueChooserMoonIntensity.Value * moonIntensity / 100f);
            }

            return intensity;
        }

        protected float GetMoonIntensity(int time)
        {
            // time is minutes since midnight and must stay below 1440, or DateTime throws. Hours
            // after 12 read the next day's phase, so dt is always 4 or 5 January 2011.
            DateTime dt1 = new DateTime(2011, 1, 4, time / 60, time % 60, 0);
            DateTime dt = dt1;
            if (dt1.Hour > 12)
            {
                dt = dt.AddDays(1);
            }
            float baseValue = GetLuneValue(dt.Day, dt.Month, dt.Year);
            int hour = dt1.Hour - ownerForm.GetExpertControl().GetMoonOffset() / 60;
            int minute = dt1.Minute - ownerForm.GetExpertControl().GetMoonOffset() % 60;
            return GetHourValue(baseValue, hour, minute);
        }

        private float GetHourValue(float baseValue, int hour, int minute)
        {
            float maxMinute = 12 * 60;
            float calcul = (hour * 60 + minute) / maxMinute;

            if (hour > 12)
            {
                // Hours after noon become negative, so the curve peaks where hour and minute reach
                // zero. With base 100, length 100 and scale 100, realScale is 1, and 22:00 gives
                // -0.1667 and then exp(-0.0139) ≈ 0.986.
                calcul = (((hour - 24) * 60) + minute) / maxMinute;
            }

            float coef = ownerForm.GetExpertControl().GetMoonLength() / 100f;

            float realScale = ownerForm.GetExpertControl().GetMoonScale() == 0 || baseValue == 0 ? 1f : 10000f / (baseValue * ownerForm.GetExpertControl().GetMoonScale());

            calcul *= coef * realScale;
            float fact = (float)Math.Exp(-calcul * calcul / 2);
            return baseValue * fact;
        }

        private float GetLuneValue(int jourActuel, int moisActuel, int anneeActuel)
        {
            int jourReference = 4;
            int moisReference = 1;
            int anneeReference = 2011;

            anneeActuel -= 2000;

            float maxBrightness = 100;
            float cyclePeriod = 29.530588f;

            float annualCycle = 365.25f;
            float monthCycle = annualCycle / 12f;

            // The year offsets cancel, months count as 365.25 / 12 days, and the reference day
            // gives cos(0), so brightness is 100 there.
            float nbrJourTotal = ((anneeActuel - (anneeReference - 2000)) * annualCycle) + ((moisActuel - moisReference) * monthCycle) + (jourActuel - jourReference);
            float coeff = nbrJourTotal / cyclePeriod * 2 * (float)Math.PI;
            float brightness = (((float)Math.Cos(coeff) + 1) / 2) * maxBrightness;

            return brightness;

        }
    }
}
