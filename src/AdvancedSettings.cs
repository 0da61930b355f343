using System;

namespace PelteVik
{
    [Serializable]
    public class AdvancedSettings
    {
        /// <summary>
        /// New settings start with PWM polarity not inverted and daylight-saving handling turned
        /// on.
        /// </summary>
        public AdvancedSettings()
        {
            InvertPWM = false;
            DaylightSaving = true;
        }

        /// <summary>
        /// Invert the polarity of PWM signal on Gate 1 output
        /// </summary>
        public Boolean InvertPWM { get; set; }
        /// <summary>
        /// Change the method to determine the daylight saving period
        /// </summary>
        public Boolean DaylightSaving { get; set; }
    }
}
