/*
 * Command sent to the scan request pipe, encoded as UTF-8 JSON with Json.NET. CommandType is
 * written as its number by default, so reordering the enum changes what receivers read.
 */
using System.Text;
using Newtonsoft.Json;

namespace Elravo.UI.Shared.Wpf
{
    public class PushScanCommand
    {
        public enum CommandType
        {
            StartScan,
            CancelScan
        }
        public string ID { get; set; }
        public CommandType Command { get; set; }

        public string Option { get; set; }

        public static PushScanCommand Deserialize(byte[] data)
        {
            string jsonStr = Encoding.UTF8.GetString(data);
            return JsonConvert.DeserializeObject<PushScanCommand>(jsonStr);
        }
        public static byte[] Serialize(PushScanCommand data)
        {
            string jsonStr = JsonConvert.SerializeObject(data);
            return Encoding.UTF8.GetBytes(jsonStr);
        }
    }
}
