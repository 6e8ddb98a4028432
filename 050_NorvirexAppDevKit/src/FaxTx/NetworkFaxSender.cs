/*
 * Implements the network link for fax sending: it works out which capabilities a device offers and
 * streams a packed fax job to it through a port-9100 client. Capability discovery first validates
 * the device. If the device scans, a scan-command client reports the scanner size, which adds
 * document sizes. An SNMP client then reads the dial-prefix settings and two Phoenix flags, and
 * when both flags are true a Phoenix control supplies pause and PBX symbols. Sending validates the
 * device again, connects, sends, and maps the send state to a result. Each client field is set
 * only while a call uses it, so CancelInternal can reach whichever client is open.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.FaxTx;
using Norvirex.Connection.Network;
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using static Norvirex.Common.DeviceControl.BrOID;
using Norvirex.Common.DeviceControl.BrScanCommandParameters;
using Norvirex.DataControl;

namespace Norvirex.AppDevKit.FaxTx
{
    /// <summary>
    /// Network link layer (private to this assembly) for sender service
    /// </summary>
    internal class NetworkFaxSender : FaxSender
    {
        /// <summary>
        /// Shared result handed back by SendFaxStream when cancellation was requested before any
        /// validation or connection; the same instance is returned for every such call.
        /// </summary>
        private static readonly FaxTxServiceResult cancelResult = 
            new FaxTxServiceResult { State = FaxTxState.ErrorCancel };


        // args
        BrNetworkPort9100Client _port9100Client = null;
        /// <summary>
        /// Assigned only inside the using block in GetCapabilitiesInternal and reset to null in its
        /// finally, so CancelInternal finds it non-null only while a scan query may be running.
        /// </summary>
        BrNetworkScanCommandClient _scanCommandClient = null;
        /// <summary>
        /// Follows the same assign-then-clear pattern as the scan client, but CancelInternal never
        /// cancels it.
        /// </summary>
        BrNetworkSnmpClient _snmpClient = null;

        // Device MIB value
        OID_FaxDialPrefixMode _oidFaxPrefixMode = new OID_FaxDialPrefixMode();
        /// <summary>
        /// These query objects are evaluated together in one batch by EvaluateOIDs, and each is
        /// then read through IsEvaluated and GetValue.
        /// </summary>
        OID_FaxDialPrefixNumber _oidFaxPrefixNumber = new OID_FaxDialPrefixNumber();
        /// <summary>
        /// The Phoenix support and enabled flags gate the call to SetPauseSymbolAndPbxSymbol: the
        /// control is contacted only when both read true.
        /// </summary>
        readonly OID_PhoenixSupport _oidPhoenixSupport = new OID_PhoenixSupport();
        readonly OID_PhoenixEnabled _oidPhoenixEnabled = new OID_PhoenixEnabled();


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceInfo"></param>
        public NetworkFaxSender(DeviceInfo deviceInfo)
            : base(deviceInfo)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceInfo"></param>
        public NetworkFaxSender(DeviceInfo deviceInfo, FaxTxCapabilities capabilities) :
            base(deviceInfo, capabilities)
        {
        }

        /// <summary>
        /// Creates Phoenix control for testing outside this class.
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        protected virtual IBrPhoenixControl CreatePhoenixControl(DeviceInfo deviceInfo)
        {
            // The stored IP address, not ConnectionInfo.NodeName, is passed to the control config
            // as its node name.
            var address = deviceInfo.ConnectionInfo.IPAddress;

            IBrSerioControlConfig config = new BrSerioControlImpl.Config();
            config.setNodeName(address);

            // get Phoenix control
            var control = Environment.Current.CreatePhoenixControl(config);
            return control;
        }

        /// <summary>
        /// Fills DevicePauseSymbol and DevicePbxSymbol on the given capabilities from the device's
        /// MFP capabilities. It returns false only when the request throws BrSerioIOException; any
        /// other exception propagates to the caller.
        /// </summary>
        private async Task<bool> SetPauseSymbolAndPbxSymbol(FaxTxCapabilities capabilities)
        {
            IBrCapabilities brCaps;
            try
            {
                // Continues without capturing the synchronization context; GetCapabilitiesInternal
                // blocks on this task's Result from a Task.Run delegate.
                brCaps = await CreatePhoenixControl(_deviceInfo).getMfpCapabilities().ConfigureAwait(false);
            }
            catch (BrSerioIOException ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }

            // A null answer, or one without a fax part, leaves both symbols untouched but still
            // returns true. DevicePbxSymbol then stays null, which makes GetCapabilitiesInternal
            // narrow DialPrefixModes to NoPrefix.
            if (brCaps?.getFax() != null)
            {
                capabilities.DevicePauseSymbol = GetPauseSymbol(brCaps);
                capabilities.DevicePbxSymbol = GetPbxSymbol(brCaps);
            }

            return true;
        }

        private string GetPauseSymbol(IBrCapabilities phoenixCaps)
        {
            // Each getter looks up the phone-number capabilities on its own, so the phone-book
            // list is scanned once for the pause symbol and again for the PBX symbol.
            var phoneCaps = GetPhoneNumberCaps(phoenixCaps);

            if (phoneCaps == null)
                return null;

            return phoneCaps.getPauseSymbol(null);
        }

        private string GetPbxSymbol(IBrCapabilities phoenixCaps)
        {
            var phoneCaps = GetPhoneNumberCaps(phoenixCaps);

            if (phoneCaps == null)
                return null;

            return phoneCaps.getPBXSymbol(null);
        }

        /// <summary>
        /// Walks the phone-book capability list in order and returns the first non-null
        /// phone-number capabilities it finds. It returns null for null input, a null or empty
        /// list, or when every entry yields null.
        /// </summary>
        private IBrPhoneNumberCaps GetPhoneNumberCaps(IBrCapabilities phoenixCaps)
        {
            if (phoenixCaps == null)
                return null;

            var caps = ExtendCapabilities.GetPhoneBookCapsList(phoenixCaps);

            if (caps != null)
            {
                foreach (var cap in caps)
                {
                    var phoneCaps = ExtendPhoneBook.GetPhoneNumberCaps(cap);
                    if (phoneCaps != null)
                        return phoneCaps;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the service capabilities of fax transmission function for its device. (Link Layer)
        /// </summary>
        /// <param name="deviceInfo"></param> information obtained from device
        /// <returns>Tuple made up of service capabilities and processing state</returns>
        protected override Tuple<FaxTxCapabilities, FaxTxState> GetCapabilitiesInternal(DeviceInfo deviceInfo)
        {
            // result stays null unless the end of the try block is reached. state starts as
            // ErrorOthers, so an exception thrown without first setting its own state reports
            // ErrorOthers.
            FaxTxCapabilities caps = null;
            FaxTxCapabilities result = null;
            var state = FaxTxState.ErrorOthers;

            try
            {
                caps = new FaxTxCapabilities();

                // device validation 
                string ipAddr;
                // The address returned by validation is the one used for the scan and SNMP
                // connections; the stored ConnectionInfo.IPAddress is not used here.
                var validateStatus = CheckDeviceConnection(deviceInfo, out ipAddr);

                // Each failure path sets state before throwing, and the catch keeps that state. If
                // isCanceled is set, though, the catch replaces it with ErrorCancel.
                if (validateStatus == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
                {
                    state = FaxTxState.ErrorDeviceIsNotFound;
                    throw new Exception("The network connection for selected device could not be validated.");
                }
                else if (validateStatus == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
                {
                    state = FaxTxState.ErrorSystemInterfaceAccessFailure;
                    throw new Exception(
                        "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.");
                }

                // default value
                caps.DocumentSizes = new List<DocumentSize>
                {
                    DocumentSize.LetterPortrait,
                    DocumentSize.A4Portrait,
                    DocumentSize.AlterLetterPortrait
                };

                // 読み込みの A3/A4 取得
                if (deviceInfo.SupportedFunctions.Contains(SupportFunction.Scan))
                {
                    // The using variable is also the field, so CancelInternal can cancel this
                    // query; after Dispose, the finally clears the field.
                    using (_scanCommandClient = CreateNetworkScanCommandClient())
                    {
                        // コネクション
                        if (_scanCommandClient.Connect(ipAddr))
                        {
                            // scan 用の D/C 情報を取得
                            var scanConfig = new BrScanCommandQueryDeviceConfiguration();

                            // A failed connect or query raises no error here, and the three
                            // default sizes remain.
                            if (_scanCommandClient.RequestCommand(scanConfig) == BrScanState.Ok)
                            {
                                var Devconfigulation = scanConfig.getResult();

                                // For example, an A3 model ends with six sizes: Letter, A4,
                                // AlterLetter, A3Vertical, Ledger and LetterPlus. An A4 model ends
                                // with four, and any other model size keeps three.
                                if (Devconfigulation.modelSize == BrScannerModelSize.A3)
                                {
                                    caps.DocumentSizes.Add(DocumentSize.A3Vertical);
                                    caps.DocumentSizes.Add(DocumentSize.Ledger);
                                    caps.DocumentSizes.Add(DocumentSize.LetterPlus);
                                }
                                else if(Devconfigulation.modelSize == BrScannerModelSize.A4)
                                {
                                    caps.DocumentSizes.Add(DocumentSize.LetterPlus);
                                }
                            }
                        }
                    }
                }

                // default value
                caps.Resolutions = new List<FaxTxResolution>
                {
                    FaxTxResolution.Fine, FaxTxResolution.Standard
                };

                // default value
                caps.PageScalings = new List<FaxTxPageScaling>
                {
                    FaxTxPageScaling.FitToPage,
                    FaxTxPageScaling.NoScalingAtOrigin,
                    FaxTxPageScaling.FitToPageWithAutoRotation
                };

                // default value
                caps.SendableContentTypes = new List<FileType>
                {
                    FileType.BMP,
                    FileType.TIFF,
                    FileType.JPEG
                };

                // SNMP 用クライアント
                using (_snmpClient = CreateNetworkSnmpClient())
                {
                    // Unlike the scan query, a failed SNMP connection aborts discovery with
                    // ErrorConnectionFailure.
                    if (!_snmpClient.Connect(ipAddr))
                    {
                        state = FaxTxState.ErrorConnectionFailure;
                        throw new Exception("The network connection for selected device could not be established.");
                    }

                    // All four OIDs are evaluated in one call before any is checked; each one is
                    // then checked in turn, and the first unevaluated OID aborts discovery.
                    var oids = new List<MIBQueryObject> {_oidFaxPrefixMode, _oidFaxPrefixNumber, _oidPhoenixSupport, _oidPhoenixEnabled};
                    new BrOID(_snmpClient).EvaluateOIDs(oids, 1000, 3);

                    if (!_oidFaxPrefixMode.IsEvaluated())
                    {
                        state = FaxTxState.ErrorConnectionFailure;
                        throw new Exception("MIB validation for Fax Prefix Mode has failed.");
                    }

                    // DeviceDialPrefix の取得
                    var prefixMode = _oidFaxPrefixMode.GetValue();

                    // An evaluated but null mode offers only NoPrefix with the NONE device mode. A
                    // value is cast to BrDeviceDialPrefixMode and offers both Auto and NoPrefix,
                    // though the PBX check below can narrow this again.
                    if (prefixMode != null)
                    {
                        caps.DeviceAutoDialPrefixMode = (BrDeviceDialPrefixMode)prefixMode;
                        caps.DialPrefixModes = new List<DialPrefixMode>
                        {
                            DialPrefixMode.Auto,
                            DialPrefixMode.NoPrefix
                        };
                    }
                    else
                    {
                        caps.DeviceAutoDialPrefixMode = BrDeviceDialPrefixMode.BR_DEVICE_DIAL_PREFIX_CONST_NONE;
                        caps.DialPrefixModes = new List<DialPrefixMode>
                        {
                            DialPrefixMode.NoPrefix
                        };
                    }

                    if (!_oidFaxPrefixNumber.IsEvaluated())
                    {
                        state = FaxTxState.ErrorConnectionFailure;
                        throw new Exception("MIB validation for Fax Prefix Number has failed.");
                    }

                    var prefixNumberStr = _oidFaxPrefixNumber.GetValue();

                    // A null prefix number is stored as an empty string, replacing the
                    // constructor's default of "0".
                    caps.DeviceAutoDialPrefixNumber = prefixNumberStr ?? "";

                    // Pause Symbol and Pbx Symbol を取得　

                    // DataControl に使う OID チェック
                    if (!_oidPhoenixSupport.IsEvaluated() || !_oidPhoenixEnabled.IsEvaluated())
                    {
                        state = FaxTxState.ErrorConnectionFailure;
                        throw new Exception("MIB validation for Phoenix Support/Enabled has failed.");
                    }

                    // An unreadable flag counts as false. Both flags must be true to query the
                    // symbols.
                    var support = _oidPhoenixSupport.GetValue() ?? false;
                    // For example, support true with enabled null gives true and false, so the
                    // symbol query is skipped.
                    var enabled = _oidPhoenixEnabled.GetValue() ?? false;

                    // Phoenix サーバーとコネクションして　Phoenix からシンボルを取得
                    if (support && enabled)
                    {
                        // Runs the async query on a pool thread and blocks until it finishes. A
                        // false result returns null capabilities with ErrorConnectionFailure
                        // straight away, bypassing the catch, although the using block and finally
                        // still run. An exception thrown from the task arrives wrapped and ends in
                        // the general catch.
                        if (!Task.Run(async () => await SetPauseSymbolAndPbxSymbol(caps).ConfigureAwait(false)).Result)
                        {
                            return new Tuple<FaxTxCapabilities, FaxTxState>(null, FaxTxState.ErrorConnectionFailure);
                        }
                    }

                    // Auto prefix stays on offer only when a PBX symbol was obtained. This covers
                    // the case where either flag is false and the case where no symbol was found.
                    if (caps.DevicePbxSymbol == null)
                    {
                        caps.DialPrefixModes = new List<DialPrefixMode>
                        {
                            DialPrefixMode.NoPrefix
                        };
                    }
                }

                // phone number validation
                caps.MaxAddressesCount = 50;
                // The count of 50 replaces the constructor's 10; the length of 40 matches the
                // constructor's value.
                caps.MaxAddressLength = 40;

                // default symbol
                caps.DeviceFlashSymbol = "!";

                // This is the only place where Success is set and capabilities are returned.
                result = caps;
                state = FaxTxState.Success;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                // Whatever state a failure path set, an exception raised after cancellation
                // reports ErrorCancel.
                if (isCanceled)
                {
                    state = FaxTxState.ErrorCancel;
                }
            }
            finally
            {
                // Clearing the fields after the using blocks have disposed the clients keeps
                // CancelInternal from calling into them later.
                _scanCommandClient = null;
                _snmpClient = null;
            }

            return new Tuple<FaxTxCapabilities, FaxTxState>(result, state);
        }

        /// <summary>
        ///  Check whether device with DeviceInfo is proper network device or not.
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="address"></param>
        /// <returns>validation status</returns>
        protected internal virtual DeviceConnectionChecker.DeviceValidationStatus CheckDeviceConnection(DeviceInfo deviceInfo, out string address)
        {
            // Virtual so a derived class can supply a different validation outcome. The static
            // checker it calls uses the registered DeviceConnectionChecker if one is set,
            // otherwise a default instance.
            return DeviceConnectionChecker.IsNetworkDeviceConnected(deviceInfo, out address);
        }

        /// <summary>
        ///  Create NetworkScanCommandClient. This is virtual to avoid calling real Scan API in transmitter process.
        /// </summary>
        /// <returns></returns>
        protected internal virtual BrNetworkScanCommandClient CreateNetworkScanCommandClient()
        {
            return new BrNetworkScanCommandClient();
        }

        /// <summary>
        ///  Create NetworkSnmpClient. This is virtual to avoid calling real SNMP API in transmitter process.
        /// </summary>
        /// <returns></returns>
        protected internal virtual BrNetworkSnmpClient CreateNetworkSnmpClient()
        {
            return new BrNetworkSnmpClient();
        }

        /// <summary>
        /// Sends a packed fax stream to the device. (Link Layer)
        /// </summary>
        /// <param name="_deviceInfo"></param> information obtained from device
        /// <param name="faxStream"></param> data stream to send
        /// <param name="faxSendCallback"></param> date sending process notifier
        /// <returns></returns> result
        protected override FaxTxServiceResult SendFaxStream(DeviceInfo _deviceInfo, BrPDLStream faxStream, IBrProcessCallback faxSendCallback)
        {
            // Checked only before validation; a cancel during transmission shows up instead
            // through the state that Send returns.
            if (isCanceled)
            {
                return cancelResult;
            }

            // device validation
            string ipAddr;
            // Validation failures are returned as results rather than thrown, and each one carries
            // the current stack trace. The not-found detail quotes the stored IP address and node
            // name, not ipAddr.
            var validateStatus = CheckDeviceConnection(_deviceInfo, out ipAddr);
            
            if (validateStatus == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
            {
                return new FaxTxServiceResult
                {
                    State = FaxTxState.ErrorDeviceIsNotFound,
                    Detail =
                        $"Device could not be found on Network with {_deviceInfo.ConnectionInfo.IPAddress} or {_deviceInfo.ConnectionInfo.NodeName}.",
                    ErrorLocation = new StackTrace()
                };
            }
            else if (validateStatus == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
            {
                return new FaxTxServiceResult
                {
                    State = FaxTxState.ErrorSystemInterfaceAccessFailure,
                    Detail =
                        "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.",
                    ErrorLocation = new StackTrace()
                };
            }


            try
            {
                // Held in the field so that CancelInternal can cancel the transfer; the finally
                // clears it whether the block returns or throws.
                using (_port9100Client = CreatePort9100Client())
                {
                    // Device へのコネクション     
                    if (!_port9100Client.Connect(ipAddr))
                    {
                        return new FaxTxServiceResult
                        {
                            State = FaxTxState.ErrorConnectionFailure,
                            Detail = $"API could not open port 9100 for {ipAddr}.",
                            ErrorLocation = new StackTrace()
                        };
                    }

                    // Data sending process
                    var printState = _port9100Client.Send(faxStream, faxSendCallback);
                    // Only a FenveNiaState.ErrorCancel state maps to ErrorCancel; every other
                    // non-Ok state becomes ErrorDataSendingFailure. Exceptions from Connect or
                    // Send are not caught in this method.
                    if (printState != FenveNiaState.Ok)
                    {
                        return new FaxTxServiceResult
                        {
                            State = (printState == FenveNiaState.ErrorCancel) ? FaxTxState.ErrorCancel : FaxTxState.ErrorDataSendingFailure,
                            Detail = "Data sending has failed.",
                            ErrorLocation = new StackTrace()
                        };
                    }

                    // the transparent data stream in PDL are normally sent at this point
                    return new FaxTxServiceResult();
                }
            }
            finally
            {
                _port9100Client = null;
            }
        }

        /// <summary>
        ///  Create NetworkPort9100Client. This is virtual to avoid calling port9100 device API in transmitter process.
        /// </summary>
        /// <returns></returns>
        protected internal virtual BrNetworkPort9100Client CreatePort9100Client()
        {
            return new BrNetworkPort9100Client();
        }

        /// <summary>
        /// Cancels the current communication (Link Layer)
        /// </summary>
        protected override void CancelInternal()
        {
            // Cancels the port-9100 and scan-command clients when they are currently assigned. The
            // SNMP client is not cancelled, so a pending SNMP evaluation is left running.
            if (_port9100Client != null)
            {
                _port9100Client.Cancel(false);
            }
            if (_scanCommandClient != null)
            {
                _scanCommandClient.Cancel(false);
            }
        }
    }
}
