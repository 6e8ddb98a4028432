/*
 * Polls a Bluetooth device enumerator resolved from RDI and reports each newly seen device once to
 * the discovery callback, as a scanner in the ON state. Start clears the seen-device list, then
 * loops on a thread-pool task with a 100 ms pause until Stop cancels the shared
 * CancellationTokenSource. A device is reported first and then recorded, and later rounds skip
 * recorded devices by value equality. The list is guarded by _lockObj, while _cts is set only
 * during Start.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using Elravo.Common.Base;
using Elravo.Common.DI;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    class ADKDiscoveryESBluetooth : DisposableBase
    {
        #region 変数・定数

        /// <summary>
        /// Pause between polling rounds, in milliseconds.
        /// </summary>
        private static readonly int WAIT_TIME = 100;

        /// <summary>
        /// Exists only while Start's loop runs; Stop cancels it, and Start's finally sets it back
        /// to null once the using block has disposed it.
        /// </summary>
        private CancellationTokenSource _cts;

        /// <summary>
        /// Devices already reported during the current Start; cleared at the beginning of each run.
        /// </summary>
        private List<BluetoothDeviceInfo> _devices = new List<BluetoothDeviceInfo>();

        private object _lockObj = new object();

        #endregion 変数・定数

        /// <summary>
        /// Returns false for every condition, so ADKDiscovery takes its SDK wrapper branch.
        /// </summary>
        public static bool IsBluetoothDeviceDiscoveryRequested(DiscoverCondition discoveryCondition)
        {
            return false;
        }

        public async Task Start(DiscoverCondition param, DeviceDiscoverCallback callback)
        {
            try
            {
                // 検出したデバイス情報を消去する
                ClearDevice();

                // When no enumerator is registered, Start completes at once without reporting
                // anything.
                if (RDI.IsRegistered<IBluetoothDeviceEnumerator>())
                {
                    IBluetoothDeviceEnumerator bluetoothEnumerator = RDI.Resolve<IBluetoothDeviceEnumerator>();

                    using (_cts = new CancellationTokenSource())
                    {
                        // The loop runs on a thread-pool thread, and the same token is also passed
                        // to GetDevices.
                        await Task.Run(() =>
                        {
                            // 見つかっているデバイスをキャンセルするまでポーリングする
                            while (!_cts.IsCancellationRequested)
                            {
                                List<BluetoothDeviceInfo> devices = bluetoothEnumerator.GetDevices(_cts.Token);
                                if (devices != null)
                                {
                                    foreach (BluetoothDeviceInfo device in devices)
                                    {
                                        // すでに通知済みの機器を通知先に知らせないように、再検査する
                                        if (!IsAlreadyDeviceAdded(device))
                                        {
                                            // Because a device is recorded right after it is
                                            // reported, a duplicate later in the same batch or in
                                            // a later round is found by IsAlreadyDeviceAdded and
                                            // skipped.
                                            var deviceInfo = CreateDeviceInfo(device);

                                            // ドキュメント機器として接続できうる機器なのか
                                            if (VerifyESDevice(deviceInfo))
                                            {
                                                // コールバックで情報を知らせる
                                                callback.DeviceDiscoverCallback(
                                                    new DiscoveryResult()
                                                    {
                                                        State = DiscoveryState.ON
                                                    }, deviceInfo);
                                                // 通知が終わった後にリストに加える
                                                AddDevice(device);
                                            }
                                        }
                                    }
                                }
                                // 100ms待つ
                                Task.Delay(WAIT_TIME).Wait();
                            }
                        }).ConfigureAwait(false);
                    }
                }
            }
            finally
            {
                // Cleared so that a Stop arriving after the run finds no source to cancel.
                _cts = null;
            }
        }

        /// <summary>
        /// Cancellation takes effect at the loop's next IsCancellationRequested check, after the
        /// current round and its 100 ms pause.
        /// </summary>
        public void Stop()
        {
            // 停止命令が呼ばれた時点で次のポーリングをキャンセルする。
            if (_cts != null)
            {
                _cts.Cancel();
            }
        }

        /// <summary>
        /// Accepts every device, so each new device found is reported.
        /// </summary>
        private bool VerifyESDevice(DeviceInfo deviceInfo)
        {
            return true;
        }

        private void AddDevice(BluetoothDeviceInfo device)
        {
            lock (_lockObj)
            {
                _devices.Add(device);
            }
        }

        /// <summary>
        /// Linear scan under the lock using BluetoothDeviceInfo.Equals, so an entry counts as the
        /// same device only when model name, MAC address and serial number all match.
        /// </summary>
        private bool IsAlreadyDeviceAdded(BluetoothDeviceInfo device)
        {
            lock (_lockObj)
            {
                foreach (BluetoothDeviceInfo addedDevice in _devices)
                {
                    if (addedDevice.Equals(device))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void ClearDevice()
        {
            lock (_lockObj)
            {
                _devices.Clear();
            }
        }

        /// <summary>
        /// A null serial number or MAC address becomes an empty string, while ModelName is copied
        /// as is; every device is typed as a Bluetooth scanner supporting only SCAN.
        /// </summary>
        private static DeviceInfo CreateDeviceInfo(BluetoothDeviceInfo device)
        {
            return new DeviceInfo
            {
                ModelName = device.ModelName,
                SerialNumber = device.SerialNumber != null ? device.SerialNumber : string.Empty,
                Category = DeviceCategory.SCANNER,
                ConnectionInfo = new DeviceConnectionInfo
                {
                    MACAddress = device.MACAddress != null ? device.MACAddress : string.Empty,
                    Interface = ConnectionType.BLUETOOTH,
                    Location = string.Empty
                },
                SupportedFunctions = new List<SupportFunction>
                {
                    SupportFunction.SCAN
                }
            };
        }
    }
}
