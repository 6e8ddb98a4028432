/*
 * Contract with one async check of whether a forced update is needed, given device capabilities, a
 * decline callback and a message dialog.
 */
using Elravo.Common.Descriptor.Device;
using System;
using System.Threading.Tasks;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.Services
{
    public interface IForceUpdateService
    {
        Task<bool> CheckNeedForceUpdate(DeviceInfoCapability deviceCapabilities, Action notUpdateAction, IMessageDialogService messageDialog, ForceUpdateCaller callerFilePath = ForceUpdateCaller.Supplies, bool bExeIps = true);
    }
}
