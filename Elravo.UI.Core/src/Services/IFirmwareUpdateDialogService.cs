/*
 * Contract for a firmware update dialog: UpdateAsync gives a bool result, LoadFirmwareAsync takes
 * a password and a dismiss callback, and Password can be set but not read.
 */
using Elravo.UI.Core.DisplayObjects;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface IFirmwareUpdateDialogService
    {
        Task<bool> UpdateAsync(DeviceInfoDisplayObject obj, bool fromService = false);
        Task LoadFirmwareAsync(DeviceInfoDisplayObject obj, string password, System.Action firmwareUpdateDismiss);
        void NotifyIfNeed(DeviceInfoDisplayObject obj);
        void Dismiss();
        string Password { set; }
    }
}
