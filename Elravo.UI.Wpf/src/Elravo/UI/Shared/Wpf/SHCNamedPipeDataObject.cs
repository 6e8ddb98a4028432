using System.IO;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// This class used to carry data between this app and another application.
    /// </summary>
    public class SHCNamedPipeDataObject
    {
        /// <summary>
        /// Define the data type that carry by this data object.
        /// </summary>
        public enum SHCNamedPipeDataType
        {
            PushScanRequest,
            PushScanEventNotify,
            WorkflowRequest,
            PushWorkflowRequest,
        }

        /// <summary>
        /// Carries SHCNamedPipeDataType values as an int.
        /// </summary>
        public int DataType { get; set; }
        public byte[] Data { get; set; }

        /// <summary>
        /// Frame layout: a 4-byte DataType, a 4-byte Data length, then the Data bytes, with
        /// integers in machine byte order. For example, 3 data bytes give an 11-byte frame.
        /// </summary>
        public byte[] ToByteArray()
        {
            using (var writer = new MemoryStream())
            {
                var dataTypeByte = System.BitConverter.GetBytes(DataType);
                writer.Write(dataTypeByte, 0, dataTypeByte.Length);
                var dataLengthByte = System.BitConverter.GetBytes(Data.Length);
                writer.Write(dataLengthByte, 0, dataLengthByte.Length);
                writer.Write(Data, 0, Data.Length);

                return writer.ToArray();
            }
        }
    }
}
