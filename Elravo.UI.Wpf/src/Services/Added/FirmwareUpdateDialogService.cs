// Written from its callers (the device list and the device information's update button): updates a device's
// firmware after asking for the device's password, through the vendor's firmware library (ILoadFirmware).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Umbrella;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// UpdateAsync shows the password dialog; OK hands the password over (Password) and the firmware is loaded with
    /// it, Cancel leaves it unset and nothing is loaded. A load that does not finish shows the firmware-update error.
    /// </summary>
    public class FirmwareUpdateDialogService : IFirmwareUpdateDialogService, IMessageDialogListener
    {
        private static readonly DialogWindowHost host = new DialogWindowHost();

        public string Password { private get; set; }

        public async Task<bool> UpdateAsync(DeviceInfoDisplayObject obj, bool fromService = false)
        {
            var strings = Mvx.Resolve<IDisplayStringService>();
            Password = null;
            host.ShowDialog(new FirmwareUpdateDialogViewModel(this, obj, strings.GetString("APP_FIRMWARE_UPDATE_FUNCTION"), string.Empty, string.Empty, string.Empty));
            if (Password == null)
            {
                return false;
            }
            return await LoadAsync(obj, Password, null);
        }

        public Task LoadFirmwareAsync(DeviceInfoDisplayObject obj, string password, Action firmwareUpdateDismiss)
        {
            return LoadAsync(obj, password, firmwareUpdateDismiss);
        }

        /// <summary>
        /// The notice of new firmware comes from the home screen's update check; nothing more is shown here.
        /// </summary>
        public void NotifyIfNeed(DeviceInfoDisplayObject obj)
        {
        }

        public void Dismiss()
        {
            host.Close();
        }

        private async Task<bool> LoadAsync(DeviceInfoDisplayObject obj, string password, Action firmwareUpdateDismiss)
        {
            var result = await RDI.Resolve<ILoadFirmware>().LoadFirmware(obj.DeviceInfo, password);
            firmwareUpdateDismiss?.Invoke();
            if (result == ElravoCoreErrorCode.ELRAVO_OPERATION_FINISH_ABSOLUTE)
            {
                return true;
            }
            var strings = Mvx.Resolve<IDisplayStringService>();
            Mvx.Resolve<IMainThreadService>().InvokeOnMainThreadSynchronously(() => Mvx.Resolve<IMessageDialogService>().Show(this, MessageDialogType.Error,
                strings.GetString("APP_FIRMWARE_UPDATE_ERROR_TITLE"), strings.GetString("APP_FIRMWARE_UPDATE_ERROR_MESSAGE"),
                new List<MessageDialogButton> { new MessageDialogButton { Title = strings.GetString("APP_OK_FUNCTION") } }));
            return false;
        }

        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            dialogService.Dismiss();
        }
    }
}
