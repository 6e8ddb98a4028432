namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Integration installed check interface
    /// </summary>
    public interface IIntegrationInstalledCheckService
    {
        /// <summary>
        /// Check the Integration is installed.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <returns><c>true</c> if installed.</returns>
        bool CheckIntegrationInstalled(string serialNumber);

        /// <summary>
        /// Get Port Name or NodeName
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="viaNetwork">VIA Netowrk</param>
        /// <returns>(string deviceModelName, string dev_Instanceld, string ipAddress)</returns>
        (string deviceModelName, string dev_Instanceld, string ipAddress) GetConnectionInformation(string serialNumber, bool viaNetwork);
    }
}
