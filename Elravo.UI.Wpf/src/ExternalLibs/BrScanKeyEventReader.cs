// Written from its caller (PushFunctionSettingWizardService.Installed): whether Windows has the device installed as a
// still-image (STI) scanner, which the device's scan key needs. Read from the imaging-device class in the registry.
using System;
using Microsoft.Win32;

namespace Elravo.UI.Wpf.ExternalLibs
{
    public static class BrScanKeyEventReader
    {
        // The Windows device class of imaging devices (scanners and cameras).
        private const string ImagingDeviceClassKey = @"SYSTEM\CurrentControlSet\Control\Class\{6bdd1fc6-810f-11d0-bec7-08002be2092f}";

        /// <summary>True when an imaging device of the model is installed whose settings name the address or node name.</summary>
        public static bool IsInstalledStiSerivceDeviceForNetwork(string modelName, string ipAddress, string nodeName)
        {
            return FindDevice(modelName, data => Contains(data, ipAddress) || Contains(data, nodeName));
        }

        /// <summary>True when an imaging device of the model is installed whose settings name the USB IDs or serial number.</summary>
        public static bool IsInstalledStiSerivceDeviceForUsb(string modelName, uint vendorId, uint productId, string serialNumber)
        {
            string ids = string.Format("VID_{0:X4}&PID_{1:X4}", vendorId, productId);
            return FindDevice(modelName, data => Contains(data, ids) || Contains(data, serialNumber));
        }

        private static bool Contains(string text, string part)
        {
            return !string.IsNullOrEmpty(part) && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static bool FindDevice(string modelName, Func<string, bool> matchesConnection)
        {
            using (var devices = Registry.LocalMachine.OpenSubKey(ImagingDeviceClassKey))
            {
                if (devices == null || string.IsNullOrEmpty(modelName))
                {
                    return false;
                }
                foreach (var name in devices.GetSubKeyNames())
                {
                    using (var device = devices.OpenSubKey(name))
                    {
                        var friendlyName = device?.GetValue("FriendlyName") as string ?? device?.GetValue("DriverDesc") as string;
                        if (friendlyName == null || !Contains(friendlyName, modelName))
                        {
                            continue;
                        }
                        string data = string.Empty;
                        using (var deviceData = device.OpenSubKey("DeviceData"))
                        {
                            if (deviceData != null)
                            {
                                foreach (var valueName in deviceData.GetValueNames())
                                {
                                    data += valueName + "=" + deviceData.GetValue(valueName) + ";";
                                }
                            }
                        }
                        data += device.GetValue("MatchingDeviceId") as string;
                        if (matchesConnection(data))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
