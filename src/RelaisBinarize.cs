using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace PelteVik
{
    public class RelaisBinarize
    {
        public byte pinIndex;
        public byte enableTrigger;
        public byte triggerValue;
        public Int16[] values;
        public byte enableCurve;
        public CurveControlBinarizeSlot curve;

        public RelaisBinarize()
        {
            // Only pinIndex gets a non-zero default; the trigger and curve flags stay 0 until set.
            pinIndex=3;
            values = new Int16[3];
            curve = new CurveControlBinarizeSlot();
        }

        /// <summary>
        /// Writes a fixed layout: four single bytes, the curve point count, curve.times, the whole
        /// intensity array (its full length, not valuescount), then three values. A reader must
        /// consume them in this same order.
        /// </summary>
        public void SaveToByte(MemoryStream memoryBuffer)
        {
            memoryBuffer.WriteByte(this.pinIndex);
            memoryBuffer.WriteByte(this.enableTrigger);
            memoryBuffer.WriteByte(this.triggerValue);
            memoryBuffer.WriteByte(this.enableCurve);

            memoryBuffer.WriteByte(curve.valuescount);
            BinaryConvert.WriteShort(memoryBuffer, curve.times);
            memoryBuffer.Write(curve.intensity, 0, curve.intensity.Length);

            // The count is fixed at 3 to match the constructor's array, so a shorter values array
            // would throw here.
            for (int i = 0; i < 3; i++)
            {
                BinaryConvert.WriteShort(memoryBuffer, this.values[i]);
            }
        }

    }
}
