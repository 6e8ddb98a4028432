/*
 * Decides, for a connected device, whether the UI should show a thank-you page and whether it
 * should ask about the BOC log setting. CheckAsync asks a BocProvider built from the device's info
 * capability whether the BOC log function is usable, then passes that flag to
 * GetPastConnectionAsync. That method combines the context's "never connected before" flags with
 * an optional integration-installed check and the device's current BOC log setting, and returns
 * both answers as a tuple.
 */
using System;
using System.Threading.Tasks;
using Elravo.UI.Core.Services;
using Elravo.Functions.Device;
using MvvmCross;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Services;

public class CheckRequireBOCandThankyouPageService : ICheckRequireBOCandThankyouPageService
{
    public async Task<(bool, bool)> CheckAsync(DeviceContext deviceContext)
        => await GetPastConnectionAsync(deviceContext, deviceContext.DeviceInfoCapability, new BocProvider(deviceContext.DeviceInfoCapability).IsUsable());

    /**
     * @summary: Get the past connection status for the device.
     */
    public async Task<(bool requireThankyouPage, bool requireBOCLog)> GetPastConnectionAsync(DeviceContext deviceContext, DeviceInfoCapability deviceInfo, bool hasBOCLogFunction)
    {
        bool isSerialNumberNeverConnectedBefore = deviceContext.IsSerialNumberNeverConnectedBefore;
        bool isSerialNumberNeverConnectedViaNetworkBefore = deviceContext.IsSerialNumberNeverConnectedViaNetworkBefore;
        string serialNumber = deviceInfo.SerialNumber;
        bool isIntegrationInstalled = false;
        bool requireBOCLog = false;
        bool requireThankyouPage = false;

        // The integration check runs only for a non-empty serial number and a registered service;
        // otherwise isIntegrationInstalled stays false, so a serial number that has never
        // connected always gets the thank-you page.
        if(!string.IsNullOrEmpty(serialNumber) && Mvx.IoCProvider.CanResolve<IIntegrationInstalledCheckService>())
        {
            isIntegrationInstalled = Mvx.IoCProvider.Resolve<IIntegrationInstalledCheckService>().CheckIntegrationInstalled(serialNumber);
        }
        if(isSerialNumberNeverConnectedBefore && !isIntegrationInstalled)
        {
            requireThankyouPage = true;
        }

        if(hasBOCLogFunction)
        {
            //MfpServiceBocLog feature
            var provider = new BocProvider(deviceInfo);
            var (success, isEnabled) = await provider.GetCurrentBOCLogSettingAsync().ConfigureAwait(false);
            // If the setting cannot be read, requireBOCLog stays false; it becomes true only when
            // the device never connected over the network and the setting is off.
            if (success)
            {
                //Check not connected via network before
                if((isSerialNumberNeverConnectedViaNetworkBefore && !isEnabled))
                {
                    requireBOCLog = true;
                }
            }
        }

        return (requireThankyouPage, requireBOCLog);
    }
}
