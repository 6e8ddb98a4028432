/*
 * Contract for reading, editing and writing a FirmwareUpdateSetup for the device given through
 * SetDevice. Update returns a bool, and a separate call uploads a setting log when needed.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Device;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services
{
    public interface IFirmwareUpdateSetupService
    {
        void SetDevice(DeviceInfoCapability devInfo);

        Task<FirmwareUpdateSetup> GetAsync();

        FirmwareUpdateSetup Edit();

        bool Update(FirmwareUpdateSetup setup);

        void Dismiss ();
        /// <summary>
        /// Upload fwAutoUpdateSettingLog if needed.
        /// </summary>
        /// <param name="setup">Firmware update setup.</param>
        void UploadFWAutoUpdateSettingLogIfNeeded(FirmwareUpdateSetup setup);
    }
}
