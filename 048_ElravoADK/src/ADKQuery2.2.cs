/*
 * Queries device status, firmware and fax-memory information through a resolved query-service
 * wrapper and caches one result per kind. SetDeviceInfo must run first: it converts the device
 * descriptor, resolves the wrapper and starts a background task that creates the service and
 * writes its outcome to serviceCreateResult. Queries and GetQueryCapabilities wait on that task;
 * when creation did not succeed they start a fresh creation task before reporting the mapped
 * error, so the next call retries. After the first failed creation a discovery refresh runs in the
 * background and raises DeviceUpdated when it reports an update.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.ADK;
using Elravo.Functions.Device;
using Ca = Elravo.Common.Error.ElravoCoreErrorCode;
using Fc = Elravo.Common.Error.FunctionCode;

namespace Elravo.ADK
{
    /// <summary>
    ///     [ADK]Query2API連携クラス
    ///     「状態情報照会」を行うクラスです。
    /// </summary>
    public class ADKQuery2 : DisposableBase, IADKQuery2
    {

        #region >>> ServiceTaskWaiterCreator

        /// <summary>
        /// Keeps the device info, culture and owning ADKQuery2 so service creation can be restarted
        /// with the same arguments any number of times; each task it creates stores its outcome in
        /// the owner's serviceCreateResult.
        /// </summary>
        private class ServiceTaskWaiterCreator
        {
            #region >>>

            private DeviceInfo _deviceInfo;

            private CultureInfo _culture;

            private ADKQuery2 _query2;

            /// <summary>
            /// Starts true and is cleared on the first failed creation, so later failures of the
            /// same creator do not start another discovery refresh.
            /// </summary>
            private bool _firstCheck;

            #endregion

            #region >>> Constructor

            /// <summary>
            /// connectionTimeout becomes WaiterWaitTime, which is passed to the wrapper's
            /// CreateServiceAsync and is also the limit QueryDeviceInformation applies when waiting
            /// on the creation task.
            /// </summary>
            public ServiceTaskWaiterCreator(ADKQuery2 query2, DeviceInfo devInfo, CultureInfo culture, CancellationToken? token, TimeSpan? connectionTimeout)
            {
                _query2 = query2;
                _deviceInfo = devInfo;
                _culture = culture;
                WaiterWaitTime = connectionTimeout;
                _firstCheck = true;
            }

            #endregion

            internal event EventHandler<DeviceUpdatedEventArgs> DeviceUpdated;

            internal TimeSpan? WaiterWaitTime { get; set; }

            /// <summary>
            /// Runs creation on the thread pool and returns a task whose result is the creation
            /// state; the owner keeps it as serviceCreateTaskWaiter and waits on it before
            /// querying.
            /// </summary>
            public Task<QueryState> CreateTask(CancellationToken? token)
            {
                return Task.Run(async () =>
               {
                   QueryState createServiceResult =
                       await CreateServiceAsync(token)
                           .ContinueWith(t =>
                           {
                               // CreateServiceAsync turns every exception into WaitTimeExpired, so
                               // reading Result here yields a state instead of rethrowing.
                               QueryState result = t.Result;
                               if (result != QueryState.Success
                                   && _firstCheck)
                               {
                                   _firstCheck = false;
                                   // The refresh is started and not awaited, so the creation
                                   // result is returned without waiting for discovery; handlers
                                   // receive the refreshed device info converted to an Elravo
                                   // capability.
                                   Task.Run(async () =>
                                   {
                                       if(await new Discovery().UpdateDeviceInfo(_deviceInfo))
                                       {
                                           DeviceUpdated?.Invoke(this, new DeviceUpdatedEventArgs
                                           {
                                               UpdatedDeviceInfo = (new Connector.ADKDeviceInfoToElravoDeviceInfoCapability(_deviceInfo)).GetElravoDeviceInfoCapability()
                                           });
                                       }
                                   });
                               }
                               return result;
                           })
                           .ConfigureAwait(false);
                   // Stored on the owner before the task completes, so code that has waited on
                   // serviceCreateTaskWaiter reads this outcome from serviceCreateResult.
                   _query2.serviceCreateResult = createServiceResult;
                   return createServiceResult;
               });
            }

            private async Task<QueryState> CreateServiceAsync(CancellationToken? token)
            {
                try
                {
                    return await _query2.adkQueryServiceExWrapper.CreateServiceAsync(_deviceInfo, _culture, token, WaiterWaitTime)
                        .ConfigureAwait(false);
                }
                catch (Exception)
                {
                    // Any failure, cancellation included, is reported as WaitTimeExpired, which
                    // queryErrorDic maps to ADKQuery2WaitTimeoutReached_Uip.
                    return QueryState.WaitTimeExpired;
                }
            }
        }

        #endregion

        #region >>> Property

        ServiceTaskWaiterCreator _serviceCreator = null;

        IADKQueryServiceExWrapper adkQueryServiceExWrapper;

        /// <summary>
        /// One cache per query kind, reused until a call passes refresh true; whatever Query2Result
        /// comes back is stored, including one carrying an error code.
        /// </summary>
        Query2Result cachedQuery2ResultDeviceInfo = null;

        Query2Result cachedQuery2ResultFirmwareInfo = null;

        Query2Result cachedQuery2ResultFaxMemoryInfo = null;

        /// <summary>
        /// Current service-creation task; replaced by a new one each time a wait finds creation
        /// unsuccessful.
        /// </summary>
        Task serviceCreateTaskWaiter;

        QueryState serviceCreateResult;

        #endregion

        #region >>> Disposable

        private bool disposeFlg;

        /// <summary>
        /// Disposes the wrapper, then blocks until the creation task has finished before disposing
        /// it, because Task.Dispose throws for a task that has not completed. A second call returns
        /// at once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposeFlg)
            {
                return;
            }

            if (disposing)
            {
                adkQueryServiceExWrapper?.Dispose();
                // サービスの作成完了まで待つ
                while (serviceCreateTaskWaiter != null && !serviceCreateTaskWaiter.IsCompleted)
                {
                    serviceCreateTaskWaiter.Wait();
                    LogOutput.LogWriteAsync(LogOutput.Event.Info, "Query ServiceCreateTaskWaiter is still running.",
                        1, null, serviceCreateTaskWaiter).ConfigureAwait(false);
                }
                serviceCreateTaskWaiter?.Dispose();

            }
            disposeFlg = true;
        }
        #endregion

        #region >>> Dictionaries

        // ADKのQueryParamとRodemのQueryCapabilityの紐づけ
        private static readonly Dictionary<QueryParam, QueryCapability> capabilityDictionary = new Dictionary<QueryParam, QueryCapability>
        {
            {QueryParam.Details, QueryCapability.DeviceInfo },
            {QueryParam.SsFax, QueryCapability.CommonInformation },
            {QueryParam.Basic, QueryCapability.FirmwareInformation }
        };

        #endregion

        #region >>> IADKQuery2

        /// <summary>
        /// Subscriptions are forwarded to the current creator, so handlers added before
        /// SetDeviceInfo are dropped, and a later SetDeviceInfo creates a new creator that does not
        /// carry earlier handlers.
        /// </summary>
        public event EventHandler<DeviceUpdatedEventArgs> DeviceUpdated
        {
            add
            {
                if (_serviceCreator != null)
                {
                    _serviceCreator.DeviceUpdated += value;
                }
            }
            remove
            {
                if (_serviceCreator != null)
                {
                    _serviceCreator.DeviceUpdated -= value;
                }
            }
        }

        /// <summary>
        ///     装置状態を表す文字列を取得します。
        /// </summary>
        /// <returns>
        /// 状態文字列
        /// </returns>
        /// <remarks>
        /// 装置状態、応答処理中のジョブID一覧、オフジョブサマリ、オフジョブリスト、転送データサマリ一覧、転送データリスト
        /// </remarks>
        public async Task<Query2Result> GetDeviceStatus(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.Start, "", 1, null, refresh).ConfigureAwait(false);
            // Queries with QueryParam.Details only on refresh or when nothing is cached yet;
            // otherwise the earlier result is returned.
            if (refresh || cachedQuery2ResultDeviceInfo == null)
            {
                cachedQuery2ResultDeviceInfo = await QueryDeviceInformation(QueryParam.Details, token).ConfigureAwait(false);
            }
            await LogOutput.LogWriteAsync(LogOutput.Event.End, "", 1, null, cachedQuery2ResultDeviceInfo).ConfigureAwait(false);
            return cachedQuery2ResultDeviceInfo;
        }

        /// <summary>
        /// 装置のファームウェアバージョンを表す文字列を取得します。
        /// </summary>
        /// <returns>
        /// 状態文字列
        /// </returns>
        /// <remarks>
        /// メインコントローラ、モータ、USBポート、Wi-Fi、アドビンク、OpenSSL、SFポート、
        /// </remarks>
        public async Task<Query2Result> GetFirmwareInformation(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.Start, "", 1, null, refresh);
            if (refresh || cachedQuery2ResultFirmwareInfo == null)
            {
                // Queries with QueryParam.Basic and stores the result in a separate cache.
                cachedQuery2ResultFirmwareInfo = await QueryDeviceInformation(QueryParam.Basic, token).ConfigureAwait(false);
            }
            await LogOutput.LogWriteAsync(LogOutput.Event.End, "", 1, null, cachedQuery2ResultFirmwareInfo);
            return cachedQuery2ResultFirmwareInfo;
        }

        /// <summary>
        /// 装置のファクスメモリ情報を表す文字列を取得します。
        /// </summary>
        /// <returns>
        /// 状態文字列
        /// </returns>
        /// <remarks>
        /// ファクスメモリの容量、ファクスメモリ使用中のデータ量を含む文字列。
        /// </remarks>
        public async Task<Query2Result> GetFaxMemoryInformation(bool refresh, CancellationToken? token = null)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.Start, "", 1, null, refresh);
            if (refresh || cachedQuery2ResultFaxMemoryInfo == null)
            {
                // FaxMemory has no entry in capabilityDictionary, so GetQueryCapabilities never
                // lists it, yet CheckCapability accepts it whenever the wrapper's SupportParams
                // contains it.
                cachedQuery2ResultFaxMemoryInfo = await QueryDeviceInformation(QueryParam.FaxMemory, token).ConfigureAwait(false);
            }
            await LogOutput.LogWriteAsync(LogOutput.Event.End, "", 1, null, cachedQuery2ResultFaxMemoryInfo);
            return cachedQuery2ResultFaxMemoryInfo;
        }

        /// <summary>
        /// Blocks on the creation task without a time limit, unlike QueryDeviceInformation, and on
        /// failure throws instead of returning an error result.
        /// </summary>
        public Query2CapabilitiesResult GetQueryCapabilities()
        {
            if (serviceCreateTaskWaiter == null)
            {
                throw new ElravoCoreException(Ca.ADKQuery2NotCredatedServiceReference_Uip);
            }
            serviceCreateTaskWaiter.Wait();

            if (serviceCreateResult != QueryState.Success)
            {
                // Restarts creation before throwing so the next call waits on a fresh attempt; for
                // example DeviceBusy restarts creation and throws ADKQuery2DeviceBusy_Uip.
                serviceCreateTaskWaiter = _serviceCreator.CreateTask(null);
                throw new ElravoCoreException(queryErrorDic[serviceCreateResult]);
            }

            List<QueryCapability> result = null;
            result = new List<QueryCapability>();
            // Translates supported parameters through capabilityDictionary and drops those without
            // an entry: SupportParams of Basic, Details and FaxMemory gives FirmwareInformation
            // and DeviceInfo.
            foreach (var param in adkQueryServiceExWrapper.SupportParams)
            {
                if (capabilityDictionary.ContainsKey(param))
                {
                    result.Add(capabilityDictionary[param]);
                }
            }

            return new Query2CapabilitiesResult(Ca.Success, result);
        }

        /// <summary>
        /// 静的クエリの実装
        /// </summary>
        public async Task<ElravoCoreErrorCode> SetDeviceInfo(
            DeviceInfoCapability deviceInfoCapability,
            CultureInfo culture = null,
            CancellationToken? token = default(CancellationToken?),
            TimeSpan? connectionTimeout = null)
        {
            // Returns Success as soon as creation has been started, not finished, so creation
            // failures only surface on later queries; exceptions from conversion or resolution are
            // converted under the ADK function code.
            await LogOutput.LogWriteAsync(LogOutput.Event.Start, "", 1, null, deviceInfoCapability, culture, connectionTimeout);
            try
            {
                var adkConv = new Connector.ElravoDeviceInfoCapabilityToADKDeviceInfo(deviceInfoCapability);
                var adkDeviceInfo = adkConv.GetDeviceInfo();

                // ADKQueryServiceExWrapperの生成
                adkQueryServiceExWrapper = RDI.Resolve<IADKQueryServiceExWrapper>();

                // Replaces any earlier creator and task, so queries after this call wait on the
                // new device's service creation.
                _serviceCreator = new ServiceTaskWaiterCreator(this, adkDeviceInfo, culture, token, connectionTimeout);
                serviceCreateTaskWaiter = _serviceCreator.CreateTask(token);

                var result = Ca.Success;
                await LogOutput.LogWriteAsync(LogOutput.Event.End, "", 1, null, result);
                return result;
            }
            catch ( Exception e )
            {
                throw ElravoCoreException.ConvertToElravoCoreException( e, Fc.ADK );
            }
        }

        #endregion

        #region >>> Query

        /// <summary>
        /// Waits for service creation, maps a failed creation to an error result, checks that the
        /// parameter is supported and then fetches the XML.
        /// </summary>
        private async Task<Query2Result> QueryDeviceInformation(QueryParam queryParam, CancellationToken? token = null)
        {
            try
            {
                // A. ADKへの問い合わせが必要な技法群は、サービスの作成完了を待ってから問い合わせを行う。
                if (serviceCreateTaskWaiter == null
                    || _serviceCreator == null)
                {
                    throw new ElravoCoreException(Ca.ADKQuery2NotCredatedServiceReference_Uip);
                }
                if (_serviceCreator.WaiterWaitTime.HasValue)
                {
                    // Wait(TimeSpan) returns false on timeout instead of throwing, so the
                    // IsCompleted check below is what detects the expiry; a faulted task rethrows
                    // here and is converted by the catch.
                    serviceCreateTaskWaiter.Wait(_serviceCreator.WaiterWaitTime.Value);
                }
                else
                {
                    await serviceCreateTaskWaiter.ConfigureAwait(false);
                }
                if (!serviceCreateTaskWaiter.IsCompleted)
                {
                    // Example: a 5-second limit with creation taking 8 seconds leaves the task
                    // running, records WaitTimeExpired and yields ADKQuery2WaitTimeoutReached_Uip
                    // with an empty value.
                    serviceCreateResult = QueryState.WaitTimeExpired;
                }
                if (serviceCreateResult != QueryState.Success)
                {
                    // Unlike GetQueryCapabilities, a failed creation comes back as a Query2Result
                    // with an empty value rather than an exception, and a new creation attempt is
                    // already running.
                    serviceCreateTaskWaiter = _serviceCreator.CreateTask(token);
                    return new Query2Result( queryErrorDic[serviceCreateResult], string.Empty );
                }

                if (!CheckCapability(queryParam))
                {
                    throw new ElravoCoreException(Ca.ADKNotImplemented);
                }

                // B.装置情報を取得する
                var queryServiceExResult = await adkQueryServiceExWrapper.QueryDeviceInformationXmlAsync(queryParam, token)
                        .ConfigureAwait( false ); 
                // The query state goes through queryErrorDic and the XML string is passed on
                // unchanged as the value.
                return new Query2Result( queryErrorDic[queryServiceExResult.Result], queryServiceExResult.Value );
            }
            catch ( Exception e )
            {
                // Exceptions raised in this method, ElravoCoreException included, leave it
                // converted under the ADK function code.
                throw ElravoCoreException.ConvertToElravoCoreException( e, Fc.ADK );
            }
        }

        /// <summary>
        /// 装置情報の取得ができるか
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private bool CheckCapability(QueryParam param)
        {
            return adkQueryServiceExWrapper.SupportParams.Contains(param);
        }

        #endregion

        #region >>> Dictionaries
        
        /// <summary>
        /// Maps query states to error codes; a state without an entry makes the indexer throw
        /// KeyNotFoundException, which QueryDeviceInformation converts and GetQueryCapabilities
        /// lets propagate.
        /// </summary>
        internal static Dictionary<QueryState, ElravoCoreErrorCode> queryErrorDic = new Dictionary<QueryState, ElravoCoreErrorCode>()
        {
            {QueryState.DeviceBusy,Ca.ADKQuery2DeviceBusy_Uip},
            {QueryState.QueryNotSupported,Ca.ADKQueryServiceExCreaterServiceQueryNotSupported_Uip},
            {QueryState.CancelProcessingById,Ca.Canceled},
            {QueryState.WaitTimeExpired,Ca.ADKQuery2WaitTimeoutReached_Uip},
            {QueryState.Success,Ca.Success }
        };


        #endregion
    }
}
