/*
 * Contract that chooses which advanced scan setting categories to offer. It bases the choice on
 * the scan display capability, the panel's setting mode and the device information capability.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Core.Services
{
    public interface IAdvancedScanSettingCategoryService
    {
        IEnumerable<AdvancedScanSettingCategory> GetCategoryList(UIScanDisplayCapability capability, ScanParametersPanelViewModel.ScanSettingMode mode, DeviceInfoCapability deviceInfoCapability);
    }
}
