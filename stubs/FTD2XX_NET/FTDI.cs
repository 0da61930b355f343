// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET), which no package registry here serves.
// Only the members that PrisalinBoxSearchClass calls. The devices are the ones registered under
// HKLM\SYSTEM\CurrentControlSet\Enum\FTDIBUS\VID_xxxx+PID_xxxx+<serial>\0000\Device Parameters,
// value PortName, as the FTDI driver registers them and as the box stand-in does.
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3
        }

        public class FT_DEVICE_INFO_NODE
        {
            /// <summary>VID in the high 16 bits, PID in the low 16 bits.</summary>
            public uint ID;
            public string SerialNumber;
        }

        private const string c_busKey = @"SYSTEM\CurrentControlSet\Enum\FTDIBUS";
        private string openedKey;

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)ReadDeviceKeys().Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            List<string> keys = ReadDeviceKeys();
            for (int i = 0; i < devicelist.Length && i < keys.Count; i++)
            {
                // Key names read VID_0403+PID_6001+SERIAL (Mono may return them in lower case).
                string[] parts = keys[i].Split('+');
                uint vid = Convert.ToUInt32(parts[0].Substring(4), 16);
                uint pid = Convert.ToUInt32(parts[1].Substring(4), 16);
                devicelist[i] = new FT_DEVICE_INFO_NODE() { ID = (vid << 16) | pid, SerialNumber = parts[2] };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            openedKey = ReadDeviceKeys().Find(k => k.Split('+')[2].Equals(serialnumber, StringComparison.OrdinalIgnoreCase));
            return openedKey != null ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public FT_STATUS GetCOMPort(out string ComPortName)
        {
            ComPortName = "";
            if (openedKey == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            using (RegistryKey parameters = Registry.LocalMachine.OpenSubKey(c_busKey + "\\" + openedKey + "\\0000\\Device Parameters"))
            {
                ComPortName = parameters == null ? "" : (string)parameters.GetValue("PortName", "");
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            openedKey = null;
            return FT_STATUS.FT_OK;
        }

        private static List<string> ReadDeviceKeys()
        {
            using (RegistryKey bus = Registry.LocalMachine.OpenSubKey(c_busKey))
            {
                return bus == null ? new List<string>() : new List<string>(bus.GetSubKeyNames());
            }
        }
    }
}
