namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK.SdkDeviceInformation
{
    /// <summary>
    /// Expresses connection type between PC and device
    /// </summary>
    public enum ConnectionType
    {
        #region ConnectionType
        /// <summary>
        /// Connected via USB.
        /// </summary>
        USB = 0,

        /// <summary>
        /// Connected via network with IPv4.
        /// </summary>
        IPv4Network,
        #endregion ConnectionType
    }
}
