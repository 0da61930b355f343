/*
 * Holds relay control settings for XML serialization: a grid of flags sized by
 * RelaisControl.cRelaisValues, trigger settings and curve settings, with the grid and curve slot
 * both created by the constructor.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PelteVik
{
    [Serializable]
    public class RelaisControlSettings
    {
        public RelaisControlSettings()
        {
            grid = new bool[RelaisControl.cRelaisValues];
            CurveControlSettings = new CurveControlSettingsSlot();
        }

        [XmlArray("Grid")]
        public bool[] grid;
        public int horizontalValueChooserTriggerTemp { get;set; }
        public bool EnableTrigger { get; set; }
        public CurveControlSettingsSlot CurveControlSettings;
        public bool curveChecked { get; set; }
    }
}
