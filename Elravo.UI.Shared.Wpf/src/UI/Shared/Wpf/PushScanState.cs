using System.Text;
using Newtonsoft.Json;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// Provides a push scan state
    /// </summary>
    public class PushScanState
    {
        /// <summary>
        /// Push scan event type
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// File
            /// </summary>
            File = 0,

            /// <summary>
            /// Email
            /// </summary>
            Email = 1,

            /// <summary>
            /// OCR
            /// </summary>
            Ocr = 2,

            /// <summary>
            /// Image
            /// </summary>
            Image = 3,

            /// <summary>
            /// Other
            /// </summary>
            Other = 4,

            SaveToUSBDevice = 5,

            SaveToUSBDeviceKeepFile = 6,

            ScanToUsbMemory = 7
        }

        /// <summary>
        /// Push scan state type
        /// </summary>
        public enum StateType
        {
            /// <summary>
            /// Waiting
            /// </summary>
            Wait = 0,

            /// <summary>
            /// In progress
            /// </summary>
            InProgress = 1,

            /// <summary>
            /// Completed
            /// </summary>
            Completed = 2,

            /// <summary>
            /// Error
            /// </summary>
            Error = 3
        }

        /// <summary>
        /// Property for ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Property for State
        /// </summary>
        public StateType State { get; set; }

        /// <summary>
        /// Property for Event
        /// </summary>
        public EventType Event { get; set; }

        /// <summary>
        /// Property for ModelName
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// Property for AppName
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// Property for PageCount
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// Property for OutputDirectoryPath
        /// </summary>
        public string OutputDirectoryPath { get; set; }

        /// <summary>
        /// Property for MessageTitle
        /// </summary>
        public string MessageTitle { get; set; }

        /// <summary>
        /// Property for MessageBody
        /// </summary>
        public string MessageBody { get; set; }

        /// <summary>
        /// Deserializes a state from a byte array
        /// </summary>
        /// <param name="data">serialized data</param>
        /// <returns>deserialized state</returns>
        public static PushScanState Deserialize(byte[] data)
        {
            // The payload is UTF-8 JSON. Fields missing from the JSON keep their defaults, so
            // State becomes Wait and Event becomes File.
            return JsonConvert.DeserializeObject<PushScanState>(Encoding.UTF8.GetString(data));
        }

        /// <summary>
        /// Serializes a state to a byte array
        /// </summary>
        /// <param name="data">state to serialize</param>
        /// <returns>serialized data</returns>
        public static byte[] Serialize(PushScanState data)
        {
            // Enum members are written as numbers, so renumbering StateType or EventType breaks
            // compatibility with the other end of the pipe.
            var json = JsonConvert.SerializeObject(data);
            return Encoding.UTF8.GetBytes(json);
        }
    }
}
