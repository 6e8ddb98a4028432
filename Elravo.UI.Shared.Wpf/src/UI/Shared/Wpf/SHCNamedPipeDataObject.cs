using System.IO;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// Provides SHC Named Pipe Data Object
    /// </summary>
    public class SHCNamedPipeDataObject
    {
        /// <summary>
        /// SHC Named Pipe Data Type
        /// </summary>
        public enum SHCNamedPipeDataType
        {
            /// <summary>
            /// A push scan request
            /// </summary>
            PushScanRequest = 0,

            /// <summary>
            /// A push scan event notification
            /// </summary>
            PushScanEventNotify = 1,

            /// <summary>
            /// A workflow request
            /// </summary>
            /// <remarks>The Backend SHC should process the request.</remarks>
            WorkflowRequest = 2,

            /// <summary>
            /// A push workflow request
            /// </summary>
            /// <remarks>The Backend SHC should push the request to the Frontend SHC.</remarks>
            PushWorkflowRequest = 3,

            /// <summary>
            /// A workflow request from a device button (the parameter names the button and the device)
            /// </summary>
            ButtonWorkflow = 4
        }

        /// <summary>
        /// Property for DataType
        /// </summary>
        public int DataType { get; set; }

        /// <summary>
        /// Property for Data
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// Convert the object to byte array
        /// </summary>
        /// <returns>converted the object</returns>
        public byte[] ToByteArray()
        {
            // Wire layout: 4-byte DataType, 4-byte payload length, then the payload, with the
            // integers in the machine's byte order as BitConverter writes them. A 10-byte payload
            // gives an 18-byte message.
            using (var memory = new MemoryStream())
            {
                var dataTypeInBytes = System.BitConverter.GetBytes(DataType);
                memory.Write(dataTypeInBytes, 0, dataTypeInBytes.Length);
                // Data must not be null; an empty array still writes a length of zero.
                var dataLengthInBytes = System.BitConverter.GetBytes(Data.Length);
                memory.Write(dataLengthInBytes, 0, dataLengthInBytes.Length);
                memory.Write(Data, 0, Data.Length);
                return memory.ToArray();
            }
        }
    }
}
