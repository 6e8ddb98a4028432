namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Disable OCR Function
    /// </summary>
    public interface IDisableOCRFunction
    {
        /// <summary>
        /// Check OCR Function
        /// </summary>
        /// <param name="modelName">Model Name</param>
        /// <returns>bool</returns>
        bool IsOCRFunctionDisabled(string modelName);
    }
}
