// Stand-in for the Prisalin-Box controller box: its links and its serial protocol (see Program.cs).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;
using PrisalinBoxShareCmd;

namespace PrisalinBoxStandIn
{
    /// <summary>
    /// One box: a pseudo-terminal registered as a USB serial port, a TCP port registered as a
    /// Bluetooth device, both answering the box protocol (and the STK500 v1 bootloader protocol
    /// that avrdude -c arduino speaks) from the same BoxState.
    /// </summary>
    public class Box : IDisposable
    {
        /// <summary>
        /// Simulates one controller box. On construction it opens a raw pseudo-terminal and
        /// registers it under the FTDI or USB enumeration key, and it can also listen on a loopback
        /// TCP port registered as a Bluetooth device with a name, a code and an endpoint. Each link
        /// runs Serve on its own background thread. Serve sends bytes below 0x30 that are no higher
        /// than PWMSCALE to the box command handler, and bytes from 0x30 up to the STK500 v1
        /// bootloader handler. Changes to the shared BoxState are made under a lock on it. Dispose
        /// removes the registry keys, then closes the terminal and stops the listener.
        /// </summary>
        const string c_ftdiKey = @"SYSTEM\CurrentControlSet\Enum\FTDIBUS";
        const string c_usbKey = @"SYSTEM\CurrentControlSet\Enum\USB";
        const string c_btKey = @"SYSTEM\CurrentControlSet\Services\BTHPORT\Parameters\Devices";
        const byte STK_INSYNC = 0x14, STK_OK = 0x10, CRC_EOP = 0x20;

        public readonly BoxState State;
        public readonly string PortName;
        public readonly int BluetoothPort;
        public readonly string BluetoothAddress;
        private readonly string serialKey;
        private readonly int master = -1, slave = -1;
        private readonly TcpListener listener;
        private readonly Thread ptyThread;
        private bool disposed;

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll(int[] pollfd, uint count, int timeout);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);

        public Box(BoxState state, string vid, string pid, int btPort)
        {
            State = state;
            if (vid != null)
            {
                const int O_RDWR = 2, O_NOCTTY = 0x100;
                master = posix_openpt(O_RDWR | O_NOCTTY);
                if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                    throw new IOException("no pseudo-terminal");
                PortName = Marshal.PtrToStringAnsi(ptsname(master));
                // Kept open so the port survives the program's closes, and made raw so the
                // replies are not echoed back.
                slave = open(PortName, O_RDWR | O_NOCTTY);
                byte[] termios = new byte[256];
                tcgetattr(slave, termios);
                cfmakeraw(termios);
                tcsetattr(slave, 0, termios);

                string instance = "PBOX" + Path.GetFileName(PortName);
                serialKey = vid == "0403"
                    ? c_ftdiKey + "\\VID_0403+PID_" + pid + "+" + instance + "\\0000"
                    : c_usbKey + "\\VID_" + vid + "&PID_" + pid + "\\" + instance;
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(serialKey + "\\Device Parameters"))
                    key.SetValue("PortName", PortName);
                ptyThread = new Thread(() => Serve(ReadPty, WritePty)) { IsBackground = true, Name = "pty" };
                ptyThread.Start();
            }
            if (btPort != 0)
            {
                listener = new TcpListener(IPAddress.Loopback, btPort);
                listener.Start();
                BluetoothPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                BluetoothAddress = "00AA55" + BluetoothPort.ToString("X6");
                RegisterBluetooth();
                new Thread(Accept) { IsBackground = true, Name = "bt" }.Start();
            }
        }

        private void RegisterBluetooth()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(c_btKey + "\\" + BluetoothAddress))
            {
                key.SetValue("Name", State.BluetoothName);
                key.SetValue("Pin", State.BluetoothCode);
                key.SetValue("Endpoint", "127.0.0.1:" + BluetoothPort);
            }
        }

        public void Dispose()
        {
            lock (this)
            {
                if (disposed)
                    return;
                disposed = true;
            }
            if (serialKey != null)
            {
                // The instance key, and the device key when no other instance is left.
                string deviceKey = serialKey.EndsWith("\\0000") ? serialKey.Substring(0, serialKey.Length - 5) : serialKey;
                Registry.LocalMachine.DeleteSubKeyTree(deviceKey, false);
                // The reader stops within its poll period; only then is the port closed.
                ptyThread.Join(1000);
                close(slave);
                close(master);
            }
            if (listener != null)
            {
                Registry.LocalMachine.DeleteSubKeyTree(c_btKey + "\\" + BluetoothAddress, false);
                listener.Stop();
            }
        }

        private int ReadPty()
        {
            byte[] one = new byte[1];
            // struct pollfd { int fd; short events = POLLIN; short revents; }
            int[] pollfd = { master, 1 };
            while (!disposed)
            {
                if (poll(pollfd, 1, 100) > 0 && (long)read(master, one, (IntPtr)1) == 1)
                    return one[0];
            }
            return -1;
        }

        private void WritePty(byte[] data)
        {
            write(master, data, (IntPtr)data.Length);
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    NetworkStream stream = client.GetStream();
                    new Thread(() =>
                    {
                        try { Serve(stream.ReadByte, data => stream.Write(data, 0, data.Length)); }
                        catch (IOException) { }
                        client.Close();
                    }) { IsBackground = true, Name = "bt client" }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>Answers commands until the link closes (readByte gives -1).</summary>
        private void Serve(Func<int> readByte, Action<byte[]> write)
        {
            Func<int, byte[]> readBytes = count =>
            {
                byte[] data = new byte[count];
                for (int i = 0; i < count; i++)
                {
                    int value = readByte();
                    if (value < 0)
                        throw new EndOfStreamException();
                    data[i] = (byte)value;
                }
                return data;
            };
            try
            {
                int command;
                while ((command = readByte()) >= 0)
                {
                    if (command >= 0x30)
                        ServeBootloader(command, readBytes, write);
                    else if (command <= (int)CMD.PWMSCALE)
                        ServeCommand((CMD)command, readBytes, write);
                }
            }
            catch (EndOfStreamException) { }
        }

        private void ServeCommand(CMD command, Func<int, byte[]> readBytes, Action<byte[]> write)
        {
            if (command == CMD.CFGVAR)
            {
                // Ready, then header 16, length, checksum and payload; 5 then 2 when it all fits.
                write(new byte[] { 2 });
                byte[] header = readBytes(4);
                int length = header[1] | (header[2] << 8);
                byte[] payload = readBytes(length);
                byte sum = 0;
                foreach (byte value in payload)
                    sum += value;
                bool valid = header[0] == 16 && length == BoxState.c_configLength && sum == header[3];
                if (valid)
                {
                    lock (State)
                        State.SetConfig(payload);
                    ReRegisterBluetooth();
                }
                write(new byte[] { (byte)CMD.CFGVAR, (byte)(valid ? CMD.CMD_OK : CMD.CMD_ERROR) });
                return;
            }

            byte[] reply = new byte[0];
            bool ok = true;
            lock (State)
            {
                switch (command)
                {
                    case CMD.GETVERSION: reply = new[] { State.Version }; break;
                    case CMD.DUMP: reply = State.Dump(); break;
                    case CMD.MONITOR: reply = State.Monitor(); break;
                    case CMD.BLUETOOTHID: State.SetBluetooth(readBytes(32), 0); break;
                    case CMD.REALTIMEMODE:
                        byte[] realTime = readBytes(5);
                        State.RealTimeValues = realTime[0] != 0 ? new[] { realTime[1], realTime[2], realTime[3], realTime[4] } : null;
                        break;
                    case CMD.AUTOMODE: State.AutoModeSince = readBytes(1)[0] != 0 ? (DateTime?)DateTime.Now : null; break;
                    case CMD.REINIT: State.RealTimeValues = null; State.AutoModeSince = null; break;
                    case CMD.PWMSCALE: State.PwmScales = readBytes(3); break;
                    default: ok = false; break;
                }
            }
            if (command == CMD.BLUETOOTHID)
                ReRegisterBluetooth();
            byte[] frame = new byte[reply.Length + 4];
            frame[0] = (byte)command;
            frame[1] = (byte)reply.Length;
            frame[2] = (byte)(reply.Length >> 8);
            reply.CopyTo(frame, 3);
            frame[frame.Length - 1] = (byte)(ok ? CMD.CMD_OK : CMD.CMD_ERROR);
            write(frame);
        }

        private void ReRegisterBluetooth()
        {
            if (listener != null)
                RegisterBluetooth();
        }

        /// <summary>
        /// The STK500 v1 commands of an Arduino bootloader, as avrdude -c arduino sends them to an
        /// ATmega328P. Addresses are in words for both memories, as Debian's avrdude sends them.
        /// </summary>
        private int address;
        private void ServeBootloader(int command, Func<int, byte[]> readBytes, Action<byte[]> write)
        {
            byte[] reply = new byte[0];
            switch (command)
            {
                case 0x41: // get parameter: hardware 2, software 4.4, others 0
                    byte parameter = readBytes(1)[0];
                    reply = new byte[] { (byte)(parameter == 0x80 ? 2 : parameter == 0x81 || parameter == 0x82 ? 4 : 0) };
                    break;
                case 0x40: readBytes(2); break; // set parameter
                case 0x42: readBytes(20); break; // set device
                case 0x45: readBytes(readBytes(1)[0] - 1); break; // set device ext: count, then the rest
                case 0x55: byte[] load = readBytes(2); address = load[0] | (load[1] << 8); break;
                case 0x56: // universal: chip erase, signature and fuse reads
                    byte[] instruction = readBytes(4);
                    if (instruction[0] == 0xAC && instruction[1] == 0x80)
                        lock (State)
                        {
                            State.Flash = BoxState.Filled(State.Flash.Length);
                            State.Eeprom = BoxState.Filled(State.Eeprom.Length);
                        }
                    reply = new byte[] { instruction[0] == 0x30 ? new byte[] { 0x1E, 0x95, 0x0F }[instruction[2] % 3] : (byte)0xFF };
                    break;
                case 0x64: // program page
                case 0x74: // read page
                    byte[] page = readBytes(3);
                    int size = (page[0] << 8) | page[1];
                    bool flash = page[2] == 'F';
                    int start = address * 2;
                    byte[] data = command == 0x64 ? readBytes(size) : null;
                    lock (State)
                    {
                        byte[] memory = flash ? State.Flash : State.Eeprom;
                        size = Math.Max(0, Math.Min(size, memory.Length - start));
                        if (data != null)
                            Array.Copy(data, 0, memory, start, size);
                        else
                        {
                            reply = new byte[size];
                            Array.Copy(memory, start, reply, 0, size);
                        }
                    }
                    break;
                case 0x75: reply = new byte[] { 0x1E, 0x95, 0x0F }; break; // read signature
                case 0x30: case 0x50: case 0x51: case 0x52: break; // sync, enter, leave, erase
                // An unrecognised byte is dropped with no end byte read and no reply. The STK500
                // v1 protocol instead answers an unknown command followed by CRC_EOP with
                // STK_UNKNOWN (0x12).
                default: return; // not a command: stray byte
            }
            // A final byte other than CRC_EOP gets no reply here, while the STK500 v1 protocol
            // answers it with STK_NOSYNC (0x15). By this point a program-page command has already
            // copied its data into memory.
            if (readBytes(1)[0] != CRC_EOP)
                return;
            byte[] frame = new byte[reply.Length + 2];
            frame[0] = STK_INSYNC;
            reply.CopyTo(frame, 1);
            frame[frame.Length - 1] = STK_OK;
            write(frame);
        }
    }
}
