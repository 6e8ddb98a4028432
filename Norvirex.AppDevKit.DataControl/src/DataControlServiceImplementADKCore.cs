/*
 * Implements a network-only data control service that drives a device through a phoenix control
 * object and reports every asynchronous outcome through a callback. GetDataControlCapabilities
 * checks that the device is reachable and reads MIB values. It then fetches and caches the device
 * capabilities and builds both the public capability set and a serialized snapshot, which
 * RestoreServiceInternal can later turn back into a ready instance. BeginSession and the Start
 * operations refuse to run until capabilities are cached, and all of them go through
 * TryExecuteServiceTask. That method admits one task at a time via a locked
 * Stopped/Running/Aborting state machine, turns exceptions into result objects and returns the
 * state to Stopped afterwards. Abort moves a running task to Aborting, which only the phone book
 * loops poll between device requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Xml;
using System.Text;
using System.Xml.Serialization;
using ADKNS = Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.DataControl
{
    /// <summary>
    /// Accepts only network-connected devices; the constructor throws for any other interface.
    /// </summary>
    internal class DataControlServiceImplementADKCore : DataControlService
    {
        /// <summary>
        /// Minimum platform major version for which ChangeReceivedFaxState can be offered; the
        /// device must also report the StorageMode receive mode.
        /// </summary>
        const int FaxFeedIsReadUpdatableMajorVersion = 3;
        /// <summary>
        /// Compared with the MIB receive mode during capability discovery; both this match and the
        /// version check are required for ChangeReceivedFaxState.
        /// </summary>
        const int StorageMode = 2;
        /// <summary>
        /// Feed id placed on every feed that CreateDefaultFaxFeed builds for StartSetFaxReadState.
        /// </summary>
        const string FaxFeedDefaultID = "urn:x-feed::fax:rx:index";

        /// <summary>
        /// Only output type StartGetFaxImage accepts; a copy is published as FaxImageOutputTypes so
        /// callers see the same list.
        /// </summary>
        private static readonly List<ADKNS.FileType> SUPPORTED_FILE_TYPES = new List<ADKNS.FileType>() { ADKNS.FileType.Png };

        /// <summary>
        /// Overridable factory so a subclass can supply a different MIB getter for the address
        /// resolved by the connection check.
        /// </summary>
        protected internal virtual DataControlMibGetter GetDataControlMibGetter(string ipAddress)
        {
            return new DataControlMibGetter(ipAddress);
        }
        /// <summary>
        /// Overridable wrapper around the static checker; the address written to the out parameter
        /// is what the MIB getter later queries.
        /// </summary>
        protected internal virtual DeviceConnectionChecker.DeviceValidationStatus IsNetworkDeviceConnected(ADKNS.DeviceInfo info, out string address)
        {
            return DeviceConnectionChecker.IsNetworkDeviceConnected(info, out address);
        }


        #region Exception for method

        /// <summary>
        /// Builds a new exception on each read, so every throw gets its own stack trace; thrown by
        /// operations that need _cachePhoenixCaps.
        /// </summary>
        System.InvalidOperationException InvalidOperationExceptionForGetCapabilitiesIsNotCalled
        {
            get
            {
                return new System.InvalidOperationException("You can execute this method after executing GetCapabilities.");
            }
        }
        /// <summary>
        /// Thrown by TryExecuteServiceTask when the state machine refuses the move to Running.
        /// </summary>
        System.InvalidOperationException InvalidOperationExceptionForOtherTaskIsRunning
        {
            get
            {
                return new System.InvalidOperationException("You can't execute some async methods in parallel.");
            }
        }

        #endregion

        /// <summary>
        /// Besides storing the credential, the setter pushes user name and password into the
        /// control's configuration.
        /// </summary>
        public override DataControlCredential Credential
        {
            get
            {
                return base.Credential;
            }
            set
            {
                base.Credential = value;
                // Read-modify-write of the config, so settings made in the constructor such as
                // node name and user agent are kept.
                var config = _phoenixControl.getConfig();
                config.setUsername(Credential.UserName);
                config.setPassword(Credential.Password);
                _phoenixControl.setConfig(config);
            }
        }

        ADKNS.DeviceInfo _deviceInfo;
        Norvirex.DataControl.IBrPhoenixControl _phoenixControl;


        /// <summary>
        /// Device capability object; set by GetAndCacheDataControlCapabilities or
        /// RestoreServiceInternal. While it is null, BeginSession and the Start operations throw,
        /// and the symbol and count getters return null or 0.
        /// </summary>
        Norvirex.DataControl.IBrCapabilities _cachePhoenixCaps { get; set; }
        /// <summary>
        /// Null when capabilities or fax capabilities are absent; otherwise the received-fax limit
        /// read at index 0.
        /// </summary>
        private int? FaxMaxReceiveCount
        {
            get
            {
                if (_cachePhoenixCaps == null) return null;
                if (_cachePhoenixCaps.getFax() == null) return null;
                return _cachePhoenixCaps.getFax().getReceivedFaxMaxCount(0);
            }
        }

        /// <summary>
        /// Platform version read with key "0"; passed to the major-version check that gates
        /// ChangeReceivedFaxState.
        /// </summary>
        internal string PhoenixVersionStr
        {
            get
            {
                if (_cachePhoenixCaps == null) return null;
                return _cachePhoenixCaps.getPlatformVersion("0");
            }
        }

        /// <summary>
        /// Last capability set built or restored; GetDataControlCapabilities hands this object to
        /// the caller.
        /// </summary>
        DataControlCapabilities CacheDataControlCapabilities { get; set; }

        /// <summary>
        /// Guards every state transition in StoreTaskRunningStatus.
        /// </summary>
        object _lockObj = new object();
        /// <summary>
        /// Throws ArgumentException before anything else is built if the device is not on the
        /// network; otherwise creates the control with the IP address as node name and a fixed user
        /// agent.
        /// </summary>
        internal DataControlServiceImplementADKCore(ADKNS.DeviceInfo deviceInfo) : base(deviceInfo)
        {
            _deviceInfo = deviceInfo;
            if (deviceInfo.ConnectionInfo.Interface != ADKNS.ConnectionType.Network) throw new ArgumentException();

            var ipAddress = deviceInfo.ConnectionInfo.IPAddress;
            var _serioConfig = new Norvirex.DataControl.BrSerioControlImpl.Config();
            _serioConfig.setNodeName(ipAddress);
            _serioConfig.setUA("userAgent");

            _phoenixControl = Norvirex.Environment.Current.CreatePhoenixControl(_serioConfig);
        }
        /// <summary>
        /// Runs the main constructor first, then replaces the control with one produced from the
        /// config that constructor built, so the injected control keeps the same node name and user
        /// agent.
        /// </summary>
        protected internal DataControlServiceImplementADKCore(ADKNS.DeviceInfo deviceInfo, Func<Norvirex.DataControl.IBrSerioControlConfig, Norvirex.DataControl.IBrPhoenixControl> phoenixGetter) : this(deviceInfo)
        {
            _phoenixControl = phoenixGetter(_phoenixControl.getConfig());
        }
        /// <summary>
        /// Needs SerializedData with a non-empty DevicePersistentInfo, as written by a successful
        /// capability query. The device info is rebuilt from it, the cached capability set is
        /// reused, and ExtraData is deserialized back into the phoenix capability object, so
        /// operations can run without querying capabilities again.
        /// </summary>
        static internal DataControlService RestoreServiceInternal(DataControlCapabilities capabilities)
        {
            DataControlSerializableObject serialized = capabilities.SerializedData;
            if ((serialized == null) || (string.IsNullOrEmpty(serialized.DevicePersistentInfo)))
            {
                throw new InvalidOperationException("QueryCapabilities must be restored for appropriate SerializableObject, or which had been generated for DeviceInfo.");
            }

            return new DataControlServiceImplementADKCore(new ADKNS.DeviceInfo(serialized.DevicePersistentInfo))
            {
                CacheDataControlCapabilities = capabilities,
                _cachePhoenixCaps = new InterfaceBaseXmlSerializer<Norvirex.DataControl.IBrCapabilities>().DeserializeFromString(serialized.ExtraData)
            };
        }

        #region implement abstract method
        /// <summary>
        /// Blocks on the async query. On a failed connection check no new capability object is
        /// created, so the out value is whatever was cached before (null on a fresh instance); on
        /// MIB or support failures it is a partly filled object.
        /// </summary>
        public override DataControlServiceResult GetDataControlCapabilities(out DataControlCapabilities capabilities)
        {
            var result = GetAndCacheDataControlCapabilities().Result;
            capabilities = this.CacheDataControlCapabilities;
            return result;
        }

        /// <summary>
        /// Order matters: connection check, MIB read, support flags, device capability request,
        /// then function flags and the snapshot. Each failing step returns an error result early,
        /// except the unsupported-device case, which still returns the capability object.
        /// </summary>
        private async Task<DataControlServiceResult> GetAndCacheDataControlCapabilities()
        {
            DataControlServiceResult result = new DataControlServiceResult();

            //NetworkConnection
            string address;
            var deviceStatus = IsNetworkDeviceConnected(_deviceInfo, out address);
            if (deviceStatus != DeviceConnectionChecker.DeviceValidationStatus.Validated)
            {
                return DataControlServiceErrorManagerImplementADKCore.CreateErrorDeviceConnectionCheckResult(deviceStatus);
            }

            // Created before the MIB check so that even failure results after this point come with
            // the supported output types.
            CacheDataControlCapabilities = new DataControlCapabilities();
            CacheDataControlCapabilities.FaxImageOutputTypes = new List<ADKNS.FileType>(SUPPORTED_FILE_TYPES);

            var mibGetter = GetDataControlMibGetter(address);
            
            //Check MIB
            switch (mibGetter.ExecuteGetMib())
            {
                // Success continues to copy MIB values and evaluate the support flags.
                case DataControlMibGetter.MIBGetResult.Success:
                {
                    //through

                    break;
                }
                // A MIB connection failure is reported as an unsupported device rather than a
                // connection error.
                case DataControlMibGetter.MIBGetResult.FailureInConnection:
                {
                        return
                            DataControlServiceErrorManagerImplementADKCore.NotSupportDeviceResult;
                }
                // Wraps the exception captured by the getter into the error result.
                case DataControlMibGetter.MIBGetResult.FailureInException:
                {
                    return DataControlServiceErrorManagerImplementADKCore.CreateMIBErrorResult(mibGetter.OccuredException);
                }
                // Any other outcome proceeds exactly like Success.
                default:
                    break;
            }

            // Dial prefix settings come from the MIB regardless of whether the device turns out to
            // be supported.
            CacheDataControlCapabilities.DeviceAutoDialPrefixMode = mibGetter.DeviceAutoDialPrefixMode;
            CacheDataControlCapabilities.DeviceAutoDialPrefixNumber = mibGetter.DeviceAutoPrefixNumber;

            //Check Phoenix MIB
            if (!(mibGetter.PhoenixSupport ?? false)
                || !(mibGetter.PhoenixEnabled ?? false))
            {
                // Unsupported or disabled (null counts as false): SupportFunctions stays empty and
                // SerializedData stays unset, so such a capability set cannot be restored.
                result = DataControlServiceErrorManagerImplementADKCore.NotSupportDeviceResult;
            }
            else
            {
                //Check CapabilityRequest
                try
                { 
                    // Only serio IO errors are caught; any other exception surfaces from
                    // GetDataControlCapabilities wrapped by Task.Result. A failed request leaves
                    // the previous cached value in place.
                    _cachePhoenixCaps = await _phoenixControl.getMfpCapabilities().ConfigureAwait(false);
                }
                catch (Norvirex.DataControl.BrSerioIOException ex)
                {
                    result = DataControlServiceErrorManagerImplementADKCore.CreateSerioErrorResult(ex);
                    return result;
                }

                // The symbol checks below read the capability object just assigned, so they must
                // come after the request.
                if (_cachePhoenixCaps.getFax() != null)
                {
                    CacheDataControlCapabilities.SupportFunctions.Add(DataControlFunction.GetReceivedFax);
                    if (GetPbxSymbol() != null)
                    {
                        CacheDataControlCapabilities.SupportFunctions.Add(DataControlFunction.GetPbxSymbol);
                    }
                    if (GetPauseSymbol() != null)
                    {
                        CacheDataControlCapabilities.SupportFunctions.Add(DataControlFunction.GetPauseSymbol);
                    }


                    // Both conditions are needed: a platform major version of at least 3 and the
                    // MIB receive mode equal to StorageMode.
                    if (DataControlService.IsOrLaterPhoenixMajorVersion(PhoenixVersionStr, FaxFeedIsReadUpdatableMajorVersion))
                    {
                        if (mibGetter.FaxCurrentReceiveMode == StorageMode)
                        {
                            CacheDataControlCapabilities.SupportFunctions.Add(DataControlFunction.ChangeReceivedFaxState);
                        }
                    }
                }
                // GetPhoneBook is advertised only for the one-touch book, even though other book
                // types may appear in the capabilities.
                if (_cachePhoenixCaps.getPhoneBook(Norvirex.DataControl.BrPhoneBookType.BR_PHONE_BOOK_TYPE_ONETOUCH) != null)
                {
                    CacheDataControlCapabilities.SupportFunctions.Add(DataControlFunction.GetPhoneBook);
                }
                // Built after SupportFunctions is filled; ExtraData holds the serialized device
                // capabilities that RestoreServiceInternal reads back.
                CacheDataControlCapabilities.SerializedData = new DataControlSerializableObject(_deviceInfo, CacheDataControlCapabilities, new InterfaceBaseXmlSerializer<Norvirex.DataControl.IBrCapabilities>().SerializeToString(_cachePhoenixCaps));
            }

            return result;
        }

        private delegate Task<DataControlServiceResult> ServiceTaskDelegate();

        /// <summary>
        /// Runs under the single-task guard and blocks on the result. It checks the connection,
        /// then creates a session; on a serio error it force-deletes any session the device may
        /// have opened, and the result still reports the create error.
        /// </summary>
        public override DataControlServiceResult BeginSession()
        {
            if (_cachePhoenixCaps == null) throw InvalidOperationExceptionForGetCapabilitiesIsNotCalled;

            var ret = TryExecuteServiceTask(async() =>
            {
                DataControlServiceResult result = new DataControlServiceResult();
                //NetworkConnection
                string address;
                var deviceStatus = IsNetworkDeviceConnected(_deviceInfo, out address);
                if (deviceStatus != DeviceConnectionChecker.DeviceValidationStatus.Validated)
                {
                    return DataControlServiceErrorManagerImplementADKCore.CreateErrorDeviceConnectionCheckResult(deviceStatus);
                }

                var isErrorThorwn = false;
                try
                { 
                    await _phoenixControl.CreateSession().ConfigureAwait(false);
                }
                catch (Norvirex.DataControl.BrSerioIOException ex)
                {
                    isErrorThorwn = true;
                    result = DataControlServiceErrorManagerImplementADKCore.CreateSerioErrorResult(ex);
                }
                //do anything if already login when Error came from other side
                if (isErrorThorwn)
                {
                    // Errors from the forced delete are swallowed so they cannot replace the
                    // original error.
                    try
                    {
                        await _phoenixControl.DeleteSession(true).ConfigureAwait(false);
                    }
                    catch (Norvirex.DataControl.BrSerioIOException)
                    {
                    }
                }
                
                return result;
            }).Result;
            return ret;
        }

        /// <summary>
        /// Unlike the other operations it does not require cached capabilities, and with
        /// checkOtherThreadRunning false it proceeds even if the state cannot move to Running; its
        /// finally step still sets the state to Stopped.
        /// </summary>
        public override DataControlServiceResult EndSession()
        {
            DataControlServiceResult lastResult;
            lastResult = TryExecuteServiceTask(async()=>
            {
                DataControlServiceResult result = new DataControlServiceResult();
                var isErrorThrown = false;
                try
                {
                    // A normal delete is tried first; only if it fails is a forced delete
                    // attempted, whose errors are ignored.
                    await _phoenixControl.DeleteSession(false).ConfigureAwait(false);
                }
                catch (Norvirex.DataControl.BrSerioIOException ex)
                {
                    isErrorThrown = true;
                    result = DataControlServiceErrorManagerImplementADKCore.CreateSerioErrorResult(ex);
                }
                if (isErrorThrown)
                {
                    try
                    {
                        await _phoenixControl.DeleteSession(true).ConfigureAwait(false);
                    }
                    catch (Norvirex.DataControl.BrSerioIOException)
                    {
                    }
                }
                return result;
            }, checkOtherThreadRunning:false).Result;
            return lastResult;
        }

        /// <summary>
        /// Argument and state exceptions thrown here are stored in the returned Task, and the
        /// callback is not called. Device errors are mapped by TryExecuteServiceTask and do reach
        /// the callback.
        /// </summary>
        public async override Task StartGetReceivedFaxList(GetReceivedFaxListCallback callback)
        {
            if ((callback == null))
            {
                throw new ArgumentNullException("any args can't be null: callback");
            }
            if (_cachePhoenixCaps == null) throw InvalidOperationExceptionForGetCapabilitiesIsNotCalled;

            // Stays null if the device returned no feed or the request failed; becomes an empty
            // list for a feed without entries.
            List<FaxRxInfo> faxRxInfoList = null;
            DataControlServiceResult result = await TryExecuteServiceTask(async() =>
            {
                DataControlServiceResult taskResult = new DataControlServiceResult();
                var faxFeed = await _phoenixControl.ExecuteGetFaxFeed().ConfigureAwait(false);

                if (faxFeed != null)
                {
                    faxRxInfoList = new List<FaxRxInfo>();
                    var serioFaxEntryList = faxFeed.getFaxEntryList();
                    if (serioFaxEntryList != null)
                    {
                        serioFaxEntryList.ForEach(faxEntry =>
                        {
                            faxRxInfoList.Add(faxEntry.ConvertToDataControlFaxRxInfo());
                        });
                    }
                }
                return taskResult;
            }).ConfigureAwait(false);
            callback.GetReceivedFaxListCallback(result, faxRxInfoList);
        }


        /// <summary>
        /// Rejects a null argument, a missing folder or absent capabilities by faulting the
        /// returned Task. An unsupported file type produces an error result with a null image and
        /// no device traffic.
        /// </summary>
        public async override Task StartGetFaxImage(FaxRxInfo item, DirectoryInfo outputFolder, ADKNS.FileType fileType, GetFaxImageCallback callback)
        {
            if (item == null || outputFolder == null || callback == null) throw new ArgumentNullException("any args can't be null: item, outputFolder, callback");
            if (!outputFolder.Exists) throw new ArgumentException("args folder don't exist: outputFolder");
            if (_cachePhoenixCaps == null) throw InvalidOperationExceptionForGetCapabilitiesIsNotCalled;

            ReceivedFaxImage receivedFaxImage = null;

            DataControlServiceResult result;
            if (SUPPORTED_FILE_TYPES.Contains(fileType) == false)
            {
                // Not Supported FileType
                result = DataControlServiceErrorManagerImplementADKCore.CreateNotSupportFileTypeResult(fileType);
            }
            else
            {

                result = await TryExecuteServiceTask(async() =>
                {
                DataControlServiceResult taskResult = new DataControlServiceResult();

                var serioFaxEntry = new Norvirex.DataControl.BrFaxEntry();
                serioFaxEntry.setImageId(item.ID);

                // A new GUID name plus the Png extension, which is the only supported type, so the
                // chosen fileType and the extension always agree.
                var fileName = Guid.NewGuid().ToString() + ExtendFileType.ToExtensionString(ADKNS.FileType.Png);

                string tempFilePath = Path.Combine(outputFolder.FullName, fileName);
                // CreateNew throws if the path exists; like download errors, that becomes an error
                // result with a null image.
                using (Stream outputStream = new FileStream(tempFilePath, FileMode.CreateNew))
                {
                    await _phoenixControl.ExecuteGetFaxImage( outputStream, serioFaxEntry ).ConfigureAwait(false);
                }

                receivedFaxImage = new ReceivedFaxImage(item);
                receivedFaxImage.ImagePath = new FileInfo(tempFilePath);
                // Always 1: the whole image is written into one file.
                receivedFaxImage.PageIndex = 1;

                return taskResult;
                }).ConfigureAwait(false);
            }
            callback.GetFaxImageCallback(result, receivedFaxImage);
        }

        /// <summary>
        /// An empty target list throws ArgumentException. Each target is sent with its current read
        /// state, which is then overwritten to Read, so every target is requested to become read.
        /// </summary>
        public async override Task StartSetFaxReadState(List<FaxRxInfo> targets, SetFaxReadStateCallback callback)
        {
            if ((targets == null) || (callback == null)) throw new ArgumentNullException("any args can't be null: targets, callback");
            if (targets.Count < 1) throw new ArgumentException("args List is empty: targets");
            if (_cachePhoenixCaps == null) throw InvalidOperationExceptionForGetCapabilitiesIsNotCalled;

            var updatedFaxRxInfoList = new List<FaxRxInfo>();

            DataControlServiceResult result = await TryExecuteServiceTask(async() =>
            {
                DataControlServiceResult taskResult = new DataControlServiceResult();

                Norvirex.DataControl.BrFaxFeed serioFaxFeed = CreateDefaultFaxFeed(targets);
                foreach (var serioFaxEntry in serioFaxFeed.getFaxEntryList())
                {
                    serioFaxEntry.setRead(Norvirex.DataControl.BrFaxIsRead.BR_FAX_IS_READ_READ);
                }

                var responseFaxFeed = await _phoenixControl.ExecuteUpdateFaxFeed(serioFaxFeed).ConfigureAwait(false);
                foreach (var serioResponce in responseFaxFeed.getResponse())
                {
                    // Response ids are matched as strings against FaxRxInfo.ID, taking the first
                    // match. Example: targets "5" and "7", with 5 succeeding and 7 failing, yield
                    // a copy of 5 marked Read and a copy of 7 with its old state; ids with no
                    // matching target are skipped.
                    var faxRxInfo = targets.FirstOrDefault(faxRxInfoLocal => faxRxInfoLocal.ID == serioResponce.getId().ToString());
                    if (faxRxInfo != null)
                    {
                        var updatedFaxRxInfo = faxRxInfo.Copy();
                        if (serioResponce.isSuccess())
                        {
                            updatedFaxRxInfo.IsRead = FaxIsRead.Read;
                        }
                        updatedFaxRxInfoList.Add(updatedFaxRxInfo);
                    }
                }
                return taskResult;
            }).ConfigureAwait(false);
            callback.SetFaxReadStateCallback(result, updatedFaxRxInfoList);
        }
        /// <summary>
        /// Builds a feed with the fixed id and one entry per fax, carrying its ID and converted
        /// read state in list order.
        /// </summary>
        private static Norvirex.DataControl.BrFaxFeed CreateDefaultFaxFeed(List<FaxRxInfo> faxRxInfoList)
        {
            var faxFeed = new Norvirex.DataControl.BrFaxFeed();
            faxFeed.setId(FaxFeedDefaultID);

            List<Norvirex.DataControl.BrFaxEntry> entryList = new List<Norvirex.DataControl.BrFaxEntry>();
            foreach (var faxRxInfo in faxRxInfoList)
            {
                var serioFaxEntry = new Norvirex.DataControl.BrFaxEntry();
                serioFaxEntry.setImageId(faxRxInfo.ID);
                serioFaxEntry.setRead(faxRxInfo.IsRead.ConvertToPhoenixFaxIsRead());
                entryList.Add(serioFaxEntry);
            }

            faxFeed.setFaxEntryList(entryList);
            return faxFeed;
        }

        /// <summary>
        /// Results from ProcessGetPersonalDialList are appended to the list passed to the callback,
        /// so it may be empty after a cancel or partial after a serio error.
        /// </summary>
        public async override Task StartGetPersonalDialList(PhoneBookType bookType, GetPersonalDialListCallback callback)
        {
            if (callback == null) throw new ArgumentNullException("any args can't be null: callback");
            if (_cachePhoenixCaps == null) throw InvalidOperationExceptionForGetCapabilitiesIsNotCalled;

            List<Dial> resultDialList = new List<Dial>();

            DataControlServiceResult result = await TryExecuteServiceTask(async () =>
            {
                var resultLocal = await ProcessGetPersonalDialList(bookType).ConfigureAwait(false);
                var result_local = resultLocal.Item1;
                resultDialList.AddRange(resultLocal.Item2);
                return result_local;
            }).ConfigureAwait(false);
            callback.GetPersonalDialListCallback(result, resultDialList);
        }
        /// <summary>
        /// Can't accept other task call or return result when CancelTask called.
        /// </summary>
        /// <param name="bookType"></param>
        /// <returns>Nothing to do when application don't check DataControlServiceResult. </returns>
        private async Task<Tuple<DataControlServiceResult, List<Dial>>> ProcessGetPersonalDialList(PhoneBookType bookType)
        {
            DataControlServiceResult result = new DataControlServiceResult();
            List<Dial> resultDialList = new List<Dial>();
            try
            {
                var targetPhoenixPhoneBookTypeList = GetPhoneBookTypeListInCapability(bookType);
                foreach (var phoenixPhoneBookType in targetPhoenixPhoneBookTypeList)
                {
                    if (IsAbortingStatus())
                    {
                        result = DataControlServiceErrorManagerImplementADKCore.CancelResult;
                        resultDialList.Clear();
                        break;
                    }

                    var vcards = await _phoenixControl.ExecuteGetPhoneBook(phoenixPhoneBookType).ConfigureAwait(false);
                    foreach (var vcard in vcards.vcard)
                    {
                        resultDialList.Add(vcard.ConvertToDial());
                    }
                }
            }
            catch (Norvirex.DataControl.BrSerioIOException ex)
            {
                result = DataControlServiceErrorManagerImplementADKCore.CreateSerioErrorResult(ex);
            }
            return new Tuple<DataControlServiceResult, List<Dial>>(result, resultDialList);
        }
        /// <summary>
        /// Intersection of the requested types with those in the capabilities, kept in the order of
        /// the converted request. Example: if the request converts to [A, B] and the device lists
        /// only B, the result is [B].
        /// </summary>
        private List<Norvirex.DataControl.BrPhoneBookType> GetPhoneBookTypeListInCapability(PhoneBookType phoneBookType)
        {
            var targetPhoenixPhoneBookTypeList = new List<Norvirex.DataControl.BrPhoneBookType>();
            var phoenixPhoneBookTypeListInCapability = GetPhoneBookTypeListInCapability();

            var phoenixPhoneBookTypeList = phoneBookType.ConvertToPhoenixPhoneBookTypeList();
            foreach (var phoenixPhoneBookType in phoenixPhoneBookTypeList)
            {
                if (phoenixPhoneBookTypeListInCapability.Contains(phoenixPhoneBookType))
                {
                    targetPhoenixPhoneBookTypeList.Add(phoenixPhoneBookType);
                }
            }
            return targetPhoenixPhoneBookTypeList;
        }

        /// <summary>
        /// Lists every book type in the cached capabilities; empty when capabilities or their book
        /// list are missing.
        /// </summary>
        private List<Norvirex.DataControl.BrPhoneBookType> GetPhoneBookTypeListInCapability()
        {
            var resultPhoenixPhoneBookTypeList = new List<Norvirex.DataControl.BrPhoneBookType>();
            if (_cachePhoenixCaps != null)
            {
                var phoneBookCapsList = _cachePhoenixCaps.GetPhoneBookCapsList();
                if (phoneBookCapsList != null)
                {
                    phoneBookCapsList.ForEach(phoneBookCaps =>
                    {
                        resultPhoenixPhoneBookTypeList.Add(phoneBookCaps.getPhoneBookType());
                    });
                }
            }
            return resultPhoenixPhoneBookTypeList;
        }


        /// <summary>
        /// Reads every personal book type in the capabilities, not only the requested ones, because
        /// group members can point into any of them. It then reads the group book, keeps the groups
        /// whose linked book is among the requested types, and resolves each member against the
        /// fetched books.
        /// </summary>
        public async override Task StartGetGroupDialList(PhoneBookType bookType, GetGroupDialListCallback callback)
        {
            if (callback == null) throw new ArgumentNullException("any args can't be null: callback");
            if (_cachePhoenixCaps == null) throw InvalidOperationExceptionForGetCapabilitiesIsNotCalled;

            List<GroupDial> resultGroupDialList = new List<GroupDial>();

            DataControlServiceResult result = await TryExecuteServiceTask(async () =>
            {
                DataControlServiceResult taskResult = new DataControlServiceResult();
                //- Personal and Strage book mathch to GroupMembers -
                // - Getting PersonalNumbers
                var personalPhoneBookTypeList = GetPhoneBookTypeListInCapability();
                // Keyed by book type; a book that comes back null is left out, so its members are
                // later skipped.
                var personalVcardsDict = new Dictionary<Norvirex.DataControl.BrPhoneBookType, Norvirex.DataControl.BrVcards>();
                foreach ( var personalPhoneBookType in personalPhoneBookTypeList)
                {
                    // Abort is checked before each book request and again before the group
                    // request; either check returns CancelResult, and groups already built are
                    // kept.
                    if (IsAbortingStatus())
                    {
                        return DataControlServiceErrorManagerImplementADKCore.CancelResult;
                    }

                    var personalVcards = await _phoenixControl.ExecuteGetPhoneBook(personalPhoneBookType).ConfigureAwait(false);
                    if (personalVcards!= null)
                    {
                        personalVcardsDict[personalPhoneBookType] = personalVcards;
                    }
                }

                if (IsAbortingStatus())
                {
                    return DataControlServiceErrorManagerImplementADKCore.CancelResult;
                }

                // - Getting Groups
                var groupVcards = await _phoenixControl.ExecuteGetPhoneBook(Norvirex.DataControl.BrPhoneBookType.PersonalGroup).ConfigureAwait(false);

                // - Getting target Personal book ids.
                var targetPhoenixPhoneBookTypeList = GetPhoneBookTypeListInCapability(bookType);

                foreach (var groupVcard in groupVcards.vcard)
                {
                    // The group's linked address decides which personal book the group belongs to
                    // and whether it passes the filter.
                    var targetPhoenixPhoneBookType = Norvirex.DataControl.BrPhoneBook.valueOf(groupVcard.getGroupLinkedAddress(null));

                    // filter Personal book
                    if (targetPhoenixPhoneBookTypeList.Contains(targetPhoenixPhoneBookType))
                    {
                        var resultGroupDial = new GroupDial();
                        resultGroupDial.PhoneBook = targetPhoenixPhoneBookType.ConvertToDataControlPhoneBookType().Value;
                        // A group is added even if none of its members resolve, in which case this
                        // list stays empty.
                        resultGroupDial.PersonalDialReferences = new List<GroupDial.PersonalDialReference>();
                        resultGroupDial.Name = groupVcard.getName(null);
                        resultGroupDial.PhonicName = groupVcard.getSortString(null);

                        // - Filtering Groups by PersonalBook and aggregating dials
                        foreach (var groupMember in groupVcard.getGroupMembers(new List<Norvirex.DataControl.BrBaMember>()))
                        {
                            var phoneticContactId = groupMember.getContactId();
                            // The member's contact id names both its book and, through getIndex,
                            // which contact entry of the vcard it refers to.
                            var phoneBookType = Norvirex.DataControl.BrPhoneBook.valueOf(phoneticContactId);
                            Norvirex.DataControl.BrVcards personalVcards;
                            // Members whose book was not fetched or whose vcard is missing are
                            // skipped silently.
                            if (personalVcardsDict.TryGetValue(phoneBookType, out personalVcards))
                            {
                                var personalVcard = personalVcards.getVcard(phoneticContactId, null);

                                if (personalVcard != null)
                                {
                                    var index = phoneticContactId.getIndex();
                                    var contactInfo = personalVcard.getContactInfo(index);

                                    AddressReference addressReference;
                                    // Correct AddressReference with ContactInfo's Instance class
                                    if (contactInfo is Norvirex.DataControl.BrTel)
                                    {
                                        // A phone entry maps index 1 to DialNumber1 and index 2 to
                                        // DialNumber2; any other index throws.
                                        if (index == 1)
                                        {
                                            addressReference = AddressReference.DialNumber1;
                                        }
                                        else if (index == 2)
                                        {
                                            addressReference = AddressReference.DialNumber2;
                                        }
                                        else { throw new NotImplementedException("Unreachable code. ContactId index is not 1 or 2."); }
                                    }
                                    else if (contactInfo is Norvirex.DataControl.BrEmail)
                                    {
                                        // An e-mail entry maps to MailAddress whatever its index;
                                        // a null or other entry throws. TryExecuteServiceTask
                                        // turns such throws into an error result, and groups added
                                        // before that point still reach the callback.
                                        addressReference = AddressReference.MailAddress;
                                    }
                                    else { throw new NotImplementedException("Unreachable code. ContactInfo is null, or unknown implement class."); }

                                    //(memo)..Serio Vcard is bit different struct from this ADK Dial concept.
                                    var personalDialReference = new GroupDial.PersonalDialReference(addressReference, personalVcard.ConvertToDial());

                                    resultGroupDial.PersonalDialReferences.Add(personalDialReference);
                                }
                            }
                        }
                        resultGroupDialList.Add(resultGroupDial);
                    }
                }
                return taskResult;
            }).ConfigureAwait(false);
            callback.GetGroupDialListCallback(result, resultGroupDialList);
        }


        /// <summary>
        /// If the move to Running is refused and the check is on, it throws before the try block,
        /// so the finally step does not run and the other task's state is left alone. Otherwise it
        /// awaits the delegate, maps serio errors and any other exception to results, and always
        /// returns the state to Stopped, including after an abort.
        /// </summary>
        private async Task<DataControlServiceResult> TryExecuteServiceTask(ServiceTaskDelegate serviceTaskDelegate, bool checkOtherThreadRunning = true)
        {
            if (this.SetRunningStatus() == false && checkOtherThreadRunning)
            {
                throw InvalidOperationExceptionForOtherTaskIsRunning;
            }

            try
            {

                return await serviceTaskDelegate();
            }
            catch (Norvirex.DataControl.BrSerioIOException ex)
            {
                return DataControlServiceErrorManagerImplementADKCore.CreateSerioErrorResult(ex);
            }
            catch (Exception ex)
            {
                return DataControlServiceErrorManagerImplementADKCore.CreateOtherErrorResult(ex);
            }
            finally
            {
                this.SetStoppedStatus();
            }
        }

        #endregion

        /// <summary>
        /// Null when no phone book capability carries number capabilities; it is also used during
        /// capability discovery to decide whether GetPbxSymbol is supported.
        /// </summary>
        public override string GetPbxSymbol()
        {
            var pNumCaps = GetPhoneNumberCaps();
            if (pNumCaps == null) return null;
            return pNumCaps.getPBXSymbol(null);
        }
        /// <summary>
        /// Same lookup as GetPbxSymbol; a null result keeps GetPauseSymbol out of SupportFunctions.
        /// </summary>
        public override string GetPauseSymbol()
        {
            var pNumCaps = GetPhoneNumberCaps();
            if (pNumCaps == null) return null;
            return pNumCaps.getPauseSymbol(null);
        }
        /// <summary>
        /// Return First PNumCapabilities which checked by IsValidFormat.
        /// <see cref="ExtendBrPhoneBook.IsValidFormat"/>
        /// </summary>
        /// <returns></returns>
        private Norvirex.DataControl.IBrPhoneNumberCaps GetPhoneNumberCaps()
        {
            if (_cachePhoenixCaps == null) return null;

            var phoneBookCapsList = _cachePhoenixCaps.GetPhoneBookCapsList();
            if (phoneBookCapsList != null)
            {
                foreach (var phoneBookCaps in phoneBookCapsList)
                {
                    var pNumCaps = phoneBookCaps.GetPhoneNumberCaps();
                    if (pNumCaps != null)
                    {
                        return pNumCaps;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Reports 0 when the limit is unknown, so 0 cannot be told apart from a device limit of
        /// zero.
        /// </summary>
        public override int GetFaxMaxReceiveCount()
        {
            return this.FaxMaxReceiveCount ?? 0;
        }

        /// <summary>
        /// Can throw exception.(invalid operation exception)
        /// Method should be stateless. (Async operation will be made to stop immediately)
        /// </summary>
        public override void Abort()
        {
            // Succeeds only from Running; when nothing runs or an abort is already pending, the
            // false result is ignored, so the call has no effect. Only the phone book operations
            // react, and other tasks run to completion.
            SetAbortingStatus();
        }

        #region TaskStatus
        enum TaskRunningStatus
        {
            Stopped,
            Running,
            Aborting,
        }

        /// <summary>
        /// Allowed transitions are Stopped to Running, Running to Stopped, Running to Aborting and
        /// Aborting to Stopped. Every other request returns false without changing state; for
        /// example, a new task cannot start while an aborted one is still finishing.
        /// </summary>
        bool StoreTaskRunningStatus(TaskRunningStatus status)
        {
            lock (_lockObj)
            {
                switch (CurrentTaskStatus)
                {
                    case TaskRunningStatus.Stopped:
                        {
                            switch (status)
                            {
                                case TaskRunningStatus.Stopped:
                                    { return false;}
                                case TaskRunningStatus.Running:
                                    {
                                        CurrentTaskStatus = status;
                                        return true;
                                    }
                                case TaskRunningStatus.Aborting:
                                    { return false;}
                            }
                            break;
                        }
                    case TaskRunningStatus.Running:
                    {
                        switch (status)
                        {
                            case TaskRunningStatus.Stopped:
                                {
                                    CurrentTaskStatus = status;
                                    return true;
                                }
                            case TaskRunningStatus.Running:
                                { return false;}
                            case TaskRunningStatus.Aborting:
                                {
                                    CurrentTaskStatus = status;
                                    return true;
                                }
                        }
                        break;
                    }
                    case TaskRunningStatus.Aborting:
                    {
                        switch (status)
                        {
                            case TaskRunningStatus.Stopped:
                                {
                                    CurrentTaskStatus = status;
                                    return true;
                                }
                            case TaskRunningStatus.Running:
                            { return false;}
                            case TaskRunningStatus.Aborting:
                            { return false;}
                        }
                        break;
                    }
                }
                return false;
            }
        }
        bool SetRunningStatus()
        {
            return StoreTaskRunningStatus(TaskRunningStatus.Running);
        }
        bool SetStoppedStatus()
        {
            return StoreTaskRunningStatus(TaskRunningStatus.Stopped);
        }
        bool SetAbortingStatus()
        {
            return StoreTaskRunningStatus(TaskRunningStatus.Aborting);
        }
        /// <summary>
        /// Read without the lock; the loops poll it between device requests.
        /// </summary>
        bool IsAbortingStatus()
        {
            return CurrentTaskStatus == TaskRunningStatus.Aborting;
        }
        /// <summary>
        /// Starts as Stopped so the first task can claim Running.
        /// </summary>
        TaskRunningStatus CurrentTaskStatus = TaskRunningStatus.Stopped;
        #endregion

        #region Serioalizable class implementation
        /// <summary>
        /// The text format is the concrete type's assembly-qualified name on the first line,
        /// followed by the XML. The type name is needed because T is an interface, and
        /// XmlSerializer must be built for the runtime class.
        /// </summary>
        class InterfaceBaseXmlSerializer<T>
        {
            public InterfaceBaseXmlSerializer()
            {

            }
            /// <summary>
            /// The writer is flushed after the type name so that line precedes the XML in the
            /// stream. The result decodes the whole buffer as UTF-8.
            /// </summary>
            public string SerializeToString(T intfObj)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {

                        Type type = intfObj.GetType();

                        string typeOfIntfObj = type.AssemblyQualifiedName;
                        writer.WriteLine(typeOfIntfObj);
                        writer.Flush();

                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Encoding = Encoding.UTF8;

                        using (System.Xml.XmlWriter.Create(stream, settings))
                        {
                            XmlSerializer ser = new XmlSerializer(type);
                            ser.Serialize(writer, intfObj);
                        }

                        return Encoding.UTF8.GetString(stream.ToArray());
                    }
                }
            }
            /// <summary>
            /// Reverses SerializeToString: the first line is resolved to a type (Type.GetType
            /// throws if it cannot be found), and the rest is re-encoded and read as XML for that
            /// type, then cast to T.
            /// </summary>
            public T DeserializeFromString(string data)
            {
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(data)))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        Type type = Type.GetType(reader.ReadLine(), true);

                        string xmlData = reader.ReadToEnd();

                        using (MemoryStream xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(xmlData)))
                        {
                            using (XmlReader xmlReader = XmlReader.Create(xmlStream))
                            {
                                XmlSerializer serializer = new XmlSerializer(type);
                                return (T)serializer.Deserialize(xmlReader);
                            }
                        }
                    }
                }
            }

        }
        #endregion
    }
}
