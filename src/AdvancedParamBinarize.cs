/*
 * Holds two short settings and writes them into a memory stream through BinaryConvert.
 */
using System;
using System.IO;

namespace PelteVik
{
    [Serializable]
    public struct AdvancedParamBinarize
    {
        public short daylightSavingMode;
        public short invertPWM;
        /// <summary>
        /// Write order fixes the byte layout, so daylightSavingMode always precedes invertPWM.
        /// </summary>
        public void SaveToByte(MemoryStream memoryBuffer)
        {
            BinaryConvert.WriteShort(memoryBuffer, this.daylightSavingMode);
            BinaryConvert.WriteShort(memoryBuffer, this.invertPWM);
        }
    }
}
