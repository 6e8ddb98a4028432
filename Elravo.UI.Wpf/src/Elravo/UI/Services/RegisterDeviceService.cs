/*
 * Sends register and unregister requests for a device to another service over a named pipe. The
 * pipe is chosen by the device's connection type. A USB device goes to the USB control pipe,
 * identified by its unique ID, vendor and product IDs and serial number. A network device goes to
 * the app-control pipe, identified by its unique ID and IP address, plus a display PC name when
 * one is given. Every call logs its command and the returned result, and the result is not passed
 * back to the caller.
 */
using AppControl.InterService;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.PushWorkflow;
using CommandKind = WorkflowCommand.Common.Definition.CommandKind;

namespace Elravo.UI.Services
{
    /// <summary>
    /// RegisterDeviceService
    /// </summary>
    public class RegisterDeviceService : IRegisterDeviceService
    {
        /// <summary>
        /// Passed to every pipe client as its timeout.
        /// </summary>
        private static readonly int TIMEOUT = 5000;

        /// <summary>
        /// RegsiterDevice
        /// </summary>
        /// <param name="device">device</param>
        public void RegisterDevice(DeviceInfoCapability device, string displayPCName)
        {
            // The display PC name only reaches the network path; a USB registration does not send
            // it.
            this.RequestCommand(device, CommandKind.RegisterDevice, displayPCName);
        }

        /// <summary>
        /// UnregsiterDevice
        /// </summary>
        /// <param name="device">device</param>
        public void UnregisterDevice(DeviceInfoCapability device)
        {
            this.RequestCommand(device, CommandKind.UnregisterDevice);
        }

        /// <summary>
        /// A null device, null connection info, or an interface that is neither USB nor network
        /// sends nothing and logs nothing.
        /// </summary>
        private void RequestCommand(DeviceInfoCapability device, CommandKind commandKind, string displayPCName = null)
        {
            if (device?.ConnectionInfo?.Interface == ConnectionType.Usb)
            {
                this.RequestCommandForUSB(device, commandKind);
            }
            else if (device?.ConnectionInfo?.Interface == ConnectionType.Network)
            {
                this.RequestCommandForNetwork(device, commandKind, displayPCName);
            }
        }

        private void RequestCommandForUSB(DeviceInfoCapability device, CommandKind commandKind)
        {
            // Wait() blocks until the log entry is written, so it is recorded before the pipe call
            // starts.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.DebugInfo, $"USB {commandKind}").Wait();
            WorkflowCommand.Common.USBConnectionInformation connectionInfo = new WorkflowCommand.Common.USBConnectionInformation()
            {
                ID = device.UniqueId,
                VendorID = (int)device.ConnectionInfo.VendorId,
                ProductID = (int)device.ConnectionInfo.ProductId,
                SerialNumber = device.SerialNumber,
            };
            var client = new AppControlNamedPipeClient(
                WorkflowCommand.Common.Definition.USBControlServicePluginNumber,
                WorkflowCommand.Common.Definition.USBControlPipeName,
                WorkflowCommand.Common.Definition.USBControlPipeServiceName,
                TIMEOUT);
            // The command kind is sent as its byte value, with the connection info as the payload;
            // the result is only logged.
            var result = client.ProcessCommandRequest<WorkflowCommand.Common.USBConnectionInformation>((byte)commandKind, connectionInfo);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.DebugInfo, "Result CommandRequest", LogOutput.ObjectContainer(result)).Wait();
        }

        private void RequestCommandForNetwork(DeviceInfoCapability device, CommandKind commandKind, string displayPCName = null)
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.DebugInfo, $"Network {commandKind}").Wait();
            WorkflowCommand.Common.NetworkConnectionInformation connectionInfo = new WorkflowCommand.Common.NetworkConnectionInformation()
            {
                ID = device.UniqueId,
                IPAddress = device.ConnectionInfo.IpAddress,
            };
            // Left unset when null, so an unregister request carries no display name.
            if (displayPCName != null)
            {
                connectionInfo.DisplayPCName = displayPCName;
            }

            // Network requests go to the device service plugin number on the app-control pipe, not
            // to the USB control pipe.
            var client = new AppControlNamedPipeClient(
                WorkflowCommand.Common.Definition.DeviceServicePluginNumber,
                WorkflowCommand.Common.Definition.AppControlPipeName,
                WorkflowCommand.Common.Definition.AppControlPipeServiceName,
                TIMEOUT);
            var result = client.ProcessCommandRequest<WorkflowCommand.Common.NetworkConnectionInformation>((byte)commandKind, connectionInfo);
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.DebugInfo, "Result CommandRequest", LogOutput.ObjectContainer(result)).Wait();
        }
    }
}
