/*
 * Runs device discovery for a caller that supplies a status action and a result action.
 * DiscoverStart wraps both actions in a DeviceDiscoverCallbackImpl and reports IN_PROGRESS. It
 * then returns while a background task converts the condition and runs either the Bluetooth
 * backend or the resolved ADK wrapper, the latter with a periodic network check. Stop cancels the
 * shared token, sends a final CANCELED status and stops both backends. The callback object, timer
 * and CancelRequest flag are shared by the caller's thread, the background task, the timer and
 * Stop, and NullfyObject clears them under lockObj after each final outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using Elravo.ADK.Connector;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using System.Net.NetworkInformation;
using Task = System.Threading.Tasks.Task;
using DiscoverCondition = Elravo.Common.Descriptor.Device.DiscoverCondition;
namespace Elravo.ADK
{
    public class ADKDiscovery : DisposableBase, IADKDiscovery
    {
        /// <summary>
        /// Backend used when the converted condition asks for Bluetooth discovery; otherwise
        /// adkDiscoveryWrapper runs the discovery.
        /// </summary>
        private ADKDiscoveryESBluetooth _adkDiscoveryES;
        /// <summary>
        /// Replaced by DiscoverStart once Stop has cancelled it, so each new start waits on a
        /// token that only a later Stop cancels.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        private IADKDiscoveryWrapper adkDiscoveryWrapper;
        /// <summary>
        /// Per-start callback adapter, shared with Stop, the timer and NullfyObject; it is null
        /// before the first start and after NullfyObject has run.
        /// </summary>
        protected DeviceDiscoverCallbackImpl deviceDiscoverCallbackImpl;
        private bool disposed;
        protected DoADKDiscoveryDelegate doADKDiscovery;
        private FunctionCode functionCode = ElravoFunctionCode.ADKDiscovery;
        private MajorCode majorCode;
        private object lockObj = new object();
        /// <summary>
        /// Set by Stop and read under lockObj by CheckCancel; Stop's finally block and NullfyObject
        /// put it back to false.
        /// </summary>
        private bool CancelRequest = false;
        /// <summary>
        /// Network re-check timer, created only on the wrapper branch of DiscoverStart.
        /// </summary>
        System.Threading.Timer timer;

        public ADKDiscovery()
        {
            try
            {
                // Any failure while resolving or building the backends is rethrown as a
                // ElravoCoreException carrying this function code.
                adkDiscoveryWrapper = RDI.Resolve<IADKDiscoveryWrapper>();
                _adkDiscoveryES = new ADKDiscoveryESBluetooth();
            }
            catch(Exception e)
            {
                throw SetExceptionCode(e);
            }
        }

        /// <summary>
        /// Converts any exception to an ElravoCoreException tagged with this class's function code
        /// and stamps it with majorCode and functionCode, so every error path reports the same
        /// codes.
        /// </summary>
        private Exception SetExceptionCode(Exception e) {
            ElravoCoreException converted = ElravoCoreException.ConvertToElravoCoreException(e, functionCode);
            converted.SetMajorFunctionCode(majorCode, functionCode);
            return converted;
        }
        /// <summary>
        /// Turns a pending stop request into an OperationCanceledException, which the catch blocks
        /// treat as cancellation rather than error.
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
        /// Starts discovery; status and results are reported through the callbacks.
        /// </summary>
        public void DiscoverStart(DiscoverCondition param, Action<ADKDiscoverStatus> statusCallback, Action<ADKDiscoverResult> discoverCallback, bool lightMode = false)
        {
            // Logging is awaited synchronously here, so DiscoverStart blocks until the entry is
            // written.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FunctionStart, args: LogOutput.ObjectContainer(param)).Wait();
            if (cancellationTokenSource.IsCancellationRequested)
            {
                cancellationTokenSource = new CancellationTokenSource();
            }
            // The token is captured before the background task starts, so that task waits on this
            // start's source even if a later DiscoverStart replaces the field.
            var token = cancellationTokenSource.Token;
            try
            {
                // A fresh adapter replaces any earlier one, so callbacks from a previous start
                // stop reaching its caller through this field.
                deviceDiscoverCallbackImpl = new DeviceDiscoverCallbackImpl(statusCallback, discoverCallback);
                // ADKDiscovery start canceled
                CheckCancel();
                deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.IN_PROGRESS, new ElravoErrorInfo(ElravoCoreErrorCode.AdkDiscoveryStart));
            }
            catch (Exception e)
            {
                var converted = SetExceptionCode(e);
                CancelRequest = false;
                // Cancellation ends with a final CANCELED status and a silent return; any other
                // failure sends a final ERROR, clears state, logs and is rethrown to the caller.
                if (e is OperationCanceledException){
                    deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.CANCELED, new ElravoErrorInfo(converted), lastCallback: true);
                    NullfyObject();
                    return;
                }

                deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.ERROR, new ElravoErrorInfo(converted), true, "Error");
                NullfyObject();

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.UnexpectedError, "", 8, args: LogOutput.ObjectContainer(e), errorInfo: new ElravoErrorInfo(converted)).Wait();

                throw converted;
            }
            // Not awaited: DiscoverStart returns as soon as the task is queued, and every
            // exception inside is caught and reported through the status callback rather than
            // thrown.
            Task.Run(async () =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.AHeadOfTime, "ADK Discovery Thread Start");
                try
                {
                    //ADK Discover
                    Norvirex.AppDevKit.Discovery.DiscoverCondition _param = null;
                    // Network Access Check
                    CheckNetworkAccess(param);
                    // Convert Start parameter
                    var condition = new ElravoDiscoverConditionToADKDiscoverCondition(param);
                    _param = condition.GetDiscoverCondition();

                    //execute bluetooth discovery
                    if (ADKDiscoveryESBluetooth.IsBluetoothDeviceDiscoveryRequested(_param))
                    {
                        // Wait(token) throws OperationCanceledException as soon as Stop cancels
                        // the token, even if the Bluetooth task is still running; a faulted task
                        // surfaces as an AggregateException and takes the ERROR path.
                        _adkDiscoveryES.Start(_param, deviceDiscoverCallbackImpl).Wait(token);
                    }
                    else
                    {
                        // Null here means Stop or NullfyObject ran before this task got this far,
                        // so the wrapper is not started at all.
                        if (deviceDiscoverCallbackImpl is null)
                        {
                            return;
                        }
                        //execute adk discovery
                        var discoveryTask = adkDiscoveryWrapper.Start(_param, deviceDiscoverCallbackImpl, lightMode);
                        // Rechecks the network at once (TimeSpan.Zero) and then every 5000 ms; a
                        // failure sends a final ERROR and stops the wrapper. The timer is disposed
                        // once the wrapper's discovery ends, or by NullfyObject.
                        timer = new System.Threading.Timer(new TimerCallback((state) =>
                        {
                            try{
                                CheckNetworkAccess(param);
                            }catch(Exception e){
                                if(deviceDiscoverCallbackImpl is not null){
                                    var converted = SetExceptionCode(e);
                                    deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.ERROR, new ElravoErrorInfo(converted), true, "Error");
                                    // The ERROR above is a last callback, so it disposes the
                                    // adapter; ERRORs from later timer firings are dropped by that
                                    // adapter until the timer is disposed.
                                    adkDiscoveryWrapper.Stop();
                                }
                            }

                        }), null, TimeSpan.Zero, TimeSpan.FromMilliseconds(5000));
                        // Returns when the wrapper's discovery task ends, for example after Stop
                        // or the timer has stopped the wrapper, and only then disposes the timer
                        // on this path.
                        discoveryTask.Wait(token);
                        timer?.Dispose();
                    }
                }
                catch(Exception e)
                {
                    var converted = SetExceptionCode(e);
                    // Cancellation here usually comes from Stop cancelling the token during the
                    // Wait calls above.
                    if (e is OperationCanceledException)
                    {
                        deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.CANCELED, new ElravoErrorInfo(converted), lastCallback: true);
                        NullfyObject();
                        return;
                    }

                    // The error is not rethrown, because no caller awaits this task; instead the
                    // caller gets a final ERROR, shared state is cleared and both backends are
                    // stopped.
                    deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.ERROR, new ElravoErrorInfo(converted), true, "Error");
                    CancelRequest = false;
                    NullfyObject();
                    adkDiscoveryWrapper.Stop();
                    _adkDiscoveryES.Stop();
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.UnexpectedError, "ADK Discovery Thread", 8, args: LogOutput.ObjectContainer(e), errorInfo: new ElravoErrorInfo(converted)).Wait();
                }
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.AHeadOfTime, "ADK Discovery Thread End").Wait();
            });
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FunctionEnd).Wait();

            return;
        }
        /// <summary>
        /// Checks only when the interface list contains WiFi. For example, a list holding only
        /// other types returns false with no check, while WiFi with no network available logs and
        /// throws AdkDiscoverNetworkNotAvailable. Callers ignore the returned value, so only the
        /// throw has an effect.
        /// </summary>
        private static bool CheckNetworkAccess(DiscoverCondition param){
            var ifs = param.InterfaceList.Where(x => x == ConnectionType.WiFi);
            if (ifs.Count() == 0){
                return false;
            }
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                return true;
            }
            var e = new ElravoCoreException("DiscoverStart:NetworkUnavailable", ElravoCoreErrorCode.AdkDiscoverNetworkNotAvailable);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "", 8, args: LogOutput.ObjectContainer(e)).Wait();
            throw e;
        }
        /// <summary>
        /// Discover Stop
        /// </summary>
        public virtual void Stop()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FunctionStart).Wait();
            try
            {
                // Cancelling the token ends the background task's Wait(token) with
                // OperationCanceledException.
                cancellationTokenSource.Cancel();
                CancelRequest = true;
                if (adkDiscoveryWrapper != null)
                {
                    // The first CANCELED is sent as a last callback and disposes the adapter, so
                    // the second CANCELED below is dropped.
                    deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.CANCELED, new ElravoErrorInfo(ElravoCoreErrorCode.AdkDiscoveryStart), true, "Discovery Stop is Called");
                    adkDiscoveryWrapper.Stop();
                }

                if (_adkDiscoveryES != null){
                    deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.CANCELED, new ElravoErrorInfo(ElravoCoreErrorCode.AdkDiscoveryStart), true, "Discovery Stop is Called");
                    _adkDiscoveryES.Stop();
                }

                LogOutput.GetInstance().WriteAsync(LogOutput.Event.FunctionEnd).Wait();
                return;
            }
            catch (Exception e)
            {
                ElravoCoreException converted = ElravoCoreException.ConvertToElravoCoreException(e, functionCode);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.UnexpectedError, "", 8, args: LogOutput.ObjectContainer(e), errorInfo: new ElravoErrorInfo(converted)).Wait();
                // When an adapter exists, the error goes to it instead of the caller; it is
                // dropped if a last callback has already disposed that adapter.
                if (deviceDiscoverCallbackImpl != null)
                {
                    deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.ERROR, new ElravoErrorInfo(converted), true, "Error");
                }
                else
                {
                    throw converted;
                }
                return;
            }
            finally
            {
                // Runs after the return, the throw or normal completion, so the timer and adapter
                // are released whatever happens.
                CancelRequest = false;
                NullfyObject();
            }
        }
        /// <summary>
        /// Disposes and nulls the timer and adapter under lockObj, so the background task and the
        /// timer later see null and skip their callbacks.
        /// </summary>
        private void NullfyObject()
        {
            lock (lockObj)
            {
                CancelRequest = false;
                if (timer is not null)
                {
                    timer.Dispose();
                    timer = null;
                }
                if (deviceDiscoverCallbackImpl is not null)
                {
                    deviceDiscoverCallbackImpl.Dispose();
                    deviceDiscoverCallbackImpl = null;
                }
            }
        }
        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing after the first.
            if (this.disposed)
            {
                return;
            }
            if (disposing)
            {
                deviceDiscoverCallbackImpl?.Dispose();
                if (timer != null)
                {
                    timer.Dispose();
                }

            }
            this.disposed = true;
        }
        /// <summary>
        /// Converts the capability to the ADK device type, awaits the wrapper's update and converts
        /// the result back; ConfigureAwait(false) lets the continuation run off the caller's
        /// context.
        /// </summary>
        public async Task<DeviceInfoCapability> UpdateDeviceCapabilityAsync(DeviceInfoCapability deviceInfoCapability)
        {
            var elravoDevice = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCapability);
            var adkDevice = elravoDevice.GetDeviceInfo();
            var result = await adkDiscoveryWrapper.UpdateDeviceCapabilityAsync(adkDevice).ConfigureAwait(false);
            var adkDeviceInfoCapability = new ADKDeviceInfoToElravoDeviceInfoCapability(result);
            return adkDeviceInfoCapability.GetElravoDeviceInfoCapability();
        }

        /// <summary>
        /// Adapts the ADK callback interface to the caller's two actions. Deliveries are serialised
        /// by a semaphore, callbackFlg closes delivery after a last status, and disposeFlg drops
        /// every call once Dispose has run.
        /// </summary>
        public class DeviceDiscoverCallbackImpl : DisposableBase, DeviceDiscoverCallback
        {
            private bool disposeFlg = false, callbackFlg = true;
            private Action<ADKDiscoverStatus> statusCallback;
            private Action<ADKDiscoverResult> discoverCallback;
            /// <summary>
            /// One slot, so deliveries from ADK threads, the timer and the background task run one
            /// at a time.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);

            public DeviceDiscoverCallbackImpl(Action<ADKDiscoverStatus> statusCallback, Action<ADKDiscoverResult> discoverCallback)
            {
                this.statusCallback = statusCallback;
                this.discoverCallback = discoverCallback;
            }
            public virtual void DeviceDiscoverCallback(DiscoveryResult result, DeviceInfo device)
            {
                try
                {
                    // Maps ADK states to Elravo states, for example Started to DeviceState.Start;
                    // a state not in the map throws KeyNotFoundException and is reported through
                    // the catch below.
                    Dictionary<DiscoveryState, DeviceState> deviceStateDictionary = new Dictionary<DiscoveryState, DeviceState>()
                    {
                        { DiscoveryState.Added, DeviceState.Added },
                        { DiscoveryState.Changed, DeviceState.Changed },
                        { DiscoveryState.Removed, DeviceState.Removed },
                        { DiscoveryState.Started, DeviceState.Start },
                        { DiscoveryState.Terminate, DeviceState.Terminate },
                    };
                    var elravoDevice = new ADKDeviceInfoToElravoDeviceInfoCapability(device);
                    var deviceInfo = elravoDevice.GetElravoDeviceInfoCapability();
                    var adkDiscoverResult = new ADKDiscoverResult(deviceInfo, deviceStateDictionary[result.State], device.IsSupportIPS, result.Detail);
                    callDiscoverCallback(adkDiscoverResult);
                }
                catch (Exception e)
                {
                    // The error is reported on a pool thread as a last ERROR, so the ADK thread
                    // that called this method does not wait for the status action.
                    Task.Run(() =>
                    {
                        var converted = ElravoCoreException.ConvertToElravoCoreException(e, ElravoFunctionCode.ADKDiscovery);
                        callStatusCallback(BaseFuncState.ERROR, new ElravoErrorInfo(converted), true, "Error");
                    });
                }
            }

            public void callDiscoverCallback(ADKDiscoverResult callbackParam)
            {
                if (disposeFlg) return;
                sem.Wait();
                ElravoCoreException callbackError = null;
                if (callbackFlg)
                {
                    try
                    {
                        // Exceptions from the caller's action are wrapped as AdkCallbackError
                        // rather than propagated into the ADK.
                        discoverCallback(callbackParam);
                    }
                    catch (Exception e)
                    {
                        callbackError = new ElravoCoreException(e, ElravoCoreErrorCode.AdkCallbackError, "Error Occuerd in Callback Function");
                    }
                }
                // The semaphore is released before reporting, because callStatusCallback waits on
                // the same non-reentrant semaphore and would block forever if it were still held.
                sem.Release();
                if (callbackError != null)
                {
                    callStatusCallback(BaseFuncState.ERROR, new ElravoErrorInfo(callbackError), true, "Error");
                }
            }

            public void callStatusCallback(BaseFuncState state, ElravoErrorInfo elravoErrorInfo = null,bool lastCallback = false, string detail = null)
            {
                if (disposeFlg) return;
                sem.Wait();
                ElravoCoreException callbackError = null;
                if (callbackFlg)
                {
                    var status = new ADKDiscoverStatus(state, elravoErrorInfo, detail);
                    try
                    {
                        statusCallback(status);
                    }
                    catch (Exception e)
                    {
                        callbackError = new ElravoCoreException(e, ElravoCoreErrorCode.AdkCallbackError, "Error Occuerd in Callback Function");
                    }
                    // Worked trace: if the action throws on an IN_PROGRESS status, the flag stays
                    // open and the recursive ERROR call delivers with lastCallback true. That call
                    // closes the flag, so if the action throws again, the next recursion delivers
                    // nothing and just disposes.
                    callbackFlg &= !lastCallback;
                }
                sem.Release();
                if (callbackError != null)
                {
                    callStatusCallback(BaseFuncState.ERROR, new ElravoErrorInfo(callbackError), true, "Error");
                }
                // Disposes even when delivery was already closed, so a last callback always blocks
                // further calls.
                if (lastCallback)
                {
                    Dispose();
                }
            }
            /// <summary>
            /// Only sets the flag; the semaphore itself is left as it is.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposeFlg) return;
                disposeFlg = true;
            }
        }
        protected delegate Task<bool> DoADKDiscoveryDelegate(Norvirex.AppDevKit.Discovery.DiscoverCondition condition, DeviceDiscoverCallbackImpl callback);
    }
}
