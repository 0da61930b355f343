/*
 * Runs the shared box protocol over a serial port taken from a discovered device, handing the
 * port's BaseStream to the base class for every read and write. SendParams starts a background
 * thread that clears both port buffers between two half-second pauses, runs the upload, and
 * reports the outcome through SendResultEvent, turning IO and timeout errors into false.
 */
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.IO;
using System;
using System.IO.Ports;

using System.Security.Cryptography;

namespace PelteVik
{
    ////------------------------------------------------------------------------
    public class UsbPrisalinBox : PrisalinBoxInterface
    {
        protected Thread sendThread;
        private SerialPort prisalinBoxSerialPort;
        ////-------------------------------------------------------------------------
        public UsbPrisalinBox(PrisalinBoxSearchClass.PrisalinBoxDevice device)
        {
            prisalinBoxSerialPort = device.usbPort;
        }
        protected override Stream GetStream()
        {
            return prisalinBoxSerialPort.BaseStream;
        }
        //-------------------------------------------------------------------------
        public override void SendParams()
        {
            sendThread = new Thread(SendVarThreadLoop);
            sendThread.Name = "SendParamsThread";
            sendThread.Start();
        }

        //-------------------------------------------------------------------------
        protected void SendVarThreadLoop()
        {
            Thread.Sleep(500);
            try
            {
                // Clearing the buffers drops stale bytes, so the first byte WaitReading sees is
                // the device's answer to CFGVAR rather than leftover traffic.
                prisalinBoxSerialPort.DiscardInBuffer();
                prisalinBoxSerialPort.DiscardOutBuffer();
                Thread.Sleep(500);
                
                bool result = SendParams_Impl(); 
                SendParamsResult(result);
            }
            catch (System.IO.IOException)
            {
                SendParamsResult(false);
            }
            catch (TimeoutException)
            {
                SendParamsResult(false);
            }
        }
    }
}
