using System;
using System.IO;

namespace PelteVik
{
    [Serializable]
    public struct ForceParamBinarize
    {
        public short SecureModeEnable;
        public short SecureTemp;
        /// <summary>
        /// Field order sets the byte layout: SecureModeEnable, then SecureTemp, each a short.
        /// </summary>
        public void SaveToByte(MemoryStream memoryBuffer)
        {
            BinaryConvert.WriteShort(memoryBuffer, this.SecureModeEnable);
            BinaryConvert.WriteShort(memoryBuffer, this.SecureTemp);
        }
    }
}
