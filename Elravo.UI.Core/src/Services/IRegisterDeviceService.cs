using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Registers or unregisters a device; registration may also change the display PC name shown on
    /// the device.
    /// </summary>
    public interface IRegisterDeviceService
    {
        /// <summary>
        ///     本体の登録（表示名も変更する必要があれば変更）
        /// </summary>
        /// <param name="device">本体</param>
        /// <param name="displayPCName">表示名</param>
        void RegisterDevice(DeviceInfoCapability device, string displayPCName);

        /// <summary>
        ///     本体の登録解除
        /// </summary>
        /// <param name="device">本体</param>
        void UnregisterDevice(DeviceInfoCapability device);
    }
}
