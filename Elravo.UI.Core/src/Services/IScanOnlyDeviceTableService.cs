namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Decides from the model name alone whether the scanner side or ScanTo MFC provides the model.
    /// </summary>
    public interface IScanOnlyDeviceTableService
    {
        /// <summary>
        /// スキャナーが提供する機種かどうかを調べる
        /// </summary>
        /// <param name="modelName">機種名</param>
        /// <returns>true: スキャナーが提供する機種 false: ScanTo MFCが提供する機種</returns>
        bool ScanOnlySupports(string modelName);
    }
}
