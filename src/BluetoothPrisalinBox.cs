/*
 * Runs the shared box protocol over a network stream taken from a discovered device's client. The
 * base class does every read and write through GetStream, while this class closes the stream in
 * Stop and runs the parameter upload on a background thread that reports through SendResultEvent.
 */
using System;
using System.Threading;
using System.IO;
using System.Net.Sockets;

namespace PelteVik
{
    ////------------------------------------------------------------------------
    public class BluetoothPrisalinBox : PrisalinBoxInterface
    {
        protected Thread sendThread;
        private NetworkStream stream;
        ////-------------------------------------------------------------------------
        public BluetoothPrisalinBox(PrisalinBoxSearchClass.PrisalinBoxDevice device)
        {
            stream = device.client.GetStream();
        }

        ////-------------------------------------------------------------------------
        public void Stop()
        {
            if(stream != null)
            {
                stream.Close();
            }
        }

        //-------------------------------------------------------------------------
        public override void SendParams()
        {
            // Each call starts another thread, and the field keeps only the latest one.
            sendThread = new Thread(SendVarThreadLoop);
            sendThread.Name = "SendParamsThread";
            sendThread.Start();
        }

        //-------------------------------------------------------------------------
        protected void SendVarThreadLoop()
        {
            try
            {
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
        //-------------------------------------------------------------------------
        protected override Stream GetStream()
        {
            return stream;
        }
    }
}
