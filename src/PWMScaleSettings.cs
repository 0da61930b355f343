using System;

namespace PelteVik
{
    /// <summary>
    /// Timer clock-select values, as an Arduino starts them: Timer0 3, Timer1 3, Timer2 4.
    /// </summary>
    [Serializable]
    public class PWMScaleSettings
    {
        public PWMScaleSettings()
        {
            Canal4Scale = 3;
            Canal12Scale = 3;
            Canal3Scale = 4;
        }

        public int Canal4Scale { get; set; }
        public int Canal12Scale { get; set; }
        public int Canal3Scale { get; set; }
    }
}
