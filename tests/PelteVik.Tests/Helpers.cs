extern alias standin;
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PelteVik;
using standin::PrisalinBoxStandIn;
using Xunit;

// The forms share one UI thread's state and the registry holds the boxes: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelteVik.Tests
{
    static class Helpers
    {
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, all);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Calls a handler or private method as the form's own events do.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, all, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(target, args);
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, new object(), EventArgs.Empty);
        }

        /// <summary>Pumps the UI messages until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static Box StartBox(params string[] args)
        {
            return standin::PrisalinBoxStandIn.Program.Start(args);
        }

        public static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static PrisalinBoxSearchClass.PrisalinBoxDevice ConnectUsb(Box box)
        {
            var device = new PrisalinBoxSearchClass.PrisalinBoxDevice() { COMPort = box.PortName };
            device.TryToConnect("1234");
            Assert.True(device.IsOk());
            return device;
        }

        /// <summary>The main window, once its first search (with no box registered) is over.</summary>
        public static DefaultForm NewDefaultForm()
        {
            DefaultForm form = new DefaultForm();
            WaitFor(() => Get<Button>(form, "btSearchPrisalinBox").Enabled);
            return form;
        }

        /// <summary>The status pictures are plain colours: ok green, error red.</summary>
        public static Color Colour(PictureBox picture)
        {
            return ((Bitmap)picture.Image).GetPixel(0, 0);
        }

        public static readonly Color Ok = Color.FromArgb(0, 200, 0), Error = Color.FromArgb(220, 0, 0);

        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);

        /// <summary>A serial port with nothing behind it that ever answers.</summary>
        public static string SilentPort()
        {
            int master = posix_openpt(2 | 0x100);
            grantpt(master);
            unlockpt(master);
            return Marshal.PtrToStringAnsi(ptsname(master));
        }
    }
}
