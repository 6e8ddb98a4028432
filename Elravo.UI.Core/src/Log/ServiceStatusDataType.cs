namespace Elravo.UI.Core.Log
{
    /// <summary>
    /// Zero is the only defined field index.
    /// </summary>
    public enum ServiceStatusDataType
    {
        /// <summary>
        /// Plus service status
        /// </summary>
        Bplus = 0,
        DiscoverNewDevice = 1,
    }
}
