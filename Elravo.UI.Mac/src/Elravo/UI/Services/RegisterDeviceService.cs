/*
 * Sends register and unregister commands for a device to a background service over a named pipe.
 * The USB or network path is chosen from the device's connection interface. Each path fills in its
 * own connection parameters and creates a new pipe client for each call. It sends the command kind
 * as a byte and logs the result, which is not returned to the caller.
 */
using Elravo.UI.Core.Services;
using WorkflowCommand.Common;
using static WorkflowCommand.Common.Definition;
using static AppControl.Service.CommandServiceClient;
using AppControl.InterService;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.Common.Error;

namespace Elravo.UI.Services;

public class RegisterDeviceService : IRegisterDeviceService
{
    /// <summary>
    /// Passed as the timeout to every pipe client created here.
    /// </summary>
    private static readonly int TIMEOUT = 5000;

    /// <summary>
    /// Register device.
    /// </summary>
    /// <param name="device">DeviceInfoCapability</param>
    /// <param name="displayPCName">PC name for display (*Used by BGO authentication only)</param>
    public void RegisterDevice(DeviceInfoCapability device, string displayPCName)
    {
        // The display PC name reaches only the network path; USB registration ignores it.
        RequestCommand(device, CommandKind.RegisterDevice, displayPCName);
    }

    /// <summary>
    /// Unregister device.
    /// </summary>
    /// <param name="device">DeviceInfoCapability</param>
    public void UnregisterDevice(DeviceInfoCapability device)
    {
        RequestCommand(device, CommandKind.UnregisterDevice);
    }

    private void RequestCommand(DeviceInfoCapability device, CommandKind commandKind, string displayPCName = null)
    {
        // A null device, null connection info, or any interface other than USB or Network sends
        // nothing and raises no error.
        if(device?.ConnectionInfo?.Interface == ConnectionType.Usb)
        {
            RequestCommandForUSB(device,commandKind);
        }
        else if(device?.ConnectionInfo?.Interface == ConnectionType.Network)
        {
            RequestCommandForNetwork(device, commandKind, displayPCName);
        }
    }

    private void RequestCommandForUSB(DeviceInfoCapability device, CommandKind commandKind)
    {
        //USBControl named pipe
        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, $"USB {commandKind}").Wait();
        // USB devices are identified by unique id, vendor and product ids, and serial number.
        USBConnectionInformation param = new USBConnectionInformation();
        param.ID = device.UniqueId;
        param.VendorID = (int)device.ConnectionInfo.VendorId;
        param.ProductID = (int)device.ConnectionInfo.ProductId;
        param.SerialNumber = device.SerialNumber;

        var client = new AppControlNamedPipeClient(WorkflowCommand.Common.Definition.USBControlServicePluginNumber, USBControlPipeName, USBControlPipeServiceName, TIMEOUT);
        // The command kind's underlying value is sent as a byte, and the result is only logged.
        CommandResult result = client.ProcessCommandRequest((byte)commandKind, param);
        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "Result CommandRequest", LogOutput.ObjectContainer(result)).Wait();
    }

    private void RequestCommandForNetwork(DeviceInfoCapability device, CommandKind commandKind, string displayPCName=null)
    {
        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, $"Network {commandKind}").Wait();
        NetworkConnectionInformation param = new NetworkConnectionInformation();
        param.ID = device.UniqueId;
        param.IPAddress = device.ConnectionInfo.IpAddress;
        // Unregistering passes no name, so DisplayPCName keeps whatever default the parameter
        // object has.
        if(displayPCName != null)
        {
            param.DisplayPCName = displayPCName;
        }

        // Network commands go to the device service plugin on the AppControl pipe rather than the
        // USB control pipe.
        var client = new AppControlNamedPipeClient(WorkflowCommand.Common.Definition.DeviceServicePluginNumber, AppControlPipeName, AppControlPipeServiceName, TIMEOUT);
        CommandResult result = client.ProcessCommandRequest((byte)commandKind, param);
        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "Result CommandRequest", LogOutput.ObjectContainer(result)).Wait();
    }
}
