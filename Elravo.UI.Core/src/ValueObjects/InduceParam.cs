using Newtonsoft.Json;
using Elravo.Functions.Device;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Inducement specific information settings
    /// </summary>
    public class InduceParam
    {
        /// <summary>
        /// OfferingId
        /// </summary>
        public string OfferingId { get; set; } = string.Empty;
        /// <summary>
        /// Printer unique ID
        /// </summary>
        public string UniqueId { get; set; } = string.Empty;
        /// <summary>
        /// Movement source screen type
        /// </summary>
        public string OpenFrom { get; set; } = string.Empty;
        /// <summary>
        /// Action at the time of inducement
        /// </summary>
        public int Behavior { get; set; }
        /// <summary>
        /// IntentToken
        /// </summary>
        public string IntentId { get; set; } = string.Empty;
        /// <summary>
        /// Device condition when generating induceing
        /// </summary>
        public DeviceStatus DeviceStatus { get; set; }

        /// <summary>
        /// Json.NET builds instances through this constructor. Members missing from the JSON keep
        /// their empty-string defaults.
        /// </summary>
        public InduceParam()
        {
        }

        /// <summary>
        /// deviceId is stored in UniqueId. Null arguments replace the empty-string defaults, so
        /// these members can then be null.
        /// </summary>
        public InduceParam(string offeringId, string deviceId, string openFrom, int behavior, DeviceStatus deviceStatus, string intentId)
        {
            OfferingId = offeringId;
            UniqueId = deviceId;
            OpenFrom = openFrom;
            Behavior = behavior;
            DeviceStatus = deviceStatus;
            IntentId = intentId;
        }

        /// <summary>
        /// Serialize and output the inducing specific information.
        /// </summary>
        /// <param name="induceParam">Individual setting used for induced specific settings</param>
        public static string Serialize(InduceParam induceParam)
        {
            // A null argument serializes to the JSON text "null".
            return JsonConvert.SerializeObject(induceParam);
        }

        /// <summary>
        /// Deserialize inducement specific information and replace it with modal information.
        /// </summary>
        /// <param name="jsonString">Serialized individual settings used for induct specific settings</param>
        public static InduceParam Deserialize(string jsonString)
        {
            // The input "null" yields a null result, and malformed JSON throws a Json.NET reader
            // exception.
            return JsonConvert.DeserializeObject<InduceParam>(jsonString);
        }
    }
}
