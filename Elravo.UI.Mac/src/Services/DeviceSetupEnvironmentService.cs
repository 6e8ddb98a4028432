/*
 * Supplies the Mac device-setup environment, which has no native window handle (IntPtr.Zero) and
 * no driver package folder (an empty string).
 */
using Elravo.UI.Core.Services;
using System;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// MacデバイスセットアップサービスのUI制御用クラス
    /// </summary>
    public class DeviceSetupEnvironmentService : IDeviceSetupEnvironmentService
    {
        public IntPtr GetApplicationWindowHandle()
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Driverパッケージ格納先ディレクトリを取得 (※Macは使用しない)
        /// </summary>
        public string GetDriverPackageDirectory()
        {
            return string.Empty;
        }
    }
}
