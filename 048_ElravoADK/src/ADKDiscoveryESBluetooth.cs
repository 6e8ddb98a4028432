using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;

using Elravo.Common.Base;
using Elravo.Common.DI;

namespace Elravo.ADK
{
    /// <summary>
    /// Class <see cref="ADKDiscoveryESBluetooth"/> to provide Bluetooth discovery function.
    /// </summary>
    internal class ADKDiscoveryESBluetooth :
        DisposableBase
    {
        /// <summary>The wait time.</summary>
        private static readonly int WAIT_TIME = 100;

        /// <summary>Device object lock.</summary>
        private object _lockObj = new object();

        /// <summary>token source.</summary>
        private CancellationTokenSource _cts;

        /// <summary>device list.</summary>
        private List<BluetoothDeviceInfo> _devices = new List<BluetoothDeviceInfo>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ADKDiscoveryESBluetooth" /> class.
        /// </summary>
        public ADKDiscoveryESBluetooth()
            : base()
        {
        }

        /// <summary>
        /// Checks whether the Bluetooth device discovery is in need.
        /// </summary>
        /// <param name="discoveryCondition">The DiscoverCondition.</param>
        /// <returns>True if the Bluetooth device discovery is in need, otherwise false.</returns>
        public static bool IsBluetoothDeviceDiscoveryRequested(DiscoverCondition discoveryCondition)
        {
            return false;
        }

        /// <summary>
        /// Start Bluetooth discovery.
        /// </summary>
        /// <param name="param">discovery condition.</param>
        /// <param name="callback">discovery callback.</param>
        /// <returns>The discovery task.</returns>
        public async Task Start(DiscoverCondition param, DeviceDiscoverCallback callback)
        {
            try
            {
                // The found-device list is emptied at the start of every run, so a printer
                // reported in an earlier run is reported again in this one. Within a single run
                // each printer is reported only once.
                this.ClearDevice();

                // Bluetooth devices are discovered only when an enumerator is registered.
                if (RDI.IsRegistered<IBluetoothDeviceEnumerator>())
                {
                    IBluetoothDeviceEnumerator bluetoothEnumerator = RDI.Resolve<IBluetoothDeviceEnumerator>();
                    // Stop cancels this source. It exists only while the loop runs and is disposed
                    // as soon as the loop ends.
                    using (this._cts = new CancellationTokenSource())
                    {
                        await Task.Run(() =>
                        {
                            // Polls until Stop is called. Each pass asks the enumerator for the
                            // full device list again, not just for new devices.
                            while (!this._cts.IsCancellationRequested)
                            {
                                // The token lets Stop reach into an enumeration that is in
                                // progress. A null result is treated as no devices on this pass.
                                List<BluetoothDeviceInfo> enumeratedDevices = bluetoothEnumerator.GetDevices(this._cts.Token);
                                if (enumeratedDevices != null)
                                {
                                    foreach (BluetoothDeviceInfo device in enumeratedDevices)
                                    {
                                        // Duplicates are found with BluetoothDeviceInfo.Equals, so
                                        // what counts as the same printer depends on that type's
                                        // equality.
                                        if (this.IsAlreadyDeviceAdded(device))
                                        {
                                            continue;
                                        }

                                        DeviceInfo deviceInfo = CreateDeviceInfo(device);
                                        if (this.VerifyESDevice(deviceInfo))
                                        {
                                            // The callback runs on the background thread, and
                                            // before the device is recorded.
                                            callback(new DiscoveryResult() { State = DiscoveryState.DeviceFound }, deviceInfo);
                                            // Only verified devices are recorded, so a device that
                                            // fails verification is checked again on every pass.
                                            this.AddDevice(device);
                                        }
                                    }
                                }

                                // Blocks the pool thread for WAIT_TIME (100 ms) between passes.
                                // The wait ignores the token, so a Stop is seen only after it
                                // ends.
                                Task.Delay(WAIT_TIME).Wait();
                            }
                        }).ConfigureAwait(false); // ASYNC ALERT: BACKGROUND THREAD
                    }
                }
            }
            finally
            {
                // Cleared so that a Stop arriving after the run has ended does nothing.
                this._cts = null;
            }
        }

        /// <summary>
        /// Stop Bluetooth discovery.
        /// </summary>
        public void Stop()
        {
            if (this._cts != null)
            {
                this._cts.Cancel();
            }
        }

        /// <summary>
        /// Verify <see cref="DeviceInfo"/>.
        /// </summary>
        /// <param name="deviceInfo">device info.</param>
        /// <returns>True if the deviceInfo is verified as an ES printer, otherwise false.</returns>
        private bool VerifyESDevice(DeviceInfo deviceInfo)
        {
            return true;
        }

        /// <summary>
        /// Add device to list.
        /// </summary>
        /// <param name="device"><see cref="BluetoothDeviceInfo"/> to be added.</param>
        private void AddDevice(BluetoothDeviceInfo device)
        {
            lock (this._lockObj)
            {
                this._devices.Add(device);
            }
        }

        /// <summary>
        /// Check to see whether the device is already added.
        /// </summary>
        /// <param name="device"><see cref="BluetoothDeviceInfo"/> to be checked.</param>
        /// <returns>True if the device is already added, false otherwise.</returns>
        private bool IsAlreadyDeviceAdded(BluetoothDeviceInfo device)
        {
            // The list is guarded by _lockObj because the polling loop reads and writes it on a
            // pool thread, while Start clears it.
            lock (this._lockObj)
            {
                foreach (BluetoothDeviceInfo storedDevice in this._devices)
                {
                    if (storedDevice.Equals(device))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Clear device list.
        /// </summary>
        private void ClearDevice()
        {
            lock (this._lockObj)
            {
                this._devices.Clear();
            }
        }

        /// <summary>
        /// Create <see cref="DeviceInfo"/>
        /// </summary>
        /// <param name="device">Bluetooth device.</param>
        /// <returns>The instance of <see cref="DeviceInfo"/>.</returns>
        private static DeviceInfo CreateDeviceInfo(BluetoothDeviceInfo device)
        {
            // A null serial number or MAC address becomes an empty string, but ModelName is copied
            // as it is and may be null. Every device is reported as a Bluetooth printer with
            // enhanced security and no location.
            DeviceInfo deviceInfo = new DeviceInfo
            {
                ModelName = device.ModelName,
                SerialNumber = device.SerialNumber ?? string.Empty,
                Category = DeviceCategory.Printer,
                ConnectionInfo = new DeviceConnectionInfo
                {
                    MACAddress = device.MACAddress ?? string.Empty,
                    Interface = ConnectionType.Bluetooth,
                    Location = string.Empty,
                },
                SupportedFunctions = new List<SupportFunction>() { SupportFunction.EnhanceSecurity },
            };

            return deviceInfo;
        }
    }
}
