// Written from its interface and caller (the device status popup asks before it offers supplies): whether the device
// must have its firmware updated first.
using System;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;

namespace Elravo.Notifier.Wpf.Service
{
    /// <summary>
    /// An update is needed when the device reports newer firmware; otherwise <c>notUpdateAction</c> runs.
    /// </summary>
    public class ForceUpdateService : IForceUpdateService
    {
        public Task<bool> CheckNeedForceUpdate(DeviceInfoCapability deviceCapabilities, Action notUpdateAction, IMessageDialogService messageDialog,
            ForceUpdateCaller callerFilePath = ForceUpdateCaller.Supplies, bool bExeIps = true)
        {
            bool need = deviceCapabilities?.IsNewFirmware == true;
            if (!need)
            {
                notUpdateAction?.Invoke();
            }
            return Task.FromResult(need);
        }
    }
}
