using System;
using AppControl;
using AppControl.Interface;
using Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Norvirex.Phoenix;
using WorkflowAppControlService.Impl;
using WorkflowCommand.Common;
using Xunit;

namespace WorkflowAppControlService.Tests
{
    public class ServerInfoSetterTests : IDisposable
    {
        private readonly StandInDevice device = new StandInDevice();
        private readonly string workflowInfoOid = new BrOIDSetter.OID_PCAppWorkflowInfo(string.Empty, Norvirex.Common.BrCharacterSet.UTF8).Mib.Original;

        public ServerInfoSetterTests()
        {
            DIContainer.RegisterInstance<ILogger>(new NullLogger());
            device.Start();
            BrNetworkSnmpClient.DefaultPort = device.SnmpPort;
            MIBviaPhoenix.DefaultScheme = "http";
            MIBviaPhoenix.DefaultPort = device.HttpPort;
        }

        public void Dispose()
        {
            device.Dispose();
        }

        [Fact]
        public void AddressIsPostedThroughPhoenixWhenTheDeviceHasItEnabled()
        {
            // Capability tables: type 11 (MIB set via Phoenix) with status 1 (enabled).
            device.SetInteger(new BrOID.OID_PhoenixCapabilityType().Mib.Original + ".1", 11);
            // Both values go in row .1, so the capability type and its status sit in the same
            // table row.
            device.SetInteger(new BrOID.OID_PhoenixCapabilityStatus().Mib.Original + ".1", 1);

            var connection = new NetworkConnectionInformation { ID = "dev-1", IPAddress = "127.0.0.1", DisplayPCName = "Front desk" };
            var serverInfo = new ServerInfo { IPAddress = "127.0.0.1", PortNumber = 54950, Duration = 3600 };

            Assert.True(new ServerInfoSetter().SetServerInformation(connection, serverInfo));

            // Assert.Single requires exactly one post, and its key must be the workflow-info OID.
            var posted = Assert.Single(device.PostedMibs);
            Assert.Equal(workflowInfoOid, posted.Key);
            // The value combines the connection's DisplayPCName with the server's address, port
            // and duration, so 54950 and 3600 appear unchanged.
            Assert.Equal("USER=\"Front desk\";HOST=127.0.0.1:54950;DURATION=3600", posted.Value);
        }
    }
}
