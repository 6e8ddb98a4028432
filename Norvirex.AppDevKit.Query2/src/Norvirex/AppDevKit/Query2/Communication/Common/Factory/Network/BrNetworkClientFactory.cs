// Query2 (written from its callers): network clients over SNMP/UDP and TCP.
using System;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network
{
    public class BrNetworkClientFactory : IBrNetworkClientFactory
    {
        public static readonly TimeSpan DefaultConnectionTimeout = TimeSpan.FromSeconds(3);

        /// <summary>
        /// The raw port new factories use (9100 on a device; tests point it at the stand-in).
        /// </summary>
        public static int DefaultRawPort { get; set; } = 9100;

        public BrNetworkClientFactory(TimeSpan? connectionTimeout = null)
        {
            ConnectionTimeout = connectionTimeout ?? DefaultConnectionTimeout;
        }

        public TimeSpan ConnectionTimeout { get; }

        public int RetryCount => 1;

        public int RawPort { get; set; } = DefaultRawPort;

        public BrSnmpClient CreateSnmpClient() => new BrNetworkSnmpClient();

        public IBrTcpClient CreateTcpClient() => new BrTcpClient(ConnectionTimeout);
    }
}
