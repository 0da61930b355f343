using System;

namespace PelteVik
{
    /// <summary>
    /// Defaults match the designer: secure mode off, 50 degrees, fixed intensities at 0.
    /// </summary>
    [Serializable]
    public class ForceControlSettings
    {
        public ForceControlSettings()
        {
            SecureModeChecked = false;
            SecureTemperature = 50;
            CanalIntensity = new int[4];
        }

        public bool SecureModeChecked { get; set; }
        public int SecureTemperature { get; set; }
        public int[] CanalIntensity;
    }
}
