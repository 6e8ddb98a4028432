namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// DNS Service.
    /// </summary>
    public interface IDnsService
    {
        /// <summary>
        /// Gets IP Address.
        /// </summary>
        /// <param name="nodeName">Node name.</param>
        /// <returns>return the device IpAddress</returns>
        string GetIPAddress(string nodeName);

        /// <summary>
        /// Gets Node Name.
        /// </summary>
        /// <returns>return the device node name</returns>
        string GetHostName();
    }
}
