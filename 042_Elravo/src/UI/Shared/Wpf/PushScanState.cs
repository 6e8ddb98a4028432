/*
 * Scan progress message exchanged over the notify pipe as UTF-8 JSON, carrying the scan ID, state,
 * event kind and display texts. Json.NET writes the enums as numbers by default, so both ends must
 * keep the same member order.
 */
using Newtonsoft.Json;
using System.Text;

namespace Elravo.UI.Shared.Wpf
{
    public class PushScanState
    {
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

        public string ID { get; set; }
        public StateType State { get; set; }
        public EventType Event { get; set; }
        public string ModelName { get; set; }

        /// <summary>
        /// Shown as a page counter while InProgress, for any event except Other.
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// Read by the balloon only for Completed states.
        /// </summary>
        public string OutputDirectoryPath { get; set; }

        public string MessageTitle { get; set; }
        public string MessageBody { get; set; }

        public static PushScanState Deserialize(byte[] data)
        {
            string jsonStr = Encoding.UTF8.GetString(data);
            return JsonConvert.DeserializeObject<PushScanState>(jsonStr);
        }
        public static byte[] Serialize(PushScanState data)
        {
            string jsonStr = JsonConvert.SerializeObject(data);
            return Encoding.UTF8.GetBytes(jsonStr);
        }
    }

}
