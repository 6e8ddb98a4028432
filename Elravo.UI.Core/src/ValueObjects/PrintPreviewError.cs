namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Print preview error.
    /// </summary>
    public enum PrintPreviewError
    {
        /// <summary>
        /// Other error.
        /// </summary>
        ErrorPrintPreviewOthers,
        UnknowError = 1,
    }
}
