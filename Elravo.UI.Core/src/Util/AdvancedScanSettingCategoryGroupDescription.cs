/*
 * Supplies the group header for each advanced scan setting category in a WPF grouped view. It
 * turns the item's category group value into a localized string from the display string service,
 * which is resolved from the MvvmCross container on every call.
 */
using System.Globalization;
using System.Windows.Data;
using MvvmCross.Platform;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.Util
{
    public class AdvancedScanSettingCategoryGroupDescription : PropertyGroupDescription
    {
        public override object GroupNameFromItem(object item, int level, CultureInfo culture)
        {
            IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

            // The item must be an AdvancedScanSettingCategoryDisplayObject, because any other type
            // makes this cast throw. Group values not listed below fall to the default case and
            // get a null group name.
            switch (((AdvancedScanSettingCategoryDisplayObject)item).AdvancedScanSettingCategoryGroup)
            {
                case AdvancedScanSettingCategoryGroups.WorkflowSettings:
                    return displayStringService.GetString("WFL_WORKFLOW_SETTING");

                case AdvancedScanSettingCategoryGroups.ScanSettings:
                    return displayStringService.GetString("SCN_SCAN_SETTING");

                case AdvancedScanSettingCategoryGroups.SaveSettings:
                    return displayStringService.GetString("SCN_SAVE_SHARE_SETTING");

                case AdvancedScanSettingCategoryGroups.AdvancedSettings:
                    return displayStringService.GetString("WFL_CATEGOLY_ADVANCED_SETTING");

                default:
                    return null;
            }
        }
    }
}
