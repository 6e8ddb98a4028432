using System.Text;
using Newtonsoft.Json;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// Provides a push scan command
    /// </summary>
    public class PushScanCommand
    {
        /// <summary>
        /// Push scan command type
        /// </summary>
        public enum CommandType
        {
            /// <summary>
            /// Start scan
            /// </summary>
            StartScan = 0,

            /// <summary>
            /// Cancel scan
            /// </summary>
            CancelScan = 1
        }

        /// <summary>
        /// Property for ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Property for Command
        /// </summary>
        public CommandType Command { get; set; }

        /// <summary>
        /// Property for Option
        /// </summary>
        public string Option { get; set; }

        /// <summary>
        /// Deserializes a command from a byte array
        /// </summary>
        /// <param name="data">serialized data</param>
        /// <returns>deserialized command</returns>
        public static PushScanCommand Deserialize(byte[] data)
        {
            // The payload is UTF-8 JSON; invalid JSON throws from Json.NET, and the caller must
            // handle it.
            return JsonConvert.DeserializeObject<PushScanCommand>(Encoding.UTF8.GetString(data));
        }

        /// <summary>
        /// Serializes a command to a byte array
        /// </summary>
        /// <param name="data">command to serialize</param>
        /// <returns>serialized data</returns>
        public static byte[] Serialize(PushScanCommand data)
        {
            // Enums go out as their numbers (StartScan 0, CancelScan 1) under Json.NET's default
            // settings, so the receiver must agree on those values.
            var json = JsonConvert.SerializeObject(data);
            return Encoding.UTF8.GetBytes(json);
        }
    }
}
