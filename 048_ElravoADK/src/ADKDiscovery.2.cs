/*
 * Runs device discovery on top of the Norvirex SDK and turns SDK events into the caller's status
 * and result callbacks. DiscoverStart builds a DeviceDiscoverCallbackImpl and reports Start
 * synchronously. It then hands the search to a background task, which converts the condition and
 * runs either the Bluetooth poller or the SDK wrapper; in the wrapper case a timer rechecks
 * network availability every five seconds. Stop and the catch blocks of DiscoverStart share the
 * CancelRequest flag, the timer and the callback object, and end in NullfyObject, which disposes
 * them under lockObj. BluetoothDeviceInfo supplies the value equality that the Bluetooth poller
 * uses to skip devices it has already reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.ADK.Connector;
using Norvirex.AppDevKit.Discovery;
using Elravo.Common.Descriptor.Element;
using DiscoverCondition = Elravo.Common.Descriptor.Device.DiscoverCondition;

namespace Elravo.ADK
{
    /// <summary>
    /// Discovery機能
    /// </summary>
    public class ADKDiscovery : DisposableBase, IADKDiscovery
    {
        #region 変数・定数

        /// <summary>
        /// Poller used when the converted condition asks for Bluetooth discovery; created in the
        /// constructor and stopped both by Stop and by the background error path.
        /// </summary>
        private ADKDiscoveryESBluetooth _adkDiscoveryES;
        /// <summary>
        /// SDK discovery wrapper resolved from RDI; in the non-Bluetooth branch the background task
        /// blocks on the task its Start returns.
        /// </summary>
        private IADKDiscoveryWrapper adkDiscoveryWrapper;
        /// <summary>
        /// Replaced on every DiscoverStart and set to null by NullfyObject, so each use is
        /// null-checked; the timer callback, Stop and the background task may read it from
        /// different threads.
        /// </summary>
        protected DeviceDiscoverCallbackImpl deviceDiscoverCallbackImpl;
        private bool disposed;
        protected DoADKDiscoveryDelegate doADKDiscovery;
        private FunctionCode functionCode = FunctionCode.Discovery;
        private object lockObj = new object();
        private MajorCode majorCode;

        /// <summary>
        /// Set by Stop and read by CheckCancel; DiscoverStart's catch, the background catch, Stop's
        /// finally and NullfyObject all reset it, so a request only affects a CheckCancel that runs
        /// before the next reset.
        /// </summary>
        private bool CancelRequest;
        /// <summary>
        /// Periodic network check created only in the wrapper branch; disposed after the search
        /// task ends, or by NullfyObject or Dispose.
        /// </summary>
        private Timer timer;

        #endregion 変数・定数

        #region デリゲート

        /// <summary>
        /// デリゲート定義
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        /// <returns>bool</returns>
        protected delegate Task<bool> DoADKDiscoveryDelegate(
            Norvirex.AppDevKit.Discovery.DiscoverCondition condition,
            DeviceDiscoverCallbackImpl callback);

        #endregion デリゲート

        /// <summary>
        /// Resolves the SDK wrapper through RDI; any failure is rethrown as a ElravoCoreException
        /// tagged with the Discovery function code.
        /// </summary>
        public ADKDiscovery()
        {
            try
            {
                adkDiscoveryWrapper = RDI.Resolve<IADKDiscoveryWrapper>();
                this._adkDiscoveryES = new ADKDiscoveryESBluetooth();
            }
            catch (Exception e)
            {
                throw SetExceptionCode(e);
            }
        }

        /// <summary>
        /// Wraps any exception as a ElravoCoreException carrying majorCode and functionCode, so
        /// callers always receive one exception type.
        /// </summary>
        private Exception SetExceptionCode(Exception e)
        {
            var exception = ElravoCoreException.ConvertToElravoCoreException(e, functionCode);
            exception.SetMajorFunctionCode(majorCode, functionCode);
            return exception;
        }

        /// <summary>
        /// In the synchronous part of DiscoverStart the exception this throws becomes a Cancel
        /// status; inside the background task the catch reports it as Error instead.
        /// </summary>
        private void CheckCancel()
        {
            lock (lockObj)
            {
                if (CancelRequest)
                {
                    throw new OperationCanceledException();
                }
            }
        }

        /// <summary>
        /// Discover開始
        /// </summary>
        /// <param name="param">Discover条件</param>
        /// <param name="statusCallback">状態コールバック</param>
        /// <param name="discoverCallback">Discoverコールバック</param>
        public void DiscoverStart(DiscoverCondition param,
                                  Action<ADKDiscoverStatus> statusCallback,
                                  Action<ADKDiscoverResult> discoverCallback)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.StartMethod, $"", 1, null, LogOutput.ObjectContainer(param)).Wait();

            // The try covers only the synchronous setup; once Start has been reported, later
            // failures reach the caller through the status callback rather than as exceptions.
            try
            {
                // イベント
                deviceDiscoverCallbackImpl = new DeviceDiscoverCallbackImpl(statusCallback, discoverCallback);
                // キャンセッルチェック
                CheckCancel();
                // 非同期でしかADKのAPIが使えないための対処
                deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Start, new ElravoErrorInfo(ElravoCoreErrorCode.PG_001));
            }
            catch (Exception e)
            {
                // 例外解析
                var exception = SetExceptionCode(e);
                // Reset before reporting so that a later DiscoverStart does not see a stale
                // cancellation request.
                CancelRequest = false;
                // 中断
                if (e is OperationCanceledException)
                {
                    // Cancel goes out as the last callback, which clears callbackFlg so nothing
                    // else from this callback object reaches statusCallback.
                    if (deviceDiscoverCallbackImpl != null)
                    {
                        deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Cancel,
                                new ElravoErrorInfo(exception), true);
                    }
                    // デリゲートの解放
                    NullfyObject();
                    // A cancellation before the task is launched returns without throwing; any
                    // other exception is reported as Error, logged and rethrown.
                    return;
                }
                // コールバック有
                if (deviceDiscoverCallbackImpl != null)
                {
                    // 状態通知
                    deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(exception),
                            true, "Error");
                }
                // デリゲートの解放
                NullfyObject();
                // ログ出力
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, $"", 8, new ElravoErrorInfo(exception),
                        LogOutput.ObjectContainer(e)).Wait();
                // The caller receives the wrapped ElravoCoreException, not the original exception.
                throw exception;
            }
            finally
            {
            }

            // Fire-and-forget: DiscoverStart returns as soon as the task is queued, and all
            // results and errors from here on arrive only through the callbacks.
            Task.Run(async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, $"ADK Discovery Thread Start", 1);

                try
                {
                    // チェックNWアクセス
                    CheckNetworkAccess(param);
                    // Start
                    var condition = new ElravoDiscoverConditionToADKDiscoverCondition(param).GetDiscoverCondition();
                    // IsBluetoothDeviceDiscoveryRequested as shown returns false for every
                    // condition, so the wrapper branch below is the one executed.
                    if (ADKDiscoveryESBluetooth.IsBluetoothDeviceDiscoveryRequested(condition))
                    {
                        // The poller's loop runs until Stop cancels its token, so the Wait below
                        // blocks this background task until then.
                        var discoveryTask = _adkDiscoveryES.Start(condition, deviceDiscoverCallbackImpl);
                        // Cancel確認
                        CheckCancel();
                        discoveryTask.Wait();
                    }
                    else
                    {
                        var discoveryTask = adkDiscoveryWrapper.Start(condition, deviceDiscoverCallbackImpl);
                        // 定期的に呼び出す
                        timer = new Timer(state =>
                        {
                            // Runs on a thread-pool thread immediately (due time 0) and then every
                            // 5 * 1000 = 5000 ms until the timer is disposed.
                            try
                            {
                                // NWアクセスチェック
                                CheckNetworkAccess(param);
                            }
                            catch (Exception e)
                            {
                                // A failed check sends Error as the last callback and stops the
                                // wrapper; unlike the other error paths, it does not dispose the
                                // callback object here.
                                if (deviceDiscoverCallbackImpl != null)
                                {
                                    var exception = SetExceptionCode(e);
                                    deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(exception),
                                            true, "Error");
                                    adkDiscoveryWrapper.Stop();
                                }
                            }
                        }, null, 0, 5 * 1000);
                        // Cancel確認
                        CheckCancel();
                        // Blocks until the SDK search task completes; the timer keeps polling
                        // meanwhile and is disposed once it has.
                        discoveryTask.Wait();
                        timer?.Dispose();
                    }
                }
                catch (Exception e)
                {
                    // 例外解析
                    var exception = SetExceptionCode(e);
                    // 状態通知
                    if (deviceDiscoverCallbackImpl != null)
                    {
                        // Every failure in the background, including the
                        // OperationCanceledException from CheckCancel, is reported as Error with
                        // lastCallback true.
                        deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(exception),
                                true, "Error");
                    }

                    CancelRequest = false;
                    NullfyObject();
                    // Both searches are stopped whichever branch actually ran.
                    adkDiscoveryWrapper.Stop();
                    _adkDiscoveryES.Stop();
                    // ログ出力
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, $"ADK Discovery Thread", 8, new ElravoErrorInfo(exception),
                            LogOutput.ObjectContainer(e)).Wait();
                }
                // Reached both on success and after a handled failure; the success path does not
                // dispose the callback object here.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, $"ADK Discovery Thread End", 1).Wait();
            });
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.EndMethod).Wait();
        }

        /// <summary>
        /// Checks the OS network state only when InterfaceList contains ConnectionType.NONE. For
        /// example, a list holding only BLUETOOTH returns false without any check, while a list
        /// with NONE and no available network logs and throws PG_007. Callers here discard the
        /// result and rely on the exception.
        /// </summary>
        private static bool CheckNetworkAccess(DiscoverCondition param)
        {
            // NWを使わないIFは関係無し
            if (param.InterfaceList.Where(x => x == ConnectionType.NONE).Count() == 0)
            {
                return false;
            }
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                return true;
            }
            var exception = new ElravoCoreException("DiscoverStart:NetworkUnavailable", ElravoCoreErrorCode.PG_007);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, $"", 8, null, LogOutput.ObjectContainer(exception)).Wait();
            throw exception;
        }

        /// <summary>
        /// Discover停止
        /// </summary>
        public virtual void Stop()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.StartMethod).Wait();

            try
            {
                // Set first so that a CheckCancel running in DiscoverStart or in the background
                // task can throw; the finally block resets it.
                CancelRequest = true;
                if (adkDiscoveryWrapper != null)
                {
                    if (deviceDiscoverCallbackImpl != null)
                    {
                        // This Cancel is a last callback and clears callbackFlg, so the second
                        // Cancel below for the Bluetooth poller does not reach the caller again.
                        deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Cancel, new ElravoErrorInfo(ElravoCoreErrorCode.PG_001),
                                true, "Discovery Stop is Called");
                    }
                    adkDiscoveryWrapper.Stop();
                }
                if (_adkDiscoveryES != null)
                {
                    if (deviceDiscoverCallbackImpl != null)
                    {
                        deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Cancel, new ElravoErrorInfo(ElravoCoreErrorCode.PG_001),
                                true, "Discovery Stop is Called");
                    }
                    _adkDiscoveryES.Stop();
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.EndMethod).Wait();
            }
            catch (Exception e)
            {
                // 例外解析
                var exception = ElravoCoreException.ConvertToElravoCoreException(e, functionCode);
                // Errors while stopping go to the status callback when a callback object exists,
                // and are thrown only when there is none to report to.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, $"", 8, new ElravoErrorInfo(exception),
                        LogOutput.ObjectContainer(e)).Wait();
                if (deviceDiscoverCallbackImpl != null)
                {
                    // 状態通知
                    deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(exception), true,
                            "Error");
                }
                else
                {
                    throw exception;
                }
            }
            finally
            {
                // The finally always resets the flag and disposes the callback object, so the next
                // DiscoverStart starts from fresh state.
                CancelRequest = false;
                NullfyObject();
            }
        }

        /// <summary>
        /// Both fields are null-checked and then nulled, so a repeated call finds nothing left to
        /// dispose.
        /// </summary>
        private void NullfyObject()
        {
            lock (lockObj)
            {
                CancelRequest = false;
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
                if (deviceDiscoverCallbackImpl != null)
                {
                    deviceDiscoverCallbackImpl.Dispose();
                    deviceDiscoverCallbackImpl = null;
                }
            }
        }

        /// <summary>
        /// Guarded by disposed, so repeat calls return at once; releases the timer and the callback
        /// object but does not stop the wrapper or the poller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed == true)
            {
                return;
            }

            if (disposing == true)
            {
                if (deviceDiscoverCallbackImpl != null)
                {
                    deviceDiscoverCallbackImpl.Dispose();
                }
                if (timer != null)
                {
                    timer.Dispose();
                }
            }
            disposed = true;
        }

        /// <summary>
        /// DeviceDiscoverCallbackImpl
        /// </summary>
        public class DeviceDiscoverCallbackImpl : DisposableBase, DeviceDiscoverCallback
        {
            #region 変数・定数

            // 状態を通知するコールバック変数
            private Action<ADKDiscoverStatus> statusCallback;

            // Discoverの結果を通知するコールバック変数
            private Action<ADKDiscoverResult> discoverCallback;

            // リソース解放フラグ
            private bool disposeFlg;

            // callbackフラグ
            private bool callbackFlg = true;

            // ロックオブジェクト
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            #endregion 変数・定数

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="statusCallback">状態を通知するコールバック</param>
            /// <param name="discoverCallback">Discoverの結果を通知するコールバック</param>
            public DeviceDiscoverCallbackImpl(Action<ADKDiscoverStatus> statusCallback,
                Action<ADKDiscoverResult> discoverCallback)
            {
                this.statusCallback = statusCallback;
                this.discoverCallback = discoverCallback;
            }

            /// <summary>
            /// ADKからコールバックされた場合、実行されるメソッド
            /// </summary>
            /// <param name="result">検知結果</param>
            /// <param name="device">検知した機器</param>
            public virtual void DeviceDiscoverCallback(DiscoveryResult result, Norvirex.AppDevKit.Common.DeviceInfo device)
            {
                // Maps the SDK state through the dictionary; a state outside the five keys throws
                // KeyNotFoundException, which the catch turns into a final Error status.
                try
                {
                    Dictionary<DiscoveryState, DeviceState> stateChange = new Dictionary<DiscoveryState, DeviceState>()
                    {
                        { DiscoveryState.ON, DeviceState.ON },
                        { DiscoveryState.OFF, DeviceState.OFF },
                        { DiscoveryState.CHANGE_INFO, DeviceState.CHANGE_INFO },
                        { DiscoveryState.VERIFYING,DeviceState.VERIFYING},
                        { DiscoveryState.INITIALIZING,DeviceState.INITIALIZING},
                    };

                    var deviceInfo = new ADKDeviceInfoToElravoDeviceInfoCapability(device);
                    // The result carries the Elravo capability info, the mapped state and the
                    // SDK's Detail as given.
                    var risult = new ADKDiscoverResult(deviceInfo.GetElravoDeviceInfoCapability(), stateChange[result.State], result.Detail);
                    callDiscoverCallback(risult);
                }
                catch (Exception e)
                {
                    // The error status is sent from a separate task, so this SDK callback returns
                    // without waiting on the semaphore.
                    Task.Run(() =>
                    {
                        var exception = ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.Discovery);
                        // Callbackの呼び出しが出来なくなる問題対応　状態通知API
                        callStatusCallback(BaseFuncState.Error,
                                new ElravoErrorInfo(exception), true, "Error");
                    });
                }
            }

            /// <summary>
            /// Discoverの結果を通知するコールバッククラスを呼ぶ関数
            /// </summary>
            /// <param name="callbackParam">検知結果</param>
            public void callDiscoverCallback(ADKDiscoverResult callbackParam)
            {
                // Returns at once after this object's Dispose has run, since the semaphore has
                // been disposed by then.
                if (disposeFlg == true)
                {
                    return;
                }
                // セマフォ
                sem.Wait();

                // The error is held until after sem.Release, because callStatusCallback waits on
                // the same SemaphoreSlim(1), which is not reentrant and would block forever if
                // entered while held.
                ElravoCoreException callbackException = null;
                // callbackFlg is cleared by a last status callback, so results arriving after
                // Error or Cancel are dropped.
                if (callbackFlg == true)
                {
                    try
                    {
                        // 結果通知
                        discoverCallback.Invoke(callbackParam);
                    }
                    catch (Exception e)
                    {
                        callbackException = new ElravoCoreException(e, ElravoCoreErrorCode.UNKNOW,
                                "Error Occuerd in Callback Function");
                    }
                }
                sem.Release();
                if (callbackException != null)
                {
                    // 後続処理をせず終了する
                    callStatusCallback(BaseFuncState.Error,
                            new ElravoErrorInfo(callbackException), true, "Error");
                }
            }

            /// <summary>
            /// 状態通知するコールバッククラスを呼ぶ関数
            /// </summary>
            /// <param name="state">状態</param>
            /// <param name="elravoErrorInfo">エラー(RODEMが定義した形式</param>
            /// <param name="lastCallback">最後のコールバックか</param>
            /// <param name="detail">詳細</param>
            public void callStatusCallback(BaseFuncState state, ElravoErrorInfo elravoErrorInfo = null,
                    bool lastCallback = false, string detail = null)
            {
                if (disposeFlg == true)
                {
                    return;
                }
                // セマフォ
                sem.Wait();

                ElravoCoreException callbackException = null;
                if (callbackFlg == true)
                {
                    // 渡された引数をもとにADKDiscoverStatusクラスを生成
                    ADKDiscoverStatus callbackParam = new ADKDiscoverStatus(state, elravoErrorInfo, detail);

                    // If statusCallback throws, the recursive call below reports Error as the last
                    // callback. For example, a failing non-final Start leaves callbackFlg true, so
                    // the Error status is invoked once more; if that also throws, the flag is now
                    // false, and the next recursion only disposes.
                    try
                    {
                        // Discoverの状態を通知
                        statusCallback.Invoke(callbackParam);
                    }
                    catch (Exception e)
                    {
                        callbackException = new ElravoCoreException(e, ElravoCoreErrorCode.UNKNOW,
                                "Error Occuerd in Callback Function");
                    }
                    // ラストコールバックはコールバックフラグを落とす
                    callbackFlg &= !lastCallback;
                }
                sem.Release();
                if (callbackException != null)
                {
                    // 後続処理をせず終了する
                    callStatusCallback(BaseFuncState.Error,
                            new ElravoErrorInfo(callbackException), true, "Error");
                }
                // ラストコールバックはリソース解放
                if (lastCallback)
                {
                    // A last callback ends this object's life through the base Dispose, so later
                    // calls stop at the disposeFlg check.
                    base.Dispose();
                }
            }

            /// <summary>
            /// Disposes the semaphore at most once and marks the object disposed even when
            /// disposing is false.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // 解放されていたらスキップ
                if (disposeFlg == true)
                {
                    return;
                }

                if (disposing == true && sem != null && disposeFlg == false)
                {
                    // リソース解放
                    sem.Dispose();
                    disposeFlg = true;
                }

                disposeFlg = true;
            }
        }
    }

    /// <summary>
    /// Two instances are equal when model name, MAC address and serial number all match; the
    /// Bluetooth poller relies on this to avoid reporting a device twice.
    /// </summary>
    public class BluetoothDeviceInfo
    {
        public string ModelName { get; set; }

        public string MACAddress { get; set; }

        public string SerialNumber { get; set; }

        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (!(obj is BluetoothDeviceInfo))
            {
                return false;
            }

            var bluetoothDeviceInfo = (BluetoothDeviceInfo)obj;
            // The static String.Equals accepts nulls, so two null values for a property compare as
            // equal.
            if (!String.Equals(MACAddress, bluetoothDeviceInfo.MACAddress)
                    || !String.Equals(ModelName, bluetoothDeviceInfo.ModelName)
                    || !String.Equals(SerialNumber, bluetoothDeviceInfo.SerialNumber))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // All three properties must be non-null here. XOR ignores which property holds which
            // value: model "A" with MAC "B" hashes the same as model "B" with MAC "A", although
            // Equals tells them apart.
            int modelNameHashCode = ModelName.GetHashCode();
            int macAddressHashCode = MACAddress.GetHashCode();
            int serialNumberHashCode = SerialNumber.GetHashCode();

            int hashCode = modelNameHashCode ^ macAddressHashCode ^ serialNumberHashCode;
            return hashCode;
        }
    }

    public class BluetoothDeviceEnumerator : IBluetoothDeviceEnumerator
    {
        /// <summary>
        /// The null return is treated by the Bluetooth poller as no devices for that round.
        /// </summary>
        public List<BluetoothDeviceInfo> GetDevices(CancellationToken cancelToken)
        {
            // MacOSでは、ESと接続できないので、実装しない
            return null;
        }
    }
}
