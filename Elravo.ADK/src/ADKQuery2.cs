/*
 * Wraps an ADK query service so that device information can be requested as XML and returned with
 * an Elravo error code. SetDeviceInfo must be called first: it resolves the service wrapper and
 * starts building the service in the background through ServiceTaskWaiterCreator. Each query waits
 * for that build, starts it again if an earlier attempt failed, checks that the parameter is
 * supported, and maps the returned QueryState through queryErrorDic. Four kinds of result are
 * cached per instance until a refresh is asked for. When the first build attempt fails, device
 * discovery runs once and subscribers can receive the updated device info.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Microsoft.VisualStudio.Threading;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Functions.Device;
using Elravo.Common.Base;
using Elravo.ADK.Connector;

namespace Elravo.ADK
{
    /// <summary>
    /// Queryインターフェイスの実装
    /// </summary>
    public class ADKQuery2 : DisposableBase, IADKQuery2
    {
        /// <summary>
        /// Limits what GetQueryCapabilities can report: a supported parameter missing from this
        /// table is silently left out, so at most these three capabilities are ever returned.
        /// </summary>
        private static readonly Dictionary<QueryParam, QueryCapability> capabilityDictionary =
            new Dictionary<QueryParam, QueryCapability>()
            {
                {QueryParam.FirmwareInformation, QueryCapability.FirmwareInformation},
                {QueryParam.VendorXmlSchemaInformation, QueryCapability.VendorXmlSchemaInformation},
                {QueryParam.DeviceInformation, QueryCapability.DeviceInformation}
            };

        /// <summary>
        /// ADK内部のエラーコードとRodem内部のエラーコードを対応付けるディクショナリ
        /// </summary>
        internal static Dictionary<QueryState, ElravoCoreErrorCode> queryErrorDic = new Dictionary<QueryState, ElravoCoreErrorCode>()
                {
                    {QueryState.ERR_PARAM, ElravoCoreErrorCode.ADK_QUERY2_ERR_PARAM},
                    {QueryState.ERR_UNSUPPORTED, ElravoCoreErrorCode.ADK_QUERY2_ERR_UNSUPPORTED},
                    {QueryState.ERR_BUSY, ElravoCoreErrorCode.ADK_QUERY2_ERR_BUSY},
                    {QueryState.ERR_TIMEOUT, ElravoCoreErrorCode.ADK_QUERY2_ERR_TIMEOUT},
                    {QueryState.NO_ERR, ElravoCoreErrorCode.ADK_QUERY2_NO_ERR},
                    {QueryState.ERR_OTHER, ElravoCoreErrorCode.ADK_QUERY2_ERR_OTHER}
                };
        /// <summary>
        /// Created anew by each SetDeviceInfo call; it holds the device, culture, wait time and
        /// DeviceUpdated subscribers for that device.
        /// </summary>
        private ServiceTaskWaiterCreator _serviceCreator = null;
        /// <summary>
        /// Resolved from the DI container in SetDeviceInfo and shared by service creation,
        /// capability checks and every query.
        /// </summary>
        private IADKQueryServiceExWrapper adkQueryServiceExWrapper = null;
        /// <summary>
        /// Each cache keeps whatever Query2Result its query last returned, including results whose
        /// error code is not NO_ERR; a query that throws leaves the cache unchanged.
        /// </summary>
        private Query2Result cachedQuery2ResultDeviceInfo;
        private Query2Result cachedQuery2ResultFirmwareInfo;
        private Query2Result cachedQuery2ResultFaxMemoryInfo;
        private Query2Result cachedQuery2ResultSecureFunctionLockInfo;
        /// <summary>
        /// Handlers are attached to the current service creator, so a handler added before
        /// SetDeviceInfo is dropped, and a later SetDeviceInfo call starts with no handlers.
        /// </summary>
        public event EventHandler<DeviceUpdatedEventArgs> DeviceUpdated
        {
            add
            {
                if (_serviceCreator != null)
                    _serviceCreator.DeviceUpdated += value;
            }
            remove
            {
                if (_serviceCreator != null)
                    _serviceCreator.DeviceUpdated -= value;
            }
        }

        /// <summary>
        /// Makes a second Dispose call return without doing anything.
        /// </summary>
        private bool disposeFlg = false;
        /// <summary>
        /// Running or finished build of the query service; it is null until SetDeviceInfo runs and
        /// is replaced whenever a failed build is retried.
        /// </summary>
        private Task serviceCreateTaskWaiter;
        /// <summary>
        /// Written by the build task just before it ends, so it is only read after that task has
        /// been waited on.
        /// </summary>
        private QueryState serviceCreateResult = QueryState.NO_ERR;

        /// <summary>
        /// True while the query service for the device set by SetDeviceInfo is still being created.
        /// </summary>
        public bool IsQueryRunning() => serviceCreateTaskWaiter != null && !serviceCreateTaskWaiter.IsCompleted;

        /// <summary>
        /// Disposes the wrapper first, then blocks until any build still running has finished, so
        /// the task is never disposed while it runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposeFlg)
                return;

            if (disposing)
            {
                adkQueryServiceExWrapper?.Dispose();

                // Wait blocks until the task completes, so the body runs at most once per Dispose
                // call.
                while (serviceCreateTaskWaiter != null && !serviceCreateTaskWaiter.IsCompleted)
                {
                    serviceCreateTaskWaiter.Wait();
                    LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Query ServiceCreateTaskWaiter is still running.", LogOutput.TypeMethodTrace,
                        null, serviceCreateTaskWaiter);
                }
                serviceCreateTaskWaiter?.Dispose();
            }
            disposeFlg = true;
        }

        /// <summary>
        /// ADKからQueryで示す情報を取得し、結果を返却します。
        /// </summary>
        /// <param name="refresh">trueの時は、強制的に再読み込みする</param>
        /// <returns>要求した情報文字列のXMLとエラーコードを含むクラス</returns>
        public async Task<Query2Result> GetDeviceStatus(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.INFO, null, LogOutput.TypeMethodTrace, null, refresh);
            // Example: the first call with refresh=false finds the cache null and queries the
            // device; a second call with refresh=false returns the same object without waiting on
            // the service at all.
            if (refresh || cachedQuery2ResultDeviceInfo == null)
            {
                cachedQuery2ResultDeviceInfo = await QueryDeviceInformationAsync(QueryParam.DeviceInformation, token)
                    .ConfigureAwait(false);
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.EXIT, null, LogOutput.TypeMethodTrace, null, cachedQuery2ResultDeviceInfo);
            return cachedQuery2ResultDeviceInfo;
        }

        /// <inheritdoc/>
        public async Task<Query2Result> GetFirmwareInformation(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.INFO, null, LogOutput.TypeMethodTrace, null, refresh);
            if (refresh || cachedQuery2ResultFirmwareInfo == null)
            {
                cachedQuery2ResultFirmwareInfo = await QueryDeviceInformationAsync(QueryParam.FirmwareInformation, token)
                    .ConfigureAwait(false);
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.EXIT, null, LogOutput.TypeMethodTrace, null, cachedQuery2ResultFirmwareInfo);
            return cachedQuery2ResultFirmwareInfo;
        }

        /// <summary>
        /// Not cached: every call goes to the device.
        /// </summary>
        public async Task<Query2Result> GetFirmwareUpdateSetup(CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.INFO, null, LogOutput.TypeMethodTrace);

            var result = await QueryDeviceInformationAsync(QueryParam.FirmwareUpdateSetup, token).ConfigureAwait(false);
            await LogOutput.LogWriteAsync(LogOutput.Event.EXIT, null, LogOutput.TypeMethodTrace, null, result);

            return result;
        }

        public async Task<Query2Result> GetFaxMemoryInformation(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.INFO, null, LogOutput.TypeMethodTrace, null, refresh);
            if (refresh || cachedQuery2ResultFaxMemoryInfo == null)
            {
                cachedQuery2ResultFaxMemoryInfo = await QueryDeviceInformationAsync(QueryParam.FaxMemoryinformation, token)
                    .ConfigureAwait(false);
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.EXIT, null, LogOutput.TypeMethodTrace, null, cachedQuery2ResultFaxMemoryInfo);
            return cachedQuery2ResultFaxMemoryInfo;
        }

        public async Task<Query2Result> GetSecureFunctionLockInformation(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.INFO, null, LogOutput.TypeMethodTrace, null, refresh);
            if (refresh || cachedQuery2ResultSecureFunctionLockInfo == null)
            {
                cachedQuery2ResultSecureFunctionLockInfo = await QueryDeviceInformationAsync(QueryParam.SecureFunctionLockInformation, token)
                    .ConfigureAwait(false);
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.EXIT, null, LogOutput.TypeMethodTrace, null, cachedQuery2ResultSecureFunctionLockInfo);
            return cachedQuery2ResultSecureFunctionLockInfo;
        }

        /// <summary>
        /// The local variable holds this call's result only; nothing is stored on the instance.
        /// </summary>
        public async Task<Query2Result> GetTotalPageInformation(CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.INFO, null, LogOutput.TypeMethodTrace);

            var cachedQuery2ResultTotalPageInfo = await QueryDeviceInformationAsync(QueryParam.TotalPageinformation, token)
                .ConfigureAwait(false);
            await LogOutput.LogWriteAsync(LogOutput.Event.EXIT, null, LogOutput.TypeMethodTrace, null, cachedQuery2ResultTotalPageInfo);

            return cachedQuery2ResultTotalPageInfo;
        }

        /// <summary>
        /// Not cached; same path as GetTotalPageInformation with a different parameter.
        /// </summary>
        public async Task<Query2Result> GetLocalizationCountry(CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.INFO, null, LogOutput.TypeMethodTrace);

            var cachedQuery2ResultLocalizationCountry = await QueryDeviceInformationAsync(QueryParam.LocalizationCountry, token)
                .ConfigureAwait(false);
            await LogOutput.LogWriteAsync(LogOutput.Event.EXIT, null, LogOutput.TypeMethodTrace, null, cachedQuery2ResultLocalizationCountry);

            return cachedQuery2ResultLocalizationCountry;
        }

        /// <summary>
        /// Not cached; each call queries the device again.
        /// </summary>
        public async Task<Query2Result> GetReplaceCountAsync(CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.INFO, null, LogOutput.TypeMethodTrace);

            var cachedQuery2ResultReplaceCount = await QueryDeviceInformationAsync(QueryParam.ReplaceCount, token)
                .ConfigureAwait(false);
            await LogOutput.LogWriteAsync(LogOutput.Event.EXIT, null, LogOutput.TypeMethodTrace, null,
                cachedQuery2ResultReplaceCount);

            return cachedQuery2ResultReplaceCount;
        }

        /// <summary>
        /// ADKが対応している情報要求機能を取得し、結果を返却します。
        /// ※取得が完了するまで待ちます。
        /// </summary>
        /// <returns>ADKが対応している情報要求機能を含むクラス</returns>
        public Query2CapabilitiesResult GetQueryCapabilities()
        {
            // SetDeviceInfo has not run, so there is no service to ask.
            if (serviceCreateTaskWaiter == null)
                throw new ElravoCoreException(ElravoCoreErrorCode.ADK_QUERY2_ERR_SERVICECREATESTATE);

            // This is a synchronous block on the build task, unlike the query methods, which await
            // it.
            serviceCreateTaskWaiter.Wait();

            // Before throwing, a new build is started with no cancellation token, so a later call
            // can succeed without calling SetDeviceInfo again.
            if (serviceCreateResult != QueryState.NO_ERR)
            {
                serviceCreateTaskWaiter = _serviceCreator.CreateTaskAsync(null);
                throw new ElravoCoreException(queryErrorDic[serviceCreateResult]);
            }

            List<QueryCapability> capabilities = null;

            capabilities = new List<QueryCapability>();

            // SupportParams comes from the wrapper after a successful build; it is filtered
            // through capabilityDictionary here.
            foreach (QueryParam param in adkQueryServiceExWrapper.SupportParams)
            {
                if (capabilityDictionary.ContainsKey(param))
                    capabilities.Add(capabilityDictionary[param]);
            }

            return new Query2CapabilitiesResult(ElravoCoreErrorCode.ADK_QUERY2_NO_ERR, capabilities);
        }

        /// <summary>
        /// ドライバー、IPアドレスが設定された際の連携処理
        /// </summary>
        /// <param name="deviceInfoCapability">検索情報</param>
        /// <param name="culture">ユーザー指定Culture</param>
        /// <param name="token"></param>
        /// <param name="connectionTimeout"></param>
        /// <returns></returns>
        public async Task<ElravoCoreErrorCode> SetDeviceInfo(DeviceInfoCapability deviceInfoCapability, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null, bool useBrYNSvc = false)
        {
            // Returns ADK_QUERY2_NO_ERR as soon as the build has started, not when it has
            // finished, so build failures only show up in later queries or GetQueryCapabilities.
            await LogOutput.LogWriteAsync(LogOutput.Event.INFO, null, LogOutput.TypeMethodTrace, null, LogOutput.ObjectContainer(deviceInfoCapability, culture, connectionTimeout));
            try
            {
                // Converts the Elravo device descriptor into the ADK DeviceInfo that service
                // creation and discovery use.
                ElravoDeviceInfoCapabilityToADKDeviceInfo deviceInfoConvertor = new ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCapability);
                DeviceInfo deviceInfo = deviceInfoConvertor.GetDeviceInfo();

                adkQueryServiceExWrapper = RDI.Resolve<IADKQueryServiceExWrapper>();
                _serviceCreator = new ServiceTaskWaiterCreator(this, deviceInfo, culture, token, connectionTimeout, useBrYNSvc);
                // The task is stored without being awaited; queries wait on it later.
                serviceCreateTaskWaiter = _serviceCreator.CreateTaskAsync(token);

                ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.ADK_QUERY2_NO_ERR;
                await LogOutput.LogWriteAsync(LogOutput.Event.EXIT, null, LogOutput.TypeMethodTrace, null, errorCode);
                return errorCode;
            }
            catch
            {
                // Any exception in conversion, resolution or task start ends here, and no EXIT log
                // entry is written for it.
                return ElravoCoreErrorCode.ADK_QUERY2_ERR_OTHER;
            }
        }

        /// <summary>
        /// Starts builds of the query service for one device and raises DeviceUpdated when
        /// discovery finds newer data for that device after a failed build.
        /// </summary>
        private class ServiceTaskWaiterCreator
        {
            DeviceInfo _deviceInfo = null;
            CultureInfo _culture = null;
            ADKQuery2 _query2 = null;
            /// <summary>
            /// Lets discovery run only after the first failed build of this creator; later failures
            /// skip it.
            /// </summary>
            bool _firstCheck = true;
            bool _useBrYNSvc = false;

            internal event EventHandler<DeviceUpdatedEventArgs> DeviceUpdated;
            /// <summary>
            /// Time limit passed to the wrapper's CreateServiceAsync and also used by
            /// QueryDeviceInformationAsync as the maximum wait for the build task; null means no
            /// limit.
            /// </summary>
            internal TimeSpan? WaiterWaitTime { get; set; } = null;

            public ServiceTaskWaiterCreator(ADKQuery2 query2, DeviceInfo devInfo, CultureInfo culture, CancellationToken? token, TimeSpan? connectionTimeout, bool useBrYNSvc = false)
            {
                _query2 = query2;
                _deviceInfo = devInfo;
                _culture = culture;
                WaiterWaitTime = connectionTimeout;
                _firstCheck = true;
                _useBrYNSvc = useBrYNSvc;
            }

            /// <summary>
            /// Runs the build on the thread pool; the returned task completes only after
            /// serviceCreateResult on the owner has been set.
            /// </summary>
            public Task<QueryState> CreateTaskAsync(CancellationToken? token)
            {
                return Task.Run(async () =>
                {
                    QueryState createResult = await CreateServiceAsync(token).ContinueWith((t) =>
                    {
                        // t.Result does not throw here because CreateServiceAsync turns every
                        // exception into a QueryState.
                        QueryState ret = t.Result;
                        if (ret != QueryState.NO_ERR)
                        {
                            if (_firstCheck)
                            {
                                _firstCheck = false;
                                // Discovery runs without being awaited, so a failed build returns
                                // its state at once and DeviceUpdated may be raised later on
                                // another thread.
                                Task.Run(async () =>
                                {
                                    if (await new Discovery().UpdateDeviceInfo(_deviceInfo))
                                    {
                                        // Raised only when UpdateDeviceInfo reports true; the
                                        // updated ADK device info is converted back to an Elravo
                                        // descriptor for subscribers.
                                        DeviceUpdated?.Invoke(this, new DeviceUpdatedEventArgs() { UpdatedDeviceInfo = new ADKDeviceInfoToElravoDeviceInfoCapability(_deviceInfo).GetElravoDeviceInfoCapability() });
                                    }
                                });
                            }
                        }

                        return ret;

                    }, TaskScheduler.Default).ConfigureAwait(false);

                    _query2.serviceCreateResult = createResult;
                    return createResult;
                });
            }

            /// <summary>
            /// Any exception from the wrapper, including cancellation, is reported as ERR_TIMEOUT,
            /// so the retry logic treats it like a failed build.
            /// </summary>
            private async Task<QueryState> CreateServiceAsync(CancellationToken? token)
            {
                try
                {
                    return await _query2.adkQueryServiceExWrapper.CreateServiceAsync(_deviceInfo, _culture, token, WaiterWaitTime, _useBrYNSvc).ConfigureAwait(false);
                }
                catch
                {
                    return QueryState.ERR_TIMEOUT;
                }
            }
        }

        /// <summary>
        /// 情報要求を行う。
        /// ActiveServiceにて非同期で要求する。
        /// </summary>
        /// <param name="queryParam">要求する情報を指定した<see cref="QueryParam"/></param>
        /// <returns>取得した情報を含むQuery2Result</returns>
        private async Task<Query2Result> QueryDeviceInformationAsync(QueryParam queryParam, CancellationToken? token = null)
        {
            try
            {
                // Both fields are set together by SetDeviceInfo, so either being null means
                // SetDeviceInfo was never called or did not finish.
                if (serviceCreateTaskWaiter == null || _serviceCreator == null)
                    throw new ElravoCoreException(ElravoCoreErrorCode.ADK_QUERY2_ERR_SERVICECREATESTATE);

                // Only a finished failed build is retried; a build still running is waited on
                // instead of being started a second time.
                if (serviceCreateTaskWaiter.IsCompleted && serviceCreateResult != QueryState.NO_ERR)//一回見てみて、強制的にやり直したほうがいいパターンは強制的にやり直し
                {
                    serviceCreateTaskWaiter = _serviceCreator.CreateTaskAsync(token);
                }

                if (_serviceCreator.WaiterWaitTime != null)
                {
                    // WithTimeout is from Microsoft.VisualStudio.Threading. It throws a
                    // TimeoutException if creation is still running when the wait ends. The catch
                    // below converts that exception into a ElravoCoreException.
                    await serviceCreateTaskWaiter.WithTimeout((TimeSpan)_serviceCreator.WaiterWaitTime);
                }
                else
                {
                    await serviceCreateTaskWaiter.ConfigureAwait(false);
                }

                // Sets the timeout state if the task has not completed here, so the check below
                // throws the timeout code.
                if (!serviceCreateTaskWaiter.IsCompleted)
                {
                    serviceCreateResult = QueryState.ERR_TIMEOUT;
                }
                // Example: if the build returned ERR_BUSY, the caller gets ADK_QUERY2_ERR_BUSY,
                // and the next query starts a new build because the failure is recorded.
                if (serviceCreateResult != QueryState.NO_ERR)
                {
                    throw new ElravoCoreException(queryErrorDic[serviceCreateResult]);
                }
                // Checked only after a successful build, because SupportParams is filled by the
                // build.
                if (!CheckCapability(queryParam))
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.ADK_QUERY2_ERR_UNSUPPORTED);
                }

                // The wrapper returns both a state and the XML; the XML is passed on even when the
                // state is an error.
                QueryServiceExResult<string> result = await adkQueryServiceExWrapper
                    .QueryDeviceInformationXmlAsync(queryParam, token).ConfigureAwait(false);

                // The device's QueryState is mapped to a Elravo error code. A state missing from
                // queryErrorDic throws KeyNotFoundException, which is converted below.
                return new Query2Result(queryErrorDic[result.Result], result.Value);
            }
            catch (Exception ex)
            {
                // Every failure on this path reaches the caller as a ElravoCoreException tagged
                // with the ADK query function code.
                throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.ADK_QUERY_NO);
            }
        }

        /// <summary>
        /// 渡されたパラメータのサービスがサポートされているかを判定
        /// </summary>
        /// <param name="param">判定対象</param>
        /// <returns>サポートの有無: true=サポートしている</returns>
        private bool CheckCapability(QueryParam param)
        {
            // Checks the wrapper's full support list, not capabilityDictionary, so parameters such
            // as fax memory or total pages can pass here even though GetQueryCapabilities never
            // lists them.
            return adkQueryServiceExWrapper.SupportParams.Contains(param) ? true : false;
        }
    }
}
