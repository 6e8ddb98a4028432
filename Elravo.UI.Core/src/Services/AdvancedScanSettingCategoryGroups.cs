/*
 * Category groups of advanced scan settings, numbered implicitly from 0.
 */
namespace Elravo.UI.Core.Services
{
    public enum AdvancedScanSettingCategoryGroups
    {
        WorkflowSettings,
        ScanSettings,
        SaveSettings,
        AdvancedSettings
    }
}
