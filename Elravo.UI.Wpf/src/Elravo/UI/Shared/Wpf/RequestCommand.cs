/*
 * Generic request envelope holding a command and a typed Param, sent as UTF-8 JSON. Both sides
 * must use the same Type argument for Param to round-trip.
 */
using Newtonsoft.Json;
using System;
using System.Text;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// This command is for the local application to request a command to the remote application.
    /// </summary>
    public class RequestCommand<Type>
    {
        /// <summary>
        /// [JsonProperty] lets Json.NET use the private setter, so a deserialized command keeps the
        /// sender's ID instead of the new Guid from the initializer.
        /// </summary>
        [JsonProperty]
        public string ID { get; private set; } = Guid.NewGuid().ToString();
        public CommandType Command { get; set; }
        public Type Param { get; set; }

        public enum CommandType
        {
            Start,
            Cancel
        }

        public static RequestCommand<Type> Deserialize(byte[] data)
        {
            string serializedString = Encoding.UTF8.GetString(data);
            return JsonConvert.DeserializeObject<RequestCommand<Type>>(serializedString);
        }

        public static byte[] Serialize(RequestCommand<Type> data)
        {
            string serializedString = JsonConvert.SerializeObject(data);
            return Encoding.UTF8.GetBytes(serializedString);
        }
    }
}
