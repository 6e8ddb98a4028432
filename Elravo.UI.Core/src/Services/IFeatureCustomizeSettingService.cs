namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Feature Customize Setting
    /// </summary>
    public interface IFeatureCustomizeSettingService
    {
        /// <summary>
        /// Load setting
        /// </summary>
        /// <param name="service">IDataStoreService</param>
        /// <returns>Setting</returns>
        FeatureCustomizeSetting LoadSetting(IDataStoreService service);
    }
}
