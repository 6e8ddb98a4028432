/*
 * Holds the outcome of a device search for one connection type. The result is either the devices
 * that were found, with the error set to None, or an error with an empty device list.
 */
using System;
using System.Collections.Generic;

using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;

using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public struct DeviceSearchResult
    {
        private ConnectionType type;
        private IEnumerable<DeviceInfoCapability> devices;
        public DeviceSearchError error;

        public ConnectionType Type { get { return this.type;} }
        public IEnumerable<DeviceInfoCapability> Devices { get { return this.devices; }}
        public DeviceSearchError Error { get { return this.error; } }

        /// <summary>
        /// Success result. The devices sequence is stored as given, so it is not copied here.
        /// </summary>
        public DeviceSearchResult(ConnectionType type, IEnumerable<DeviceInfoCapability> devices)
        {
            this.type = type;
            this.devices = devices;
            this.error = DeviceSearchError.None;
        }

        /// <summary>
        /// Failure result. Devices gets an empty list, so callers can enumerate it without a null
        /// check. Only a default-constructed value of this struct leaves it null.
        /// </summary>
        public DeviceSearchResult(ConnectionType type, DeviceSearchError error)
        {
            this.type = type;
            this.devices = new List<DeviceInfoCapability>();
            this.error = error;
        }
    }
}
