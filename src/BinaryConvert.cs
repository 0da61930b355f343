/*
 * Turns values into bytes: 16-bit integers are appended to a MemoryStream, and a marshalable
 * structure is copied into an array sized by its unmanaged layout.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;


namespace PelteVik
{
	public class BinaryConvert
	{
        public static void WriteShort(MemoryStream memoryBuffer, Int16 val) 
        {
            // Two bytes in machine order; on little-endian hardware 0x0102 is written as 02 01.
            byte[] writeBuffer = BitConverter.GetBytes(val); 
	        memoryBuffer.Write(writeBuffer, 0, writeBuffer.Length); 
        }

        public static void WriteShort(MemoryStream memoryBuffer, Int16[] val)
        {
            for (int i = 0; i < val.Length; i++)
            {
              BinaryConvert.WriteShort(memoryBuffer, val[i]);
            }
        }

        public static byte[] ToByteArray(Object obj)
        {
            try
            {
                //Convert structure to byte array for payload
                byte[] buff = new byte[Marshal.SizeOf(obj)];
                // Pinning fixes the buffer's address so StructureToPtr can write the structure
                // through it.
                GCHandle handle = GCHandle.Alloc(buff, GCHandleType.Pinned);
                Marshal.StructureToPtr(obj, handle.AddrOfPinnedObject(), false);
                handle.Free();

                return buff;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
	}
}
