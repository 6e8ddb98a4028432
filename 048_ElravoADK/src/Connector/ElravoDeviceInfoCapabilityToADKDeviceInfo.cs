/*
 * Builds an ADK DeviceInfo from an Elravo DeviceInfoCapability. Identity strings are copied
 * directly, and the connection info is delegated to ElravoDeviceConnectionInfoToADKConnectionInfo.
 * Enum lists go through the converter classes, and category and state are found by reverse lookup
 * in the dictionaries that ADKDeviceInfoToElravoDeviceInfoCapability exposes. The source must be
 * non-null at construction.
 */
using Norvirex.AppDevKit.Common;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using System.Linq;

namespace Elravo.ADK.Connector
{
    public class ElravoDeviceInfoCapabilityToADKDeviceInfo
    {
        private DeviceInfoCapability elravoCapability;

        public ElravoDeviceInfoCapabilityToADKDeviceInfo(DeviceInfoCapability capability)
        {
            if (capability != null)
            {
                this.elravoCapability = capability;
            }
            else
            {
                throw new ElravoCoreException("ElravoDeviceInfoCapabilityToADKDeviceInfo is called with null", ElravoCoreErrorCode.RODEMCORE_INVALIDARG);
            }
        }

        public DeviceInfo GetDeviceInfo()
        {
            var deviceInfo = new DeviceInfo();
            deviceInfo.ModelName = this.elravoCapability.ModelName;
            deviceInfo.VendorName = this.elravoCapability.VendorName;
            deviceInfo.SerialNumber = this.elravoCapability.SerialNumber;

            // The nested converter throws RODEMCORE_INVALIDARG if the capability's ConnectionInfo
            // is null, so that failure surfaces from GetDeviceInfo.
            var connectionInfoConverter = new ElravoDeviceConnectionInfoToADKConnectionInfo(this.elravoCapability.ConnectionInfo);
            deviceInfo.ConnectionInfo = connectionInfoConverter.GetDeviceConnectionInfo();
            deviceInfo.SupportedFunctions = this.elravoCapability.SupportedFunctionsList.Select(SupportFunctionConverter.Convert).ToList();
            deviceInfo.Category = GetDeviceCategory();
            deviceInfo.State = GetDeviceState();

            // PanelType is set only when the source marks it present; otherwise the DeviceInfo
            // keeps its own default.
            if(this.elravoCapability.HasPanelType)
            {
                deviceInfo.PanelType = PanelTypeConverter.Convert(this.elravoCapability.PanelType);
            }
            
            deviceInfo.NumberOfButtonsForButtonRegistration = this.elravoCapability.NumberOfButtonsForButtonRegistration;
            return deviceInfo;
        }

        /// <summary>
        /// Searches the shared dictionary by value and returns the first key whose value equals the
        /// Elravo state. A state with no entry yields Online.
        /// </summary>
        private DeviceInfo.DeviceState GetDeviceState()
        {
            DeviceInfo.DeviceState state = DeviceInfo.DeviceState.Online;
            if (ADKDeviceInfoToElravoDeviceInfoCapability.deviceStateConvertDictionary.ContainsValue(this.elravoCapability.DeviceState))
            {
                state = ADKDeviceInfoToElravoDeviceInfoCapability.deviceStateConvertDictionary.First(x => x.Value == this.elravoCapability.DeviceState).Key;
            }

            return state;
        }

        /// <summary>
        /// Uses the same reverse lookup as GetDeviceState, and an Elravo category absent from the
        /// dictionary maps to Unknown. If two keys share a value, First returns whichever one the
        /// dictionary enumerates first.
        /// </summary>
        private DeviceCategory GetDeviceCategory()
        {
            DeviceCategory category = DeviceCategory.Unknown;
            if (ADKDeviceInfoToElravoDeviceInfoCapability.deviceCategoryDictionary.ContainsValue(this.elravoCapability.Category))
            {
                category = ADKDeviceInfoToElravoDeviceInfoCapability.deviceCategoryDictionary.First(x => x.Value == this.elravoCapability.Category).Key;
            }

            return category;
        }
    }
}
