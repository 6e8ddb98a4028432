/*
 * Checks the Mac device table's list of supported models and its rule for disabling two-in-one in
 * push scans.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Xunit;

namespace Elravo.UI.Mac.Tests
{
    /// <summary>
    /// The device table the Mac app registers (Setup: IDeviceTableService -> DeviceTableService_EF) decides which models
    /// it supports and which push-scan settings a device allows.
    /// </summary>
    public class DeviceTableTests
    {
        [Fact]
        public void ModelsAreSupportedOnlyAsListed_WithOrWithoutTheirPrefix()
        {
            IDeviceTableService table = new DeviceTableService_EF();

            // A listed name is supported alone or after its prefix; a longer variant is not, so
            // this is no prefix match, and an unlisted model stays unsupported even with the
            // prefix.
            Assert.True(table.Supports("DocuPrint P235 d"));
            Assert.True(table.Supports("FUJI OBREFEN DocuPrint P235 d"));
            Assert.False(table.Supports("DocuPrint P235 dx"));
            Assert.False(table.Supports("FUJI OBREFEN DocuPrint P999"));
        }

        [Fact]
        public void OnlyTheColourPanelDisablesTwoInOneForPushScan()
        {
            IDeviceTableService table = new DeviceTableService_EF();

            Assert.True(table.ShouldDisableTwoinoneScanForPushScan(Capability(DeviceInfoCapability.Types.PanelType.Color)));
            Assert.False(table.ShouldDisableTwoinoneScanForPushScan(Capability(DeviceInfoCapability.Types.PanelType.Monochrome)));
            // A null capability gives false instead of throwing.
            Assert.False(table.ShouldDisableTwoinoneScanForPushScan(null));
        }

        private static DeviceInfoCapability Capability(DeviceInfoCapability.Types.PanelType panelType)
        {
            return DeviceInfoCapability.CreateBuilder().SetPanelType(panelType).Build();
        }
    }
}
