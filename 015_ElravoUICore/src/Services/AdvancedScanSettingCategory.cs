namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Categories of the advanced scan settings dialog. Group membership is mapped in
    /// AdvancedScanSettingCategoryDisplayObject.
    /// </summary>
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
        ADF = 10,
        BasicSetting = 11,
        CharacterRecognition = 12,
        FeedControl = 13,
        ImageQuality = 14,
        OptionFunction = 15,
        ScanFormat = 16,
        TextCorrection = 17,
        JamCountermeasures = 18,
        SmallDocument = 19,
        ThroughReduction = 20,
        TwoInOneScan = 21,
    }
}
