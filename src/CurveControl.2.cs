using System;
using System.IO;
using System.Xml.Serialization;

namespace PelteVik
{
    public class CurveControlBinarizeSlot
    {
        /// <summary>
        /// Sizes the binary arrays and the settings arrays alike, so changing it changes the record
        /// size.
        /// </summary>
        public const int cMaxCount = 16;

        public byte pinIndex;
        public byte valuescount;
        public short[] times;
        public byte[] intensity;

        public byte MoonEnable;
        public byte MoonIntensity;
        public byte ForceIntensity;
        public CurveControlBinarizeSlot()
        {
            this.pinIndex = 0;
            this.valuescount = 0;
            times = new short[cMaxCount];
            intensity = new byte[cMaxCount];

        }

        /// <summary>
        /// Field order here is the byte order of the record, so reordering writes changes what the
        /// reader sees. All of intensity is written, not just valuescount entries.
        /// </summary>
        public void SaveToByte(MemoryStream buffer)
        {
            buffer.WriteByte(this.pinIndex);
            buffer.WriteByte(this.valuescount);
            BinaryConvert.WriteShort(buffer,this.times);
            buffer.Write(this.intensity, 0, this.intensity.Length);
            buffer.WriteByte(MoonEnable);
            buffer.WriteByte(MoonIntensity);
            buffer.WriteByte(ForceIntensity);
        }
    }
    
    public class CurveControlBinarize
    {
        public CurveControlBinarizeSlot[] slot;
        public CurveControlBinarize()
        {
            // Exactly four slots, because SaveToByte always writes four.
            slot = new CurveControlBinarizeSlot[4];
            for (int i = 0; i < 4; i++)
            {
                slot[i] = new CurveControlBinarizeSlot();

            }

        }
        /// <summary>
        /// Only indices 0 to 3 are valid; others throw.
        /// </summary>
        public CurveControlBinarizeSlot this[int i]
        {

            get { return slot[i]; }
        }
        public void SaveToByte(MemoryStream buffer)
        {
            for (int i = 0; i < 4; i++)
            {
                slot[i].SaveToByte(buffer);

            }
        }

        /// <summary>
        /// Has four entries, as many as there are slots.
        /// </summary>
        public static byte[] s_pinList = { 9, 10, 11, 5 };
    }

    [Serializable]
    public class CurveControlSettingsSlot
    {
       public int count;

        /// <summary>
        /// These element names appear in saved XML, so renaming them stops older files from
        /// loading.
        /// </summary>
        [XmlArray("Times")]
        public int[] times;
        [XmlArray("Intensity")]
        public int[] intensity;

        public bool  MoonEnable{ get; set; }

        public int  MoonIntensity{ get; set; }

        public string CanalName { get; set; }
        public bool CanalEnable { get; set; }

        public CurveControlSettingsSlot()
        {
           count = 0;

           times = new int[CurveControlBinarizeSlot.cMaxCount];
           intensity = new int[CurveControlBinarizeSlot.cMaxCount];
            CanalName = "Canal";
            CanalEnable = false;

        }


    }


}
