using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Decides whether brynsvc.dll is used to get the device model bitmap.
    /// </summary>
    public class CheckUseBrYnSvcService : ICheckUseBrYnSvcService
    {
        /// <summary>
        /// Check if brynsvc.dll need use.
        /// </summary>
        public bool CheckNeedUseBrYnSvc(DeviceInfoCapability deviceInfo)
        {
            // Any exception, for example from missing device info, is treated as "don't use it".
            try
            {
                ///if interface is usb and device category is BHScanner , we should not use brynscv.dll for getting model bitmap
                if (deviceInfo.ConnectionInfo.Interface == Elravo.Common.Descriptor.Element.ConnectionType.USB &&
                        deviceInfo.Category == DeviceInfoCapability.Types.DeviceCategory.BhScanner)
                {
                    // This check must come before the next one, because a USB BhScanner gets false
                    // even when it lacks GetModelBitmap.
                    return false;
                }

                // if use usb, and not support  getting model bitmap, we should use brynsvc
                if (deviceInfo.ConnectionInfo.Interface == Elravo.Common.Descriptor.Element.ConnectionType.USB &&
                    deviceInfo.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.GetModelBitmap) == false)
                {
                    return true;
                }
                else
                {
                    // Network devices, and USB devices that can return the bitmap themselves,
                    // never use it.
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
