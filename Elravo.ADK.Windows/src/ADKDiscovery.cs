/*
 * Wraps the SDK's device discovery for Windows and turns its results and failures into the Elravo
 * status and result callbacks. DiscoverStart reports InProgress on the caller's thread. A pool
 * task then converts the Elravo condition, starts the SDK discovery through the doADKDiscovery
 * delegate, and arms a timer that rechecks the network every 5 seconds. Results reach the caller
 * through the nested DeviceDiscoverCallbackImpl, which serialises both callbacks and drops
 * everything after the first last status. Stop, errors and cancellation all end in NullfyObject,
 * which clears the cancel flag and disposes the timer and the callback wrapper under lockObj.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using Elravo.ADK.Windows.Connector;
using Elravo.Common.Base;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.Device;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace Elravo.ADK.Windows
{
    /// <summary>
    /// Windows環境でADKのDiscovery機能を呼び出すクラス
    /// </summary>
    public class ADKDiscovery : DisposableBase, IADKDiscovery
    {
        /// <summary>
        /// ADKのDiscovery機能を呼び出す処理デリゲート
        /// </summary>
        /// <param name="condition">探索条件</param>
        /// <param name="callback">デバイス情報が返却されるコールバック</param>
        /// <returns>タスク（処理結果 ＝ true）</returns>
        protected delegate Task<bool> DoADKDiscoveryDelegate(Norvirex.AppDevKit.Discovery.DiscoverCondition condition, DeviceDiscoverCallbackImpl callback);
        /// <summary>
        /// ADKのDiscovery機能を呼び出す処理を示すデリゲート
        /// </summary>
        protected DoADKDiscoveryDelegate doADKDiscovery;
        /// <summary>
        /// ADKのDiscoveryクラス
        /// </summary>
        private Norvirex.AppDevKit.Discovery.Discovery adkDiscovery;
        /// <summary>
        /// デバイス情報が返却されるコールバックのClass
        /// </summary>
        protected DeviceDiscoverCallbackImpl deviceDiscoverCallbackImpl;
        /// <summary>
        /// disposedフラグ
        /// </summary>
        private bool disposed;
        /// <summary>
        /// 機能コード
        /// </summary>
        private FunctionCode functionCode = Elravo.Common.Error.FunctionCode.AdkDiscoveryMethod;
        /// <summary>
        /// メジャーコード
        /// </summary>
        private MajorCode majorCode;
        /// <summary>
        /// CancelRequestオブジェクト
        /// </summary>
        private bool CancelRequest;
        /// <summary>
        /// Periodic network check that the discovery task creates with no initial delay and a 5000
        /// ms period; NullfyObject disposes and clears it, and Dispose disposes it.
        /// </summary>
        private System.Threading.Timer timer;
        /// <summary>
        /// 探索停止メソッドスレッドロックオブジェクト
        /// </summary>
        private object lockObj = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <exception cref="ElravoCoreException"></exception>
        public ADKDiscovery()
        {
            try
            {
                // Binds the start step to DoADKDiscovery; because the field is protected, a
                // derived class can assign a different routine with the same signature.
                doADKDiscovery = DoADKDiscovery;
            }
            catch (Exception e)
            {
                // Any failure leaves the constructor as the exception built by SetExceptionCode.
                throw SetExceptionCode(e);
            }
        }

        /// <summary>
        /// 例外からRodemの規定の例外に変換しcodeを設定する処理
        /// </summary>
        /// <param name="e">発生した例外</param>
        /// <returns>Rodemの規定の例外</returns>
        private Exception SetExceptionCode(Exception e)
        {
            // Wraps e in an ElravoCoreException tagged with AdkDiscoveryMethod, then stamps
            // majorCode and functionCode on it; callers either throw or report the returned
            // object.
            var converted = ElravoCoreException.ConvertToElravoCoreException(e, functionCode);
            converted.SetMajorFunctionCode(majorCode, functionCode);
            return converted;
        }


        /// <summary>
        /// 中断要求を確認する
        /// </summary>
        private void CheckCancel()
        {
            // Reads CancelRequest under lockObj, the same lock NullfyObject holds while resetting
            // the flag.
            lock (lockObj)
            {
                if (CancelRequest)
                {
                    // In DiscoverStart's synchronous part this exception is recognised and
                    // reported without a rethrow; inside the discovery task it is handled like any
                    // other failure.
                    throw new OperationCanceledException();
                }
            }
        }

        /// <summary>
        /// 探索を開始する
        /// </summary>
        /// <param name="param">探索条件</param>
        /// <param name="statusCallback">処理状態とエラー情報を返却するコールバック</param>
        /// <param name="discoverCallback">探索したデバイス情報が返却されるコールバック</param>
        /// <param name="lightMode">軽量モード</param>
        public void DiscoverStart(Elravo.Common.Descriptor.Device.DiscoverCondition param, System.Action<ADKDiscoverStatus> statusCallback, System.Action<ADKDiscoverResult> discoverCallback, bool lightMode = false)
        {
            // Log calls are waited on synchronously, so each entry is written before the method
            // moves on.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called, "", LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(param)).Wait();
            try
            {
                // Each call creates a fresh wrapper around the caller's two callbacks and stores
                // it in the shared field that the discovery task, the timer and Stop all read.
                deviceDiscoverCallbackImpl = new DeviceDiscoverCallbackImpl(statusCallback, discoverCallback);
                // If Stop has set CancelRequest before this point, the start is abandoned here and
                // the catch reports the cancellation.
                CheckCancel();
                // The first status the caller sees is InProgress with a Succeeded code; it is not
                // a last callback, so the wrapper stays open for results.
                deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.InProgress, new ElravoErrorInfo(ElravoCoreErrorCode.Succeeded));
            }
            catch (Exception e)
            {
                var cvtExcep = SetExceptionCode(e);
                // Clears a pending cancel request so that it does not carry over into the next
                // start.
                CancelRequest = false;
                if (e is OperationCanceledException)
                {
                    if (deviceDiscoverCallbackImpl != null)
                    {
                        // Cancellation is reported as a last Error status with no detail string,
                        // and it is neither logged nor rethrown.
                        deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(cvtExcep), true);
                    }
                    NullfyObject();
                    return;
                }
                if (deviceDiscoverCallbackImpl != null)
                {
                    // Other failures get the "Error" detail, which closes the wrapper; they are
                    // then logged as critical and rethrown to the caller.
                    deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(cvtExcep), true, "Error");
                }
                NullfyObject();
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "", LogOutput.TypeCritical, new ElravoErrorInfo(cvtExcep), LogOutput.ObjectContainer(e)).Wait();
                throw cvtExcep;
            }
            // DiscoverStart does not await this task, so the method returns right after
            // InProgress; from here on, failures arrive only through the status callback and the
            // log.
            Task.Run(() =>
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "ADK Discovery Thread Start").Wait();
                try
                {
                    // A new SDK Discovery object is created per start and kept in adkDiscovery,
                    // which Stop and the timer use to stop it.
                    adkDiscovery = new Norvirex.AppDevKit.Discovery.Discovery();
                    Norvirex.AppDevKit.Discovery.DiscoverCondition condition = null;
                    // When Ethernet is requested but no network is up, this throws
                    // NetworkUnavailable before anything is started; a false result, meaning no
                    // Ethernet was requested, does not stop the start.
                    CheckNetworkAccess(param);
                    var converter = new ElravoDiscoverConditionToADKDiscoverCondition(param);
                    condition = converter.GetDiscoverCondition();
                    // With the default delegate, this calls the SDK Start with the wrapper as its
                    // callback and gets back an already completed true task.
                    Task<bool> dd = doADKDiscovery(condition, deviceDiscoverCallbackImpl);
                    // A due time of 0 and a period of 5000 ms mean the first check runs at once
                    // and then repeats every 5 seconds while the timer exists.
                    timer = new System.Threading.Timer((state) =>
                    {
                        try
                        {

                            CheckNetworkAccess(param);
                        }
                        catch (Exception e)
                        {
                            // Acts only while a wrapper is stored; once NullfyObject has cleared
                            // it, a failing check does nothing.
                            if (deviceDiscoverCallbackImpl != null)
                            {
                                var cvtExcep = SetExceptionCode(e);
                                // A lost network is reported as a last Error status, which closes
                                // the wrapper, and then the SDK discovery is stopped.
                                deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(cvtExcep), true, "Error");
                                adkDiscovery.Stop();
                            }
                        }
                        return;
                    }, null, 0, 5000);
                    // A Stop that arrived while the SDK was being started shows up here as
                    // OperationCanceledException and goes to the catch below.
                    CheckCancel();
                    // Blocks this pool task until the delegate's task finishes; with the default
                    // delegate that task is already complete.
                    dd.Wait();
                }
                catch (Exception e)
                {
                    // Any failure in the task is reported as a last Error status. The cancel flag
                    // and objects are then cleared, the SDK discovery is stopped and the error is
                    // logged; nothing is rethrown from the task.
                    var cvtExcep = SetExceptionCode(e);
                    if (deviceDiscoverCallbackImpl != null)
                    {
                        deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(cvtExcep), true, "Error");
                    }
                    CancelRequest = false;
                    NullfyObject();
                    adkDiscovery.Stop();
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "ADK Discovery Thread", LogOutput.TypeCritical, new ElravoErrorInfo(cvtExcep), LogOutput.ObjectContainer(e)).Wait();
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Start, "ADK Discovery Thread End").Wait();
                return;
            });
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Return).Wait();
            return;
        }
        /// <summary>
        /// 探索を開始する処理を呼び出す処理
        /// </summary>
        /// <param name="condition">探索条件</param>
        /// <param name="callback">デバイス情報が返却されるコールバック</param>
        /// <returns>タスク(処理結果=true)</returns>
        protected Task<bool> DoADKDiscovery(Norvirex.AppDevKit.Discovery.DiscoverCondition condition, DeviceDiscoverCallbackImpl callback)
        {
            // The false argument is passed unchanged to the SDK Start; the wrapper implements the
            // SDK callback interface, so its DeviceDiscoverCallback method receives the results.
            adkDiscovery.Start(condition, callback, false);
            return Task.FromResult(true);
        }

        /// <summary>
        /// Returns false without touching the network when the condition's InterfaceList has no
        /// Ethernet entry, and a null list makes Where throw. With Ethernet listed, it returns true
        /// when the OS reports any network available; otherwise it logs and throws an
        /// ElravoCoreException with NetworkUnavailable.
        /// </summary>
        public bool CheckNetworkAccess(Elravo.Common.Descriptor.Device.DiscoverCondition param)
        {
            if (param.InterfaceList.Where(x => x == Elravo.Common.Descriptor.Element.ConnectionType.Ethernet).Count() == 0)
            {
                return false;
            }

            // GetIsNetworkAvailable only says whether any network interface is up, not whether a
            // device can be reached.
            var ifAvailable = NetworkInterface.GetIsNetworkAvailable();
            if (!ifAvailable)
            {
                var e = new ElravoCoreException("DiscoverStart:NetworkUnavailable", ElravoCoreErrorCode.NetworkUnavailable);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e)).Wait();
                throw e;
            }
            return true;
        }
        /// <summary>
        /// 探索を停止する処理
        /// </summary>
        public virtual void Stop()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Called).Wait();
            try
            {
                // The flag is set first so that a discovery task still in its start phase throws
                // at its next CheckCancel.
                CancelRequest = true;
                // The callback and the SDK stop are touched only once a discovery task has created
                // the SDK object.
                if (adkDiscovery != null)
                {
                    // コールバックに中断を返却する
                    if (deviceDiscoverCallbackImpl != null)
                    {
                        // The caller is told of the stop through a last status with state Error,
                        // code Succeeded and this detail text; this closes the wrapper before the
                        // SDK is stopped.
                        deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(ElravoCoreErrorCode.Succeeded), true, "Discovery Stop is Called");
                    }
                    adkDiscovery.Stop();
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Return).Wait();
                return;
            }
            catch (Exception e)
            {
                // Conversion here skips the major code that SetExceptionCode adds. The error is
                // logged, goes to the status callback when a wrapper exists, and is thrown only
                // when none does.
                var converted = ElravoCoreException.ConvertToElravoCoreException(e, functionCode);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "", LogOutput.TypeCritical, new ElravoErrorInfo(converted), LogOutput.ObjectContainer(e)).Wait();
                if (deviceDiscoverCallbackImpl != null)
                {
                    deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(converted), true, "Error");
                }
                else
                {
                    throw converted;
                }
                return;
            }
            finally
            {
                // Runs on success and on failure alike, so after Stop the cancel flag is false and
                // neither the timer nor the wrapper is held.
                CancelRequest = false;
                NullfyObject();
            }
        }

        /// <summary>
        /// 探索を停止するメソッド内で使用するオブジェクトを初期化する
        /// </summary>
        private void NullfyObject()
        {
            // Takes lockObj so that the reset never interleaves with CheckCancel; adkDiscovery is
            // left in place.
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
                    // Disposing a wrapper already closed by a last callback returns at once
                    // through its disposeFlg.
                    deviceDiscoverCallbackImpl.Dispose();
                    deviceDiscoverCallbackImpl = null;
                }
            }
        }
        /// <summary>
        /// IDisposableインターフェースのdisposed実装メソッド
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the wrapper and the timer but leaves both fields set; repeated calls return
            // at once through the disposed flag.
            if (disposed)
            {
                return;
            }
            if (disposing)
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

        public Task<DeviceInfoCapability> UpdateDeviceCapabilityAsync(DeviceInfoCapability deviceInfoCapability)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// デバイス情報が返却されるコールバックを抽象化するClass
        /// </summary>
        public class DeviceDiscoverCallbackImpl : DisposableBase, DeviceDiscoverCallback
        {
            /// <summary>
            /// 処理状態とエラー情報を返却するコールバック
            /// </summary>
            private System.Action<ADKDiscoverStatus> statusCallback;
            /// <summary>
            /// デバイス情報（探索結果）が返却されるコールバック
            /// </summary>
            private System.Action<ADKDiscoverResult> discoverCallback;
            /// <summary>
            /// disposedフラグ
            /// </summary>
            private bool disposeFlg;
            /// <summary>
            /// コールバックを呼び出すかのフラグ
            /// </summary>
            private bool callbackFlg = true;
            /// <summary>
            /// スレッド排他制御用セマフォ
            /// </summary>
            private System.Threading.SemaphoreSlim sem = new System.Threading.SemaphoreSlim(1);

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="statusCallback">処理状態とエラー情報を返却するコールバック</param>
            /// <param name="discoverCallback">デバイス情報が返却されるコールバック</param>
            public DeviceDiscoverCallbackImpl(System.Action<ADKDiscoverStatus> statusCallback, System.Action<ADKDiscoverResult> discoverCallback)
            {
                // Either callback may be null; calling a null one throws inside the call method's
                // try and is reported as a callback error.
                this.statusCallback = statusCallback;
                this.discoverCallback = discoverCallback;
            }

            /// <summary>
            /// ADKの探索結果が返却された時に呼び出されるコールバック
            /// </summary>
            /// <param name="result">処理結果</param>
            /// <param name="device">デバイス情報:正常終了以外の場合はnull</param>
            public virtual void DeviceDiscoverCallback(DiscoveryResult result, Norvirex.AppDevKit.Common.DeviceInfo device)
            {
                try
                {
                    // Maps each SDK discovery state to an Elravo device state; a state missing
                    // from this table makes the indexer throw KeyNotFoundException, which ends in
                    // the catch below.
                    var discoveryStateMap = new Dictionary<DiscoveryState, DeviceState>() {
                        { DiscoveryState.DeviceDiscoveryStateFound, DeviceState.Found },
                        { DiscoveryState.DeviceDiscoveryStateError, DeviceState.Error },
                        { DiscoveryState.DeviceDiscoveryStateLost, DeviceState.Lost },
                        { DiscoveryState.DeviceDiscoveryStateUpdate, DeviceState.Update },
                        { DiscoveryState.DeviceDiscoveryStateWarning, DeviceState.Warning }
                    };
                    // The converter receives device even when it is null; any exception it raises
                    // is handled by the catch below.
                    var converter = new ADKDeviceInfoToElravoDeviceInfoCapability(device);
                    var callbackParam = new ADKDiscoverResult(converter.GetElravoDeviceInfoCapability(), discoveryStateMap[result.State], result.Detail);
                    callDiscoverCallback(callbackParam);
                }
                catch (Exception e)
                {
                    // The error is reported from a separate pool task, so this SDK callback
                    // returns without waiting for the caller's status handler; the report is a
                    // last callback and closes the wrapper.
                    Task.Run(() =>
                    {
                        var converted = ElravoCoreException.ConvertToElravoCoreException(e, Elravo.Common.Error.FunctionCode.AdkDiscoveryMethod);
                        callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(converted), true, "Error");
                    });
                }
                return;
            }

            /// <summary>
            /// 探索した機器の情報を返却するコールバックを呼び出す処理（コールバック）
            /// </summary>
            /// <param name="callbackParam">探索結果</param>
            public void callDiscoverCallback(ADKDiscoverResult callbackParam)
            {
                // Results that arrive after disposal are dropped silently.
                if (disposeFlg)
                {
                    return;
                }
                ElravoCoreException converted = null;
                // The semaphore has a count of 1, so result and status calls run one at a time and
                // the caller's two handlers never overlap.
                sem.Wait();
                // callbackFlg turns false after the first last status, so results that arrive
                // after a stop or an error are discarded.
                if (callbackFlg)
                {
                    try
                    {
                        discoverCallback(callbackParam);
                    }
                    catch (Exception e)
                    {
                        // The exception is wrapped with ErrorOccuredInCallbackFunc and reported
                        // only after the semaphore is released, because callStatusCallback would
                        // otherwise block on that same semaphore.
                        converted = new ElravoCoreException(e, ElravoCoreErrorCode.ErrorOccuredInCallbackFunc, "Error Occuerd in Callback Function");
                    }
                }
                sem.Release();
                if (converted != null)
                {
                    // This report is a last callback, so a single failing result handler ends all
                    // further reporting.
                    callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(converted), true, "Error");
                }
            }

            /// <summary>
            /// 状態を返却するコールバックを呼び出す処理（コールバック）
            /// </summary>
            /// <param name="state">処理状態</param>
            /// <param name="elravoErrorInfo">エラー情報(正常終了以外ではエラー情報を入力)</param>
            /// <param name="lastCallback">最終処理</param>
            /// <param name="detail">詳細</param>
            public void callStatusCallback(BaseFuncState state, ElravoErrorInfo elravoErrorInfo = null, bool lastCallback = false, string detail = null)
            {
                // Status calls after disposal are dropped silently, including the error report of
                // a failed handler.
                if (disposeFlg)
                {
                    return;
                }
                ElravoCoreException converted = null;
                sem.Wait();
                if (callbackFlg)
                {
                    // The status object carries the state, the error info and the detail text as
                    // given; the lastCallback flag itself is not passed on.
                    var callbackParam = new ADKDiscoverStatus(state, elravoErrorInfo, detail);
                    try
                    {
                        statusCallback(callbackParam);
                    }
                    catch (Exception e)
                    {
                        converted = new ElravoCoreException(e, ElravoCoreErrorCode.ErrorOccuredInCallbackFunc, "Error Occuerd in Callback Function");
                    }
                    // The flag turns off even when the handler threw, so at most one last status
                    // reaches the handler, apart from the error report below.
                    if (lastCallback)
                    {
                        this.callbackFlg = false;
                    }
                }
                sem.Release();
                if (converted != null)
                {
                    // Example: a normal status whose handler throws leads here to a last Error
                    // status. If that handler throws as well, its own recursive call finds
                    // callbackFlg false, skips the handler and only disposes, so the recursion
                    // stops at the third call.
                    callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(converted), true, "Error");
                }
                if (lastCallback)
                {
                    // Disposal goes through the override below and sets disposeFlg, after which
                    // both call methods return before touching the semaphore.
                    Dispose();
                }
            }
            /// <summary>
            /// IDisposableインターフェースのdisposed実装メソッド
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposeFlg)
                {
                    return;
                }
                if (disposing)
                {
                    // The semaphore is disposed only when disposing is true, but disposeFlg is set
                    // in either case so that later calls return early.
                    if (sem != null && !disposeFlg)
                    {
                        sem.Dispose();
                        disposeFlg = true;
                    }
                }
                disposeFlg = true;
            }
        }
    }
}
