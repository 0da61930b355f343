using System;

namespace AlviVan
{
    /// <summary>
    /// Values of one CanalControl; defaults match its designer values.
    /// </summary>
    [Serializable]
    public class CanalControlSettings
    {
        public CanalControlSettings()
        {
            Enable1 = true;
        }

        public bool Enable1 { get; set; }
        public int ValueStart1 { get; set; }
        public int ValueEnd1 { get; set; }
        public int ValueRampDuration1 { get; set; }
        public int ValueMaxIntensity1 { get; set; }

        public bool Enable2 { get; set; }
        public int ValueStart2 { get; set; }
        public int ValueEnd2 { get; set; }
        public int ValueRampDuration2 { get; set; }
        public int ValueMaxIntensity2 { get; set; }

        public bool MoonEnable { get; set; }
        public int MoonIntensity { get; set; }
    }
}
