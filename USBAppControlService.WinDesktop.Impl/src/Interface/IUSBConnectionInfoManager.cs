using System.Collections.Generic;
using WorkflowCommand.Common;

namespace USBAppControlService.Interface
{
    /// <summary>
    /// Keeps the list of USB devices registered with the USB workflow service.
    /// </summary>
    public interface IUSBConnectionInfoManager
    {
        void AddConnectionInformation(USBConnectionInformation addDevice);
        List<USBConnectionInformation> LoadConnectionInformation();
        void RemoveConnectionInformation(USBConnectionInformation removeDevice);
        void SaveConnectionInformation(List<USBConnectionInformation> lists);
    }
}
