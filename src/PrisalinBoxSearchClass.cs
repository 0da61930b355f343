using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Net.Sockets;
using Microsoft.Win32;
using FTD2XX_NET;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace PelteVik
{
    /// <summary>
    /// Recherche des boitiers Prisalin-Box : FTDI, autres puces USB série (registre Windows) et
    /// Bluetooth. La recherche tourne dans un BackgroundWorker et le résultat arrive sur le thread
    /// de l'IHM par PrisalinBoxSearchingFinished.
    /// </summary>
    public class PrisalinBoxSearchClass
    {
        public delegate void PrisalinBoxSearchingFinish(List<PrisalinBoxDevice> foundDevices);
        public event PrisalinBoxSearchingFinish PrisalinBoxSearchingFinished;

        private const string c_usbEnumKey = @"SYSTEM\CurrentControlSet\Enum\USB";
        private BackgroundWorker bg;
        private string btName;
        private string btPin;
        private Func<uint, bool> ftdiSelect;
        private Func<string, bool> defaultSelect;

        public PrisalinBoxSearchClass()
        {
            bg = new BackgroundWorker();
            bg.WorkerSupportsCancellation = true;
            bg.DoWork += new DoWorkEventHandler(bg_DoSearchWork);
            bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
        }

        public void StartSearch(string _btName, string _btPin, Func<uint, bool> _ftdiSelect, Func<string, bool> _defaultSelect)
        {
            btName = _btName;
            btPin = _btPin;
            ftdiSelect = _ftdiSelect;
            defaultSelect = _defaultSelect;
            bg.RunWorkerAsync();
        }

        public void Stop()
        {
            bg.CancelAsync();
        }

        private void bg_DoSearchWork(object sender, DoWorkEventArgs e)
        {
            List<PrisalinBoxDevice> devices = new List<PrisalinBoxDevice>();

            // FTDI
            FTDI ftdi = new FTDI();
            uint count = 0;
            ftdi.GetNumberOfDevices(ref count);
            FTDI.FT_DEVICE_INFO_NODE[] nodes = new FTDI.FT_DEVICE_INFO_NODE[count];
            ftdi.GetDeviceList(nodes);
            foreach (FTDI.FT_DEVICE_INFO_NODE node in nodes)
            {
                string port;
                if (node != null && ftdiSelect(node.ID) && ftdi.OpenBySerialNumber(node.SerialNumber) == FTDI.FT_STATUS.FT_OK)
                {
                    ftdi.GetCOMPort(out port);
                    ftdi.Close();
                    if (port != "")
                        devices.Add(new PrisalinBoxDevice() { COMPort = port });
                }
            }

            // Autres puces USB : le registre garde les clés VID_xxxx&PID_xxxx (Mono les rend en
            // minuscules, d'où le ToLower des deux côtés).
            using (RegistryKey usb = Registry.LocalMachine.OpenSubKey(c_usbEnumKey))
            {
                foreach (string keyName in usb == null ? new string[0] : usb.GetSubKeyNames())
                {
                    if (!defaultSelect(keyName.ToLower()))
                        continue;
                    using (RegistryKey device = usb.OpenSubKey(keyName))
                    {
                        foreach (string instance in device.GetSubKeyNames())
                        {
                            using (RegistryKey parameters = device.OpenSubKey(instance + "\\Device Parameters"))
                            {
                                string port = parameters == null ? null : parameters.GetValue("PortName") as string;
                                if (!String.IsNullOrEmpty(port))
                                    devices.Add(new PrisalinBoxDevice() { COMPort = port });
                            }
                        }
                    }
                }
            }

            // Bluetooth
            if (!Program.NoBluetooth && !bg.CancellationPending)
            {
                BluetoothClient client = new BluetoothClient();
                foreach (BluetoothDeviceInfo info in client.DiscoverDevices())
                {
                    if (info.DeviceName == btName && BluetoothSecurity.PairRequest(info.DeviceAddress, btPin))
                        devices.Add(new PrisalinBoxDevice() { bluetooth = info });
                }
            }

            e.Result = devices;
        }

        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<PrisalinBoxDevice> devices = (e.Error == null && !e.Cancelled) ? (List<PrisalinBoxDevice>)e.Result : new List<PrisalinBoxDevice>();
            if (PrisalinBoxSearchingFinished != null)
                PrisalinBoxSearchingFinished(devices);
        }

        /// <summary>
        /// Un boitier trouvé, en USB (COMPort) ou en Bluetooth (bluetooth). IsOk n'est vrai
        /// qu'une fois connecté à un boitier dont le firmware est assez récent.
        /// </summary>
        public class PrisalinBoxDevice
        {
            public string COMPort = "";
            public SerialPort usbPort;
            public BluetoothDeviceInfo bluetooth;
            public BluetoothClient client;
            private bool versionOk = false;

            public void TryToConnect(string pin)
            {
                Close();
                try
                {
                    PrisalinBoxInterface prisalinBox;
                    if (IsBluetooth())
                    {
                        if (!bluetooth.Authenticated)
                            BluetoothSecurity.PairRequest(bluetooth.DeviceAddress, pin);
                        client = new BluetoothClient();
                        client.Connect(bluetooth.DeviceAddress, BluetoothService.SerialPort);
                        client.GetStream().ReadTimeout = 2000;
                        prisalinBox = new BluetoothPrisalinBox(this);
                    }
                    else
                    {
                        usbPort = new SerialPort(COMPort, 9600, Parity.None, 8, StopBits.One);
                        usbPort.ReadTimeout = 2000;
                        usbPort.Open();
                        prisalinBox = new UsbPrisalinBox(this);
                    }
                    versionOk = prisalinBox.GetVersion() >= DefaultForm.c_minFirmwareVersion;
                }
                catch (Exception ex) when (ex is System.IO.IOException || ex is SocketException || ex is UnauthorizedAccessException || ex is InvalidOperationException)
                {
                    versionOk = false;
                }
            }

            public bool IsOk()
            {
                return versionOk && (IsBluetooth() ? (client != null && client.Connected) : (usbPort != null && usbPort.IsOpen));
            }

            public bool IsBluetooth()
            {
                return bluetooth != null;
            }

            public void Close()
            {
                versionOk = false;
                if (usbPort != null && usbPort.IsOpen)
                    usbPort.Close();
                if (client != null)
                    client.Close();
            }
        }
    }
}
