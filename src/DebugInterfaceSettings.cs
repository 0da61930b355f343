using System;

namespace PelteVik
{
    /// <summary>
    /// Moon curve and PWM range of the expert window; defaults match its designer values.
    /// </summary>
    [Serializable]
    public class DebugInterfaceSettings
    {
        public DebugInterfaceSettings()
        {
            MoonLength = 680;
            MoonScale = 1;
            MoonOffset = 180;
            pwm_min = 0;
            pwm_max = 255;
        }

        public int MoonLength { get; set; }
        public int MoonScale { get; set; }
        public int MoonOffset { get; set; }
        public int pwm_min { get; set; }
        public int pwm_max { get; set; }
    }
}
