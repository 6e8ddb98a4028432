// Query2 (written from its callers): makes the network clients a device query uses.
using System;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network
{
    public interface IBrNetworkClientFactory
    {
        /// <summary>
        /// How long one request waits for the device.
        /// </summary>
        TimeSpan ConnectionTimeout { get; }

        /// <summary>
        /// How often a request with no answer is sent again.
        /// </summary>
        int RetryCount { get; }

        /// <summary>
        /// The device's raw print / PJL port.
        /// </summary>
        int RawPort { get; }

        BrSnmpClient CreateSnmpClient();

        IBrTcpClient CreateTcpClient();
    }
}
