/*
 * Declares device icon lookup. The icon path arrives through the onDownloadedAction callback
 * rather than as a return value.
 */
using Elravo.Common.Descriptor.Device;
using System;

namespace Elravo.UI.Core.Services
{
    public interface IDeviceIconService
    {
        void GetDeviceIcon(DeviceInfoCapability device, IDirectory cacheDirectory, Action<string> onDownloadedAction, byte[] IconData = null);
        string GetNoSelectedDeviceIcon();
    }
}
