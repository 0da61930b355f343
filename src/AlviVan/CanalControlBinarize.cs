/*
 * Plain value struct of byte flags and intensities plus six Int16 fields, mostly paired by
 * suffixes 1 and 2.
 */
using System;


namespace AlviVan
{
    public struct CanalControlBinarize
    {
        public byte ParamsEnable1;
        public byte ParamsEnable2;

        public byte Intensity1;
        public byte Intensity2;

        public byte MoonEnable;
        public byte MoonIntensity;
        public byte ForceIntensity;
        public byte dummy;
       

        /// <summary>
        /// Each suffixed group has start, end and ramp values as signed 16-bit integers.
        /// </summary>
        public Int16 Start1;
        public Int16 End1;
        public Int16 Ramp1;
        public Int16 Start2;
        public Int16 End2;
        public Int16 Ramp2;
    }

    
}
