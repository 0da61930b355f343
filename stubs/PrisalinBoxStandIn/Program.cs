// Stand-in for the Prisalin-Box controller box: one simulated box reachable over a
// pseudo-terminal (registered as an FTDI or other USB serial port) and over a TCP port on
// 127.0.0.1 (registered as a Bluetooth device for the InTheHand.Net stand-in). Both links share
// one box state. Stop it with Ctrl+C (or kill): it removes its registry keys on exit.
using System;
using System.Globalization;
using Mono.Unix;
using Mono.Unix.Native;

namespace PrisalinBoxStandIn
{
    public static class Program
    {
        const string usage = "usage: PrisalinBoxStandIn.exe [--ftdi PID | --usb VID:PID] [--bt PORT] [--version N] [--temp DEGREES]\n" +
                             "  --ftdi 6001      USB through an FTDI chip (VID 0403)\n" +
                             "  --usb 2341:0043  USB through another chip, found by VID/PID\n" +
                             "  --bt 7001        Bluetooth, served on 127.0.0.1:7001\n" +
                             "  --version 16     firmware version it reports (default 16)\n" +
                             "  --temp 25        temperature it measures (default 25)";

        public static int Main(string[] args)
        {
            Box box;
            try
            {
                box = Start(args);
            }
            catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is ArgumentException)
            {
                Console.Error.WriteLine(usage);
                return 2;
            }
            using (box)
            {
                Console.WriteLine("Prisalin-Box stand-in, firmware " + box.State.Version + ":");
                if (box.PortName != null)
                    Console.WriteLine("  USB serial port " + box.PortName);
                if (box.BluetoothPort != 0)
                    Console.WriteLine("  Bluetooth \"" + box.State.BluetoothName + "\" code " + box.State.BluetoothCode + " on 127.0.0.1:" + box.BluetoothPort);
                Console.WriteLine("Press Ctrl+C to stop.");
                UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
            }
            return 0;
        }

        /// <summary>Starts a box from the command-line arguments (see usage).</summary>
        public static Box Start(string[] args)
        {
            BoxState state = new BoxState();
            string vid = null, pid = null;
            int btPort = 0;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--ftdi": vid = "0403"; pid = args[++i]; break;
                    case "--usb": string[] ids = args[++i].Split(':'); vid = ids[0]; pid = ids[1]; break;
                    case "--bt": btPort = int.Parse(args[++i]); break;
                    case "--version": state.Version = byte.Parse(args[++i]); break;
                    case "--temp": state.Temperature = byte.Parse(args[++i]); break;
                    default: throw new ArgumentException(args[i]);
                }
            }
            if (vid == null && btPort == 0)
                throw new ArgumentException("no link");
            if (vid != null)
            {
                int.Parse(vid, NumberStyles.HexNumber);
                int.Parse(pid, NumberStyles.HexNumber);
            }
            return new Box(state, vid, pid, btPort);
        }
    }
}
