/*
 * Runs a device setup sequence against a device descriptor: association with the device, waiting
 * for a USB device to start reporting monitor state, then confirming that its scan and print
 * functions answer. Initialize must run first, because every other method reads the descriptor,
 * the cancellation source or the discovery helper that it creates. After that, Associate hands a
 * key to FunctionDiscoveryUtil, UpdateDeviceInfo may replace the stored descriptor, and
 * CheckAvailabilityOfFunctions polls the capabilities. The currentStage value is shared by all of
 * them and reported through the callbacks. The monitoringCts source is shared between the waiting
 * methods and CancelMonitoring, and is replaced once it has been cancelled.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elravo.ADK.Windows;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.DI;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.Device;
using Elravo.Libraries.Common.Device;
using Elravo.Libraries.FunctionDiscovery;
using Elravo.Common.Extension;

namespace Elravo.Libraries.Windows.Device
{
    /// <summary>
    /// FunctionsSetup
    /// </summary>
    public class FunctionsSetup : DisposableBase, IFunctionsSetup
    {
        /// <summary>
        /// Holds the descriptor passed to Initialize. UpdateDeviceInfo can overwrite it with the
        /// descriptor found by the USB search, so later capability checks and the DeviceInfo
        /// property see the refreshed one.
        /// </summary>
        private DeviceInfoCapability deviceInfo = null;
        public DeviceInfoCapability DeviceInfo { get { return deviceInfo; } }

        /// <summary>
        /// Cancelled by a CancelAfter timeout or by CancelMonitoring. The finally blocks of
        /// UpdateDeviceInfo and CheckAvailabilityOfFunctions dispose a cancelled source and create
        /// a new one, so the next call does not start already cancelled.
        /// </summary>
        private CancellationTokenSource monitoringCts;
        /// <summary>
        /// Set only by CancelMonitoring. It lets a cancellation be reported as LCUserCanceledError
        /// rather than LCDeviceValidationProcessingError. It is cleared whenever the token source
        /// is replaced.
        /// </summary>
        private bool cancelMonitoringHasExecuted = false;
        private FunctionDiscoveryUtil functionDiscoveryUtil = null;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="deviceInfo"></param>
        public virtual void Initialize(DeviceInfoCapability deviceInfo)
        {
            // Blocks on the log write because this method is synchronous.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter, LogOutput.ObjectContainer(deviceInfo)).Wait();

            this.deviceInfo = deviceInfo;
            monitoringCts = new CancellationTokenSource();
            // Initialize is the only stage in which Cancel is allowed. It is also one of the
            // stages in which CancelMonitoring does nothing.
            currentStage = SetupStage.Initialize;
            functionDiscoveryUtil = new FunctionDiscoveryUtil();

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, LogOutput.ObjectContainer(monitoringCts, currentStage, functionDiscoveryUtil)).Wait();
        }

        /// <summary>
        /// CurrentStage
        /// </summary>
        public SetupStage currentStage { get; set; }

        /// <summary>
        /// Associate
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="wndHandle"></param>
        /// <param name="driverPackageFolder"></param>
        /// <returns></returns>
        public virtual async Task<int> Associate(Action<SetupStage> callback, IntPtr wndHandle, string driverPackageFolder)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter, LogOutput.ObjectContainer(wndHandle, driverPackageFolder));

            // The association key is the device's IP address for a network connection or the
            // literal "USB" for a USB connection. Any other interface, or an IP lookup that yields
            // null or empty, leaves no key and throws LCDeviceParamError before any association is
            // attempted.
            string specifiedKey = null;
            switch (DeviceInfo.ConnectionInfo.Interface)
            {
                case ConnectionType.Network:
                    specifiedKey = await GetIpAddress();
                    break;
                case ConnectionType.USB:
                    specifiedKey = "USB";
                    break;
            }
            if (string.IsNullOrEmpty(specifiedKey))
            {
                throw new ElravoCoreException(ErrorCode.LCDeviceParamError);
            }

            int result = 0;

            // AssociateDevice returns a numeric result. The StartAssociate stage is reported after
            // it returns, whatever that result is, and the stage is not changed afterwards on
            // failure.
            int setupResultCode = functionDiscoveryUtil.AssociateDevice(specifiedKey, wndHandle, driverPackageFolder);
            currentStage = SetupStage.StartAssociate;
            callback(currentStage);

            // Maps the result: 0 returns 0; 1223 throws LCAssociateCanceledError; 87 throws
            // LCDeviceParamError; -1 throws LCDeviceNotFoundError. Any other value, for example 5,
            // falls through to LCDeviceAccessError.
            if (setupResultCode == 0)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, LogOutput.ObjectContainer(result));
                return result;
            }
            if (setupResultCode == 1223)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, LogOutput.ObjectContainer(setupResultCode, specifiedKey));
                throw new ElravoCoreException(ErrorCode.LCAssociateCanceledError);
            }
            if (setupResultCode == 87)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, LogOutput.ObjectContainer(setupResultCode, specifiedKey));
                throw new ElravoCoreException(ErrorCode.LCDeviceParamError);
            }
            if (setupResultCode == -1)
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, LogOutput.ObjectContainer(setupResultCode, specifiedKey));
                throw new ElravoCoreException(ErrorCode.LCDeviceNotFoundError);
            }

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, LogOutput.ObjectContainer(setupResultCode, specifiedKey));
            throw new ElravoCoreException(ErrorCode.LCDeviceAccessError);
        }

        /// <summary>
        /// UpdateDeviceInfo
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="timeoutMilliSeconds"></param>
        /// <returns></returns>
        public virtual async Task<bool> UpdateDeviceInfo(Action<SetupStage> callback, int timeoutMilliSeconds=60000)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter, LogOutput.ObjectContainer(timeoutMilliSeconds));

            // The body blocks on event waits, so it runs on a pool thread and the caller awaits
            // it.
            return await Task.Run(() =>
            {
                // Arms the shared token to cancel after the timeout, 60000 ms by default. The
                // waits below and in CheckAvailabilityOfFunctions observe that same token.
                monitoringCts.CancelAfter(timeoutMilliSeconds);

                // Only a USB device in Wait_NoMonitor state is searched for. For any other device
                // the method returns true at once and leaves the descriptor unchanged.
                if (DeviceInfo.ConnectionInfo.Interface == ConnectionType.USB && DeviceInfo.DeviceState == DeviceInfoCapability.Types.DeviceState.Wait_NoMonitor)
                {
                    try
                    {
                        using (ManualResetEventSlim mre = new ManualResetEventSlim())
                        using (DeviceSearcher searcher = new DeviceSearcher())
                        {
                            monitoringCts.Token.ThrowIfCancellationRequested();

                            ElravoErrorInfo callbackError = null;

                            DiscoverCondition discoverCondition = DiscoverCondition.CreateBuilder().
                                AddInterface(ConnectionType.USB).Build();

                            // The first callback records a searcher error and releases the wait.
                            // The second callback accepts a found device only when vendor ID,
                            // product ID and serial number match and its state is Enable_Monitor.
                            // That descriptor then replaces the stored one and releases the wait.
                            searcher.Start(discoverCondition, (status) =>
                            {
                                if (status.State == BaseFuncState.Error)
                                {
                                    callbackError = status.ErrorInfo;
                                    mre.Set();
                                }
                            }, (search) =>
                            {
                                if (search.DeviceInfoCapability.ConnectionInfo.VendorId == deviceInfo.ConnectionInfo.VendorId &&
                                    search.DeviceInfoCapability.ConnectionInfo.ProductId == deviceInfo.ConnectionInfo.ProductId &&
                                    search.DeviceInfoCapability.SerialNumber == deviceInfo.SerialNumber &&
                                    search.DeviceInfoCapability.DeviceState == DeviceInfoCapability.Types.DeviceState.Enable_Monitor)
                                {
                                    deviceInfo = search.DeviceInfoCapability;
                                    mre.Set();
                                }
                            });
                            monitoringCts.Token.ThrowIfCancellationRequested();

                            // The wait ends on a match, on a searcher error, or with a
                            // cancellation exception when the timeout or CancelMonitoring cancels
                            // the token. Task.Wait wraps that exception in an AggregateException.
                            Task.Run(() =>
                            {
                                mre.Wait(monitoringCts.Token);
                            }).Wait();

                            // A searcher error whose function code is Comn becomes
                            // LCDeviceMonitorNotFoundError. Any other error is rethrown with the
                            // searcher's own code. The inner exception is attached whenever one
                            // was supplied.
                            if (callbackError != null)
                            {
                                if (callbackError.ElravoCoreErrorCode.GetFunctionCode() == (FunctionCode)FunctionCodeBase.Comn)
                                {
                                    if (callbackError.Exception != null)
                                    {
                                        throw new ElravoCoreException(callbackError.Exception, ErrorCode.LCDeviceMonitorNotFoundError);
                                    }
                                    else
                                    {
                                        throw new ElravoCoreException(ErrorCode.LCDeviceMonitorNotFoundError);
                                    }
                                }
                                else
                                {
                                    if (callbackError.Exception != null)
                                    {
                                        throw new ElravoCoreException(callbackError.Exception, callbackError.ElravoCoreErrorCode);
                                    }
                                    else
                                    {
                                        throw new ElravoCoreException(callbackError.ElravoCoreErrorCode);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Fault is one of the stages in which a later CancelMonitoring call does
                        // nothing.
                        currentStage = SetupStage.Fault;

                        // A cancellation is reported as a user cancel if CancelMonitoring ran, and
                        // otherwise as a validation processing error, which covers the CancelAfter
                        // timeout case.
                        if (ElravoCoreException.ConvertToElravoCoreException(e, (FunctionCode)FunctionCodeBase.LC).elravoCoreErrorCode == ErrorCode.LCOperationCanceledError)
                        {
                            throw new ElravoCoreException(e, (cancelMonitoringHasExecuted) ? ErrorCode.LCUserCanceledError : ErrorCode.LCDeviceValidationProcessingError);
                        }
                        else
                        {
                            throw ElravoCoreException.ConvertToElravoCoreException(e, (FunctionCode)FunctionCodeBase.LC);
                        }
                    }
                    finally
                    {
                        // The source is replaced only when it was actually cancelled. Otherwise
                        // the same source, with its pending CancelAfter timer, stays in place.
                        if (monitoringCts.IsCancellationRequested)
                        {
                            monitoringCts.Dispose();
                            monitoringCts = new CancellationTokenSource();
                            cancelMonitoringHasExecuted = false;
                        }
                    }
                }
                // The success path only logs the stage and does not change it.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, LogOutput.ObjectContainer(currentStage)).Wait();
                return true;
            });
        }

        /// <summary>
        /// CheckAvailabilityOfFunctions
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="timeoutMilliSeconds"></param>
        /// <param name="exitRule"></param>
        /// <returns></returns>
        public virtual async Task<bool> CheckAvailabilityOfFunctions(Action<SetupStage> callback, int timeoutMilliSeconds = 60000, ExitRule exitRule = ExitRule.Anything)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter, LogOutput.ObjectContainer(timeoutMilliSeconds, exitRule));

            try
            {
                await Task.Run(() =>
                {
                    // One polling task is created for each supported function. Scan and print are
                    // checked concurrently, and their stage callbacks may come from different
                    // threads.
                    List<Task> taskList = new List<Task>();
                    CancellationToken token = monitoringCts.Token;
                    token.ThrowIfCancellationRequested();
                    IList<DeviceInfoCapability.Types.SupportFunction> supportedFunctionList = DeviceInfo.SupportedFunctionsList;

                    //Scan連携機能
                    if (supportedFunctionList.Contains(DeviceInfoCapability.Types.SupportFunction.Scan))
                    {
                        // Scan_Available is set and reported as soon as the scan check first
                        // succeeds, independent of the print check.
                        Task<bool> scanDoWhileTask = CheckFunctionAvailability(CheckScanAvailability, timeoutMilliSeconds, () =>
                        {
                            currentStage = SetupStage.Scan_Available;
                            callback(currentStage);
                        }, monitoringCts.Token, exitRule);
                        taskList.Add(scanDoWhileTask);
                    }
                    //Print連携機能
                    if (supportedFunctionList.Contains(DeviceInfoCapability.Types.SupportFunction.Print))
                    {
                        Task<bool> printDoWhileTask = CheckFunctionAvailability(CheckPrintAvailability, timeoutMilliSeconds, () =>
                        {
                            currentStage = SetupStage.Print_Available;
                            callback(currentStage);
                        }, monitoringCts.Token, exitRule);
                        taskList.Add(printDoWhileTask);
                    }
                    // Throws if either polling task fails or the shared token is cancelled.
                    // Confirm_Available is reached only after every started task finishes; with
                    // neither function supported, the list is empty and it is reached at once.
                    Task.WaitAll(taskList.ToArray(), monitoringCts.Token);
                    currentStage = SetupStage.Confirm_Available;
                    callback(currentStage);
                }, monitoringCts.Token);
            }
            catch (Exception exchk)
            {
                // Any failure, including cancellation, leaves the stage at Fault.
                currentStage = SetupStage.Fault;
                ElravoCoreException elravoCoreException = ElravoCoreException.ConvertToElravoCoreException(exchk, (FunctionCode)FunctionCodeBase.Unknown);
                // The minor code of the converted exception selects the reported error. Code 311
                // follows the same user-cancel-versus-validation rule as UpdateDeviceInfo, and any
                // code not listed becomes LCDeviceMonitorNotFoundError.
                switch (elravoCoreException.elravoCoreErrorCode.GetMinorCode())
                {
                    case MinorCode.ADKADKErrorCode276:
                        elravoCoreException = new ElravoCoreException(exchk,ErrorCode.LCDeviceCommunicationError);
                        break;
                    case MinorCode.ADKADKErrorCode295:
                        elravoCoreException = new ElravoCoreException(exchk,ErrorCode.LCDeviceParamError);
                        break;
                    case MinorCode.ADKADKErrorCode311:
                        elravoCoreException = new ElravoCoreException(exchk,
                            (cancelMonitoringHasExecuted) ? ErrorCode.LCUserCanceledError : ErrorCode.LCDeviceValidationProcessingError);
                        break;
                    case MinorCode.ADKADKErrorCode312:
                        elravoCoreException = new ElravoCoreException(exchk,ErrorCode.LCDeviceValidationProcessingError);
                        break;
                    case MinorCode.ADKADKErrorCode314:
                        elravoCoreException = new ElravoCoreException(exchk,ErrorCode.LCPrintControlError);
                        break;
                    case MinorCode.ADKADKErrorCode386:
                        elravoCoreException = new ElravoCoreException(exchk, ErrorCode.LCDeviceParamError);
                        break;
                    default:
                        elravoCoreException = new ElravoCoreException(exchk, ErrorCode.LCDeviceMonitorNotFoundError);
                        break;
                }

                throw elravoCoreException;
            }
            finally
            {
                // Same reset as in UpdateDeviceInfo: a cancelled source is replaced and the
                // user-cancel flag is cleared.
                if (monitoringCts.IsCancellationRequested)
                {
                    monitoringCts.Dispose();
                    monitoringCts = new CancellationTokenSource();
                    cancelMonitoringHasExecuted = false;
                }
            }
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, LogOutput.ObjectContainer(currentStage));

            return true;
        }

        /// <summary>
        /// Calls checkProc repeatedly until it returns true. It throws
        /// LCDeviceValidationProcessingError if no attempt succeeds within the allowed count.
        /// </summary>
        private async Task<bool> CheckFunctionAvailability(Func<Task<bool>> checkProc, int timeoutMilliSeconds, Action callback, CancellationToken token, ExitRule exitRule)
        {
            // The attempt count is timeout divided by interval, using integer division. With 60000
            // ms there are 6 attempts 10 s apart. With 25000 ms there are 2, because the remainder
            // is dropped. With 3000 ms the interval shrinks to 3000 and there is 1 attempt.
            int pollingInterval = 10000;
            if (timeoutMilliSeconds < pollingInterval)
            {
                pollingInterval = timeoutMilliSeconds;
            }
            bool ret = false;
            for (int idx = 0; idx < (timeoutMilliSeconds / pollingInterval); idx++)
            {
                // Cancellation is checked only at the start of each attempt. Thread.Sleep is not
                // interrupted, so a cancel can take up to one interval to be seen here.
                token.ThrowIfCancellationRequested();
                try
                {
                    ret = await checkProc();
                    if (ret)
                    {
                        callback();
                        break;
                    }
                    System.Threading.Thread.Sleep(pollingInterval);
                }
                catch
                {
                    // Under ExitRule.Timeout, an exception from the check ends polling and
                    // propagates. Under any other rule it is swallowed and the check is retried
                    // after the interval.
                    if (exitRule == ExitRule.Timeout)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(pollingInterval);
                }
            }

            // Reached when every attempt returned false or threw under a non-Timeout rule.
            if (!ret)
            {
                throw new ElravoCoreException(ErrorCode.LCDeviceValidationProcessingError);
            }
            return ret;
        }

        /// <summary>
        /// Returns true once GetPrintCapabilities returns without throwing. Any exception
        /// propagates through the await, so the result is never false.
        /// </summary>
        private async Task<bool> CheckPrintAvailability()
        {
            bool printIsAvailable = false;

            // Builds a request capability with A4, Letter and plain media and passes it by
            // reference. The value it holds afterwards is not read.
            PrintCapability printCapability = CreatePrintCapability();

            await Task.Run(() =>
            {
                //Capability from Device
                IADKPrint printInstance = RDI.Resolve<IADKPrint>();

                printInstance.SetDeviceInfo(DeviceInfo, null);
                printInstance.GetPrintCapabilities(ref printCapability);

                printIsAvailable = true;
            });
            return printIsAvailable;
        }

        /// <summary>
        /// Lists exactly two media sizes and one media type, all fixed.
        /// </summary>
        private PrintCapability CreatePrintCapability()
        {
            Elravo.Common.Descriptor.BaseFunc.PrintCapability.Builder capBuilder = Elravo.Common.Descriptor.BaseFunc.PrintCapability.CreateBuilder();

            List<MediaSize> mediaSizeList = new List<MediaSize>();
            mediaSizeList.Add(MediaSize.Dimension_A4);
            mediaSizeList.Add(MediaSize.Dimension_Letter);
            capBuilder.AddRangeMediaSizes(mediaSizeList);

            List<PrintMediaType> mediaTypeList = new List<PrintMediaType>();
            mediaTypeList.Add(PrintMediaType.PrintMediaType_Plain);
            capBuilder.AddRangeMediaTypes(mediaTypeList);

            PrintCapability printDevCap = capBuilder.Build();

            return printDevCap;
        }

        /// <summary>
        /// Succeeds when GetScanCapabilities completes. The capabilities returned are discarded,
        /// and an exception propagates to the polling loop.
        /// </summary>
        private async Task<bool> CheckScanAvailability()
        {
            IADKScan adkScan =  RDI.Resolve<IADKScan>();
            adkScan.SetDeviceInfo(DeviceInfo, null);
            await adkScan.GetScanCapabilities();
            return true;
        }

        /// <summary>
        /// Supplies the association key for network devices.
        /// </summary>
        private async Task<string> GetIpAddress()
        {
            return await ADKUtility.GetIpAddressFromDeviceInfo(DeviceInfo);
        }

        /// <summary>
        /// Returns false for null or empty input without parsing. Otherwise it returns whatever
        /// IPAddress.TryParse reports; the parsed address is not used.
        /// </summary>
        private bool IsIpAddressString(string strIP)
        {
            bool ret = false;
            System.Net.IPAddress address = null;
            if (!string.IsNullOrEmpty(strIP))
            {
                ret = System.Net.IPAddress.TryParse(strIP, out address);
            }

            return ret;
        }

        /// <summary>
        /// Cancel
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual async Task<bool> Cancel(Action<SetupStage> callback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter);

            await Task.Run(() =>
            {
                switch (currentStage)
                {
                    case SetupStage.Initialize:
                        functionDiscoveryUtil.Cancel();
                        callback(SetupStage.Cancelled);
                        break;
                    default:
                        throw new ElravoCoreException(ErrorCode.LCInvalidOperationError);
                }
            });
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, LogOutput.ObjectContainer(true));

            return true;
        }

        /// <summary>
        /// CancelMonitoring
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual async Task<bool> CancelMonitoring(Action<SetupStage> callback)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Enter);

            bool ret = false;
            await Task.Run(() =>
            {
                switch (currentStage)
                {
                    case SetupStage.Initialize:
                    case SetupStage.Fault:
                    case SetupStage.Cancelled:
                        break;
                    default:
                        monitoringCts.Cancel();
                        cancelMonitoringHasExecuted = true;
                        callback(SetupStage.Cancelled);
                        ret = true;
                        break;
                }
            });

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Leave, LogOutput.ObjectContainer(ret));

            return ret;
        }

        #region Disposable

        /// <summary>
        /// Guards against disposing the token source twice.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Null when Initialize never ran.
                if (monitoringCts != null)
                {
                    monitoringCts.Dispose();
                }
            }
            disposed = true;

            base.Dispose(disposing);
        }
        #endregion
    }
}
