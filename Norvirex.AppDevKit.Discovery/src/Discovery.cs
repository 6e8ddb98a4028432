// Discovery (written from its callers): finds network devices by asking each address of the condition for its identity by SNMP.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;

namespace Norvirex.AppDevKit.Discovery
{
    /// <summary>
    /// Start asks every address of the condition at once (unicast SNMP GET of the model, serial
    /// number, node name, MAC address, category and IEEE 1284 device ID, whose maker is the
    /// vendor) and reports each device that answers as
    /// Added through the callback; when no address answers it reports ErrorDeviceNotFound once.
    /// Stop ends a run early. USB is not searched: this build reaches no USB device.
    /// </summary>
    public class Discovery
    {
        /// <summary>
        /// Wait for one answer; lightMode halves it.
        /// </summary>
        public static int TimeoutMilliseconds { get; set; } = 1000;

        private const int Retry = 1;

        private CancellationTokenSource _stop = new CancellationTokenSource();

        public async Task Start(DiscoverCondition condition, DeviceDiscoverCallback callback, bool lightMode = false)
        {
            _stop = new CancellationTokenSource();
            var token = _stop.Token;
            var searchNetwork = condition.ConnectionTypes == null || condition.ConnectionTypes.Count == 0
                || condition.ConnectionTypes.Contains(ConnectionType.Network) || condition.ConnectionTypes.Contains(ConnectionType.NETWORK);
            var addresses = searchNetwork ? (condition.SearchAddresses ?? new List<DiscoveryAddress>()) : new List<DiscoveryAddress>();
            var timeout = lightMode ? TimeoutMilliseconds / 2 : TimeoutMilliseconds;

            var found = 0;
            var queries = addresses.Select(address => Task.Run(() =>
            {
                var device = Query(address.ToString(), timeout);
                if (device == null || token.IsCancellationRequested) return;
                Interlocked.Increment(ref found);
                callback.DeviceDiscoverCallback(new DiscoveryResult { State = DiscoveryState.Added }, device);
            }, token));
            try
            {
                await Task.WhenAll(queries).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            if (found == 0 && !token.IsCancellationRequested)
            {
                callback.DeviceDiscoverCallback(new DiscoveryResult { State = DiscoveryState.ErrorDeviceNotFound, Detail = "No device answered." }, null);
            }
        }

        public void Stop()
        {
            _stop.Cancel();
        }

        /// <summary>
        /// Asks the device's saved address again; true when it answers as the same device
        /// (same serial number) with other details, which are then copied into deviceInfo.
        /// </summary>
        public Task<bool> UpdateDeviceInfo(DeviceInfo deviceInfo)
        {
            return Task.Run(() =>
            {
                if (deviceInfo?.ConnectionInfo == null || string.IsNullOrEmpty(deviceInfo.ConnectionInfo.IPAddress)) return false;
                var current = Query(deviceInfo.ConnectionInfo.IPAddress, TimeoutMilliseconds);
                if (current == null || current.SerialNumber != deviceInfo.SerialNumber) return false;
                var changed = current.ModelName != deviceInfo.ModelName || current.ConnectionInfo.NodeName != deviceInfo.ConnectionInfo.NodeName
                    || current.ConnectionInfo.MACAddress != deviceInfo.ConnectionInfo.MACAddress;
                if (!changed) return false;
                deviceInfo.ModelName = current.ModelName;
                deviceInfo.ConnectionInfo.NodeName = current.ConnectionInfo.NodeName;
                deviceInfo.ConnectionInfo.MACAddress = current.ConnectionInfo.MACAddress;
                return true;
            });
        }

        /// <summary>
        /// The saved device with the category and functions it reports now; the saved device
        /// unchanged when it does not answer at its address.
        /// </summary>
        public Task<DeviceInfo> UpdateDeviceCapabilityAsync(DeviceInfo deviceInfo)
        {
            return Task.Run(() =>
            {
                if (deviceInfo?.ConnectionInfo == null || string.IsNullOrEmpty(deviceInfo.ConnectionInfo.IPAddress)) return deviceInfo;
                var current = Query(deviceInfo.ConnectionInfo.IPAddress, TimeoutMilliseconds);
                if (current == null) return deviceInfo;
                return new DeviceInfo(deviceInfo.GetPersistentInfo())
                {
                    Category = current.Category,
                    SupportedFunctions = current.SupportedFunctions,
                };
            });
        }

        /// <summary>
        /// The device at address, or null when nothing answers there.
        /// </summary>
        private static DeviceInfo Query(string address, int timeout)
        {
            using (var client = new BrNetworkSnmpClient())
            {
                if (!client.Connect(address)) return null;
                var model = new BrOID.OID_ModelName();
                var serial = new BrOID.OID_SerialNumber();
                var nodeName = new BrOID.OID_NodeName();
                var mac = new BrOID.OID_InterfaceMacAddress();
                var category = new BrOID.OID_DeviceCategory();
                var deviceId = new BrOID.OID_IEEE1284DeviceId();
                new BrOID(client).EvaluateOIDs(new List<BrOID.MIBQueryObject> { model, serial, nodeName, mac, category, deviceId }, timeout, Retry);
                if (!model.IsEvaluated() || model.GetValue() == null) return null;

                var macText = mac.GetValue() == null ? string.Empty : BitConverter.ToString(mac.GetValue()).Replace('-', ':');
                var deviceCategory = category.GetValue().HasValue ? (DeviceCategory)category.GetValue().Value : DeviceCategory.PRINT;
                var device = new DeviceInfo
                {
                    ModelName = model.GetValue() ?? string.Empty,
                    VendorName = Manufacturer(deviceId.GetValue()),
                    SerialNumber = serial.GetValue() ?? string.Empty,
                    Category = deviceCategory,
                    SupportedFunctions = FunctionsOf(deviceCategory),
                };
                device.UniqueID = !string.IsNullOrEmpty(device.SerialNumber) ? device.SerialNumber : macText;
                device.ConnectionInfo.Interface = ConnectionType.Network;
                device.ConnectionInfo.IPAddress = address;
                device.ConnectionInfo.NodeName = nodeName.GetValue() ?? string.Empty;
                device.ConnectionInfo.MACAddress = macText;
                device.ConnectionInfo.AllNICMACAddresses = string.IsNullOrEmpty(macText) ? new List<string>() : new List<string> { macText };
                device.ConnectionInfo.LastUpdatedTime = DateTime.Now;
                return device;
            }
        }

        /// <summary>
        /// The maker an IEEE 1284 device ID names (its MFG or MANUFACTURER field); empty when it names none.
        /// </summary>
        private static string Manufacturer(string deviceId)
        {
            var field = (deviceId ?? string.Empty).Split(';').Select(f => f.Split(new[] { ':' }, 2))
                .FirstOrDefault(f => f.Length == 2 && (f[0].Trim().Equals("MFG", StringComparison.OrdinalIgnoreCase) || f[0].Trim().Equals("MANUFACTURER", StringComparison.OrdinalIgnoreCase)));
            return field == null ? string.Empty : field[1].Trim();
        }

        private static List<SupportFunction> FunctionsOf(DeviceCategory category)
        {
            switch (category)
            {
                case DeviceCategory.SCAN: return new List<SupportFunction> { SupportFunction.Scan };
                case DeviceCategory.FAX: return new List<SupportFunction> { SupportFunction.Print, SupportFunction.FaxTx };
                case DeviceCategory.MFP: return new List<SupportFunction> { SupportFunction.Print, SupportFunction.Scan, SupportFunction.Copy, SupportFunction.FaxTx };
                default: return new List<SupportFunction> { SupportFunction.Print };
            }
        }
    }
}
