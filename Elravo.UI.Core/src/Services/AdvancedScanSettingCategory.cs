/*
 * Lists the advanced scan setting categories. AdvancedScanSettingCategoryDisplayObject sorts each
 * one into one of four display groups.
 */
namespace Elravo.UI.Core.Services
{
    public enum AdvancedScanSettingCategory
    {
        General,
        Basic,
        DocumentCorrection,
        ImageCorrection,
        MonochromeImageAdjustment,
        Feed,
        SaveShare,
        Separation,
        Index,
        MetaData,
    }
}
