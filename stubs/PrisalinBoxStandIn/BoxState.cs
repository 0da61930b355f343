// Stand-in for the Prisalin-Box controller box: what the box keeps (see Program.cs).
using System;
using System.IO;
using System.Text;

namespace PrisalinBoxStandIn
{
    /// <summary>
    /// The box's memory: the settings sent with CFGVAR, BLUETOOTHID and PWMSCALE, its clock, its
    /// test modes, and the flash and EEPROM that the bootloader writes.
    /// </summary>
    public class BoxState
    {
        public const int c_configLength = 328;

        public class Curve
        {
            public byte PinIndex;
            public byte ValuesCount = 2;
            public short[] Times = new short[16];
            public byte[] Intensity = new byte[16];

            public Curve(byte pin)
            {
                PinIndex = pin;
                Times[1] = 1440;
            }

            /// <summary>Linear between the points, flat before the first and after the last.</summary>
            public int ValueAt(int minute)
            {
                int count = Math.Min((int)ValuesCount, 16);
                if (count == 0)
                    return 0;
                if (minute <= Times[0])
                    return Intensity[0];
                for (int i = 1; i < count; i++)
                {
                    if (minute <= Times[i])
                    {
                        int span = Math.Max(1, Times[i] - Times[i - 1]);
                        return Intensity[i - 1] + (Intensity[i] - Intensity[i - 1]) * (minute - Times[i - 1]) / span;
                    }
                }
                return Intensity[count - 1];
            }
        }

        public byte Version = 16;
        public byte Temperature = 25;

        public short MoonLength = 680, MoonScale = 1, MoonOffset = 180, PwmMin = 0, PwmMax = 255;
        public short DaylightSaving = 1, InvertPwm = 0, SecureMode = 0, SecureTemp = 50;
        public string BluetoothName = "PRISALIN-BOX";
        public string BluetoothCode = "1234";
        public Curve[] Canals = { new Curve(9), new Curve(10), new Curve(11), new Curve(5) };
        public byte[] MoonEnable = new byte[4], MoonIntensity = new byte[4], ForceIntensity = new byte[4];
        public Curve Relay = new Curve(3);
        public byte RelayTrigger, RelayTriggerValue, RelayUseCurve;
        public short[] RelayMasks = new short[3];
        public byte[] PwmScales = { 3, 3, 4 };

        public DateTime InitDate = DateTime.Now;
        private DateTime clockSetAt = DateTime.Now;

        public byte[] RealTimeValues;
        public DateTime? AutoModeSince;

        public byte[] Flash = Filled(32768);
        public byte[] Eeprom = Filled(1024);

        /// <summary>The box's clock: the time it was sent, running since.</summary>
        public DateTime Now
        {
            get { return InitDate + (DateTime.Now - clockSetAt); }
        }

        internal static byte[] Filled(int size)
        {
            byte[] memory = new byte[size];
            for (int i = 0; i < size; i++)
                memory[i] = 0xFF;
            return memory;
        }

        /// <summary>Name in bytes 0-15 and code in bytes 16-31, each cut at its first NUL.</summary>
        public void SetBluetooth(byte[] data, int offset)
        {
            BluetoothName = ReadText(data, offset);
            BluetoothCode = ReadText(data, offset + 16);
        }

        private static string ReadText(byte[] data, int offset)
        {
            string text = Encoding.ASCII.GetString(data, offset, 16);
            int end = text.IndexOf('\0');
            return end < 0 ? text : text.Substring(0, end);
        }

        /// <summary>
        /// Reads the CFGVAR payload: global (10), advanced (4), security (4), Bluetooth (32), four
        /// canals (53 each), relay (59), time (7).
        /// </summary>
        public void SetConfig(byte[] data)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(data));
            MoonLength = reader.ReadInt16(); MoonScale = reader.ReadInt16(); MoonOffset = reader.ReadInt16();
            PwmMin = reader.ReadInt16(); PwmMax = reader.ReadInt16();
            DaylightSaving = reader.ReadInt16(); InvertPwm = reader.ReadInt16();
            SecureMode = reader.ReadInt16(); SecureTemp = reader.ReadInt16();
            SetBluetooth(reader.ReadBytes(32), 0);
            for (int i = 0; i < 4; i++)
            {
                Canals[i].PinIndex = reader.ReadByte();
                ReadPoints(reader, Canals[i]);
                MoonEnable[i] = reader.ReadByte();
                MoonIntensity[i] = reader.ReadByte();
                ForceIntensity[i] = reader.ReadByte();
            }
            Relay.PinIndex = reader.ReadByte();
            RelayTrigger = reader.ReadByte();
            RelayTriggerValue = reader.ReadByte();
            RelayUseCurve = reader.ReadByte();
            ReadPoints(reader, Relay);
            for (int i = 0; i < 3; i++)
                RelayMasks[i] = reader.ReadInt16();
            byte second = reader.ReadByte(), minute = reader.ReadByte(), hour = reader.ReadByte();
            reader.ReadByte(); // day of week, implied by the date
            byte day = reader.ReadByte(), month = reader.ReadByte(), year = reader.ReadByte();
            InitDate = new DateTime(2000 + year, month, day, hour, minute, second);
            clockSetAt = DateTime.Now;
        }

        private static void ReadPoints(BinaryReader reader, Curve curve)
        {
            curve.ValuesCount = reader.ReadByte();
            for (int j = 0; j < 16; j++)
                curve.Times[j] = reader.ReadInt16();
            curve.Intensity = reader.ReadBytes(16);
        }

        /// <summary>The 358-byte DUMP reply, in the order PrisalinBoxInterface.DumpSettings reads.</summary>
        public byte[] Dump()
        {
            MemoryStream buffer = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(buffer);
            writer.Write(Version);
            foreach (short value in new[] { MoonLength, MoonScale, MoonOffset, PwmMin, PwmMax, DaylightSaving, InvertPwm, SecureMode, SecureTemp })
                writer.Write(value);
            WriteDate(writer, InitDate);
            WriteText(writer, BluetoothName);
            WriteText(writer, BluetoothCode);
            for (int i = 0; i < 4; i++)
            {
                writer.Write(Canals[i].PinIndex);
                WritePoints(writer, Canals[i]);
                writer.Write((short)MoonEnable[i]);
                writer.Write((short)MoonIntensity[i]);
                writer.Write((short)ForceIntensity[i]);
            }
            writer.Write(Relay.PinIndex);
            foreach (short mask in RelayMasks)
                writer.Write(mask);
            writer.Write((short)RelayTrigger);
            writer.Write((short)RelayTriggerValue);
            writer.Write(RelayUseCurve);
            WritePoints(writer, Relay);
            WriteDate(writer, Now);
            foreach (Curve canal in Canals)
                writer.Write(canal.PinIndex);
            writer.Write(Relay.PinIndex);
            writer.Write(PwmScales);
            return buffer.ToArray();
        }

        private static void WriteDate(BinaryWriter writer, DateTime date)
        {
            writer.Write(new byte[] { (byte)(date.Year - 2000), (byte)date.Month, (byte)date.Day, (byte)date.DayOfWeek, (byte)date.Hour, (byte)date.Minute, (byte)date.Second });
        }

        private static void WriteText(BinaryWriter writer, string text)
        {
            byte[] field = new byte[16];
            Encoding.ASCII.GetBytes(text, 0, Math.Min(16, text.Length), field, 0);
            writer.Write(field);
        }

        private static void WritePoints(BinaryWriter writer, Curve curve)
        {
            writer.Write(curve.ValuesCount);
            foreach (short time in curve.Times)
                writer.Write(time);
            writer.Write(curve.Intensity);
        }

        /// <summary>
        /// The MONITOR reply: canal 1-4 outputs (0-255), relay, temperature. Outputs follow the
        /// real-time values, else the auto test cycle, else the stored curves at the box's time.
        /// </summary>
        public byte[] Monitor()
        {
            DateTime now = Now;
            int minute = now.Hour * 60 + now.Minute;
            byte[] values = new byte[6];
            for (int i = 0; i < 4; i++)
            {
                if (RealTimeValues != null)
                    values[i] = RealTimeValues[i];
                else if (AutoModeSince.HasValue)
                    values[i] = (byte)(((int)(DateTime.Now - AutoModeSince.Value).TotalSeconds * 16 + i * 64) % 256);
                else
                {
                    int pwm = PwmMin + Canals[i].ValueAt(minute) * (PwmMax - PwmMin) / 100;
                    values[i] = (byte)(InvertPwm != 0 ? 255 - pwm : pwm);
                }
            }
            values[4] = (byte)(RelayUseCurve != 0 ? Relay.ValueAt(minute) : (RelayMasks[minute / 30 / 16] >> (minute / 30 % 16)) & 1);
            values[5] = Temperature;
            return values;
        }
    }
}
