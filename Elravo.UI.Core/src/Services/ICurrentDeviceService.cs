using Elravo.Common.Descriptor.Device;
using System;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Interface for get/set current device
    /// </summary>
    public interface ICurrentDeviceService
    {
        /// <summary>
        /// Gets the current device.
        /// </summary>
        DeviceInfoCapability CurrentDevice { get; }

        /// <summary>
        /// Updates the current device.
        /// </summary>
        /// <param name="value">The value.</param>
        void UpdateCurrentDevice(DeviceInfoCapability value);
        
        /// <summary>
        /// Set Action for CurrentDevice changed event if it can get current device model.
        /// </summary>
        /// <param name="action">The value.</param>
        void SetActionOnFileChanged(Action action);
    }
}
