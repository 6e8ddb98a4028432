/*
 * Runs a device search through a resolved discovery service and turns its status and per-device
 * results into BaseFuncStatus and SearchCallbackResult values for the caller's callbacks. Start
 * hands two lambdas to DiscoverStart. One forwards status. The other adds an optional icon and an
 * optional function filter to each found device's capability before reporting it. Stop, Dispose
 * and UpdateDeviceCapabilityAsync all act on that same discovery instance, and failures are logged
 * and recorded through SetLastErrorInfo instead of being thrown to callers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;

namespace Elravo.Functions.Device
{
    public class DeviceSearcher: ErrorBase
    {
        #region Private Fields
        
        /// <summary>
        /// Resolved once in the constructor and left null if resolution failed; later calls then
        /// fail inside their try blocks and are recorded as errors.
        /// </summary>
        private IADKDiscovery adkDiscovery;

        /// <summary>
        /// Guards Dispose so the discovery service is stopped and disposed at most once.
        /// </summary>
        private bool disposed;
        #endregion

        /// <summary>
        /// Optional filter applied to every found device; it receives the builder's
        /// supported-function list and the unmodified capability, and a non-null return replaces
        /// that list while null keeps it.
        /// </summary>
        public Func<IEnumerable<DeviceInfoCapability.Types.SupportFunction>, DeviceInfoCapability, List<DeviceInfoCapability.Types.SupportFunction>> functionDisabler = null;

        #region Protected Properties
        protected override FunctionCode FunctionCode { get; } = FunctionCode.DEVICE | FunctionCode.SEARCHER;
        #endregion

        #region Public Constructors
        /// <summary>
        /// A resolution failure is not thrown; it is converted and stored as the last error,
        /// leaving the searcher without a discovery service.
        /// </summary>
        public DeviceSearcher()
        {
            try
            {
                adkDiscovery = RDI.Resolve<IADKDiscovery>();
            }
            catch (Exception ex)
            {
                SetLastErrorInfo(ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode));
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Results arrive only through the callbacks, not as a return value; lightMode is passed to
        /// DiscoverStart unchanged.
        /// </summary>
        public void Start(DiscoverCondition param, Action<BaseFuncStatus> statusCallback, Action<SearchCallbackResult> resultCallback, bool lightMode = false)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.OPE_START, param).Wait();
            try
            {
                if (param == null)
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.DEVICE_SEARCHER_PARAM_NULL);
                }
                // Null callbacks become no-ops so the lambdas below can invoke them without
                // checks.
                if (statusCallback == null)
                {
                    statusCallback = (s) => { };
                }
                if (resultCallback == null)
                {
                    resultCallback = (s) => { };
                }
                adkDiscovery.DiscoverStart(
                    param,
                    (adkStatusCallback) =>
                    {
                        // Each discovery status keeps its error info and state, is logged, and is
                        // then forwarded to the caller.
                        BaseFuncStatus bfStatus = new BaseFuncStatus(adkStatusCallback.ElravoErrorInfo, adkStatusCallback.State);
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.RESULT, "Status", bfStatus).Wait();
                        statusCallback(bfStatus);
                    },
                    async (adkResultCallback) =>
                    {
                        SearchCallbackResult sr;
                        // Only five DeviceState values are mapped; any other state makes the
                        // lookup below throw KeyNotFoundException, which sends the device down the
                        // fallback path as ErrorDeviceNotFound.
                        var resultMap = new Dictionary<DeviceState, SearchCallbackResult.SearchState>();
                        resultMap.Add(DeviceState.Success, SearchCallbackResult.SearchState.Success);
                        resultMap.Add(DeviceState.SuccessDeviceStatusUpdated, SearchCallbackResult.SearchState.SuccessDeviceStatusUpdated);
                        resultMap.Add(DeviceState.ErrorDeviceNotFound, SearchCallbackResult.SearchState.ErrorDeviceNotFound);
                        resultMap.Add(DeviceState.ErrorConnectionInterfaceNotFound, SearchCallbackResult.SearchState.ErrorConnectionInterfaceNotFound);
                        resultMap.Add(DeviceState.ErrorSystemInterfaceAccessFailure, SearchCallbackResult.SearchState.ErrorSystemInterfaceAccessFailure);
                        try
                        {
                            // Edits go to a builder so the icon and function list can be changed
                            // before the capability is rebuilt.
                            DeviceInfoCapability.Builder deviceInfoCapabilityBuilder = adkResultCallback.DeviceInfoCapability.ToBuilder();
                            if (param.EnableFetchDeviceIcon)
                            {
                                // A failed, empty or null fetch leaves this as an empty string,
                                // and the icon is set either way, so requesting icons always puts
                                // a value on the capability.
                                string iconBase64 = string.Empty;
                                try
                                {
                                    // The icon lookup is skipped without error when no icon
                                    // service is registered.
                                    if (RDI.IsRegistered<Elravo.Libraries.Common.Device.IDeviceIcon>())
                                    {
                                        var result = await RDI.Resolve<Elravo.Libraries.Common.Device.IDeviceIcon>().GetBase64EncodedStringSmall(adkResultCallback.DeviceInfoCapability, param.IconSearchTimeout).ConfigureAwait(false);
                                        iconBase64 = !string.IsNullOrEmpty(result) ? result : string.Empty;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXCEPTION, "DeviceSearcher GetDeviceIcon Exception", ex).ConfigureAwait(false);
                                    iconBase64 = string.Empty;
                                }
                                deviceInfoCapabilityBuilder.SetDeviceIcon(iconBase64);
                            }

                            // The list is cleared before the filtered functions are added, so
                            // functions missing from the returned list are dropped rather than
                            // merged.
                            var disabledSupportFunctions = functionDisabler?.Invoke(deviceInfoCapabilityBuilder.SupportedFunctionsList, adkResultCallback.DeviceInfoCapability);
                            if (disabledSupportFunctions != null)
                            {
                                deviceInfoCapabilityBuilder.ClearSupportedFunctions();
                                deviceInfoCapabilityBuilder.AddRangeSupportedFunctions(disabledSupportFunctions);
                            }

                            // Example: a SuccessDeviceStatusUpdated result becomes
                            // SearchState.SuccessDeviceStatusUpdated, carrying the rebuilt
                            // capability and the same Detail.
                            sr = new SearchCallbackResult(deviceInfoCapabilityBuilder.Build(), resultMap[adkResultCallback.State], adkResultCallback.Detail);
                        }
                        catch (Exception ex)
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXCEPTION, "DeviceSearcher ResultCallback Exception", ex).ConfigureAwait(false);
                            sr = null;
                            try
                            {
                                // The fallback reports the unmodified capability as
                                // ErrorDeviceNotFound, so the caller still hears about the device
                                // when enrichment or mapping fails; if this also throws, nothing
                                // is reported.
                                sr = new SearchCallbackResult(adkResultCallback.DeviceInfoCapability, SearchCallbackResult.SearchState.ErrorDeviceNotFound, adkResultCallback.Detail);
                            }
                            catch (Exception ex2)
                            {
                                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXCEPTION, "DeviceSearcher FallbackResult Exception", ex2).ConfigureAwait(false);
                            }
                        }
                        if (sr != null)
                        {
                            try
                            {
                                // Exceptions from the caller's handler are logged and swallowed
                                // here, so they go no further.
                                resultCallback(sr);
                            }
                            catch (Exception ex)
                            {
                                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXCEPTION, "DeviceSearcher resultCallback Exception", ex).ConfigureAwait(false);
                            }
                        }
                    },
                    lightMode);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.OPE_END).Wait();
            }
            catch (Exception ex)
            {
                // Errors raised before or during DiscoverStart, including a null param, are
                // recorded and logged, then reported as an Error status instead of being thrown.
                var convertedException = ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode);
                SetLastErrorInfo(convertedException.elravoCoreErrorCode);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXCEPTION, convertedException).Wait();
                statusCallback(new BaseFuncStatus(new ElravoErrorInfo(convertedException), BaseFuncState.Error));
            }
        }

        /// <summary>
        /// Returns true once the discovery service has stopped, or false after recording the error.
        /// </summary>
        public bool Stop()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.OPE_START).Wait();
            try
            {
                adkDiscovery.Stop();
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.OPE_END, true).Wait();
                return true;
            }
            catch (Exception ex)
            {
                var convertedException = ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode);
                SetLastErrorInfo(convertedException.elravoCoreErrorCode);
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXCEPTION, convertedException).Wait();
            }
            return false;
        }
        #endregion

        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Discovery is stopped before it is disposed; this cleanup runs only when
                // disposing is true, while the flag and the base call run in either case.
                if (adkDiscovery != null)
                {
                    adkDiscovery.Stop();
                    adkDiscovery.Dispose();
                }

            }
            disposed = true;
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Returns null instead of throwing when the update fails; the exception is logged and
        /// DEVICE_UPDATE_CAPABILITY_ERROR is recorded.
        /// </summary>
        public async Task<DeviceInfoCapability> UpdateDeviceCapabilityAsync(DeviceInfoCapability deviceInfoCapability)
        {
            DeviceInfoCapability res = null;
            try
            {
                res = await adkDiscovery.UpdateDeviceCapabilityAsync(deviceInfoCapability).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.EXCEPTION, ex).Wait();
                this.SetLastErrorInfo(ElravoCoreErrorCode.DEVICE_UPDATE_CAPABILITY_ERROR);
            }
            return res;
        }
    }
}
