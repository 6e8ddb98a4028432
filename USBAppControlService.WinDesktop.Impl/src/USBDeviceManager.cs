/*
 * Implements IUSBDeviceManager by passing the vendor ID, product ID and serial straight to static
 * BrUsbGenericSocket and BrUsbWorkflowSocket calls. The two capability queries turn any exception
 * into false, while FindDevice and IsWorkflowFunctionRequested let exceptions reach the caller.
 */
using AppControl;
using System;
using USBAppControlService.Interface;

namespace USBAppControlService.WinDesktop.Impl {
    /// <summary>
    /// Thin wrapper over the Norvirex USB socket calls, keyed by vendor ID, product ID and serial.
    /// </summary>
    class USBDeviceManager : IUSBDeviceManager {
        public bool FindDevice(int vendorID, int productID, string serial) {
            return Norvirex.Platform.Win32.BrUsbGenericSocket.FindDevice(vendorID, productID, serial);
        }

        public bool IsWorkflowFunctionSupported(int vendorID, int productID, string serial) {
            try {
                // Any exception, including a failed lookup, is reported as not supported.
                return Norvirex.Platform.Win32.BrUsbWorkflowSocket.GetWorkflowInformation(vendorID, productID, serial).SupportWorkflow;
            }
            catch (Exception ) {
            }
            return false;
        }

        public bool IsWorkflowFunctionRequested(int vendorID, int productID, string serial) {
            return Norvirex.Platform.Win32.BrUsbWorkflowSocket.IsWorkflowFunctionRequested(vendorID, productID, serial);
        }

        public bool IsButtonWorkflowFunctionSupported(int vendorID, int productID, string serial) {
            try {
                // Button workflow counts as supported only when at least one button is available
                // for registration; exceptions also yield false.
                return Norvirex.Platform.Win32.BrUsbWorkflowSocket.GetButtonRegistrationInformation(vendorID, productID, serial).ButtonNumForButtonRegistration > 0;
            }
            catch (Exception) {
            }
            return false;
        }
    }
}
