/*
 * Date and time fields, one byte each, written to a memory stream in fixed order.
 */
using System.IO;

namespace PelteVik
{
    public struct TimeBinarize
    {
        public byte second;
        public byte minute;
        public byte hour;
        public byte dayOfWeek;
        public byte day;
        public byte month;
        public byte year;

        /// <summary>
        /// Writes seven bytes at the stream's current position, second first and year last.
        /// </summary>
        public void SaveToByte(MemoryStream buffer)
        {
            buffer.WriteByte(this.second);
            buffer.WriteByte(this.minute);
            buffer.WriteByte(this.hour);
            buffer.WriteByte(this.dayOfWeek);
            buffer.WriteByte(this.day);
            buffer.WriteByte(this.month);
            buffer.WriteByte(this.year);
        }
    }
    
}
