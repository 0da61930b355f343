using System;
using System.IO;

namespace PelteVik
{
    [Serializable]
    public struct GlobalParamBinarize
    {
        public short moonLength;
        public short moonScale;
        public short moonOffset;
        public short pwmMin;
        public short pwmMax;
        /// <summary>
        /// Field order sets the byte layout: five shorts, moonLength first.
        /// </summary>
        public void SaveToByte(MemoryStream memoryBuffer)
        {
            BinaryConvert.WriteShort(memoryBuffer, this.moonLength);
            BinaryConvert.WriteShort(memoryBuffer, this.moonScale);
            BinaryConvert.WriteShort(memoryBuffer, this.moonOffset);
            BinaryConvert.WriteShort(memoryBuffer, this.pwmMin);
            BinaryConvert.WriteShort(memoryBuffer, this.pwmMax);
        }
    }
}
