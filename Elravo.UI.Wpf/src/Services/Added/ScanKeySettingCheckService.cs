// Written from its caller (the push-scan setting, which is offered only while the device's scan key does not yet
// start the notifier): reads the Windows still-image (scanner) device registrations.
using System;
using System.Linq;
using Microsoft.Win32;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// A scanner's registration under the Windows imaging device class matches the device by its network address or
    /// node name (network) or by its USB vendor and product id; its scan-key setting is valid when one of its events
    /// names the given program (the notifier, iPSMonitor.exe) as the one it launches.
    /// </summary>
    public class ScanKeySettingCheckService : IScanKeySettingCheckService
    {
        private const string ImageClassKey = @"SYSTEM\CurrentControlSet\Control\Class\{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}";

        public bool IsScanKeySettingValid(DeviceContext context, string scanKeyApp)
        {
            var connection = context?.DeviceInfoCapability?.ConnectionInfo;
            if (connection == null || string.IsNullOrEmpty(scanKeyApp))
            {
                return false;
            }
            try
            {
                using (var imageClass = Registry.LocalMachine.OpenSubKey(ImageClassKey))
                {
                    if (imageClass == null)
                    {
                        return false;
                    }
                    foreach (var name in imageClass.GetSubKeyNames())
                    {
                        using (var device = imageClass.OpenSubKey(name))
                        {
                            if (device != null && Matches(device, connection) && LaunchesApp(device, scanKeyApp))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // no access to the registrations: the setting can't be confirmed
            }
            return false;
        }

        private static bool Matches(RegistryKey device, Elravo.Common.Descriptor.Device.DeviceConnectionInfo connection)
        {
            if (connection.Interface == ConnectionType.USB)
            {
                var id = $"VID_{connection.VendorId:X4}&PID_{connection.ProductId:X4}";
                return (device.GetValue("MatchingDeviceId") as string)?.IndexOf(id, StringComparison.OrdinalIgnoreCase) >= 0;
            }
            var names = new[] { connection.IpAddress, connection.NodeName }.Where(n => !string.IsNullOrEmpty(n)).ToArray();
            using (var data = device.OpenSubKey("DeviceData"))
            {
                return new[] { device, data }.Where(k => k != null)
                    .SelectMany(k => k.GetValueNames().Select(v => k.GetValue(v) as string))
                    .Any(v => v != null && names.Any(n => string.Equals(v, n, StringComparison.OrdinalIgnoreCase)));
            }
        }

        private static bool LaunchesApp(RegistryKey device, string scanKeyApp)
        {
            using (var events = device.OpenSubKey("Events"))
            {
                if (events == null)
                {
                    return false;
                }
                foreach (var name in events.GetSubKeyNames())
                {
                    using (var ev = events.OpenSubKey(name))
                    {
                        if (ev != null && ev.GetValueNames().Select(v => ev.GetValue(v) as string)
                            .Any(v => v != null && v.IndexOf(scanKeyApp, StringComparison.OrdinalIgnoreCase) >= 0))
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
