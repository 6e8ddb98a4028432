using System.Collections.Generic;
using WorkflowCommand.Common;

namespace WorkflowAppControlService.Interface
{
    /// <summary>
    /// Keeps the list of network devices registered with the workflow service.
    /// </summary>
    public interface IConnectionInfoManager
    {
        List<NetworkConnectionInformation> LoadConnectionInformation();
        void SaveConnectionInformation(List<NetworkConnectionInformation> lists);
        void AddConnectionInformation(NetworkConnectionInformation addDevice);
        void RemoveConnectionInformation(NetworkConnectionInformation removeDevice);
    }
}
