/*
 * Polls a Bluetooth device enumerator from the dependency container on a background task until
 * Stop cancels it, and reports each newly seen device once through the caller's callback.
 * StartAsync clears the found-device list and then loops. Each pass fetches the current devices,
 * skips any already in the list, converts the rest into AppDevKit DeviceInfo records, and notifies
 * the callback before recording them. The list is guarded by a lock object because the helpers run
 * on the background task. Stop only has an effect while StartAsync holds a live cancellation
 * source.
 */
using Norvirex.AppDevKit;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.ADK
{
    /// <summary>
    /// ESBluetooth装置探索
    /// </summary>
    internal class ADKDiscoveryESBluetooth : Common.Base.DisposableBase
    {
        /// <summary>
        /// キャンセルトークン
        /// </summary>
        private CancellationTokenSource _cts;

        /// <summary>
        /// 装置一覧
        /// </summary>
        private List<BluetoothDeviceInfo> _devices = new List<BluetoothDeviceInfo>();

        /// <summary>
        /// 排他制御オブジェクト
        /// </summary>
        private object _lockObj = new object();

        /// <summary>
        /// 探査間隔
        /// </summary>
        private readonly static int WAIT_TIME = 100;

        public ADKDiscoveryESBluetooth() : base()
        {
        }

        /// <summary>
        /// Bluetooth装置探索が必要か
        /// </summary>
        /// <param name="discoveryCondition"></param>
        /// <returns></returns>
        public static bool IsBluetoothDeviceDiscoveryRequested(DiscoverCondition discoveryCondition)
        {
            // Bluetoothは使用しないので、常にfalseを返す
            return false;
        }

        /// <summary>
        /// ESBluetooth装置探索を開始する非同期メソッド
        /// </summary>
        /// <param name="param">探査対象条件</param>
        /// <param name="callback">結果受取Callback</param>
        /// <returns>タスク</returns>
        public async Task StartAsync(DiscoverCondition param, DeviceDiscoverCallback callback)
        {
            // If no IBluetoothDeviceEnumerator is registered, the method returns at once without
            // calling the callback. The finally clears _cts whether the loop ends by cancellation
            // or by an exception, so a later Stop call sees null and does nothing; by then the
            // using block has already disposed the source.
            try
            {
                // 装置一覧クリア
                ClearDevice();

                // 装置探査クラスを登録チェック
                if (Common.DI.RDI.IsRegistered<IBluetoothDeviceEnumerator>())
                {
                    // 装置探査クラスを取得
                    IBluetoothDeviceEnumerator bluetoothEnumerator = Common.DI.RDI.Resolve<IBluetoothDeviceEnumerator>();

                    // キャンセルトークン
                    using (_cts = new CancellationTokenSource())
                    {
                        // 装置探査を開始
                        await Task.Run(() =>
                        {
                            // Cancellation is the loop's only normal exit, so StartAsync does not
                            // complete until Stop is called, unless GetDevices or the callback
                            // throws.
                            while (!_cts.IsCancellationRequested)
                            {
                                // 装置情報を取得
                                List<BluetoothDeviceInfo> devices = bluetoothEnumerator.GetDevices(_cts.Token);
                                // A null result is treated as no devices for this pass, and the
                                // loop waits and polls again.
                                if (devices != null)
                                {
                                    // 装置情報毎にループ
                                    foreach (BluetoothDeviceInfo bluetoothDevice in devices)
                                    {
                                        // 未発見の装置かチェック
                                        if (!IsAlreadyDeviceAdded(bluetoothDevice))
                                        {
                                            // AppDevKitの装置情報を作成
                                            DeviceInfo devInfo = CreateDeviceInfo(bluetoothDevice);

                                            // ESBluetooth装置かチェック
                                            if (VerifyESDevice(devInfo))
                                            {
                                                // 探査結果(装置発見)を通知
                                                callback.DeviceDiscoverCallback(
                                                            new DiscoveryResult()
                                                            {
                                                                State = DiscoveryState.DeviceDiscovery,
                                                            }, devInfo);

                                                // 装置情報を追加
                                                AddDevice(bluetoothDevice);
                                            }
                                        }
                                    }
                                }
                                // Blocks the worker thread for WAIT_TIME (100 ms) between polls.
                                // Cancellation is checked only at the top of the loop, so a Stop
                                // takes effect after the current pass and this delay finish.
                                Task.Delay(WAIT_TIME).Wait();
                            }
                        }).ConfigureAwait(false);
                    }
                }
            }
            finally
            {
                // キャンセルトークン破棄
                _cts = null;
            }
        }

        /// <summary>
        /// ESBluetooth装置探索を停止するメソッド
        /// </summary>
        public void Stop()
        {
            // 装置探査を停止
            if (_cts != null)
            {
                // キャンセルトークン
                _cts.Cancel();
            }
        }

        /// <summary>
        /// 装置情報チェック
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        private bool VerifyESDevice(DeviceInfo deviceInfo)
        {
            return true;
        }

        /// <summary>
        /// 装置情報を追加
        /// </summary>
        /// <param name="device"></param>
        private void AddDevice(BluetoothDeviceInfo device)
        {
            // This runs only after the callback for the same device has returned, so a device is
            // recorded only once it has been reported; if the callback throws, the device is not
            // added.
            lock (_lockObj)
            {
                _devices.Add(device);
            }
        }

        /// <summary>
        /// 装置情報を登録済みかチェック
        /// </summary>
        /// <param name="device"></param>
        /// <returns>true: 登録済み、false：未登録</returns>
        private bool IsAlreadyDeviceAdded(BluetoothDeviceInfo device)
        {
            lock (_lockObj)
            {
                foreach (var tmpDevice in _devices)
                {
                    // Duplicates are found with BluetoothDeviceInfo.Equals in a linear scan, so
                    // each check costs one comparison per device already found, e.g. five
                    // comparisons once five devices are recorded.
                    if (tmpDevice.Equals(device))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 装置情報クリア
        /// </summary>
        private void ClearDevice()
        {
            lock (_lockObj)
            {
                // This runs at the start of every StartAsync, so devices reported in an earlier
                // run are reported again in the next one.
                _devices.Clear();
            }
        }

        /// <summary>
        /// ADK装置情報作成
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private static DeviceInfo CreateDeviceInfo(BluetoothDeviceInfo device)
        {
            // Every device is mapped as an output device that supports only printing. A null
            // serial number or MAC address becomes an empty string, while ModelName is copied as
            // is.
            DeviceInfo deviceInfo = new DeviceInfo()
            {
                ModelName = device.ModelName,
                SerialNumber = device.SerialNumber ?? string.Empty,
                Category = DeviceCategory.Output,
                ConnectionInfo = new DeviceConnectionInfo(),
            };
            deviceInfo.ConnectionInfo.MACAddress = device.MACAddress ?? string.Empty;
            // Tags the connection as ESBluetooth and sets Location to an empty string rather than
            // leaving it unset.
            deviceInfo.ConnectionInfo.Interface = ConnectionType.ESBluetooth;
            deviceInfo.ConnectionInfo.Location = string.Empty;
            deviceInfo.SupportedFunctions = new List<SupportFunction>() { SupportFunction.Print };
            return deviceInfo;
        }
    }
}
