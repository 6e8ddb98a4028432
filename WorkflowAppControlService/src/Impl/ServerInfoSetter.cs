/*
 * Sends a server endpoint string to a network device so that the device knows the host, port and
 * duration to use for this PC. SetServerInformation builds the string and asks IsPhoenixSupport
 * whether the device reports STATUS_TYPE_MIBSETVIAPHOENIX as enabled. It then writes the same OID
 * value either through a MIBviaPhoenix request or through an SNMP set. IsPhoenixSupport opens its
 * own SNMP session and closes it before the write path opens another. Any failure on either path
 * is logged and returned as false, so the caller learns only success or failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppControl;
using AppControl.Interface;
using Norvirex.Common.DeviceControl;
using static Norvirex.Common.DeviceControl.BrOID;
using static Norvirex.Common.DeviceControl.BrOIDSetter;
using Norvirex.Connection.Network;
using Norvirex.Phoenix;

using NetworkConnectionInformation = WorkflowCommand.Common.NetworkConnectionInformation;

namespace WorkflowAppControlService.Impl
{
    internal class ServerInfoSetter : WorkflowAppControlService.Interface.IServerInfoSetter
    {
        #region Private Fields

        private readonly ILogger logger;
        /// <summary>
        /// Per-attempt timeout in milliseconds and the attempt count, used by both the SNMP read in
        /// IsPhoenixSupport and the SNMP set.
        /// </summary>
        private const int TIMEOUT = 1000;
        private const int TRY_COUNT = 3;

        /// <summary>
        /// Capability type and status values that IsPhoenixSupport compares index by index.
        /// </summary>
        private const int STATUS_TYPE_MIBSETVIAPHOENIX = 11;
        private const int STATUS_ENABLED = 1;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Resolves the logger from DIContainer, so SetUp.DoSetUp must register ILogger before this
        /// class is constructed.
        /// </summary>
        public ServerInfoSetter()
        {
            logger = DIContainer.GetInstance<ILogger>();
        }

        #endregion Public Constructors

        #region Public Methods

        public bool SetServerInformation(NetworkConnectionInformation connectionInfo, ServerInfo serverInfo)
        {
            try
            {
                // DisplayPCName is used whenever it is set. Only null falls back to the local
                // machine name, so an empty string is sent as it is.
                var pcname = (connectionInfo.DisplayPCName ?? GetPCName());
                // Example: with pcname PC01, port 54925 and duration 60, the value reads
                // USER="PC01";HOST=<IPAddress>:54925;DURATION=60. Only USER is quoted.
                var value = string.Format("USER=\"{0}\";HOST={1}:{2};DURATION={3}", pcname, serverInfo.IPAddress, serverInfo.PortNumber, serverInfo.Duration);

                logger.OutputLog(value, nameof(SetServerInformation));

                if (IsPhoenixSupport(connectionInfo))
                {
                    // SetByPhoenix
                    using (var phoenixClient = new MIBviaPhoenix("Public", "0000"))
                    {
                        var request = new Request
                        {
                            Items = new List<Mib>(),
                        };
                        // The key taken from the OID object is sent in the request and is also
                        // used to pick the matching item out of the response.
                        var PCAppWorkflowInfoKey =
                            new OID_PCAppWorkflowInfo(value, Norvirex.Common.BrCharacterSet.UTF8).Mib.Original;
                        request.Items.Add(new StringMib
                        {
                            Key = PCAppWorkflowInfoKey,
                            value = value,
                        });

                        // .Result blocks until the post completes, and a failed post surfaces as
                        // an AggregateException that the catch below handles. If the response has
                        // no item for this key the result is null, and null or any status other
                        // than "0" returns false.
                        var response = phoenixClient.PostMibAsync(connectionInfo.IPAddress, request).Result.Items.FirstOrDefault(r => r.Key == PCAppWorkflowInfoKey);

                        // キーを照合
                        return response?.Status == "0";
                    }
                }
                else
                {
                    // SetBySNMP
                    using (var snmpClient = new BrNetworkSnmpClient())
                    {
                        // If the SNMP connection fails, nothing is written and the method falls
                        // through to return false.
                        if (snmpClient.Connect(connectionInfo.IPAddress))
                        {
                            var PCAppWorkflowInfo = new OID_PCAppWorkflowInfo(value, Norvirex.Common.BrCharacterSet.UTF8);
                            var mibSetObjects = new List<MIBSetObject> { PCAppWorkflowInfo };
                            new BrOIDSetter(snmpClient).UpdateOIDs(mibSetObjects, TIMEOUT, TRY_COUNT);
                            // Success needs the setter to have evaluated the object and its state
                            // to be Successful. An unevaluated or failed object returns false.
                            if (PCAppWorkflowInfo.IsEvaluated())
                            {
                                if (PCAppWorkflowInfo.State == FunctionState.Successful)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either path, including failures of the blocking wait, are logged
                // in full and become false.
                logger.OutputLog(ex.ToString(), nameof(SetServerInformation));
            }
            return false;
        }
        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// Reads two parallel integer arrays from the device, capability types and their statuses,
        /// and returns true when some index holds STATUS_TYPE_MIBSETVIAPHOENIX together with
        /// STATUS_ENABLED. Example: types [3, 11] with statuses [1, 1] match at index 1 and give
        /// true, while statuses [1, 0] give false.
        /// </summary>
        private bool IsPhoenixSupport(NetworkConnectionInformation connectionInfo)
        {
            try
            {
                using (var snmpClient = new BrNetworkSnmpClient())
                {
                    OID_PhoenixCapabilityType OID_capabilityType = new OID_PhoenixCapabilityType();  // Get KeyType
                    OID_PhoenixCapabilityStatus OID_capabilityStatus = new OID_PhoenixCapabilityStatus();  // Get Key

                    if (snmpClient.Connect(connectionInfo.IPAddress))
                    {
                        List<MIBQueryObject> mibQueryObjects = new List<MIBQueryObject>
                        {
                            OID_capabilityType,
                            OID_capabilityStatus
                        };
                        new BrOID(snmpClient).EvaluateOIDs(mibQueryObjects, TIMEOUT, TRY_COUNT);
                        // The as-cast yields null if the object is not an int array query or holds
                        // no value. A null array then fails the loop guard.
                        var read_capabilityType = (OID_capabilityType as ArraysMIBQueryObject<int>)?.GetValue()?.ToArray();
                        var read_capabilityStatus = (OID_capabilityStatus as ArraysMIBQueryObject<int>)?.GetValue()?.ToArray();

                        // Arrays of different lengths cannot be paired by index, so they give
                        // false. Two null arrays compare equal here, but the loop's null check
                        // ends the loop at once.
                        if (read_capabilityType?.Length == read_capabilityStatus?.Length)
                        {
                            for (int i = 0; read_capabilityType != null && i < read_capabilityType.Length; i++)
                            {
                                if (read_capabilityType[i] == STATUS_TYPE_MIBSETVIAPHOENIX)
                                {
                                    if (read_capabilityStatus[i] == STATUS_ENABLED)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    return false;
                }
            }
            catch
            {
                // Any SNMP error counts as the capability being absent, so SetServerInformation
                // takes the SNMP set path.
                return false;
            }
        }

        private static string GetPCName()
        {
            return System.Environment.MachineName;
        }

        #endregion Private Methods
    }
}
