/*
 * Queries and sets BOC state on a networked device over SNMP. Each BocUtility method opens its own
 * BrNetworkSnmpClient to the device's IP address and disposes it on return. A failed connect is
 * reported as ErrorNetworkFailed. The two queries each read one OID and check it in the same
 * order: a missing result, then the SNMP state converted by SnmpResultConverter, then a negative
 * or absent value. Any failure returns a default payload, and AdkBocSupportResult and
 * AdkBocStatusResult just pair the outcome code with that payload.
 */
using System.Collections.Generic;

using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;

using Elravo.Common.Descriptor.Device;

namespace Elravo.ADK.Utility
{
    public class BocCapabilities
    {
        public bool BocSupport { get; set; }
    }

    public class BocUtility
    {
        /// <summary>
        /// Devices reporting this version or higher count as supporting BOC; for example, 1 gives
        /// false while 2 or 3 give true.
        /// </summary>
        private static readonly int BOC_SUPPORT_VERSION = 2;
        /// <summary>
        /// Incremented after each use as the SNMP request ID in RegisterPin, so one instance sends
        /// 0, then 1, then 2. The counter is per instance, not shared between instances.
        /// </summary>
        private int RequestID = 0;
        /// <summary>
        /// Returns the converted SNMP outcome plus capabilities. On every failure path the
        /// capabilities object is a new default one with BocSupport false, so callers can read it
        /// without a null check.
        /// </summary>
        public AdkBocSupportResult GetBocSupport(DeviceInfoCapability devInfo)
        {
            using (var clientSocket = new BrNetworkSnmpClient())
            {
                if (clientSocket.Connect(devInfo.ConnectionInfo.IpAddress))
                {
                    var brOid = new BrOID(clientSocket);
                    var supportVersion = new BrOID.OID_BrMySoraClientSupported();
                    var queryOidList = new List<BrOID.MIBQueryObject>() { supportVersion };

                    // Uses 1000 and 3, the same values RegisterPin names timeout and retry.
                    brOid.EvaluateOIDs(queryOidList, 1000, 3);

                    var result = supportVersion.GetSnmpResult();
                    // A null result is reported as ErrorInternal, not as a network error.
                    if (result == null)
                    {
                        return new AdkBocSupportResult(AdkBocResult.ErrorInternal, new BocCapabilities());
                    }

                    AdkBocResult bocResult = SnmpResultConverter.ConvertToADKBocResult(result.State);
                    if (bocResult != AdkBocResult.Success)
                    {
                        return new AdkBocSupportResult(bocResult, new BocCapabilities());
                    }

                    // An absent value becomes -1 via GetValueOrDefault, so it falls into the same
                    // ErrorInternal branch as a negative one.
                    var version = supportVersion.GetValue().GetValueOrDefault(-1);
                    if (version < 0)
                    {
                        return new AdkBocSupportResult(AdkBocResult.ErrorInternal, new BocCapabilities());
                    }

                    var capabilities = new BocCapabilities();
                    capabilities.BocSupport = version >= BOC_SUPPORT_VERSION;
                    return new AdkBocSupportResult(bocResult, capabilities);
                }
            }
            return new AdkBocSupportResult(AdkBocResult.ErrorNetworkFailed, new BocCapabilities());
        }

        /// <summary>
        /// Follows the same flow as GetBocSupport but reads the status OID. Every failure pairs its
        /// code with Unregistered, so that status alone does not show whether the query succeeded.
        /// </summary>
        public AdkBocStatusResult GetBocStatus(DeviceInfoCapability devInfo)
        {
            using (var clientSocket = new BrNetworkSnmpClient())
            {
                if (clientSocket.Connect(devInfo.ConnectionInfo.IpAddress))
                {
                    var brOid = new BrOID(clientSocket);
                    var bocStatus = new BrOID.OID_BrMySoraClientStatus();
                    var queryOidList = new List<BrOID.MIBQueryObject>() { bocStatus };

                    brOid.EvaluateOIDs(queryOidList, 1000, 3);

                    var result = bocStatus.GetSnmpResult();
                    if (result == null)
                    {
                        return new AdkBocStatusResult(AdkBocResult.ErrorInternal, AdkBocStatus.Unregistered);
                    }

                    AdkBocResult bocResult = SnmpResultConverter.ConvertToADKBocResult(result.State);
                    if (bocResult != AdkBocResult.Success)
                    {
                        return new AdkBocStatusResult(bocResult, AdkBocStatus.Unregistered);
                    }

                    var status = bocStatus.GetValue().GetValueOrDefault(-1);
                    if (status < 0)
                    {
                        return new AdkBocStatusResult(AdkBocResult.ErrorInternal, AdkBocStatus.Unregistered);
                    }

                    // Any non-negative value is cast to AdkBocStatus by number, without checking
                    // that it is a defined member.
                    var bocStatusEnum = (AdkBocStatus)status;
                    return new AdkBocStatusResult(AdkBocResult.Success, bocStatusEnum);
                }
            }
            return new AdkBocStatusResult(AdkBocResult.ErrorNetworkFailed, AdkBocStatus.Unregistered);
        }

        /// <summary>
        /// Writes the PIN bytes to the BOC long-PIN OID in a single SNMP Set. Its state is mapped
        /// with the Set table, which reports some failures as Unknown rather than Error codes.
        /// </summary>
        public AdkBocResult RegisterPin(DeviceInfoCapability devInfo, byte[] pin)
        {
            int timeout = 1000;
            int retry = 3;
            using (var clientSocket = new BrNetworkSnmpClient())
            {
                if (clientSocket.Connect(devInfo.ConnectionInfo.IpAddress))
                {
                    var req = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.Set, RequestID++, 1,
                                                "internal");
                    // The raw bytes are sent as an ASN.1 octet string, so no text encoding is
                    // applied here.
                    req.AddVarbind(new BrOID.OID_BrBOCLongPin().Mib, new BrAsn1OctetString(pin));
                    BrSnmpResult result = clientSocket.RequestSet(req, timeout, retry);

                    return SnmpResultConverter.ConvertToADKSetBocResult(result.State);
                }
            }
            return AdkBocResult.ErrorNetworkFailed;
        }
    }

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

    public class AdkBocStatusResult
    {
        public AdkBocResult BocResult;
        public AdkBocStatus BocStatus;

        public AdkBocStatusResult(AdkBocResult bocResult, AdkBocStatus bocStatus)
        {
            this.BocResult = bocResult;
            this.BocStatus = bocStatus;
        }
    }

    /// <summary>
    /// The two tables agree except for three states: NetworkError and EncodeError, which Set maps
    /// to UnknownNetworkFailed, and Error1, which Set maps to UnknownInternal. Any state missing
    /// from a table converts to ErrorInternal.
    /// </summary>
    static class SnmpResultConverter
    {
        internal static Dictionary<BrSnmpResult.SnmpState, AdkBocResult> snmpStateDic = new Dictionary<BrSnmpResult.SnmpState, AdkBocResult>
        {
            {BrSnmpResult.SnmpState.Success, AdkBocResult.Success},
            {BrSnmpResult.SnmpState.Timeout, AdkBocResult.ErrorNetworkFailed},
            {BrSnmpResult.SnmpState.NetworkError, AdkBocResult.ErrorNetworkFailed},
            {BrSnmpResult.SnmpState.NoSuchName, AdkBocResult.ErrorRequestNoSuchName},
            {BrSnmpResult.SnmpState.EncodeError, AdkBocResult.ErrorNetworkFailed},
            {BrSnmpResult.SnmpState.ErrorStatus, AdkBocResult.ErrorInternal},
            {BrSnmpResult.SnmpState.Error1, AdkBocResult.ErrorInternal},
            {BrSnmpResult.SnmpState.Error2, AdkBocResult.ErrorInternal},
        };


        internal static Dictionary<BrSnmpResult.SnmpState, AdkBocResult> snmpSetStateDic = new Dictionary<BrSnmpResult.SnmpState, AdkBocResult>
        {
            {BrSnmpResult.SnmpState.Success, AdkBocResult.Success},
            {BrSnmpResult.SnmpState.Timeout, AdkBocResult.ErrorNetworkFailed},
            {BrSnmpResult.SnmpState.NetworkError, AdkBocResult.UnknownNetworkFailed},
            {BrSnmpResult.SnmpState.NoSuchName, AdkBocResult.ErrorRequestNoSuchName},
            {BrSnmpResult.SnmpState.EncodeError, AdkBocResult.UnknownNetworkFailed},
            {BrSnmpResult.SnmpState.ErrorStatus, AdkBocResult.ErrorInternal},
            {BrSnmpResult.SnmpState.Error1, AdkBocResult.UnknownInternal},
            {BrSnmpResult.SnmpState.Error2, AdkBocResult.ErrorInternal},
        };

        internal static AdkBocResult ConvertToADKBocResult(BrSnmpResult.SnmpState snmpState)
        {
            if (!snmpStateDic.TryGetValue(snmpState, out var adkBocResult))
            {
                adkBocResult = AdkBocResult.ErrorInternal;
            }
            return adkBocResult;
        }

        internal static AdkBocResult ConvertToADKSetBocResult(BrSnmpResult.SnmpState snmpState)
        {
            if (!snmpSetStateDic.TryGetValue(snmpState, out var adkBocResult))
            {
                adkBocResult = AdkBocResult.ErrorInternal;
            }
            return adkBocResult;
        }

    }
}
