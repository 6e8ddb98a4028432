using Newtonsoft.Json;
using System.Text;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// This command is for the local application to request a command to the remote application.
    /// </summary>
    public class PushScanCommand
    {
        public string ID { get; set; }
        public CommandType Command { get; set; }
        public string Option { get; set; }

        public enum CommandType
        {
            StartScan,
            CancelScan
        }

        /// <summary>
        /// The message is UTF-8 JSON. The result is null when the JSON text is "null".
        /// </summary>
        public static PushScanCommand Deserialize(byte[] data)
        {
            string serializedString = Encoding.UTF8.GetString(data);
            return JsonConvert.DeserializeObject<PushScanCommand>(serializedString);
        }

        /// <summary>
        /// Command is serialized as its numeric value, so reordering CommandType changes the wire
        /// format.
        /// </summary>
        public static byte[] Serialize(PushScanCommand data)
        {
            string serializedString = JsonConvert.SerializeObject(data);
            return Encoding.UTF8.GetBytes(serializedString);
        }
    }
}
