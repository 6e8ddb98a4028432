/*
 * Reads five SNMP MIB values (fax dial prefix mode and number, two Phoenix flags, fax receive
 * mode) from the device at one IP address and exposes them as properties. ExecuteGetMib gets a
 * client from the overridable GetBrSnmpClient factory and connects. It then evaluates all five OID
 * query objects in one BrOID.EvaluateOIDs call and copies their values into the properties only
 * when every one reports evaluated. The properties are assigned only on that success path.
 * OccuredException is set only when an exception is caught, and no later call clears it.
 */
using System;
using System.Collections.Generic;

using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using static Norvirex.Common.DeviceControl.BrOID;
using Norvirex.Connection.Network;

namespace Norvirex.AppDevKit.DataControl
{
    public class DataControlMibGetter
    {
        /// <summary>
        /// FailureInConnection covers two cases: a refused connection, and a connection where some
        /// OID was not evaluated.
        /// </summary>
        public enum MIBGetResult
        {
            Success,
            FailureInConnection,
            FailureInException
        }

        private readonly string ipAddress;

        private readonly OID_FaxDialPrefixMode _oidFaxPrefixMode =
            new OID_FaxDialPrefixMode();

        private readonly OID_FaxDialPrefixNumber _oidFaxPrefixNumber =
            new OID_FaxDialPrefixNumber();

        private readonly OID_PhoenixSupport _oidPhoenixSupport =
            new OID_PhoenixSupport();

        private readonly OID_PhoenixEnabled _oidPhoenixEnabled =
            new OID_PhoenixEnabled();

        private readonly OID_FaxCurrentReceiveMode _oidFaxCurrentReceiveMode =
            new OID_FaxCurrentReceiveMode();

        /// <summary>
        /// Subclasses can override this to supply a different client. ExecuteGetMib disposes
        /// whatever is returned through its using block.
        /// </summary>
        protected internal virtual BrSnmpClient GetBrSnmpClient()
        {
            return new BrNetworkSnmpClient();
        }
        
        public BrDeviceDialPrefixMode DeviceAutoDialPrefixMode { get; private set; }
        public string DeviceAutoPrefixNumber { get; private set; }
        public bool? PhoenixSupport { get; private set; }
        public bool? PhoenixEnabled { get; private set; }
        public int? FaxCurrentReceiveMode { get; private set; }
        public Exception OccuredException { get; private set; }

        public DataControlMibGetter(string ipAddress)
        {
            this.ipAddress = ipAddress;

            OccuredException = null;
        }

        public MIBGetResult ExecuteGetMib()
        {
            MIBGetResult result;

            try
            {
                using (var client = GetBrSnmpClient())
                {
                    bool isConnected = client.Connect(ipAddress);

                    if (isConnected)
                    {
                        var queryObjects = new List<MIBQueryObject>()
                        {
                            _oidFaxPrefixMode,
                            _oidFaxPrefixNumber,
                            _oidPhoenixSupport,
                            _oidPhoenixEnabled,
                            _oidFaxCurrentReceiveMode
                        };

                        var mibGetter = new BrOID(client);
                        mibGetter.EvaluateOIDs(queryObjects, 1000, 3);  // Timeout: 1000ms, Retry: 3times

                        // All five items must be evaluated, even though the connection succeeded.
                        // If any one is missing, the call reports FailureInConnection and leaves
                        // every property as it was.
                        if (_oidPhoenixSupport.IsEvaluated() &&
                            _oidPhoenixEnabled.IsEvaluated() &&
                            _oidFaxCurrentReceiveMode.IsEvaluated() &&
                            _oidFaxPrefixMode.IsEvaluated() &&
                            _oidFaxPrefixNumber.IsEvaluated())
                        {
                            // PrefixMode or PrefixNumber MIB item doesn't supported.
                            // We handle them as `Auto Only Mode`.

                            var faxPrefixMode = _oidFaxPrefixMode.GetValue();
                            if (faxPrefixMode.HasValue)
                            {
                                // The raw number is cast with no range check, so a value outside
                                // the enum's named members is stored unchanged.
                                DeviceAutoDialPrefixMode = (BrDeviceDialPrefixMode)faxPrefixMode.Value;
                            }

                            else
                            {
                                DeviceAutoDialPrefixMode = BrDeviceDialPrefixMode.BR_DEVICE_DIAL_PREFIX_MODE_AUTO;
                            }

                            // A null number becomes an empty string, so this property is non-null
                            // after any successful call.
                            DeviceAutoPrefixNumber = _oidFaxPrefixNumber.GetValue() ?? "";
                            // These nullable results are copied as returned, so null can still
                            // appear after Success.
                            PhoenixSupport = _oidPhoenixSupport.GetValue();
                            PhoenixEnabled = _oidPhoenixEnabled.GetValue();
                            FaxCurrentReceiveMode = _oidFaxCurrentReceiveMode.GetValue();

                            result = MIBGetResult.Success;
                        }

                        else
                        {
                            result = MIBGetResult.FailureInConnection;
                        }
                    }
                    else
                    {
                        result = MIBGetResult.FailureInConnection;
                    }
                }
            }

            catch (Exception exception)
            {
                OccuredException = exception;
                result = MIBGetResult.FailureInException;   
            }

            return result;
        }
    }
}
