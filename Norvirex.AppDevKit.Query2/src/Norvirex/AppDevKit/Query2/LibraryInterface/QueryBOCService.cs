// Query2 (written from its callers): reads and sets the cloud client's log settings on a network device by SNMP.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Exceptions;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// The cloud client's log settings a device holds.
    /// </summary>
    public enum PredefinedOidType
    {
        BOCLogEnable,
        BOCLogConsole,
        BOCLogFileLog,
        BOCLogMaxFileSize
    }

    /// <summary>
    /// One log setting: an integer object under the cloud client's arc (1 = on for the switches).
    /// </summary>
    public class PredefinedOid : BrOID.IntegerMIBQueryObject
    {
        public PredefinedOid(PredefinedOidType oidType) : base($"{BrOID.VendorRoot}.6.5.{(int)oidType + 1}.0")
        {
            OidType = oidType;
        }

        public PredefinedOidType OidType { get; }
    }

    public static class QueryBOCService
    {
        private const int Timeout = 1000;
        private const int Retry = 3;

        /// <summary>
        /// Every log setting with its value (-1 when the device lacks it). A device that does not
        /// answer throws CommunicationTimeoutException.
        /// </summary>
        public static List<Tuple<PredefinedOid, int>> GetBocLogStatus(DeviceInfo devInfo)
        {
            var oids = Enum.GetValues(typeof(PredefinedOidType)).Cast<PredefinedOidType>().Select(t => new PredefinedOid(t)).ToList();
            using (var client = new BrNetworkSnmpClient())
            {
                if (!client.Connect(devInfo.ConnectionInfo.IPAddress)) throw new CommunicationFailedException($"{devInfo.ConnectionInfo.IPAddress} names no host.");
                new BrOID(client).EvaluateOIDs(oids.Cast<BrOID.MIBQueryObject>().ToList(), Timeout, Retry);
            }
            if (oids.Any(o => !o.IsEvaluated())) throw new CommunicationTimeoutException(devInfo.ConnectionInfo.IPAddress, TimeSpan.FromMilliseconds(Timeout));
            return oids.Select(o => Tuple.Create(o, o.GetValue() ?? -1)).ToList();
        }

        /// <summary>
        /// Switches the client's log on or off; true when the device took the value.
        /// </summary>
        public static Task<bool> SetBocLogStatusAsync(DeviceInfo devInfo, bool logStatus)
        {
            return Task.Run(() =>
            {
                var setting = new LogSwitch(logStatus ? 1 : 0);
                using (var client = new BrNetworkSnmpClient())
                {
                    if (!client.Connect(devInfo.ConnectionInfo.IPAddress)) return false;
                    new BrOIDSetter(client).UpdateOIDs(new List<BrOIDSetter.MIBSetObject> { setting }, Timeout, Retry);
                }
                return setting.State == BrOIDSetter.FunctionState.Successful;
            });
        }

        private class LogSwitch : BrOIDSetter.MIBSetObject
        {
            private readonly int _value;

            public LogSwitch(int value) : base(new PredefinedOid(PredefinedOidType.BOCLogEnable).Mib.Original)
            {
                _value = value;
            }

            protected override BrAsn1Object GetAsn1Value() => new BrAsn1Integer(_value);
        }
    }
}
