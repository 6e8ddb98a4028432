/*
 * Manages a device query service whose creation runs in the background, and serves cached device
 * status, firmware, fax memory and secure function lock XML from it. SetDeviceInfo converts the
 * device description, resolves the service wrapper and starts a creation task through the nested
 * ServiceTaskWaiterCreator, which writes the outcome into serviceCreateResult. Each query waits on
 * that task, maps the creation outcome and the query state through queryErrorDic, and starts a
 * fresh creation attempt when the finished one failed. SetDeviceInfo must run first; otherwise
 * queries fail and GetQueryCapabilities throws ELRAVO_CANCEL_ERROR_ADK_UNEXECUTED. A failed first
 * creation also starts a discovery refresh that can raise DeviceUpdated.
 */
using Norvirex.AppDevKit.Discovery;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Elravo.ADK.Connector;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Functions.Device;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Descriptor.Device;
/// <summary>
/// Elravo.ADK
/// </summary>
namespace Elravo.ADK
{
    public class ADKQuery2 : Common.Base.DisposableBase, IADKQuery2
    {
        /// <summary>
        /// Created by SetDeviceInfo and null until then; it holds the device info, culture and
        /// timeout used by every creation attempt, and it owns the DeviceUpdated handlers.
        /// </summary>
        private ServiceTaskWaiterCreator _serviceCreator;
        private IADKQueryServiceExWrapper adkQueryServiceExWrapper;
        /// <summary>
        /// One cache per query kind, filled on the first call or on refresh and returned unchanged
        /// otherwise; SetDeviceInfo does not clear them.
        /// </summary>
        private Query2Result cachedQuery2ResultDeviceInfo;
        private Query2Result cachedQuery2ResultFirmwareInfo;
        private Query2Result cachedQuery2ResultFaxMemoryInfo;
        private Query2Result cachedQuery2ResultSecureFunctionLockInfo;
        private bool disposeFlg;
        /// <summary>
        /// The latest service creation attempt. A finished, failed attempt is replaced by a new
        /// one, so code must re-read this field rather than keep the task.
        /// </summary>
        private Task serviceCreateTaskWaiter;
        /// <summary>
        /// Written by the creation task just before it completes, and set to IPPConnectionError by
        /// a query whose wait timed out; it is read only after waiting on serviceCreateTaskWaiter.
        /// </summary>
        private QueryState serviceCreateResult;
        /// <summary>
        /// Maps supported query params to the capabilities that GetQueryCapabilities reports;
        /// params with no entry here, such as Sfl, are left out of that list.
        /// </summary>
        private static readonly Dictionary<QueryParam, QueryCapability> capabilityDictionary = new Dictionary<QueryParam, QueryCapability>
        {
            {QueryParam.DeviceStatus, QueryCapability.DeviceInformation},
            {QueryParam.Firmware, QueryCapability.FirmwareInformation},
            {QueryParam.Fax, QueryCapability.FaxMemory}
        };
        /// <summary>
        /// Translates both creation and query states to error codes; BOCConnectionError becomes
        /// ELRAVO_CANCEL_ERROR_PRN_OFFLINE, which GetDeviceStatus turns into an offline status
        /// result.
        /// </summary>
        internal static Dictionary<QueryState, ElravoCoreErrorCode> queryErrorDic = new Dictionary<QueryState, ElravoCoreErrorCode>
        {
            {QueryState.EmptyAcquisitionParameter, ElravoCoreErrorCode.QUERY_EMPTY_ACQUISITION_PARAMETER},
            {QueryState.UnsupportedAcquisitionParameter, ElravoCoreErrorCode.QUERY_UNSUPPORTED_ACQUISITION_PARAMETER},
            {QueryState.InvalidParameter, ElravoCoreErrorCode.QUERY_INVALID_PARAMETER},
            {QueryState.IPPConnectionError, ElravoCoreErrorCode.QUERY_IPP_CONNECTION_ERROR},
            {QueryState.Success, ElravoCoreErrorCode.ELRAVO_OK},
            {QueryState.BOCConnectionError, ElravoCoreErrorCode.ELRAVO_CANCEL_ERROR_PRN_OFFLINE}
        };
        /// <summary>
        /// Device has been updated.
        /// </summary>
        public event EventHandler<DeviceUpdatedEventArgs> DeviceUpdated
        {
            // Handlers are forwarded to the current creator, so any added before SetDeviceInfo are
            // dropped, and a later SetDeviceInfo builds a new creator that does not carry over
            // earlier handlers.
            add
            {
                if (_serviceCreator != null)
                {
                    this._serviceCreator.DeviceUpdated += value;
                }
            }

            remove
            {
                if (_serviceCreator != null)
                {
                    this._serviceCreator.DeviceUpdated -= value;
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Whether invoking from 'Dispose()' or Finalization, it checks whether the method has been already invoked.
            if (this.disposeFlg)
            {
                return;
            }
            // process to dispose managed resource.
            if (disposing)
            {
                // dispose managed resource.
                this.adkQueryServiceExWrapper?.Dispose();
                //実行完了しないタスクの警告表示。
                var sw = new Stopwatch();
                // Disposing a Task that has not completed throws, so this blocks until the current
                // creation attempt ends before disposing it.
                while (this.serviceCreateTaskWaiter != null && !this.serviceCreateTaskWaiter.IsCompleted)
                {
                    this.serviceCreateTaskWaiter.Wait();
                    Task result = LogOutput.LogWriteAsync(LogOutput.Event.CANCEL, $"Query ServiceCreateTaskWaiter is still running.", LogOutput.oc(serviceCreateTaskWaiter));
                }
                this.serviceCreateTaskWaiter?.Dispose();
            }

            // Setting "the object has been disposed" via disposeFlg
            this.disposeFlg = true;
        }
        /// <summary>
        /// Get the device status.
        /// </summary>
        /// <param name="refresh">Enable forced update of device information cache. true : Update, false : indicate that the update of device information cache not be done.</param>
        public async Task<Query2Result> GetDeviceStatus(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.FUNC_IN, $"", LogOutput.oc(refresh));

            try
            {
                // Example: a first call with refresh false queries the device; a second call with
                // refresh false returns the same object with no device traffic.
                if (refresh || (cachedQuery2ResultDeviceInfo == null))
                {
                    cachedQuery2ResultDeviceInfo = await QueryDeviceInformation(QueryParam.DeviceStatus, token).ConfigureAwait(false);
                    // An offline result keeps its code but carries the offline status XML. Any
                    // other failure becomes ELRAVO_OK with the same XML, so callers always get a
                    // status to show.
                    if ((ulong)cachedQuery2ResultDeviceInfo.ErrorCode == (ulong)ElravoCoreErrorCode.ELRAVO_CANCEL_ERROR_PRN_OFFLINE)
                        cachedQuery2ResultDeviceInfo = new Query2Result(ElravoCoreErrorCode.ELRAVO_CANCEL_ERROR_PRN_OFFLINE, this.adkQueryServiceExWrapper.GetOfflineStatusXml());
                    else if ((ulong)cachedQuery2ResultDeviceInfo.ErrorCode != (ulong)ElravoCoreErrorCode.ELRAVO_OK)
                        cachedQuery2ResultDeviceInfo = new Query2Result(ElravoCoreErrorCode.ELRAVO_OK, this.adkQueryServiceExWrapper.GetOfflineStatusXml());
                }
            }
            catch (Exception e) when (e.InnerException is OperationCanceledException)
            {
                // A failure whose inner exception is a cancellation propagates, so the caller sees
                // the cancel instead of the offline fallback.
                throw;
            }
            catch (ElravoCoreException ex)
            {
                // ADK_UNEXECUTED means no usable SetDeviceInfo has happened, so it is rethrown;
                // other core errors keep any earlier cached status, which is then returned even
                // when refresh was requested.
                if(ex.elravoCoreErrorCode == ElravoCoreErrorCode.ELRAVO_CANCEL_ERROR_ADK_UNEXECUTED)
                    throw;
                else
                {
                    if (cachedQuery2ResultDeviceInfo == null)
                        cachedQuery2ResultDeviceInfo = new Query2Result(ElravoCoreErrorCode.ELRAVO_OK, this.adkQueryServiceExWrapper.GetOfflineStatusXml());
                }
            }
            catch
            {
                // Any other exception is handled the same way: a stale cache is returned if
                // present, else an ELRAVO_OK result carrying the offline status XML.
                if ((cachedQuery2ResultDeviceInfo == null))
                    cachedQuery2ResultDeviceInfo = new Query2Result(ElravoCoreErrorCode.ELRAVO_OK, this.adkQueryServiceExWrapper.GetOfflineStatusXml());
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.FUNC_OUT, $"", LogOutput.oc(cachedQuery2ResultDeviceInfo));

            return cachedQuery2ResultDeviceInfo;
        }
        /// <summary>
        /// Get firmware information.
        /// </summary>
        /// <param name="refresh">Enable forced update of device information cache. true : Update, false : indicate that the update of device information cache not be done.</param>
        public async Task<Query2Result> GetFirmwareInformation(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.FUNC_IN, $"", LogOutput.oc(refresh));

            // Unlike GetDeviceStatus, errors propagate as ElravoCoreException and the previous
            // cache stays. A failed result returned without an exception is cached until refresh.
            if (refresh || (cachedQuery2ResultFirmwareInfo == null))
            {
                cachedQuery2ResultFirmwareInfo = await QueryDeviceInformation(QueryParam.Firmware, token).ConfigureAwait(false);
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.FUNC_OUT, $"", LogOutput.oc(cachedQuery2ResultFirmwareInfo));

            return cachedQuery2ResultFirmwareInfo;
        }
        /// <summary>
        /// Get fax memory information.
        /// </summary>
        /// <param name="refresh">Enable forced update of device information cache. true : Update, false : indicate that the update of device information cache not be done.</param>
        public async Task<Query2Result> GetFaxMemoryInformation(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.FUNC_IN, $"", LogOutput.oc(refresh));

            if (refresh || (cachedQuery2ResultFaxMemoryInfo == null))
            {
                cachedQuery2ResultFaxMemoryInfo = await QueryDeviceInformation(QueryParam.FaxMemory, token).ConfigureAwait(false);
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.FUNC_OUT, $"", LogOutput.oc(cachedQuery2ResultFaxMemoryInfo));

            return cachedQuery2ResultFaxMemoryInfo;
        }

        /// <summary>
        /// Get secure function lock settings information
        /// </summary>
        /// <param name="refresh">Enable forced update of device information cache. true : Update, false : indicate that the update of device information cache not be done.</param>
        public async Task<Query2Result> GetSecureFunctionLockInformation(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.FUNC_IN, $"", LogOutput.oc(refresh));

            if (refresh || (cachedQuery2ResultSecureFunctionLockInfo == null))
            {
                // Sfl has no capabilityDictionary entry, so it can be queried when the service
                // supports it even though GetQueryCapabilities never reports it.
                cachedQuery2ResultSecureFunctionLockInfo = await QueryDeviceInformation(QueryParam.Sfl, token).ConfigureAwait(false);
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.FUNC_OUT, $"", LogOutput.oc(cachedQuery2ResultSecureFunctionLockInfo));

            return cachedQuery2ResultSecureFunctionLockInfo;
        }
        /// <summary>
        /// Get the information that you can acquire by device.
        /// </summary>
        public Query2CapabilitiesResult GetQueryCapabilities()
        {
            // Unlike the queries, this waits on the creation attempt with no timeout, blocking the
            // calling thread.
            if (this.serviceCreateTaskWaiter == null)
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.ELRAVO_CANCEL_ERROR_ADK_UNEXECUTED);
            }
            this.serviceCreateTaskWaiter.Wait();
            if (serviceCreateResult != QueryState.Success)
            {
                // The failed attempt is replaced by a new one, started without a cancellation
                // token, before the error is thrown; the next call waits on that new attempt.
                this.serviceCreateTaskWaiter = _serviceCreator.CreateTask(default(CancellationToken?));
                throw new ElravoCoreException(queryErrorDic[serviceCreateResult]);
            }

            List<QueryCapability> v = null;

            v = new List<QueryCapability>();
            // Example: SupportParams holding DeviceStatus and Sfl gives a list holding only
            // DeviceInformation.
            foreach (var i in adkQueryServiceExWrapper.SupportParams)
            {
                if (capabilityDictionary.ContainsKey(i))
                {
                    v.Add(capabilityDictionary[i]);
                }
            }

            var result = new Query2CapabilitiesResult(ElravoCoreErrorCode.ELRAVO_OK, v);

            return result;
        }
        /// <summary>
        /// Set the device information to query2.
        /// </summary>
        /// <param name="deviceInfoCapability">
        /// Device information rod.
        /// </param>
        /// <param name="culture">Specifies the country/region and language information associated with a CultureInfo object. Used to localized strings.</param>
        public async Task<ElravoCoreErrorCode> SetDeviceInfo(DeviceInfoCapability deviceInfoCapability, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.FUNC_IN, $"", LogOutput.oc(deviceInfoCapability, culture, connectionTimeout));

            ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.ELRAVO_OK;
            try
            {
                DeviceInfo adkDeviceInfo = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCapability).GetDeviceInfo();

                this._serviceCreator = new ServiceTaskWaiterCreator(this, adkDeviceInfo, culture, token, connectionTimeout);

                // Resolved before the creation task starts because that task calls
                // CreateServiceAsync on this wrapper through the owning object.
                this.adkQueryServiceExWrapper = RDI.Resolve<IADKQueryServiceExWrapper>();

                // Returns ELRAVO_OK without waiting; the outcome of service creation surfaces on
                // the first query or GetQueryCapabilities call.
                this.serviceCreateTaskWaiter = this._serviceCreator.CreateTask(token);

                errorCode = ElravoCoreErrorCode.ELRAVO_OK;
                await LogOutput.LogWriteAsync(LogOutput.Event.FUNC_OUT, $"", LogOutput.oc(errorCode));
            }
            catch
            {
                // Any failure in conversion, construction or resolution is reported as
                // ADK_UNEXECUTED; fields assigned before the failure keep their new values, and
                // the FUNC_OUT log is skipped.
                errorCode = ElravoCoreErrorCode.ELRAVO_CANCEL_ERROR_ADK_UNEXECUTED;
            }
            return errorCode;
        }

        #region Private Member Functions
        /// <summary>
        /// Query device status
        /// </summary>
        private async Task<Query2Result> QueryDeviceInformation(QueryParam queryParam, CancellationToken? token = null)
        {
            try
            {
                if ((serviceCreateTaskWaiter == null) || (_serviceCreator == null))
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ELRAVO_CANCEL_ERROR_ADK_UNEXECUTED);
                }
                // With a connection timeout the thread blocks for at most that span; without one
                // the attempt is awaited to its end.
                if (this._serviceCreator.WaiterWaitTime != null)
                {
                    serviceCreateTaskWaiter.Wait(_serviceCreator.WaiterWaitTime.Value);
                }
                else
                {
                    await serviceCreateTaskWaiter.ConfigureAwait(false);
                }
                if (!serviceCreateTaskWaiter.IsCompleted)
                {
                    // Example: a 5 second timeout expires while creation still runs, so this call
                    // reports QUERY_IPP_CONNECTION_ERROR; the running attempt is kept, and when it
                    // finishes it overwrites serviceCreateResult for later calls.
                    serviceCreateResult = QueryState.IPPConnectionError;
                }
                // Replaces a finished, failed attempt with a new one for later calls. This call
                // then fails with the creation's error.
                var createResult = serviceCreateResult;
                if ((createResult != QueryState.Success) && serviceCreateTaskWaiter.IsCompleted)
                {
                    serviceCreateTaskWaiter = _serviceCreator.CreateTask(token);
                }
                if (createResult != QueryState.Success)
                {
                    throw new ElravoCoreException(queryErrorDic[createResult]);
                }
                // A param missing from the wrapper's SupportParams fails here, before any device
                // request is made.
                if (!CheckCapability(queryParam))
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.QUERY_UNSUPPORTED_ACQUISITION_PARAMETER);
                }
                var queryResult = await adkQueryServiceExWrapper.QueryDeviceInformationXmlAsync(queryParam, token).ConfigureAwait(false);

                // The query's own state is mapped as well, so a query can return a non-OK code
                // without throwing; GetDeviceStatus relies on this for the offline case.
                var result = new Query2Result(queryErrorDic[queryResult.Result], queryResult.Value);

                return result;
            }
            catch (Exception ex)
            {
                // Every failure above, including the ones thrown here, leaves as a
                // ElravoCoreException tagged FunctionCode.QUERY.
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.QUERY);
            }
        }
        /// <summary>
        /// Check capability
        /// </summary>
        private bool CheckCapability(QueryParam param)
        {
            return adkQueryServiceExWrapper.SupportParams.Contains(param);
        }
        #endregion

        /// <summary>
        /// Starts service creation attempts for one device and records each outcome on the owning
        /// ADKQuery2; it also carries the DeviceUpdated event.
        /// </summary>
        private class ServiceTaskWaiterCreator
        {
            private DeviceInfo _deviceInfo;
            private CultureInfo _culture;
            private ADKQuery2 _query2;
            /// <summary>
            /// True until the first failed attempt, so the discovery refresh is started at most
            /// once per creator.
            /// </summary>
            private bool _firstCheck;

            internal event EventHandler<DeviceUpdatedEventArgs> DeviceUpdated;

            /// <summary>
            /// Used both as the wait limit in QueryDeviceInformation and as the timeout passed to
            /// each creation call; null means the wait has no limit.
            /// </summary>
            internal TimeSpan? WaiterWaitTime { get; set; }

            public ServiceTaskWaiterCreator(ADKQuery2 query2, DeviceInfo devInfo, CultureInfo culture, CancellationToken? token, TimeSpan? connectionTimeout)
            {
                this._query2 = query2;
                this._deviceInfo = devInfo;
                this._culture = culture;
                this.WaiterWaitTime = connectionTimeout;
                this._firstCheck = true;
            }

            public Task<QueryState> CreateTask(CancellationToken? token)
            {
                // Runs on the thread pool, so SetDeviceInfo and the retries in the query paths
                // return at once.
                return Task.Run(async () =>
                {
                    var createResult = await this.CreateServiceAsync(token).ContinueWith((t) =>
                    {
                        // CreateServiceAsync turns wrapper exceptions into IPPConnectionError, so
                        // reading Result here yields a state rather than rethrowing.
                        var ret = t.Result;

                        if ((ret != QueryState.Success) && this._firstCheck)
                        {
                            this._firstCheck = false;
                            //DeviceUpdated
                            Task.Run(async () =>
                            {
                                // Fire-and-forget: the creation result is returned without waiting
                                // for this refresh to finish.
                                var disc = new Discovery();
                                bool result = await disc.UpdateDeviceInfo(_deviceInfo);
                                // The event is raised only when UpdateDeviceInfo returns true. The
                                // new info is converted back to the Elravo form.
                                if (result)
                                {
                                    //Invoke event.
                                    this.DeviceUpdated?.Invoke(this, new DeviceUpdatedEventArgs() { UpdatedDeviceInfo = new ADKDeviceInfoToElravoDeviceInfoCapability(this._deviceInfo).GetElravoDeviceInfoCapability() });
                                }
                            });
                        }
                        return ret;
                    }).ConfigureAwait(false);
                    // Stored before the returned task completes, so anyone who waited on the task
                    // reads this attempt's state.
                    this._query2.serviceCreateResult = createResult;
                    return createResult;
                });
            }

            private async Task<QueryState> CreateServiceAsync(CancellationToken? token)
            {
                try
                {
                    QueryState ret = await _query2.adkQueryServiceExWrapper.CreateServiceAsync(_deviceInfo, _culture, token, WaiterWaitTime).ConfigureAwait(false);
                    return ret;
                }
                catch
                {
                    // Any exception, cancellation included, is reported as IPPConnectionError,
                    // which the queries map to QUERY_IPP_CONNECTION_ERROR.
                    return QueryState.IPPConnectionError;
                }
            }
        }
    }
}
