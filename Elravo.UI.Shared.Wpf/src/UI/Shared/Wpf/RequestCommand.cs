using System;
using System.Text;
using Newtonsoft.Json;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// Provides a generic request command
    /// </summary>
    /// <typeparam name="Type">type of the request parameter</typeparam>
    public class RequestCommand<Type>
    {
        /// <summary>
        /// Request command type
        /// </summary>
        public enum CommandType
        {
            /// <summary>
            /// Start
            /// </summary>
            Start = 0,

            /// <summary>
            /// Cancel
            /// </summary>
            Cancel = 1
        }

        /// <summary>
        /// Property for Command
        /// </summary>
        public CommandType Command { get; set; }

        /// <summary>
        /// Property for Param
        /// </summary>
        public Type Param { get; set; }

        /// <summary>
        /// Property for ID
        /// </summary>
        [JsonProperty]
        public string ID { get; private set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Deserializes a command from a byte array
        /// </summary>
        /// <param name="data">serialized data</param>
        /// <returns>deserialized command</returns>
        public static RequestCommand<Type> Deserialize(byte[] data)
        {
            // ID has a private setter; [JsonProperty] lets Json.NET fill it from the JSON when it is
            // present; the initializer only sets the value before deserialization.
            return JsonConvert.DeserializeObject<RequestCommand<Type>>(Encoding.UTF8.GetString(data));
        }

        /// <summary>
        /// Serializes a command to a byte array
        /// </summary>
        /// <param name="data">command to serialize</param>
        /// <returns>serialized data</returns>
        public static byte[] Serialize(RequestCommand<Type> data)
        {
            // The output includes the ID generated when this instance was built, so the receiver
            // can match a request to its state reports.
            var json = JsonConvert.SerializeObject(data);
            return Encoding.UTF8.GetBytes(json);
        }
    }
}
