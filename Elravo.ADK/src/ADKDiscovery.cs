/*
 * Runs device discovery on a background task and passes the results and status to delegates
 * supplied by the caller, through the nested callback adapter. The task uses the Bluetooth back
 * end when the converted condition asks for Bluetooth devices, and the wrapper back end otherwise.
 * DiscoverStart checks for cancellation and reports InProgress on the calling thread, then starts
 * the task and returns without waiting for it. A failure on the task is reported as a Cancel or
 * Error status and is not thrown. Stop cancels the shared token source, stops both back ends and
 * clears per-run state through NullfyObject, which the error and cancel paths also call.
 * NullfyObject, CheckCancel, the replacement of the token source and the clearing of the timer all
 * take the same lock object.
 */
namespace Elravo.ADK
{
    using System;
    using System.Net.NetworkInformation;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using Norvirex.AppDevKit.Discovery;

    using Microsoft.VisualStudio.Threading;

    using Elravo.Common.Base;
    using Elravo.Common.Descriptor.Device;
    using Elravo.Common.Descriptor.Element;
    using Elravo.Common.DI;
    using Elravo.Common.Error;
    using Elravo.Common.Log;
    using Elravo.Functions.ADK;
    using Elravo.Functions.BaseFunc;

    using Elravo.ADK.Connector;
    using System.Collections.Generic;

    /// <summary>
    /// The discovery for app dev kit
    /// </summary>
    public class ADKDiscovery : DisposableBase, IADKDiscovery
    {
        /// <summary>The cancel source</summary>
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// FunctionCode
        /// </summary>
        private FunctionCode functionCode = FunctionCode.ADK;

        /// <summary>The discovery wrapper.</summary>
        private IADKDiscoveryWrapper adkDiscoveryWrapper;

        /// <summary>
        /// The Bluetooth back end, created in the constructor. DiscoverStart uses it instead of the
        /// wrapper when the converted condition asks for Bluetooth discovery.
        /// </summary>
        private ADKDiscoveryESBluetooth _adkDiscoveryES;

        /// <summary>The device discover callback Implement object</summary>
        protected DeviceDiscoverCallbackImpl deviceDiscoverCallbackImpl;

        /// <summary>
        /// Makes Dispose do its work only once.
        /// </summary>
        private bool disposed = false;
        protected DoADKDiscoveryDelegate doADKDiscovery;
        /// <summary>
        /// Passed to SetMajorFunctionCode on every exception that SetExceptionCode converts.
        /// </summary>
        private MajorCode majorCode;

        /// <summary>Stop Request Member Variable.</summary>
        private bool CancelRequest = false;

        /// <summary>Timer that checks if the network is still available</summary>
        private Timer timer;

        /// <summary>Lock Object.</summary>
        private object lockObj = new object();

        /// <summary>
        /// Initializes a new instance of the ADKDiscovery class
        /// </summary>
        public ADKDiscovery()
        {
            try
            {
                // Resolves the wrapper from the RDI container. Every later discovery, Stop and
                // UpdateDeviceCapabilityAsync call goes through this instance.
                this.adkDiscoveryWrapper = RDI.Resolve<IADKDiscoveryWrapper>();
                this._adkDiscoveryES = new ADKDiscoveryESBluetooth();
            }
            catch (Exception e)
            {
                // Resolution or construction failures come out as a ElravoCoreException with the
                // discovery function code.
                throw this.SetExceptionCode(e);
            }
        }

        /// <summary>Exception covert function</summary>
        private Exception SetExceptionCode(Exception e)
        {
            // Wraps any exception with the ADK function code and empty major and minor codes, then
            // stamps majorCode onto it.
            ElravoCoreException convertedException = ElravoCoreException.ConvertToElravoCoreException(e,
                this.functionCode, MajorCode.Nothing, MinorCode.Nothing);
            convertedException.SetMajorFunctionCode(this.majorCode, this.functionCode);

            // Returns the converted exception without throwing it. Each caller decides whether to
            // throw it or to report it through a status callback.
            return convertedException;
        }

        /// <summary>Check cancel function</summary>
        private void CheckCancel()
        {
            // The lock pairs with NullfyObject, which resets the flag under the same lock. The
            // OperationCanceledException thrown here reaches DiscoverStart's catch and becomes a
            // Cancel status.
            lock (this.lockObj)
            {
                if (this.CancelRequest)
                {
                    throw new OperationCanceledException();
                }
            }
        }

        /// <inheritdoc/>
        public void DiscoverStart(Elravo.Common.Descriptor.Device.DiscoverCondition param, Action<ADKDiscoverStatus> statusCallback
            , Action<ADKDiscoverResult> discoverCallback, bool lightMode = false)
        {
            // Log
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter, string.Empty
                                               , LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(param)
                                               , string.Empty, string.Empty, string.Empty
                                               , LogOutput.GetMemberName());

            // Each call builds a fresh adapter. A previous run's last callback has already
            // switched its adapter off, so that adapter would deliver nothing for this run.
            try
            {
                this.deviceDiscoverCallbackImpl =
                    new DeviceDiscoverCallbackImpl(statusCallback, discoverCallback); // Callback implement instance.

                // Cancel check
                this.CheckCancel();
                // Not marked as last, so later results and status calls for this run are still
                // forwarded.
                this.deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.InProgress, new ElravoErrorInfo(ElravoCoreErrorCode.Success.SetFunctionCode(this.functionCode)));
            }
            catch (Exception e)
            {
                var exception = this.SetExceptionCode(e);
                // Resets the cancel flag so that the next DiscoverStart is not cancelled straight
                // away by a Stop that came before this one.
                this.CancelRequest = false;

                // kind of callback method catch
                if (e is OperationCanceledException)
                {
                    // Cancellation ends the call quietly: a last Cancel status goes out, the
                    // per-run state is cleared, and nothing is thrown.
                    this.deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.Cancel, new ElravoErrorInfo(exception), true);
                    this.NullfyObject();
                    return;
                }

                // Any other failure is reported as a last Error status and also thrown to the
                // caller after logging. The delegate therefore sees the error before the caller's
                // catch runs.
                this.deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(exception), true, "Error");
                this.NullfyObject();

                // Log
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Catch, string.Empty, (int)LogLevelController.Level.Error, new ElravoErrorInfo(exception), LogOutput.ObjectContainer(e), string.Empty, string.Empty, string.Empty, LogOutput.GetMemberName());

                // The thrown exception is the converted ElravoCoreException, not the original one.
                throw exception;
            }

            // Stop leaves the token source cancelled. For example, after a Stop,
            // IsCancellationRequested is true here, so the run gets a new source. A source that
            // was never cancelled is reused.
            lock (this.lockObj)
            {
                if (this.cancellationTokenSource.IsCancellationRequested)
                {
                    this.cancellationTokenSource = new CancellationTokenSource();
                }
            }

            // The token is read once, so this run keeps watching this source even if the field is
            // replaced later.
            var cancellationToken = this.cancellationTokenSource.Token;

            // Discover Start Thread.
            var startTask = Task.Run(
                async () =>
                {
                    // Exceptions on the background task are turned into status callbacks. Nothing
                    // waits on the task, so nothing would see them any other way.
                    try
                    {
                        // Log
                        LogOutput.GetInstance().Write(LogOutput.Event.Start, "ADK Discovery Thread Start");

                        // Before the back end starts, CheckNetworkAccess is called only for its
                        // exception. When LAN is requested and no network is up, it throws, and
                        // the catch below reports Error.
                        Norvirex.AppDevKit.Discovery.DiscoverCondition condition = null;

                        // CheckNetwork.
                        CheckNetworkAccess(param);

                        // ElravoDiscoverConditionToADKDiscoverCondition Converter
                        condition = new ElravoDiscoverConditionToADKDiscoverCondition(param).GetDiscoverCondition();

                        // WithCancellation ends the await with OperationCanceledException when
                        // Stop cancels the token, which leads to the Cancel branch below. This
                        // path has no periodic network check.
                        if (ADKDiscoveryESBluetooth.IsBluetoothDeviceDiscoveryRequested(condition))
                        {
                            // ADK Discover Start Bluetooth ES. ******************
                             await this._adkDiscoveryES.StartAsync(condition, this.deviceDiscoverCallbackImpl)
                                .WithCancellation(cancellationToken)
                                .ConfigureAwait(false);
                        }
                        else if (this.deviceDiscoverCallbackImpl != null)
                        {
                            // ADK Discover Start. ******************
                            Task startTaskCustom = this.adkDiscoveryWrapper.StartAsync(condition
                                                                               , this.deviceDiscoverCallbackImpl, lightMode);

                            // Check the network access periodically while discovering
                            Timer discoveryTimer = this.timer = new Timer(state =>
                            {
                                // The timer fires at once (due time 0) and then every 5000 ms. If
                                // the network disappears while discovery runs, the run is reported
                                // as a last Error and the wrapper is stopped.
                                try
                                {
                                    CheckNetworkAccess(param);
                                }
                                catch (Exception e)
                                {
                                    // NullfyObject on another thread may already have cleared the
                                    // adapter. In that case the check stays silent and the wrapper
                                    // is not stopped from here.
                                    if (this.deviceDiscoverCallbackImpl != null)
                                    {
                                        var exception = this.SetExceptionCode(e);

                                        this.deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(exception), true, "Error");
                                        this.adkDiscoveryWrapper.Stop();
                                    }
                                }
                            }, null, 0, 5000);

                            // The finally block disposes the timer however the await ends:
                            // success, cancellation or a back-end exception.
                            try
                            {
                                await startTaskCustom
                                    .WithCancellation(cancellationToken)
                                    .ConfigureAwait(false);
                            }
                            finally
                            {
                                // Takes the same lock as NullfyObject, so the two never dispose
                                // and clear the timer field at the same moment.
                                lock (this.lockObj)
                                {
                                    discoveryTimer.Dispose();
                                    // The field is cleared only if it still holds this run's
                                    // timer, so a timer stored by a newer run is not dropped.
                                    if (this.timer == discoveryTimer)
                                    {
                                        this.timer = null;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        var exception = this.SetExceptionCode(e);

                        // On cancellation, Stop has already stopped the back ends, so only a last
                        // Cancel status is sent and the state cleared.
                        if (e is OperationCanceledException)
                        {
                            this.deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.Cancel, new ElravoErrorInfo(exception), true);
                            this.NullfyObject();
                        }
                        else
                        {
                            // Any other failure stops both back ends after a last Error status,
                            // whichever of the two was in use.
                            this.deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(exception), true, "Error");
                            this.CancelRequest = false;
                            this.NullfyObject();
                            this.adkDiscoveryWrapper.Stop();
                            this._adkDiscoveryES.Stop();

                            // Log
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Catch, "ADK Discovery Thread", (int)LogLevelController.Level.Error, new ElravoErrorInfo(exception), LogOutput.ObjectContainer(e), string.Empty, string.Empty, string.Empty, LogOutput.GetMemberName());
                        }
                    }

                    // Log
                    LogOutput.GetInstance().Write(LogOutput.Event.End, "ADK Discovery Thread End");
                });

            // Log
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finish, string.Empty, LogOutput.TypeMethodTrace, null, null
                                               , string.Empty, string.Empty, string.Empty
                                               , LogOutput.GetMemberName());

            return;
        }

        /// <summary>
        /// Returns false without checking anything when IF_LAN is not in InterfaceList. For
        /// example, a Bluetooth-only list gives false. A null InterfaceList makes Where throw
        /// ArgumentNullException.
        /// </summary>
        private static bool CheckNetworkAccess(Elravo.Common.Descriptor.Device.DiscoverCondition param)
        {
            if (param.InterfaceList.Where(x => x == ConnectionType.IF_LAN).Count() == 0)
            {
                return false;
            }

            // GetIsNetworkAvailable is true when any interface other than loopback or tunnel is
            // up. That is enough to return true.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                return true;
            }

            // No network while LAN is requested becomes a TransportFail error with the ADK
            // function code, which is logged and thrown.
            var exception = new ElravoCoreException("DiscoverStart:NetworkUnavailable", ElravoCoreErrorCode.TransportFail.SetFunctionCode(FunctionCode.ADK));
            
            // Log
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Abend, string.Empty, (int)LogLevelController.Level.Error, null, LogOutput.ObjectContainer(exception), string.Empty, string.Empty, string.Empty, LogOutput.GetMemberName());

            throw exception;
        }

        /// <inheritdoc/>
        public virtual void Stop()
        {
            // Log
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter, string.Empty, LogOutput.TypeMethodTrace, null, null
                                               , string.Empty, string.Empty, string.Empty
                                               , LogOutput.GetMemberName());

            try
            {
                // Cancelling ends the current discovery wait; DiscoverStart replaces a cancelled
                // token source before the next discovery starts.
                this.cancellationTokenSource.Cancel();
                // The flag is read by CheckCancel. The finally block below sets it back to false
                // before Stop returns.
                this.CancelRequest = true;
                // The first Cancel status is sent as last, which disposes the adapter. The second
                // Cancel status, before the Bluetooth back end stops, therefore returns at the
                // adapter's dispose check and is never delivered. The caller gets exactly one
                // Cancel.
                if (this.adkDiscoveryWrapper != null)
                {
                    this.deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.Cancel, new ElravoErrorInfo(ElravoCoreErrorCode.Success.SetFunctionCode(this.functionCode)), true, "Discovery Stop is Called");
                    this.adkDiscoveryWrapper.Stop();
                }

                if (this._adkDiscoveryES != null)
                {
                    this.deviceDiscoverCallbackImpl?.callStatusCallback(BaseFuncState.Cancel, new ElravoErrorInfo(ElravoCoreErrorCode.Success.SetFunctionCode(this.functionCode)), true, "Discovery Stop is Called");
                    this._adkDiscoveryES.Stop();
                }

                // Log
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Finish, string.Empty, LogOutput.TypeMethodTrace, null, null
                                               , string.Empty, string.Empty, string.Empty
                                               , LogOutput.GetMemberName());
            }
            catch (Exception e)
            {
                // Converter.
                ElravoCoreException convertedException = ElravoCoreException.ConvertToElravoCoreException(e,
                    this.functionCode, MajorCode.Nothing, MinorCode.Nothing);

                // Log
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Catch, string.Empty, (int)LogLevelController.Level.Error, new ElravoErrorInfo(convertedException), LogOutput.ObjectContainer(e), string.Empty, string.Empty, string.Empty, LogOutput.GetMemberName());

                // A failure while stopping is sent as an Error status if an adapter is still set,
                // and thrown only when there is none. If the adapter was already disposed, the
                // error is neither delivered nor thrown.
                if (this.deviceDiscoverCallbackImpl != null)
                {
                    this.deviceDiscoverCallbackImpl.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(convertedException), true, "Error");
                }
                else
                {
                    throw convertedException;
                }
            }
            finally { this.CancelRequest = false; this.NullfyObject(); }
        }

        /// <summary>Nullfy Object Function.</summary>
        private void NullfyObject()
        {
            // Clears per-run state under the lock: the cancel flag, the network-check timer and
            // the adapter. A back end that still holds the old adapter finds it disposed, so its
            // calls are ignored.
            lock (this.lockObj) {
                this.CancelRequest = false;

                if (this.timer != null) {
                    this.timer.Dispose();
                    this.timer = null;
                }

                if (this.deviceDiscoverCallbackImpl != null) {
                    this.deviceDiscoverCallbackImpl.Dispose();
                    this.deviceDiscoverCallbackImpl = null;
                }
            }
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // Runs once. When disposing is true, it disposes the current adapter, which makes its
            // callbacks no-ops, and the network-check timer.
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                this.deviceDiscoverCallbackImpl?.Dispose();

                if (this.timer != null)
                {
                    this.timer.Dispose();
                }
            }

            this.disposed = true;
        }

        /// <summary>
        /// Update device info capability with Discovery Connection.
        /// </summary>
        /// <param name="deviceInfoCapability">Basic device info capability.</param>
        /// <returns>Detailed device info capability.</returns>
        public async Task<DeviceInfoCapability> UpdateDeviceCapabilityAsync(DeviceInfoCapability deviceInfoCapability)
        {
            // Converts the device to the ADK form, asks the wrapper for fuller details and
            // converts the answer back. Exceptions from the wrapper or the converters propagate
            // unchanged.
            var deviceConverter = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCapability);
            var deviceInfo = deviceConverter.GetDeviceInfo();
            var newDeviceInfo = await this.adkDiscoveryWrapper.UpdateDeviceCapabilityAsync(deviceInfo).ConfigureAwait(false);

            var newDeviceConverter = new ADKDeviceInfoToElravoDeviceInfoCapability(newDeviceInfo);
            return newDeviceConverter.GetElravoDeviceInfoCapability();
        }

        /// <summary>
        /// Device Discover Callback Implementation Class.
        /// </summary>
        public class DeviceDiscoverCallbackImpl : DisposableBase, DeviceDiscoverCallback
        {
            /// <summary>Callback for Discover command</summary>
            private Action<ADKDiscoverStatus> statusCallback;

            /// <summary>Callback for Discover command</summary>
            private Action<ADKDiscoverResult> discoverCallback;
            /// <summary>
            /// A single-slot semaphore that is not re-entrant. It serializes the result and status
            /// delegates, so the two never run at the same time.
            /// </summary>
            private readonly SemaphoreSlim sem = new SemaphoreSlim(1);
            /// <summary>
            /// Set by Dispose. Both call methods return at once when it is true, before touching
            /// the semaphore.
            /// </summary>
            private bool disposeFlg = false;
            /// <summary>
            /// Cleared by a status call marked as last. After that, later calls pass the semaphore
            /// but forward nothing.
            /// </summary>
            private bool callbackFlg = true;

            /// <summary>
            /// Initializes an instance of the DeviceDiscoverCallbackImpl class
            /// </summary>
            /// <param name="statusCallback">Status Callback</param>
            /// <param name="discoverCallback">Discover Callback</param>
            public DeviceDiscoverCallbackImpl(Action<ADKDiscoverStatus> statusCallback, Action<ADKDiscoverResult> discoverCallback)
            {
                this.statusCallback = statusCallback;
                this.discoverCallback = discoverCallback;
            }

            /// <summary>
            /// Called by the back ends for each discovery event. It converts the device, maps the
            /// state and forwards the result. A failure becomes a last Error status, sent on a
            /// separate task so the back end's call returns without waiting.
            /// </summary>
            public virtual void DeviceDiscoverCallback(DiscoveryResult result, Norvirex.AppDevKit.Common.DeviceInfo device)
            {
                try
                {
                    // Only these five DiscoveryState values have a DeviceState. Any other state
                    // makes the lookup below throw KeyNotFoundException, which is reported as an
                    // Error.
                    Dictionary<DiscoveryState, DeviceState> dicepStateDictionary = new Dictionary<DiscoveryState, DeviceState>()
                    {
                        { DiscoveryState.Added, DeviceState.Added },
                        { DiscoveryState.Changed, DeviceState.Updated },
                        { DiscoveryState.Removed, DeviceState.Lose },
                        { DiscoveryState.BTCloseState, DeviceState.BTCloseState },
                        { DiscoveryState.BTOpenState, DeviceState.BTOpenState },
                    };

                    // Convert the information of the device to the ElravoDeviceInfoCapability object for ELRAVO
                    var deviceFormatConverter = new ADKDeviceInfoToElravoDeviceInfoCapability(device);
                    DeviceInfoCapability deviceCapability = deviceFormatConverter.GetElravoDeviceInfoCapability();


                    var discoverResult = new ADKDiscoverResult(deviceCapability, dicepStateDictionary[result.State], result.Detail); // ADK Dependancy

                    this.callDiscoverCallback(discoverResult);
                }
                catch (Exception e)
                {
                    Task.Run(
                        () =>
                        {
                            var convertedException = ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ADK);
                            this.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(convertedException), true, "Error");
                        });
                }
            }

            /// <summary>
            /// An exception from the caller's result delegate is converted and reported as a last
            /// Error status.
            /// </summary>
            public void callDiscoverCallback(ADKDiscoverResult callbackParam)
            {
                if (this.disposeFlg) { return; }

                this.sem.Wait();
                ElravoCoreException callbackException = null;
                if (this.callbackFlg)
                {
                    try
                    {
                        this.discoverCallback(callbackParam); // Actual Discover Callback method.
                    }
                    catch (Exception e)
                    {
                        callbackException = ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ADK);
                    }
                }
                this.sem.Release(); // Must be released.

                // The Error is sent only after the semaphore is released. callStatusCallback waits
                // on the same non-re-entrant semaphore, so sending it while holding the semaphore
                // would block forever.
                if (callbackException != null)
                {
                    this.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(callbackException), true, "Error");
                }
            }

            /// <summary>
            /// Sends one status to the caller's delegate, then handles a delegate failure and, when
            /// lastCallback is true, disposes the adapter.
            /// </summary>
            public void callStatusCallback(BaseFuncState state, ElravoErrorInfo elravoErrorInfo = null, bool lastCallback = false, string detail = null)
            {
                if (this.disposeFlg) { return; }

                this.sem.Wait();
                ElravoCoreException callbackException = null;
                if (this.callbackFlg)
                {
                    var sendParam = new ADKDiscoverStatus(state, elravoErrorInfo, detail);
                    
                    try
                    {
                        this.statusCallback(sendParam); // Actual Status Callback method.
                    }
                    catch (Exception e)
                    {
                        callbackException = ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ADK);
                    }

                    // For example, a true flag with lastCallback true gives true & false, which is
                    // false, so forwarding stops. With lastCallback false the flag stays as it
                    // was.
                    this.callbackFlg &= !lastCallback;
                }
                this.sem.Release(); // Must be released.

                // A throwing status delegate leads to one recursive Error call marked as last. If
                // that call throws too, it has already cleared the flag, so the next recursion
                // forwards nothing and the chain ends.
                if (callbackException != null)
                {
                    this.callStatusCallback(BaseFuncState.Error, new ElravoErrorInfo(callbackException), true, "Error");
                }

                // Disposing after the last status makes every later call return at the dispose
                // check.
                if (lastCallback)
                {
                    this.Dispose();
                }
            }

            /// <summary>
            /// Only sets disposeFlg, once. A call that has already passed the flag check still
            /// finishes.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.disposeFlg) { return; }
                this.disposeFlg = true;
            }
        }

        protected delegate Task<bool> DoADKDiscoveryDelegate(Norvirex.AppDevKit.Discovery.DiscoverCondition condition, DeviceDiscoverCallbackImpl callback);
    }
}
