/*
 * Tests Discovery over loopback against StandInDevice. The constructor starts the agent, redirects
 * the static SNMP port to it and lowers Discovery.TimeoutMilliseconds to 500, and Dispose restores
 * port 161. Each test builds a network-only condition that searches just the loopback address,
 * runs Discovery.Start with a Collector, and expects exactly one callback.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Device;
using Norvirex.AppDevKit.Common;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norvirex.AppDevKit.Discovery.Tests
{
    public class DiscoveryTests : IDisposable
    {
        private readonly StandInDevice _device = new StandInDevice();

        public DiscoveryTests()
        {
            _device.Start();
            BrNetworkSnmpClient.DefaultPort = _device.SnmpPort;
            Discovery.TimeoutMilliseconds = 500;
        }

        public void Dispose()
        {
            BrNetworkSnmpClient.DefaultPort = 161;
            _device.Dispose();
        }

        /// <summary>
        /// Adds to Calls under a lock, since the callback may arrive on another thread.
        /// </summary>
        private class Collector : DeviceDiscoverCallback
        {
            public List<(DiscoveryResult Result, DeviceInfo Device)> Calls { get; } = new List<(DiscoveryResult, DeviceInfo)>();

            public void DeviceDiscoverCallback(DiscoveryResult result, DeviceInfo device)
            {
                lock (Calls) Calls.Add((result, device));
            }
        }

        private static DiscoverCondition Loopback() => new DiscoverCondition
        {
            ConnectionTypes = new List<ConnectionType> { ConnectionType.Network },
            SearchAddresses = new List<DiscoveryAddress> { new DiscoveryAddress(IPAddress.Loopback) },
        };

        [Fact]
        public async Task FindsTheDeviceAndReportsItsModelAndAddress()
        {
            _device.SetText(new BrOID.OID_ModelName().Mib.Original, "ST-100 Stand-in");
            _device.SetText(new BrOID.OID_SerialNumber().Mib.Original, "SN0001");
            _device.SetText(new BrOID.OID_NodeName().Mib.Original, "STANDIN01");
            _device.SetBytes(new BrOID.OID_InterfaceMacAddress().Mib.Original, new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 });
            // The category is stored as MFP, and the test expects Scan among the reported
            // functions.
            _device.SetInteger(new BrOID.OID_DeviceCategory().Mib.Original, (int)DeviceCategory.MFP);
            var callback = new Collector();

            await new Discovery().Start(Loopback(), callback, false);

            // One answering device yields exactly one Added callback. The serial number becomes
            // UniqueID, and the MAC comes back as colon-separated hex pairs.
            var (result, device) = Assert.Single(callback.Calls);
            Assert.Equal(DiscoveryState.Added, result.State);
            Assert.Equal("ST-100 Stand-in", device.ModelName);
            Assert.Equal("127.0.0.1", device.ConnectionInfo.IPAddress);
            Assert.Equal("SN0001", device.UniqueID);
            Assert.Equal("00:11:22:33:44:55", device.ConnectionInfo.MACAddress);
            Assert.Contains(SupportFunction.Scan, device.SupportedFunctions);
        }

        [Fact]
        public async Task ReportsNotFoundWhenNoAddressAnswers()
        {
            // A port just released by UnusedUdpPort has no listener, so every query goes
            // unanswered.
            BrNetworkSnmpClient.DefaultPort = UnusedUdpPort();
            var callback = new Collector();

            // With no answer the single callback reports ErrorDeviceNotFound and carries a null
            // device.
            await new Discovery().Start(Loopback(), callback, true);

            var (result, device) = Assert.Single(callback.Calls);
            Assert.Equal(DiscoveryState.ErrorDeviceNotFound, result.State);
            Assert.Null(device);
        }

        /// <summary>
        /// Binding port 0 lets the operating system choose a free port. Disposing the socket
        /// releases it before the number is returned.
        /// </summary>
        private static int UnusedUdpPort()
        {
            using (var socket = new System.Net.Sockets.UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)socket.Client.LocalEndPoint).Port;
            }
        }
    }
}
