/*
 * Network transport for fax sending: it builds capabilities by querying a device over the network
 * and sends a prepared fax stream through port 9100. GetCapabilitiesInternal first validates the
 * connection. For scanner-capable devices it then asks the scan command channel for the model size
 * to widen the document sizes. Next it reads dial prefix and Phoenix values over SNMP and, when
 * Phoenix is supported and enabled, fetches pause and PBX symbols through a Phoenix control.
 * SendFaxStream validates the connection again before opening the port. The scan command and port
 * 9100 clients sit in fields only while in use, so CancelInternal can reach whichever is active.
 * The client and check factories are protected internal virtual and can be overridden.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.Common.DeviceControl;
using static Norvirex.Common.DeviceControl.BrOID;
using Norvirex.Connection.Network;
using Norvirex.DataControl;
using Norvirex.DataBuilder;
using Norvirex.Common.Device;
using System.Diagnostics;

namespace Norvirex.AppDevKit.FaxTx
{
    using Common = Norvirex.Common.DeviceControl.BrScanCommandParameters;

    class NetworkFaxSender : FaxSender
    {
        /// <summary>
        /// These fields are non-null only inside the using blocks that create them; the finally
        /// blocks reset them to null.
        /// </summary>
        private BrNetworkPort9100Client _port9100Client;
        private BrNetworkScanCommandClient _scanCommandClient;
        private BrNetworkSnmpClient _snmpClient;

        /// <summary>
        /// OID query objects are kept on the instance and reused for each capabilities query; each
        /// one holds its evaluated value and status.
        /// </summary>
        private OID_FaxDialPrefixMode _oidFaxPrefixMode = new OID_FaxDialPrefixMode();
        private OID_FaxDialPrefixNumber _oidFaxPrefixNumber = new OID_FaxDialPrefixNumber();
        private readonly OID_PhoenixSupport _oidPhoenixSupport = new OID_PhoenixSupport();
        private readonly OID_PhoenixEnabled _oidPhoenixEnabled = new OID_PhoenixEnabled();


        /// <summary>
        /// One static result instance is returned by every sender whenever a send starts after
        /// cancellation.
        /// </summary>
        private static readonly FaxTxServiceResult cancelResult = new FaxTxServiceResult() { State = FaxTxState.ErrorCancel };

        public NetworkFaxSender(DeviceInfo deviceInfo) : base(deviceInfo) { }

        public NetworkFaxSender(DeviceInfo deviceInfo, FaxTxCapabilities capabilities) : base(deviceInfo, capabilities) { }

        /// <summary>
        /// The Phoenix control is addressed by the IP address stored in the device info, not by the
        /// address returned from the connection check.
        /// </summary>
        protected virtual IBrPhoenixControl CreatePhoenixControl(DeviceInfo deviceInfo)
        {
            var ipAddress = deviceInfo.ConnectionInfo.IPAddress;
            var serioConfig = new Norvirex.DataControl.BrSerioControlImpl.Config();
            (serioConfig as IBrSerioControlConfig).setNodeName(ipAddress);
            return Environment.Current.CreatePhoenixControl(serioConfig as IBrSerioControlConfig);
        }

        /// <summary>
        /// Returns the capabilities and a state; on every failure the capabilities element is null.
        /// </summary>
        protected override Tuple<FaxTxCapabilities, FaxTxState> GetCapabilitiesInternal(DeviceInfo deviceInfo)
        {
            FaxTxCapabilities capabilities = null;
            // Starts as ErrorOthers; each failing step sets a more specific state before throwing,
            // and the catch keeps that state unless the inherited cancel flag is set.
            var state = FaxTxState.ErrorOthers;

            try
            {
                var caps = new FaxTxCapabilities();

                string ipAddress;

                // The address from this check, not the stored one, is used for the scan command
                // and SNMP connections.
                var connectionState = CheckDeviceConnection(deviceInfo, out ipAddress);

                if (connectionState == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
                {
                    state = FaxTxState.ErrorDeviceIsNotFound;
                    // Throwing here routes control to the catch, which logs the message and
                    // returns the state just set.
                    throw new Exception("The network connection for selected device could not be validated.");
                }

                if (connectionState == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
                {
                    state = FaxTxState.ErrorSystemInterfaceAccessFailure;
                    throw new Exception("System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.");
                }

                // These three sizes are always offered; the scanner query below can only add to
                // them.
                caps.DocumentSizes = new List<DocumentSize>() { DocumentSize.USLetter, DocumentSize.JISA4, DocumentSize.DINA4 };
                
                // A failed connect or query leaves just the three base sizes and does not fail the
                // call.
                if (deviceInfo.SupportedFunctions.Contains(SupportFunction.Scanner))
                {
                    // Assigning the field inside the using lets CancelInternal cancel this client
                    // while it is in use.
                    using (_scanCommandClient = CreateNetworkScanCommandClient())
                    {
                        if (_scanCommandClient.Connect(ipAddress))
                        {
                            var query = new BrScanCommandQueryDeviceConfiguration();
                            if (_scanCommandClient.RequestCommand(query) == BrScanState.StatusOk)
                            {
                                var result = query.getResult();
                                // An A3 model adds JISB4, DINB4 and Tabloid; an A4 model adds only
                                // Tabloid; any other size adds nothing.
                                if (result.modelSize == Common.BrScannerModelSize.A3)
                                {
                                    caps.DocumentSizes.Add(DocumentSize.JISB4);
                                    caps.DocumentSizes.Add(DocumentSize.DINB4);
                                    caps.DocumentSizes.Add(DocumentSize.Tabloid);
                                }
                                else if (result.modelSize == Common.BrScannerModelSize.A4)
                                {
                                    caps.DocumentSizes.Add(DocumentSize.Tabloid);
                                }
                            }
                        }
                    }
                }

                caps.Resolutions = new List<FaxTxResolution>() { FaxTxResolution.Fine, FaxTxResolution.Standard };
                caps.PageScalings = new List<FaxTxPageScaling>() { FaxTxPageScaling.FitToPage, FaxTxPageScaling.NoScalingAtOrigin, FaxTxPageScaling.FitToPageWithAutoRotation };
                caps.SendableContentTypes = new List<FileType>() { FileType.TIFFG3, FileType.TIFFG4, FileType.PNG };

                using (_snmpClient = CreateNetworkSnmpClient())
                {
                    if (!_snmpClient.Connect(ipAddress))
                    {
                        state = FaxTxState.ErrorConnectionFailure;
                        throw new Exception("The network connection for selected device could not be established.");
                    }

                    var queryObjs = new List<MIBQueryObject>() { _oidFaxPrefixMode, _oidFaxPrefixNumber, _oidPhoenixSupport, _oidPhoenixEnabled };
                    // All four OIDs go to one EvaluateOIDs call; afterwards each object reports
                    // through IsEvaluated whether it received a value.
                    new BrOID(_snmpClient).EvaluateOIDs(queryObjs, 1000, 3);

                    // If the prefix mode was not evaluated, the whole query fails with
                    // ErrorConnectionFailure.
                    if (!_oidFaxPrefixMode.IsEvaluated())
                    {
                        state = FaxTxState.ErrorConnectionFailure;
                        throw new Exception("MIB validation for Fax Prefix Mode has failed.");
                    }
                    
                    var value = _oidFaxPrefixMode.GetValue();
                    // An evaluated but null value means the device reports no mode, so only
                    // NoPrefix is offered. A non-null value is cast to BrDeviceDialPrefixMode, and
                    // Auto is offered too, subject to the PBX check below.
                    if (value != null)
                    {
                        caps.DeviceAutoDialPrefixMode = (BrDeviceDialPrefixMode)value;
                        caps.DialPrefixModes = new List<DialPrefixMode>() { DialPrefixMode.Auto, DialPrefixMode.NoPrefix };
                    }
                    else
                    {
                        caps.DeviceAutoDialPrefixMode = BrDeviceDialPrefixMode.NOT_SPECIFIED;
                        caps.DialPrefixModes = new List<DialPrefixMode>() { DialPrefixMode.NoPrefix };
                    }

                    if (!_oidFaxPrefixNumber.IsEvaluated())
                    {
                        state = FaxTxState.ErrorConnectionFailure;
                        throw new Exception("MIB validation for Fax Prefix Number has failed.");
                    }

                    // A null number becomes an empty string, not the constructor's default of "0".
                    caps.DeviceAutoDialPrefixNumber = _oidFaxPrefixNumber.GetValue() ?? "";

                    if (!_oidPhoenixSupport.IsEvaluated() || !_oidPhoenixEnabled.IsEvaluated())
                    {
                        state = FaxTxState.ErrorConnectionFailure;
                        throw new Exception("MIB validation for Phoenix Support/Enabled has failed.");
                    }

                    // A null reading counts as false, which skips the symbol fetch.
                    var phoenixSupport = _oidPhoenixSupport.GetValue() ?? false;
                    var phoenixEnabled = _oidPhoenixEnabled.GetValue() ?? false;
                    // The async fetch runs on the thread pool and is blocked on through Result. A
                    // false result returns null capabilities with ErrorConnectionFailure directly,
                    // skipping the catch; the finally still clears the client fields.
                    if ((phoenixSupport && phoenixEnabled) && !Task.Run(async () => await SetPauseSymbolAndPbxSymbol(caps).ConfigureAwait(false)).Result)
                    {
                        return new Tuple<FaxTxCapabilities, FaxTxState>(capabilities, FaxTxState.ErrorConnectionFailure);
                    }

                    // With no PBX symbol, Auto is withdrawn. For example, a device that reports a
                    // prefix mode but has Phoenix disabled ends with only NoPrefix, while
                    // DeviceAutoDialPrefixMode keeps the reported value.
                    if (caps.DevicePbxSymbol == null)
                    {
                        caps.DialPrefixModes = new List<DialPrefixMode>() { DialPrefixMode.NoPrefix };
                    }
                }
                
                // Network devices replace the defaults with 50 addresses of at most 40 characters
                // and a flash symbol of "!".
                caps.MaxAddressesCount = 50;
                caps.MaxAddressLength = 40;
                caps.DeviceFlashSymbol = "!";

                capabilities = caps;
                state = FaxTxState.Success;
            }
            catch (Exception ex)
            {
                // Failures are only written to the console; the state chosen before the throw is
                // what the caller sees.
                Console.WriteLine(ex.Message);

                // If a cancel was requested, any failure is reported as ErrorCancel instead of its
                // own state.
                if (isCanceled)
                {
                    state = FaxTxState.ErrorCancel;
                }
            }
            finally
            {
                // Clearing the fields keeps CancelInternal from acting on clients that have
                // already been disposed.
                _scanCommandClient = null;
                _snmpClient = null;
            }

            return new Tuple<FaxTxCapabilities, FaxTxState>(capabilities, state);
        }

        protected internal virtual DeviceConnectionChecker.DeviceValidationStatus CheckDeviceConnection(DeviceInfo deviceInfo, out string address)
        {
            return DeviceConnectionChecker.IsNetworkDeviceConnected(deviceInfo, out address);
        }

        protected internal virtual BrNetworkScanCommandClient CreateNetworkScanCommandClient()
        {
            return new BrNetworkScanCommandClient();
        }

        protected internal virtual BrNetworkSnmpClient CreateNetworkSnmpClient()
        {
            return new BrNetworkSnmpClient();
        }

        /// <summary>
        /// Works from the DeviceInfo passed in as a parameter.
        /// </summary>
        protected override FaxTxServiceResult SendFaxStream(DeviceInfo _deviceInfo, BrPDLStream faxStream, IBrProcessCallback faxSendCallback)
        {
            // A send that starts after cancellation returns the shared cancel result without
            // touching the network.
            if (isCanceled)
            {
                return cancelResult;
            }

            string ipAddress;
            // Validation runs on every send, and the address it returns is the one used to open
            // port 9100.
            var connectionState = CheckDeviceConnection(_deviceInfo, out ipAddress);

            if (connectionState == DeviceConnectionChecker.DeviceValidationStatus.DeviceNotFound)
            {
                // The detail quotes both the stored IP address and the node name.
                return new FaxTxServiceResult()
                {
                    State = FaxTxState.ErrorDeviceIsNotFound,
                    Detail = string.Format("Device could not be found on Network with {0} or {1}.", _deviceInfo.ConnectionInfo.IPAddress, _deviceInfo.ConnectionInfo.NodeName),
                    ErrorLocation = new StackTrace()
                };
            }
            if (connectionState == DeviceConnectionChecker.DeviceValidationStatus.UnexpectedFailure)
            {
                return new FaxTxServiceResult()
                {
                    State = FaxTxState.ErrorSystemInterfaceAccessFailure,
                    Detail = "System interface for connection to pointed device could not been accessed properly. Please check if system interface works normally.",
                    ErrorLocation = new StackTrace()
                };
            }

            try
            {
                // As in the capabilities query, the field points at the live client so
                // CancelInternal can interrupt the transfer.
                using (_port9100Client = CreatePort9100Client())
                {
                    if (!_port9100Client.Connect(ipAddress))
                    {
                        return new FaxTxServiceResult()
                        {
                            State = FaxTxState.ErrorConnectionFailure,
                            Detail = string.Format("API could not open port 9100 for {0}.", ipAddress),
                            ErrorLocation = new StackTrace()
                        };
                    }

                    // Send reports a FenveNiaState; only Complete counts as success.
                    var result = _port9100Client.Send(faxStream, faxSendCallback);

                    if (result != FenveNiaState.Complete)
                    {
                        return new FaxTxServiceResult()
                        {
                            State = result == FenveNiaState.TimeoutError ? FaxTxState.ErrorSendTimeout : FaxTxState.ErrorCommunication,
                            Detail = "Data sending has failed.",
                            ErrorLocation = new StackTrace()
                        };
                    }

                    // A default result means Success.
                    return new FaxTxServiceResult();
                }
            }
            finally
            {
                // Runs on every exit, including early returns; exceptions from Connect or Send are
                // not caught here and reach the caller.
                _port9100Client = null;
            }
        }

        protected internal virtual BrNetworkPort9100Client CreatePort9100Client()
        {
            return new BrNetworkPort9100Client();
        }

        /// <summary>
        /// Cancels whichever of the port 9100 and scan command clients is currently assigned; the
        /// SNMP client is not cancelled here.
        /// </summary>
        protected override void CancelInternal()
        {
            if (_port9100Client != null)
                _port9100Client.Cancel(false);

            if (_scanCommandClient != null)
                _scanCommandClient.Cancel(false);
        }

        /// <summary>
        /// Returns false only when fetching the MFP capabilities throws BrSerioIOException. Other
        /// exceptions propagate, and because the caller uses Result they arrive in its catch
        /// wrapped in an AggregateException. If the capabilities or their fax section are missing,
        /// it still returns true and leaves both symbols null.
        /// </summary>
        private async Task<bool> SetPauseSymbolAndPbxSymbol(FaxTxCapabilities capabilities)
        {
            IBrCapabilities phoenixCaps;
            try
            {
                phoenixCaps = await CreatePhoenixControl(_deviceInfo).getMfpCapabilities().ConfigureAwait(false);
            }
            catch (BrSerioIOException ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            if (phoenixCaps != null && phoenixCaps.getFax() != null)
            {
                capabilities.DevicePauseSymbol = GetPauseSymbol(phoenixCaps);
                capabilities.DevicePbxSymbol = GetPbxSymbol(phoenixCaps);
            }
            return true;
        }

        private string GetPauseSymbol(IBrCapabilities phoenixCaps)
        {
            var phoneNumber = GetPhoneNumberCaps(phoenixCaps);
            if (phoneNumber == null)
            {
                return null;
            }
            return phoneNumber.getPauseSymbol(null);
        }

        private string GetPbxSymbol(IBrCapabilities phoenixCaps)
        {
            var phoneNumber = GetPhoneNumberCaps(phoenixCaps);
            if (phoneNumber == null)
            {
                return null;
            }
            return phoneNumber.getPBXSymbol(null);
        }

        /// <summary>
        /// Walks the phone books in order and returns the phone-number capabilities of the first
        /// book that has them; returns null when the input is null or no book has them.
        /// </summary>
        private IBrPhoneNumberCaps GetPhoneNumberCaps(IBrCapabilities phoenixCaps)
        {
            if (phoenixCaps == null)
            {
                return null;
            }

            var phoneBooks = ExtendCapabilities.GetPhoneBookCapsList(phoenixCaps);
            if (phoneBooks != null)
            {
                foreach (var phoneBook in phoneBooks)
                {
                    var phoneNumber = ExtendPhoneBook.GetPhoneNumberCaps(phoneBook);
                    if (phoneNumber != null)
                    {
                        return phoneNumber;
                    }
                }
            }
            return null;
        }

    }
}
