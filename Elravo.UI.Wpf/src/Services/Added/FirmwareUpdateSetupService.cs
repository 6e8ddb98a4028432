// Written from its callers (the device status dialog and its firmware-update schedule dialog): the device's automatic
// firmware-update schedule, read from the device and changed through the vendor's firmware library.
using System;
using System.Globalization;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.DI;
using Elravo.Common.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.Libraries.Common.Umbrella;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// GetAsync asks the device set by SetDevice for its schedule (null when it does not answer); Edit shows the
    /// schedule dialog over a copy of it and returns the schedule in force afterwards; Update sends a changed
    /// schedule (IFirmwareUpdateSetup) and keeps it when the device took it.
    /// </summary>
    public class FirmwareUpdateSetupService : IFirmwareUpdateSetupService
    {
        private static readonly DialogWindowHost host = new DialogWindowHost();
        private DeviceInfoCapability device;
        private FirmwareUpdateSetup current;

        public void SetDevice(DeviceInfoCapability devInfo)
        {
            device = devInfo;
            current = null;
        }

        public async Task<FirmwareUpdateSetup> GetAsync()
        {
            var created = await DeviceStatusProvider2.Create(device, CultureInfo.CurrentCulture).ConfigureAwait(false);
            var provider = created?.Item2;
            if (provider == null)
            {
                return null;
            }
            try
            {
                current = (await provider.GetFirmwareUpdateSetup().ConfigureAwait(false))?.FirmwareUpdateSetup;
                return current;
            }
            finally
            {
                (provider as IDisposable)?.Dispose();
            }
        }

        public FirmwareUpdateSetup Edit()
        {
            if (current == null)
            {
                return null;
            }
            host.ShowDialog(new FirmwareUpdateSetupDialogViewModel(this, new FirmwareUpdateSetup(current)));
            return current;
        }

        public bool Update(FirmwareUpdateSetup setup)
        {
            var result = Task.Run(() => RDI.Resolve<IFirmwareUpdateSetup>().UpdateAsync(device, string.Empty, setup)).GetAwaiter().GetResult();
            if (result != ElravoCoreErrorCode.ELRAVO_OPERATION_FINISH_ABSOLUTE)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ErrorMessageOutput, $"Firmware update schedule not changed: {result}", LogOutput.TypeCritical);
                return false;
            }
            current = new FirmwareUpdateSetup(setup);
            return true;
        }

        public void Dismiss()
        {
            host.Close();
        }

        public void UploadFWAutoUpdateSettingLogIfNeeded(FirmwareUpdateSetup setup)
        {
            var log = JalveVikUtil.CreateFWAutoUpdateSettingDictionary(device, setup?.ToString());
            Task.Run(async () => await LogOutput.LogWriteAsync(log));
        }
    }
}
