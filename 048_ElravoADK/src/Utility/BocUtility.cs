/*
 * Queries and configures a device feature over SNMP, using the device's IP address. Each
 * BocUtility method opens its own SNMP network client, connects, runs one GET or SET and disposes
 * the client, returning ErrorNetworkFailed when the connection cannot be made. SnmpResultConverter
 * maps SNMP states to AdkBocResult, with a separate table for the SET in RegisterPin. The two
 * result classes pair that code with either a capability flag or a status.
 */
using System.Collections.Generic;
using Norvirex.Common.DeviceControl;
using Norvirex.Common.DeviceControl.BrOID;
using Norvirex.Connection.Network;
using Elravo.Common.Descriptor.Device;

namespace Elravo.ADK.Utility
{
    /// <summary>
    /// Capability flag returned by GetBocSupport. It stays false on every failure path, because a
    /// new instance is returned with the bool default.
    /// </summary>
    public class BocCapabilities
    {
        public bool BocSupport { get; set; }
    }

    public class BocUtility
    {
        /// <summary>
        /// Lowest version value read from the device for which GetBocSupport reports BocSupport as
        /// true.
        /// </summary>
        private static readonly int BOC_SUPPORT_VERSION = 2;

        /// <summary>
        /// Per-instance request counter. RegisterPin post-increments it, so the first SET on an
        /// instance uses 0 and each later one uses the next value.
        /// </summary>
        int RequestID = 0;

        /// <summary>
        /// Writes the pin bytes as one octet-string varbind to the OID_BrBOCLongPin MIB in a single
        /// SET request, then maps the outcome through the SET table rather than the GET one.
        /// </summary>
        public AdkBocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin)
        {
            // The same timeout and retry count are passed to the SNMP call in all three methods.
            int timeout = 1000;
            int retries = 3;

            using (BrNetworkSnmpClient snmpNetworkClient = new BrNetworkSnmpClient())
            {
                if (snmpNetworkClient.Connect(devInfo.ConnectionInfo.IpAddress))
                {
                    BrSnmpRequest request =
                        new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.SET, RequestID++, 1,
                            "internal");
                    var oid = new OID_BrBOCLongPin();
                    request.AddVarbind(oid.Mib, new BrAsn1OctetString(pin));
                    BrSnmpResult result = snmpNetworkClient.RequestSet(request, timeout, retries);
                    var adkResult = SnmpResultConverter.ConvertToADKSetBocResult(result.State);
                    return adkResult;
                }
            }

            // Reached only when Connect returns false.
            return AdkBocResult.ErrorNetworkFailed;
        }

        /// <summary>
        /// Reads a version value and reports support when it is at least BOC_SUPPORT_VERSION. A
        /// null result, a non-success state, or a missing or negative value each return an error
        /// code with BocSupport false.
        /// </summary>
        public AdkBocSupportResult GetBocSupport(DeviceInfoCapability devInfo)
        {
            int timeout = 1000;
            int retries = 3;

            using (BrNetworkSnmpClient snmpNetworkClient = new BrNetworkSnmpClient())
            {
                if (snmpNetworkClient.Connect(devInfo.ConnectionInfo.IpAddress))
                {
                    var oidGetter = new BrOID(snmpNetworkClient);
                    var bocSupportedMibQueryObj1 = new OID_BrMySoraClientSupported();
                    var list =
                        new List<MIBQueryObject> { bocSupportedMibQueryObj1 };
                    oidGetter.EvaluateOIDs(list, timeout, retries);

                    // A null result after evaluation is reported as ErrorInternal, not as a
                    // network error.
                    var result = bocSupportedMibQueryObj1.GetSnmpResult();

                    if (result == null)
                    {
                        return new AdkBocSupportResult(AdkBocResult.ErrorInternal, new BocCapabilities());
                    }

                    AdkBocResult bocResult = SnmpResultConverter.ConvertToADKBocResult(result.State);

                    if (bocResult != AdkBocResult.Success)
                    {
                        return new AdkBocSupportResult(bocResult, new BocCapabilities());
                    }

                    var version = bocSupportedMibQueryObj1.GetValue();

                    if (!version.HasValue || version.Value < 0)
                    {
                        return new AdkBocSupportResult(AdkBocResult.ErrorInternal, new BocCapabilities());
                    }

                    var capability = new BocCapabilities();
                    // Example: version 1 gives false, while 2 or 3 gives true; 0 also passes the
                    // earlier check and gives false.
                    capability.BocSupport = version.Value >= BOC_SUPPORT_VERSION;

                    return new AdkBocSupportResult(bocResult, capability);
                }
            }

            return new AdkBocSupportResult(AdkBocResult.ErrorNetworkFailed, new BocCapabilities());
        }

        /// <summary>
        /// Reads the device's status value and casts it to AdkBocStatus. Failures return
        /// Unregistered together with the mapped or internal error code, so callers should check
        /// BocResult before trusting BocStatus.
        /// </summary>
        public AdkBocStatusResult GetBocStatus(DeviceInfoCapability devInfo)
        {
            int timeout = 1000;
            int retries = 3;

            using (BrNetworkSnmpClient snmpNetworkClient = new BrNetworkSnmpClient())
            {
                if (snmpNetworkClient.Connect(devInfo.ConnectionInfo.IpAddress))
                {
                    var oidGetter = new BrOID(snmpNetworkClient);
                    var query = new OID_BrMySoraClientStatus();
                    var mibQueryObjects = new List<MIBQueryObject> { query };
                    oidGetter.EvaluateOIDs(mibQueryObjects, timeout, retries);

                    var result = query.GetSnmpResult();
                    if (result == null)
                    {
                        return new AdkBocStatusResult(AdkBocResult.ErrorInternal, AdkBocStatus.Unregistered);
                    }

                    var bocResult = SnmpResultConverter.ConvertToADKBocResult(result.State);

                    if (bocResult != AdkBocResult.Success)
                    {
                        return new AdkBocStatusResult(bocResult, AdkBocStatus.Unregistered);
                    }

                    int? bocStatus = query.GetValue();

                    if (!bocStatus.HasValue || bocStatus < 0)
                    {
                        return new AdkBocStatusResult(AdkBocResult.ErrorInternal, AdkBocStatus.Unregistered);
                    }

                    // Any non-negative integer is cast directly, since C# permits enum casts of
                    // values that no named member has.
                    AdkBocStatus state = (AdkBocStatus)bocStatus;

                    return new AdkBocStatusResult(AdkBocResult.Success, state);
                }
            }

            return new AdkBocStatusResult(AdkBocResult.ErrorNetworkFailed, AdkBocStatus.Unregistered);
        }
    }

    /// <summary>
    /// Pairs the result code from GetBocSupport with its capability object, which is never null on
    /// any path there.
    /// </summary>
    public class AdkBocSupportResult
    {
        public AdkBocResult BocResult;
        public BocCapabilities BocCapabilities;

        public AdkBocSupportResult(AdkBocResult bocResult, BocCapabilities capabilites)
        {
            this.BocResult = bocResult;
            this.BocCapabilities = capabilites;
        }
    }

    /// <summary>
    /// Pairs the result code from GetBocStatus with the status read, or with Unregistered when the
    /// read failed.
    /// </summary>
    public class AdkBocStatusResult
    {
        public AdkBocResult BocResult;
        public AdkBocStatus BocStatus;

        public AdkBocStatusResult(AdkBocResult bocResult, AdkBocStatus bocStatus)
        {
            BocResult = bocResult;
            BocStatus = bocStatus;
        }
    }

    static class SnmpResultConverter
    {
        /// <summary>
        /// Table for GET queries. Timeouts, unreachable hosts and SNMP failures all collapse to
        /// ErrorNetworkFailed, while encode, decode and task failures collapse to ErrorInternal.
        /// </summary>
        static internal Dictionary<BrSnmpResult.SnmpState, AdkBocResult> snmpStateDic = new Dictionary<BrSnmpResult.SnmpState, AdkBocResult>()
        {
            { BrSnmpResult.SnmpState.SUCCESS, AdkBocResult.Success },
            { BrSnmpResult.SnmpState.ERROR_SERVER_TIMEOUT, AdkBocResult.ErrorNetworkFailed },
            { BrSnmpResult.SnmpState.ERROR_HOST_NOT_FOUND, AdkBocResult.ErrorNetworkFailed },
            { BrSnmpResult.SnmpState.ERROR_REQUEST_NO_SUCH_NAME, AdkBocResult.ErrorRequestNoSuchName },
            { BrSnmpResult.SnmpState.ERROR_SNMP_FAILED, AdkBocResult.ErrorNetworkFailed },
            { BrSnmpResult.SnmpState.ERROR_DECODE_FAILED, AdkBocResult.ErrorInternal },
            { BrSnmpResult.SnmpState.ERROR_ENCODE_FAILED, AdkBocResult.ErrorInternal },
            { BrSnmpResult.SnmpState.ERROR_TASK_FAILURE, AdkBocResult.ErrorInternal },
        };
        /// <summary>
        /// Table for the SET in RegisterPin. It differs from the GET table only for host-not-found
        /// and SNMP failure, which give UnknownNetworkFailed, and for encode failure, which gives
        /// UnknownInternal.
        /// </summary>
        internal static Dictionary<BrSnmpResult.SnmpState, AdkBocResult> snmpSetStateDic = new Dictionary<BrSnmpResult.SnmpState, AdkBocResult>
        {
            { BrSnmpResult.SnmpState.SUCCESS, AdkBocResult.Success },
            { BrSnmpResult.SnmpState.ERROR_SERVER_TIMEOUT, AdkBocResult.ErrorNetworkFailed },
            { BrSnmpResult.SnmpState.ERROR_HOST_NOT_FOUND, AdkBocResult.UnknownNetworkFailed },
            { BrSnmpResult.SnmpState.ERROR_REQUEST_NO_SUCH_NAME, AdkBocResult.ErrorRequestNoSuchName },
            { BrSnmpResult.SnmpState.ERROR_SNMP_FAILED, AdkBocResult.UnknownNetworkFailed },
            { BrSnmpResult.SnmpState.ERROR_DECODE_FAILED, AdkBocResult.ErrorInternal },
            { BrSnmpResult.SnmpState.ERROR_ENCODE_FAILED, AdkBocResult.UnknownInternal },
            { BrSnmpResult.SnmpState.ERROR_TASK_FAILURE, AdkBocResult.ErrorInternal },
        };

        /// <summary>
        /// States missing from the table fall back to ErrorInternal instead of throwing
        /// KeyNotFoundException.
        /// </summary>
        internal static AdkBocResult ConvertToADKBocResult(BrSnmpResult.SnmpState snmpState)
        {
            AdkBocResult adkBocResult;
            if (!snmpStateDic.TryGetValue(snmpState, out adkBocResult))
            {
                adkBocResult = AdkBocResult.ErrorInternal;
            }
            return adkBocResult;
        }

        /// <summary>
        /// Same lookup against the SET table, with the same ErrorInternal fallback.
        /// </summary>
        internal static AdkBocResult ConvertToADKSetBocResult(BrSnmpResult.SnmpState snmpState)
        {
            AdkBocResult adkBocResult;
            if (!snmpSetStateDic.TryGetValue(snmpState, out adkBocResult))
            {
                adkBocResult = AdkBocResult.ErrorInternal;
            }
            return adkBocResult;
        }
    }
}
