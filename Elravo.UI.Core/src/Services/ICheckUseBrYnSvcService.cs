using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Check use BrynSvc service
    /// </summary>
    public interface ICheckUseBrYnSvcService
    {
        /// <summary>
        /// Check need to use BrynSvc
        /// </summary>
        /// <param name="deviceInfo"> Device Information </param>
        /// <returns>Bool value if need to use BrynSvc</returns>
        bool CheckNeedUseBrYnSvc(DeviceInfoCapability deviceInfo);
    }
}
