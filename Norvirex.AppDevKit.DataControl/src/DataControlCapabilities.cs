using System.Collections.Generic;
using System.Runtime.Serialization;

using Norvirex.AppDevKit.Common;
using Norvirex.Common.Device;

namespace Norvirex.AppDevKit.DataControl
{
    /// <summary>
    /// Contains device's capabilities for Data Control
    /// </summary>
    [DataContract]
    public class DataControlCapabilities
    {
        /// <summary>
        /// Contains functions which is supported the device. 
        /// </summary>
        [DataMember]
        public List<DataControlFunction> SupportFunctions { get; internal set; }

        /// <summary>
        /// Contains a list of available output image types for an received fax.
        /// </summary>
        [DataMember]
        public List<FileType> FaxImageOutputTypes { get; internal set; }

        /// <summary>
        /// Contains DeviceAutoDialPrefixMode used in development time. (dynamic figure may differ from it)
        /// </summary>
        [DataMember]
        public BrDeviceDialPrefixMode DeviceAutoDialPrefixMode { get; internal set; }

        /// <summary>
        /// Contains DeviceAutoDialPrefixNumber used in development time. (dynamic figure may differ from it)
        /// </summary>
        [DataMember]
        public string DeviceAutoDialPrefixNumber { get; internal set; }


        /// <summary>
        /// Not a DataMember, so it is not part of the serialized capabilities; RestoreCapabilities
        /// sets it again after deserializing.
        /// </summary>
        internal DataControlSerializableObject SerializedData { get; set; }

        // DataControlCapabilities shouldn't have public constructor.
        // instead DataControlCapabilities should be gained from DataControlService.GetDataControlCapabilities()
        // or DataControlService.CreateService()

        internal DataControlCapabilities()
        {
            // Both lists start empty rather than null, so callers can enumerate them before any
            // device data is filled in.
            this.SupportFunctions = new List<DataControlFunction>();
            this.FaxImageOutputTypes = new List<FileType>();
            this.DeviceAutoDialPrefixMode = BrDeviceDialPrefixMode.DEFAULT_MODE;
            // Default prefix number held as a string; this is only the development-time value and
            // the device may report a different one at run time.
            this.DeviceAutoDialPrefixNumber = "0";
        }

        /// <summary>
        /// Gets a serializable wrapped object for this instance.
        /// </summary>
        /// <returns>SerializableObject instance</returns>
        public SerializableObject GetSerializableObject()
        {
            // Returns null when SerializedData was never assigned, since this getter only hands
            // back the stored wrapper.
            return this.SerializedData;
        }

        /// <summary>
        /// Restores a DataControlCapabilities instance from the transmitted serialized one.
        /// </summary>
        /// <param name="obj">instance which returned from DataControlCapabilities.GetSerializableObject()</param>
        /// <returns>DataControlCapabilities instance</returns>
        public static DataControlCapabilities RestoreCapabilities(SerializableObject obj)
        {
            // Unwraps in two stages: first the outer wrapper, then the capabilities XML string it
            // carries in Capabilities.
            DataControlSerializableObject seriObj = SerializableObject.DeserializeFrom<DataControlSerializableObject>(obj);
            DataControlCapabilities caps = SerializableObject.DeserializeFrom<DataControlCapabilities>(seriObj.Capabilities);
            // Reattaches the wrapper so the restored instance can be serialized again and so its
            // device info and extra data stay reachable.
            caps.SerializedData = seriObj;
            return caps;
        }
    }
}
