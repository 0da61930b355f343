/*
 * Implements the host side of a byte-level command protocol with the box, over whatever Stream a
 * subclass supplies. Short commands go through SendSimpleCmd, which writes a command byte and an
 * optional payload, then parses the framed reply. DumpSettings, GetMonitorSettings and GetVersion
 * decode that reply payload into text, a struct or a number. Configuration upload is separate:
 * callers fill currentBinaryStream with ResetBinaryBuffer then PushBuffer, and SendParams_Impl
 * sends it with its own handshake. Every exchange blocks its calling thread and is paced with
 * Thread.Sleep.
 */
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System;

using System.Collections;

// Warning : Little Endian for all
// we use the little endian of the STM32, so we use "directly" the same raw inside a C/C++ STM32 structure for simplicity

namespace PelteVik
{

    /// <summary>
    /// Every reply follows the same framing: the echoed command byte, a 2-byte little-endian size,
    /// that many payload bytes, then a status byte where 2 (CMD_OK) means ack. Subclasses supply
    /// only the stream.
    /// </summary>
    public abstract class PrisalinBoxInterface
    {
        //-------------------------------------------------------------------------
        //-------------------------------------------------------------------------
        // public section
        public struct MonitorSettings
        {
         /// <summary>
         /// Each field holds one unsigned byte of the MONITOR reply, so values range from 0 to 255.
         /// </summary>
         public int canal1;
         public int canal2;
         public int canal3;
         public int canal4;
         public int relais;
         public int temp;
        }
         //-------------------------------------------------------------------------
        // SERIAL SEND OVER
        public delegate void SerialSendResult(Boolean result);
        public event SerialSendResult SendResultEvent;

        /// <summary>
        /// Runs on whatever thread runs the upload, so handlers run there and not on the UI thread.
        /// Copying the event to a local first means a handler removed between the null check and
        /// the call cannot cause a null invocation.
        /// </summary>
        protected void SendParamsResult(Boolean result)
        {
            SerialSendResult handler = SendResultEvent;
            if (handler != null)
            {
                handler(result);
            }
        }

        //-------------------------------------------------------------------------
        // abstract section
        public abstract void SendParams();
        /// <summary>
        /// Every read and write in this class goes through this and fetches the stream fresh each
        /// time, so the subclass decides the transport and owns the stream's lifetime.
        /// </summary>
        protected abstract Stream GetStream();

        //-------------------------------------------------------------------------
        // shared section
        protected MemoryStream currentBinaryStream;

        //-------------------------------------------------------------------------
        // this section require the protected abstract methods
        //-------------------------------------------------------------------------
        public void ResetBinaryBuffer() {
            // Must run before the first PushBuffer, since currentBinaryStream starts null; it also
            // discards anything pushed for an earlier upload.
            currentBinaryStream = new MemoryStream();
        }

        public void PushBuffer(byte[] p) {
            // Appends the whole array, and bytes reach the device in push order.
            currentBinaryStream.Write(p, 0, p.Length);
        }

        public String DumpSettings() {
            // The one-byte array is replaced by the reply payload when the reply carries one. The
            // reads below then walk a fixed layout of 358 bytes, each field advancing readIndex by
            // its width: 1 for bytes, 2 for little-endian Int16.
            byte[] data = new byte[1];
            int readIndex = 0;
            if (SendSimpleCmd(PrisalinBoxShareCmd.CMD.DUMP, ref data))
            {
                string dumpStr = "";
                //global params
                dumpStr += "********** Global Params *************\n";
                // Traced offsets: the firmware byte and nine Int16 values fill bytes 0 to 18, the
                // init date fills 19 to 25, and the two Bluetooth names fill 26 to 57, so the
                // first canal starts at 58.
                dumpStr += ("firmware version: " + data[readIndex] + "\n"); ++readIndex;//[1];
                dumpStr += ("moon_length: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;//[2];
                dumpStr += ("moon_scale: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;//[2];
                dumpStr += ("moon_offset: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;//[2];
                dumpStr += ("pwm_min: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;//[2];
                dumpStr += ("pwm_max: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;//[2];
                dumpStr += ("daylight save mode: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;
                dumpStr += ("pwm_invert: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;
                dumpStr += ("secure mode : " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;
                dumpStr += ("secure tempe: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;

                dumpStr += "** Init Date **\n";
                dumpStr += ("year: " + data[readIndex] + "\n" ); ++readIndex;
                dumpStr += ("month: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("day: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("dayOfWeek: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("hour: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("minute: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("second: " + data[readIndex] + "\n"); ++readIndex;

                //bt params
                dumpStr += "********** Bluetooth Params *************\n";
                // Each name is a fixed 16-byte ASCII field. Text is cut at the first NUL, and a
                // field with no NUL at all prints as invalid rather than as 16 raw characters.
                string trimString = System.Text.Encoding.ASCII.GetString(data, readIndex, 16);
                dumpStr += ("BT Name: " + ( ( trimString.IndexOf('\0') != -1 ) ? (trimString.Substring(0,trimString.IndexOf('\0'))) : "invalid") + "\n") ; readIndex += 16;
                trimString = System.Text.Encoding.ASCII.GetString(data, readIndex, 16);
                dumpStr += ("BT CodeName: " + ((trimString.IndexOf('\0') != -1) ? (trimString.Substring(0, trimString.IndexOf('\0'))) : "invalid") + "\n"); readIndex += 16;

                //canal params
                dumpStr += "********** Canal Params *************\n";
                // Each canal block is 56 bytes: pin, count, 16 Int16 times, 16 intensity bytes and
                // three Int16 values. All 16 slots are printed whatever valuescount says, and the
                // four blocks end at offset 281.
                for (int i = 0; i < 4; ++i)
                {
                    dumpStr += "*** Canal " + (i + 1) + ":\n";
                    dumpStr += ("pinIndex: " + data[readIndex] + "\n"); ++readIndex;
                    dumpStr += ("valuescount: " + data[readIndex] + "\n"); ++readIndex;
                    for (int j = 0; j < 16; ++j)
                    {
                        dumpStr += ("time(" + j + "): " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;
                    }
                    for (int j = 0; j < 16; ++j)
                    {
                        dumpStr += ("intensity(" + j + "): " + data[readIndex]+ "\n"); ++readIndex;
                    }
                    dumpStr += ("enable_moon: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;
                    dumpStr += ("moon_intensity: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;
                    dumpStr += ("forcedVal: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;
                }

                //relais params
                dumpStr += "********** Relais Params *************\n";
                dumpStr += ("pinIndex: " + data[readIndex] + "\n"); ++readIndex;
                for (int i = 0; i < 3; ++i)
                {
                    //test value into the array
                    Int16 tempValue = BitConverter.ToInt16(data, readIndex);
                    readIndex += 2;
                    Int32[] valarray = { tempValue };
                    // The Int16 is widened to Int32 so BitArray can take it, and only bits 0 to 15
                    // are printed, lowest first, so sign extension does not show; a value of 5
                    // prints 1010000000000000. The three groups run together on one line of 48
                    // digits.
                    BitArray daybitarray = new BitArray(valarray);
                    for ( int j = 0; j < 16; ++j)
                    {
                        dumpStr += ( daybitarray.Get(j) ? 1 : 0);
                    }
                }
                dumpStr += "\n";
                dumpStr += ("temp_trigger: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;
                dumpStr += ("trigger_val: " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;
                dumpStr += ("Use curve: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("valuescount: " + data[readIndex] + "\n"); ++readIndex;
                for (int j = 0; j < 16; ++j)
                {
                    dumpStr += ("time(" + j + "): " + BitConverter.ToInt16(data, readIndex) + "\n"); readIndex += 2;
                }
                for (int j = 0; j < 16; ++j)
                {
                    dumpStr += ("intensity(" + j + "): " + data[readIndex] + "\n"); ++readIndex;
                }

                dumpStr += "********** Date *************\n";
                dumpStr += ("year: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("month: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("day: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("dayOfWeek: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("hour: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("minute: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("second: " + data[readIndex] + "\n"); ++readIndex;

                dumpStr += "********** Current values *************\n";
                dumpStr += ("canal1Pin: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("canal2Pin: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("canal3Pin: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("canal4Pin: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("relayPin: " + data[readIndex] + "\n"); ++readIndex;

                // These three bytes are the last of the layout, at offsets 355 to 357.
                dumpStr += "********** PWM scale *************\n";
                dumpStr += ("canal4, scale: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("canal1_2, scale: " + data[readIndex] + "\n"); ++readIndex;
                dumpStr += ("canal3, scale: " + data[readIndex] + "\n"); ++readIndex;

                return dumpStr;

            }
            // An empty string means the DUMP exchange returned false.
            return "";


        }

        public MonitorSettings GetMonitorSettings() 
        {
            // Starts all zero, and fields are filled only when the command is acknowledged and the
            // payload is exactly 6 bytes, so a failed read returns all zeros.
            MonitorSettings currentSettings = new MonitorSettings();
            byte[] data = null;
            if (SendSimpleCmd(PrisalinBoxShareCmd.CMD.MONITOR, ref data))
            {
                if (data != null && data.Length == 6)
                {
                    currentSettings.canal1 = data[0];
                    currentSettings.canal2 = data[1];
                    currentSettings.canal3 = data[2];
                    currentSettings.canal4 = data[3];
                    currentSettings.relais = data[4];
                    currentSettings.temp = data[5];
                }
            }
            return currentSettings;

        }

        public int GetVersion() {
            // If the acknowledged reply has no payload, the array is not replaced and its initial
            // zero is returned; 0 is also the result on failure.
            byte[] data = new byte[1];
            if (SendSimpleCmd(PrisalinBoxShareCmd.CMD.GETVERSION, ref data)) {
                return data[0];
            }
            return 0;
        }

        public Boolean SendBtInfos(byte[] bluetoothBytes) {
            return SendSimpleCmd(PrisalinBoxShareCmd.CMD.BLUETOOTHID,bluetoothBytes);
        }

        public Boolean SendPwmScaleInfos(byte[] paramsBytes) {
            return SendSimpleCmd(PrisalinBoxShareCmd.CMD.PWMSCALE,paramsBytes);
        }

        public bool SendRealTimeValue(byte[] realTimeInfos)
        {
            return SendSimpleCmd(PrisalinBoxShareCmd.CMD.REALTIMEMODE, realTimeInfos);
        }

        public bool SetAutoMode(bool enable) {
            byte[] autoModeData = new byte[1];
            autoModeData[0] = (byte) ( (enable == true) ? 1 : 0);
            return SendSimpleCmd(PrisalinBoxShareCmd.CMD.AUTOMODE,autoModeData);
        }

        public bool ReInit()
        {
            return SendSimpleCmd(PrisalinBoxShareCmd.CMD.REINIT);
        }

        //-------------------------------------------------------------------------
        protected Boolean SendSimpleCmd(PrisalinBoxShareCmd.CMD eCmd)
        {
            // The three shorter overloads all funnel into the four-argument one, passing null for
            // the reply buffer or payload they do not use.
            byte[] dummy = null;
            return SendSimpleCmd(eCmd,ref dummy, null);
        }

        protected Boolean SendSimpleCmd(PrisalinBoxShareCmd.CMD eCmd, byte[] dataToSend)
        {
            byte[] dummy = null;
            return SendSimpleCmd(eCmd,ref dummy, dataToSend);
        }

        protected Boolean SendSimpleCmd(PrisalinBoxShareCmd.CMD eCmd, ref byte[] outputValue)
        {
            return SendSimpleCmd(eCmd, ref outputValue, null);
        }

        protected Boolean SendSimpleCmd(PrisalinBoxShareCmd.CMD eCmd, ref byte[] outputValue, byte[] dataToSend)
        {
            // Only the first byte of the little-endian int is written, so the command value must
            // fit in one byte; a value of 5 goes out as the single byte 5.
            byte[] buffer = BitConverter.GetBytes((int)eCmd);
            GetStream().Write(buffer, 0, 1);
            // The pauses give the device time to take each byte. Payload bytes start half a second
            // after the command and then go out one per 50 ms, so a 16-byte payload adds about 1.3
            // s.
            Thread.Sleep(50);

            if (dataToSend != null)
            {
                Thread.Sleep(500);
                int writeindex = 0;
                while (writeindex < dataToSend.Length)
                {
                    GetStream().Write(dataToSend, writeindex++, 1);
                    Thread.Sleep(50);
                }
            }

            try
            {
                byte[] bytebufferCmdRead = new byte[1];
                // A Read that does not return exactly 1 is retried after 10 ms, and the loop has
                // no limit of its own.
                while (GetStream().Read(bytebufferCmdRead, 0, 1) != 1)
                {
                    Thread.Sleep(10);
                }
                // If the first byte is not the echo of the command, false is returned at once and
                // the rest of the reply stays unread in the stream.
                if (bytebufferCmdRead[0] == (int)eCmd)
                {
                    byte[] bytebufferSizeRead = new byte[2];
                    // The two size bytes may come in two reads, so they are accumulated.
                    int sizeRead = 0;
                    while ((sizeRead += GetStream().Read(bytebufferSizeRead, sizeRead, 2 - sizeRead)) != 2)
                    {
                        Thread.Sleep(10);
                    }
                    // Size bytes arrive low byte first: 0x66 0x01 gives 358, the DUMP layout
                    // length, and 0x06 0x00 gives 6 for MONITOR.
                    var sizeMessage = BitConverter.ToInt16(bytebufferSizeRead,0);
                    if (sizeMessage != 0)
                    {
                        int readindex = 0;
                        byte[] readBuffer = new byte[sizeMessage];
                        while (readindex < sizeMessage)
                        {
                            readindex += GetStream().Read(readBuffer, readindex, sizeMessage - readindex);
                        }
                        // outputValue is replaced only when the reply has a payload, so a
                        // zero-size reply leaves the caller's array as it was passed in.
                        outputValue = readBuffer;
                    }
                    byte[] status = new byte[1];
                    while (GetStream().Read(status, 0, 1) != 1)
                    {
                        Thread.Sleep(10);
                    }
                    return (int)PrisalinBoxShareCmd.CMD.CMD_OK == status[0]; // ack
                }
            }
            catch(TimeoutException)
            {
            }
            // Reached on an echo mismatch or a read timeout; an IOException is not caught here and
            // reaches the caller.
            return false;
        }

        //-------------------------------------------------------------------------
        protected void WaitReading(byte[] byteToRead)
        {
            // Blocks until the whole array is filled, however many reads that takes, sleeping 100
            // ms after each read including the last. Unlike SendSimpleCmd, it parses no framing.
            int sizeMessage = byteToRead.Length;
            int readindex = 0;
            while (readindex < sizeMessage)
            {
                readindex += GetStream().Read(byteToRead, readindex, sizeMessage - readindex);
                Thread.Sleep(100);
            }
        }

        //-------------------------------------------------------------------------
        protected Boolean SendParams_Impl()
        {
            // Send Common command we wait
            byte[] sendCmd = new byte[1];
            // The CFGVAR exchange runs in this order: send the command byte, wait for a single 2
            // (CMD_OK), send header byte 16, then send the 2 length bytes, the checksum byte and
            // the payload. The device must finally answer 5 then 2.
            sendCmd[0] = BitConverter.GetBytes((int)PrisalinBoxShareCmd.CMD.CFGVAR)[0];
            // Only the low byte of CFGVAR is sent, as in SendSimpleCmd, but the replies are read
            // raw by WaitReading rather than through the framed format.
            GetStream().Write(sendCmd, 0, 1);
            Thread.Sleep(100);

            byte[] readVal = new byte[1];
            WaitReading(readVal);

            // Any first reply other than CMD_OK ends the upload with false before the header or
            // payload is written.
            if (readVal[0] != (int)PrisalinBoxShareCmd.CMD.CMD_OK)
            {
                return false;
            }

            byte[] headerBytes = BinaryConvert.ToByteArray((byte)16);
            GetStream().Write(headerBytes, 0, headerBytes.Length);
            Thread.Sleep(50);

            // sendBuffer holds two length bytes, one checksum byte, then the pushed bytes; pushing
            // 10 bytes gives a 13-byte buffer with the payload at indices 3 to 12.
            byte[] dataSpaceInBytes = BinaryConvert.ToByteArray(currentBinaryStream.Length);
            byte[] sendBuffer = new byte[currentBinaryStream.Length + 3];
            sendBuffer[0] = dataSpaceInBytes[0];
            sendBuffer[1] = dataSpaceInBytes[1];
            sendBuffer[2] = 0; // CRC is set to 0 for now
            UInt16 crc = 0;
            int indexcopy = 0;
            for (; indexcopy < currentBinaryStream.Length; ++indexcopy)
            {
                sendBuffer[indexcopy + 3] = currentBinaryStream.GetBuffer()[indexcopy];
                // The checksum is the byte sum kept in a UInt16, and only its low byte is sent, so
                // it equals the sum modulo 256; payload bytes 0x10 and 0xF5 sum to 0x105 and send
                // 0x05.
                crc += currentBinaryStream.GetBuffer()[indexcopy];
            }
            sendBuffer[2] = (byte) crc;

            // Write this part without waiting breaks sync
            int i = 0;
            // Each of the length + 3 bytes goes out with a 50 ms gap, so a 100-byte payload takes
            // about 5.2 s to send.
            while (i < sendBuffer.Length)
            {
                GetStream().Write(sendBuffer, i++, 1);
                Thread.Sleep(50);
            }

            // here are wait for the info written (at least we should)
            Thread.Sleep(100);
            byte[] valBuffer = new byte[2];

            WaitReading(valBuffer);

            // Success requires both 5 (the CFGVAR echo) and 2 (CMD_OK) in that order.
            bool result = valBuffer[0] == (int)PrisalinBoxShareCmd.CMD.CFGVAR && valBuffer[1] == (int)PrisalinBoxShareCmd.CMD.CMD_OK;
            return(result);
        }
    }
}
