/*
 * Serializable Bluetooth name and code pair; the constructor sets the defaults the settings form
 * also falls back to.
 */
using System;

// settings format for Bluetooth settings

namespace PelteVik
{
    [Serializable]
    public class BluetoothSettings
    {
        public string BluetoothName { get; set; }
        public string BluetoothCode { get; set; }

        public BluetoothSettings()
        {
            BluetoothName = "PRISALIN-BOX";
            BluetoothCode = "1234";
        }
    }
}
