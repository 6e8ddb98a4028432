/*
 * Tests QueryServiceEx and SimpleQueryService over SNMP against a StandInDevice on 127.0.0.1. The
 * constructor seeds a printer device type, two marker supplies and a status code, and points the
 * static BrNetworkSnmpClient.DefaultPort at the device. Dispose sets the port back to 161, the
 * standard SNMP port. Because the port is static and shared, the assembly-level attribute turns
 * off parallel test runs, so one test's port cannot redirect another test's queries. Each test
 * creates a service, asks for status or firmware information, and parses the returned XML with
 * XElement.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Xml.Linq;
using Device;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Exceptions;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.LibraryInterface.Real;
using Norvirex.AppDevKit.Query2.ObroNo.CommonData;
using Norvirex.Connection.Network;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norvirex.AppDevKit.Query2.Tests
{
    public class QueryServiceExTests : IDisposable
    {
        /// <summary>
        /// A 500 ms connection timeout keeps the test against a silent device short.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromMilliseconds(500);
        private readonly StandInDevice _device = new StandInDevice();

        public QueryServiceExTests()
        {
            _device.Start();
            BrNetworkSnmpClient.DefaultPort = _device.SnmpPort;
            _device.SetInteger(new OID_BrDeviceType().Mib.Original, (int)DeviceType.Printer);
            _device.SetInteger(new OID_BrSuppliesMethod().Mib.Original, 0);
            // Rows .1 and .2 of the supplies table describe black and cyan; their levels are 40
            // and 5 out of a maximum of 100 each.
            _device.SetText(new OID_PrtMarkerSuppliesDescription().Mib.Original + ".1", "Black Toner");
            _device.SetText(new OID_PrtMarkerSuppliesDescription().Mib.Original + ".2", "Cyan Toner");
            _device.SetInteger(new OID_PrtMarkerSuppliesMaxCapacity().Mib.Original + ".1", 100);
            _device.SetInteger(new OID_PrtMarkerSuppliesMaxCapacity().Mib.Original + ".2", 100);
            _device.SetInteger(new OID_PrtMarkerSuppliesLevel().Mib.Original + ".1", 40);
            _device.SetInteger(new OID_PrtMarkerSuppliesLevel().Mib.Original + ".2", 5);
            // This status code comes back unchanged as StatusCode, and the test expects the kit to
            // classify it as an Alert.
            _device.SetInteger(new OID_BrStatusCode().Mib.Original, 30001);
        }

        public void Dispose()
        {
            BrNetworkSnmpClient.DefaultPort = 161;
            _device.Dispose();
        }

        /// <summary>
        /// Sets only the interface and address; queries need no model name or node name.
        /// </summary>
        private static DeviceInfo NetworkDevice(string address)
        {
            var info = new DeviceInfo();
            info.ConnectionInfo.Interface = ConnectionType.Network;
            info.ConnectionInfo.IPAddress = address;
            return info;
        }

        [Fact]
        public async Task StatusQueryReturnsTheDevicesStatusAndSupplyLevels()
        {
            // The result wraps a state, the created service in Value, and any exception raised.
            var created = await QueryServiceEx.CreateServiceAsync(NetworkDevice("127.0.0.1"), connectionTimeout: Timeout);
            Assert.Equal(QueryState.Success, created.Result);

            var status = await created.Value.QueryDeviceInformationXmlAsync(QueryParam.GetStatus);

            Assert.Equal(QueryState.Success, status.Result);
            var xml = XElement.Parse(status.Value);
            Assert.Equal("30001", xml.Element("StatusCode").Value);
            Assert.Equal(((int)StatusType.Alert).ToString(), xml.Element("StatusType").Element("ID").Value);
            var supplies = xml.Element("Supplies").Elements("SupplyStatus").ToList();
            Assert.Equal(new[] { "40", "5" }, supplies.Select(s => s.Element("CurrentNum").Value));
            // With both supplies at a maximum of 100, levels 40 and 5 must come back as Ready and
            // NearEmpty.
            Assert.Equal(new[] { "Ready", "NearEmpty" }, supplies.Select(s => s.Element("SupplyStatusType").Element("String").Value));
        }

        [Fact]
        public async Task ServiceRestoredFromItsCapabilitiesQueriesTheSameDevice()
        {
            var created = await QueryServiceEx.CreateServiceAsync(NetworkDevice("127.0.0.1"), connectionTimeout: Timeout);
            var capabilities = created.Value.GetQueryCapabilities();
            // The device is seeded as a printer, so scan count is not among the supported
            // parameters.
            Assert.DoesNotContain(QueryParam.GetScanCount, capabilities.SupportParams);

            var restored = QueryServiceEx.RestoreService(capabilities);
            // The black level drops to 0 only after the restore, so an Empty result shows that the
            // restored service reads the live device rather than values saved in the capabilities.
            _device.SetInteger(new OID_PrtMarkerSuppliesLevel().Mib.Original + ".1", 0);
            var status = await restored.QueryDeviceInformationXmlAsync(QueryParam.GetStatus);

            Assert.Equal(QueryState.Success, status.Result);
            var black = XElement.Parse(status.Value).Element("Supplies").Elements("SupplyStatus").First();
            Assert.Equal("Empty", black.Element("SupplyStatusType").Element("String").Value);
            // The restored service keeps the original parameter list, so scan count is refused
            // with ErrorUnavaliableFunction.
            var scanCount = await restored.QueryDeviceInformationXmlAsync(QueryParam.GetScanCount);
            Assert.Equal(QueryState.ErrorUnavaliableFunction, scanCount.Result);
        }

        [Fact]
        public async Task FirmwareInformationCarriesTheDevicesCTypeAndSpec()
        {
            _device.SetText(new Norvirex.Common.DeviceControl.BrOID.OID_ModelName().Mib.Original, "MFC-TEST");
            _device.SetText(new Norvirex.Common.DeviceControl.BrOID.OID_SerialNumber().Mib.Original, "E00000001");
            _device.SetText(new OID_BrCType().Mib.Original, "C1");
            _device.SetText(new OID_BrSpec().Mib.Original, "0001");
            // The firmware row is written as "MAIN=1.00", and only "1.00" must come back as the
            // version.
            _device.SetText(new OID_BrFirmwareVersions().Mib.Original + ".1", "MAIN=1.00");

            var info = await SimpleQueryService.CreateService("127.0.0.1", Timeout).QueryFirmwareInformation();
            Assert.Equal(("MFC-TEST", "C1", "E00000001", "0001"), (info.ModelName, info.CType, info.SerialNumber, info.Spec));
            Assert.Equal("1.00", Assert.Single(info.FirmVersions).Version);

            // The update check reads the firmware information as XML through the query service.
            var created = await QueryServiceEx.CreateServiceAsync(NetworkDevice("127.0.0.1"), connectionTimeout: Timeout);
            // This path reads the same firmware values as XML, and the test checks the Spec
            // element.
            var xml = await created.Value.QueryDeviceInformationXmlAsync(QueryParam.GetFirmwareInfo);
            Assert.Equal(QueryState.Success, xml.Result);
            Assert.Equal("0001", XElement.Parse(xml.Value).Element("Spec").Value);
        }

        [Fact]
        public async Task DeviceThatDoesNotAnswerEndsInTheKitsTimeoutError()
        {
            // Queries go to a port with no listener, so no SNMP reply ever arrives.
            BrNetworkSnmpClient.DefaultPort = UnusedUdpPort();

            var created = await QueryServiceEx.CreateServiceAsync(NetworkDevice("127.0.0.1"), connectionTimeout: Timeout);

            // The timeout surfaces as ErrorOthers, with a CommunicationTimeoutException in
            // Exception.
            Assert.Equal(QueryState.ErrorOthers, created.Result);
            Assert.IsType<CommunicationTimeoutException>(created.Exception);
        }

        /// <summary>
        /// Binding to port 0 gets a free UDP port; disposing the socket releases it, so nothing is
        /// listening there afterwards.
        /// </summary>
        private static int UnusedUdpPort()
        {
            using (var socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)socket.Client.LocalEndPoint).Port;
            }
        }
    }
}
