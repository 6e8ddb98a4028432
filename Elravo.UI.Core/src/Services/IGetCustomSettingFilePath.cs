namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Gets custom settings file path interface.
    /// </summary>
    public interface IGetCustomSettingFilePath
    {
        /// <summary>
        /// Gets custom settings file path.
        /// </summary>
        /// <returns>file path.</returns>
        string GetCustomSettingFilePath();
    }
}
