/*
 * Declares what device setup reads from the host: its window handle and driver package folder.
 */
using System;

namespace Elravo.UI.Core.Services
{
  public interface IDeviceSetupEnvironmentService
  {
    IntPtr GetApplicationWindowHandle();
    string GetDriverPackageDirectory();
  }
}
