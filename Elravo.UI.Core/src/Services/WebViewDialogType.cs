namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Web View Dialog Type Enum
    /// </summary>
    public enum WebViewDialogType
    {
        /// <summary>
        /// Members carry explicit numbers; keep them stable when adding new types.
        /// </summary>
        Default = 0,
        Benefit = 1,
        Offering = 2
    }
}
