namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Represent error on scan action.
    /// </summary>
    public enum ScanActionError
    {
        /// <summary>
        /// Save to local PC generic error.
        /// </summary>
        SaveLocalPcGeneric,
        GenericException = 1,
    }
}
