// Stand-in for the vendor's other Windows programs that the app hands work to and that are not here: the older Status Monitor and its printer drivers, the Remote Setup tool, the device-information service BrYnSvc.
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// The import from the older Status Monitor: it is not installed, so there is nothing to import, no driver and
    /// no registered device, and a printer's friendly name gives no device.
    /// </summary>
    public class StatusMonitorImportService : IStatusMonitorImportService
    {
        public bool ShowImportConfirmUI() => false;
        public bool Import() => false;
        public void CheckStatusMonitorDriver() { }
        public void CopyOfferingFile() { }
        public bool IsFirstStatusMonitorImport() => false;
        public void SetFirstStatusMonitorRegistry() { }
        public void DismissUI() { }
        public bool CopyDriverInfo(string driverName) => false;
        public bool CopyDriverInfoByModelName(string modelName) => false;
        public bool IsRegistered(DeviceInfoCapability deviceInfo) => false;
        public bool IsSupportPrintFinishNotice(string modelName) => false;
        public bool HasDriver(string modelName) => false;
        public (bool net, string ipaddress, string nodeName, string modelname) GetDiscoverConditionByFriendlyName(string friendlyName) => (false, null, null, null);
        public bool Register(DeviceContext devContext, bool printCapabilityUpdated) => false;
    }

    /// <summary>
    /// The Remote Setup tool: not installed for any model (a null path, so the install-error dialog shows).
    /// </summary>
    public class OpenRemoteSetupServiceStandIn : IOpenRemoteSetupService
    {
        public string GetRemoteSetupFilePath(string modelName) => null;
        public void OpenRemoteSetup(string path, string modelName, string pageName = null) { }
    }

    /// <summary>
    /// Hands the app over to the device-information service BrYnSvc when the notifier stops staying resident: the
    /// service is not installed, so nothing is handed over.
    /// </summary>
    public class AppInstanceInjectorServiceStandIn : IAppInstanceInjectorService
    {
        public bool ByYNSvcServiceInjector() => false;
    }
}
