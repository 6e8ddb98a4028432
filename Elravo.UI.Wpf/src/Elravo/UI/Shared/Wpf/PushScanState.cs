/*
 * Carries a scan status report between applications as UTF-8 JSON. Deserialize reads what
 * Serialize writes.
 */
using Newtonsoft.Json;
using System.Text;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// This class define remote application state.
    /// </summary>
    public class PushScanState
    {
        public string ID { get; set; }
        public StateType State { get; set; }
        public EventType Event{ get; set; }
        public string ModelName { get; set; }
        public int PageCount { get; set; }
        public string OutputDirectoryPath { get; set; }
        public string MessageTitle { get; set; }
        public string MessageBody { get; set; }

        /// <summary>
        /// Json.NET writes enums as numbers by default and no converter is set here, so reordering
        /// or inserting members changes what the peer reads.
        /// </summary>
        public enum StateType
        {
            Wait,
            InProgress,
            Completed,
            Error
        }

        public enum EventType
        { 
            File,
            Email,
            Ocr,
            Image,
            Other
        }

        /// <summary>
        /// Invalid UTF-8 or JSON is not caught here, so the exception reaches the caller.
        /// </summary>
        public static PushScanState Deserialize(byte[] data)
        {
            string serializedString = Encoding.UTF8.GetString(data);
            return JsonConvert.DeserializeObject<PushScanState>(serializedString);
        }

        public static byte[] Serialize(PushScanState data)
        {
            string serializedString = JsonConvert.SerializeObject(data);
            return Encoding.UTF8.GetBytes(serializedString);
        }
    }
}
