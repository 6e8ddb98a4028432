/*
 * Message unit for the pipes: an int type tag plus a byte payload. ToByteArray frames it as a
 * 4-byte type, a 4-byte length and the payload, and SHCNamedPipeServer reads these back in the
 * same order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Elravo.UI.Shared.Wpf
{
    public class SHCNamedPipeDataObject
    {
        public enum SHCNamedPipeDataType
        {
            PushScanRequest = 0,
            PushScanEventNotify = 1,
            WorkflowRequest = 2,
            PushWorkflowRequest = 3
        }

        public int DataType { get; set; }
        public byte[] Data { get; set; }

        public byte[] ToByteArray()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                byte[] dataTypeBytes = BitConverter.GetBytes(DataType);
                stream.Write(dataTypeBytes, 0, dataTypeBytes.Length);
                // Data must be set; for example, type 1 with a 5-byte payload gives 4 + 4 + 5 = 13
                // bytes, in the machine's byte order.
                byte[] lengthBytes = BitConverter.GetBytes(Data.Length);
                stream.Write(lengthBytes, 0, lengthBytes.Length);
                stream.Write(Data, 0, Data.Length);
                return stream.ToArray();
            }

        }
    }

}
