/*
 * Generic start or cancel request with a typed parameter, serialized as UTF-8 JSON.
 */
using Newtonsoft.Json;
using System;
using System.Text;
namespace Elravo.UI.Shared.Wpf
{
    public class RequestCommand<Type>
    {
        public enum CommandType
        {
            Start,
            Cancel
        }
        public CommandType Command { get; set; }

        public Type Param { get; set; }

        /// <summary>
        /// Each new instance gets a fresh GUID; [JsonProperty] lets Json.NET use the private setter
        /// during deserialization, so the receiver sees the sender's ID rather than a new one.
        /// </summary>
        [JsonProperty]
        public string ID { get; private set; } = Guid.NewGuid().ToString();

        public static RequestCommand<Type> Deserialize(byte[] data)
        {
            string jsonStr = Encoding.UTF8.GetString(data);
            return JsonConvert.DeserializeObject<RequestCommand<Type>>(jsonStr);
        }

        public static byte[] Serialize(RequestCommand<Type> data)
        {
            string jsonStr = JsonConvert.SerializeObject(data);
            return Encoding.UTF8.GetBytes(jsonStr);
        }
    }

}
