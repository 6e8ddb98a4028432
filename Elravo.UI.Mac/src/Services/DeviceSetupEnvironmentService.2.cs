namespace Elravo.UI.Mac.Services
{
    using Elravo.UI.Core.Services;
    using System;

    /// <summary>
    /// The mac implementation of <c>IDeviceSetupEnvironmentService</c>
    /// </summary>
    public class DeviceSetupEnvironmentService : IDeviceSetupEnvironmentService
    {
        /// <summary>
        /// Get the application window handle
        /// </summary>
        /// <returns>The application window handle</returns>
        public nint GetApplicationWindowHandle()
        {
            // This service has no host window handle to report, so callers always receive zero.
            return (nint)IntPtr.Zero;
        }

        /// <summary>
        /// Get the driver package installation directory
        /// </summary>
        /// <returns>The directory path</returns>
        public string GetDriverPackageDirectory()
        {
            // No driver package folder is used here; callers always get an empty path.
            return string.Empty;
        }
    }
}
