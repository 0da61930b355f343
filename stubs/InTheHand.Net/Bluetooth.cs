// Stand-in for 32feet.NET (InTheHand.Net), the Bluetooth library, which no package registry here
// serves. Only the members that PrisalinBoxSearchClass and the forms call. The devices in range
// are the ones registered under HKLM\SYSTEM\CurrentControlSet\Services\BTHPORT\Parameters\Devices\
// <address> (values Name, Pin, Endpoint = 127.0.0.1:<port>), as the box stand-in registers itself.
// Pairing succeeds only with the registered Pin; a connection is a TcpClient to Endpoint.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Microsoft.Win32;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    public class BluetoothAddress
    {
        private readonly string address;

        public BluetoothAddress(string address)
        {
            this.address = address;
        }

        public override string ToString()
        {
            return address;
        }

        internal static string ReadValue(BluetoothAddress device, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(BluetoothClient.c_devicesKey + "\\" + device))
            {
                return key == null ? null : key.GetValue(name) as string;
            }
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothService
    {
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }

    public static class BluetoothSecurity
    {
        // Paired address -> the code it was paired with.
        internal static readonly Dictionary<string, string> paired = new Dictionary<string, string>();

        public static bool PairRequest(BluetoothAddress device, string pin)
        {
            string registeredPin = BluetoothAddress.ReadValue(device, "Pin");
            lock (paired)
            {
                paired.Remove(device.ToString());
                if (registeredPin == null || registeredPin != pin)
                    return false;
                paired[device.ToString()] = pin;
                return true;
            }
        }
    }
}

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        public BluetoothDeviceInfo(BluetoothAddress address)
        {
            DeviceAddress = address;
        }

        public BluetoothAddress DeviceAddress { get; private set; }

        public string DeviceName
        {
            get { return BluetoothAddress.ReadValue(DeviceAddress, "Name") ?? ""; }
        }

        /// <summary>True while the device is paired with the code it still asks for.</summary>
        public bool Authenticated
        {
            get
            {
                string pin;
                lock (Bluetooth.BluetoothSecurity.paired)
                {
                    return Bluetooth.BluetoothSecurity.paired.TryGetValue(DeviceAddress.ToString(), out pin)
                        && pin == BluetoothAddress.ReadValue(DeviceAddress, "Pin");
                }
            }
        }
    }

    public class BluetoothClient
    {
        internal const string c_devicesKey = @"SYSTEM\CurrentControlSet\Services\BTHPORT\Parameters\Devices";
        private TcpClient tcpClient;
        private NetworkStream stream;

        public BluetoothDeviceInfo[] DiscoverDevices()
        {
            using (RegistryKey devices = Registry.LocalMachine.OpenSubKey(c_devicesKey))
            {
                if (devices == null)
                    return new BluetoothDeviceInfo[0];
                return Array.ConvertAll(devices.GetSubKeyNames(), name => new BluetoothDeviceInfo(new BluetoothAddress(name)));
            }
        }

        public void Connect(BluetoothAddress address, Guid service)
        {
            string endpoint = BluetoothAddress.ReadValue(address, "Endpoint");
            if (endpoint == null || !new BluetoothDeviceInfo(address).Authenticated)
                throw new SocketException((int)SocketError.HostUnreachable);
            string[] hostPort = endpoint.Split(':');
            tcpClient = new TcpClient(hostPort[0], int.Parse(hostPort[1]));
            stream = new BluetoothStream(tcpClient.Client);
        }

        public bool Connected
        {
            get { return tcpClient != null && tcpClient.Connected; }
        }

        public NetworkStream GetStream()
        {
            return stream;
        }

        public void Close()
        {
            if (tcpClient != null)
                tcpClient.Close();
        }
    }

    /// <summary>A link that drops fails the read, as a lost Bluetooth connection does.</summary>
    class BluetoothStream : NetworkStream
    {
        public BluetoothStream(Socket socket) : base(socket, false) { }

        public override int Read(byte[] buffer, int offset, int size)
        {
            int read = base.Read(buffer, offset, size);
            if (read == 0 && size > 0)
                throw new System.IO.IOException("Bluetooth link lost");
            return read;
        }
    }
}
