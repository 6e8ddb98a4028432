using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Device;
using Elravo.ADK;
using Elravo.ADK.Utility;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.Device;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elravo.ADK.Tests
{
    public class AdkTests : IDisposable
    {
        private readonly StandInDevice _device = new StandInDevice();

        static AdkTests()
        {
            // The IADK* registrations of the Windows front end's Setup (033 src/Setup.cs). Its IADKPrint is
            // Elravo.ADK.Windows.ADKPrint (net10.0-windows); here 037's ADKPrint with its service wrapper prints.
            RDI.RegisterType<IADKPrint, ADKPrint>();
            RDI.RegisterType<IADKPrintServiceWrapper, ADKPrintServiceWrapper>();
            RDI.RegisterType<IADKCopy, ADKCopy>();
            RDI.RegisterType<IADKScan, ADKScan>();
            RDI.RegisterType<IADKScanServiceWrapper, ADKScanServiceWrapper>();
            RDI.RegisterType<IADKCopyServiceWrapper, ADKCopyServiceWrapper>();
            RDI.RegisterType<IADKDiscovery, ADKDiscovery>();
            RDI.RegisterType<IADKDiscoveryWrapper, ADKDiscoveryWrapper>();
            RDI.RegisterType<IADKQuery2, ADKQuery2>();
            RDI.RegisterType<IADKQueryServiceExWrapper, ADKQueryServiceExWrapper>();
            RDI.RegisterType<IADKBoc, ADKBoc>();
            RDI.RegisterType<IADKBocUtilityWrapper, ADKBocUtilityWrapper>();
            RDI.RegisterType<IADKQueryBOCServiceWrapper, ADKQueryBOCServiceWrapper>();
            RDI.RegisterType<IADKCommunityName, ADKCommunityName>();
        }

        public AdkTests()
        {
            _device.Start();
            BrNetworkSnmpClient.DefaultPort = _device.SnmpPort;
            _device.SetText(new BrOID.OID_ModelName().Mib.Original, "ST-100 Stand-in");
            _device.SetText(new BrOID.OID_SerialNumber().Mib.Original, "SN0001");
            _device.SetText(new BrOID.OID_NodeName().Mib.Original, "STANDIN01");
            _device.SetBytes(new BrOID.OID_InterfaceMacAddress().Mib.Original, new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 });
            _device.SetInteger(new BrOID.OID_DeviceCategory().Mib.Original, (int)Norvirex.AppDevKit.Common.DeviceCategory.MFP);
        }

        public void Dispose()
        {
            BrNetworkSnmpClient.DefaultPort = 161;
            _device.Dispose();
        }

        private static DiscoverCondition Loopback() => DiscoverCondition.CreateBuilder()
            .AddInterface(ConnectionType.Network)
            .AddSearchAddresses("127.0.0.1")
            .Build();

        /// <summary>Discovery runs until stopped; the first device found (or an error) ends the wait.</summary>
        private static async Task<SearchCallbackResult> DiscoverAsync()
        {
            var found = new TaskCompletionSource<SearchCallbackResult>();
            var searcher = new DeviceSearcher();
            searcher.Start(Loopback(), s => { if (s.State == BaseFuncState.Error) found.TrySetException(new Exception(s.ErrorInfo?.ToString())); }, r => found.TrySetResult(r));
            try
            {
                return await found.Task.WaitAsync(TimeSpan.FromSeconds(30));
            }
            finally
            {
                searcher.Stop();
            }
        }

        [Fact]
        public async Task DiscoversTheStandInDevice()
        {
            var result = await DiscoverAsync();

            Assert.Equal(SearchCallbackResult.SearchState.Success, result.State);
            Assert.Equal("ST-100 Stand-in", result.DeviceInfoCapability.ModelName);
            Assert.Equal("127.0.0.1", result.DeviceInfoCapability.ConnectionInfo.IpAddress);
        }
    

        [Fact]
        public async Task ReadsStatusAndSupplies()
        {
            _device.SetInteger(new OID_BrDeviceType().Mib.Original, (int)Norvirex.AppDevKit.Query2.ObroNo.CommonData.DeviceType.Printer);
            _device.SetInteger(new OID_BrSuppliesMethod().Mib.Original, 0);
            _device.SetText(new OID_PrtMarkerSuppliesDescription().Mib.Original + ".1", "Black Toner");
            _device.SetInteger(new OID_PrtMarkerSuppliesMaxCapacity().Mib.Original + ".1", 100);
            _device.SetInteger(new OID_PrtMarkerSuppliesLevel().Mib.Original + ".1", 40);
            _device.SetInteger(new OID_BrStatusCode().Mib.Original, 30001);
            var device = (await DiscoverAsync()).DeviceInfoCapability;

            var (error, provider) = await DeviceStatusProvider2.Create(device, CultureInfo.InvariantCulture, TimeSpan.FromSeconds(2));
            Assert.True(provider != null, error?.ToString());
            var status = await provider.GetDeviceStatus(true);
            Assert.True(status != null, provider.GetLastErrorInfo()?.ToString());

            Assert.Equal("30001", status.DeviceStatus.StatusCode);
            var supply = Assert.Single(status.DeviceStatus.Supplies.SupplyStatus);
            Assert.Equal("40", supply.CurrentNum);
        }
    }
}
