using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AppControl;
using AppControl.InterService;
using AppControl.Interface;
using AppControl.Service;
using WorkflowAppControlService.Interface;
using WorkflowCommand.Common;

namespace WorkflowAppControlService
{
    /// <summary>
    /// The network side of the workflow service. Devices send workflow commands to the service
    /// port; each is handed to the app over the workflow pipe, launching the app first when its
    /// pipe does not answer. The app registers and unregisters devices over the app control pipe;
    /// every registered device is told this PC's address and port, and told again before the
    /// device's hold on them runs out.
    /// </summary>
    public class NetworkDeviceController
    {
        /// <summary>
        /// Seconds a device keeps the PC's address; it is written again every half of that.
        /// </summary>
        private const int ServerInfoDuration = 3600;
        private const int AppPipeConnectTimeout = 3000;
        /// <summary>
        /// Time a just launched app gets to open its pipe.
        /// </summary>
        private const int LaunchedAppPipeConnectTimeout = 60000;

        private readonly int _port;
        private readonly ILogger _logger;
        private NetworkCommandServiceServer _deviceServer;
        private AppControlNamedPipeServer _appServer;
        private Timer _refreshTimer;

        public NetworkDeviceController(int port)
        {
            _port = port;
            _logger = DIContainer.GetInstance<ILogger>();
        }

        public void StartController()
        {
            _deviceServer = new NetworkCommandServiceServer(_port);
            _deviceServer.RegisterServicePlugin(Definition.WorkflowServicePluginNumber, new WorkflowRelayPlugin());
            _deviceServer.StartServer();

            _appServer = new AppControlNamedPipeServer(Definition.AppControlPipeName);
            _appServer.RegisterServicePlugin(Definition.DeviceServicePluginNumber, new DeviceRegistrationPlugin(this));
            _appServer.StartServer();

            _refreshTimer = new Timer(state => SetServerInformationToRegisteredDevices(), null, 0, ServerInfoDuration * 1000 / 2);
        }

        public void StopController()
        {
            _refreshTimer?.Dispose();
            _refreshTimer = null;
            _appServer?.StopServer();
            _appServer = null;
            _deviceServer?.StopServer();
            _deviceServer = null;
        }

        private void SetServerInformationToRegisteredDevices()
        {
            try
            {
                foreach (var device in DIContainer.GetInstance<IConnectionInfoManager>().LoadConnectionInformation())
                {
                    SetServerInformation(device);
                }
            }
            catch (Exception ex)
            {
                // Runs on a timer thread, where an escaping exception would end the service.
                _logger.OutputLog(ex.ToString(), nameof(SetServerInformationToRegisteredDevices));
            }
        }

        private bool SetServerInformation(NetworkConnectionInformation device)
        {
            var serverInfo = new ServerInfo()
            {
                IPAddress = GetLocalAddressFor(device.IPAddress),
                PortNumber = _port,
                Duration = ServerInfoDuration,
            };
            bool written = DIContainer.GetInstance<IServerInfoSetter>().SetServerInformation(device, serverInfo);
            _logger.OutputLog("Server information " + (written ? "written to " : "could not be written to ") + device.ID + " (" + device.IPAddress + ")", nameof(SetServerInformation));
            return written;
        }

        /// <summary>
        /// This PC's address on the route to the device; connecting a UDP socket picks the route
        /// without sending anything.
        /// </summary>
        private string GetLocalAddressFor(string deviceAddress)
        {
            var address = IPAddress.Parse(deviceAddress);
            using (var socket = new Socket(address.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
            {
                socket.Connect(address, _port);
                return ((IPEndPoint)socket.LocalEndPoint).Address.ToString();
            }
        }

        private static CommandResponse CreateErrorResponse(CommandRequest request, CommandStatus status, string message)
        {
            return new CommandResponse()
            {
                Category = request.Category,
                CommandKind = request.CommandKind,
                Status = (byte)status,
                Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(new ErrorMessage() { Message = message }), (CodePage)request.CharSet),
            };
        }

        /// <summary>
        /// Hands a device's workflow command to the app unchanged and returns the app's answer.
        /// </summary>
        private class WorkflowRelayPlugin : ServicePlugin
        {
            public override CommandResponse ProcessCommandResponse(CommandRequest request)
            {
                DumpLogger.Write(() => "device request " + request.CommandKind + " : " + CommonCommand.ConvertByteArrayToString(request.Content ?? new byte[0], (CodePage)request.CharSet));
                CommandResponse response = SendToApp(request, AppPipeConnectTimeout);
                if (response == null && DIContainer.GetInstance<IAppLauncher>().Launch())
                {
                    response = SendToApp(request, LaunchedAppPipeConnectTimeout);
                }
                if (response == null)
                {
                    response = CreateErrorResponse(request, CommandStatus.ErrorConnectionFailure, "The application is not available.");
                }
                DumpLogger.Write(() => "app response " + response.Status + " : " + CommonCommand.ConvertByteArrayToString(response.Content ?? new byte[0], (CodePage)request.CharSet));
                return response;
            }

            private static CommandResponse SendToApp(CommandRequest request, int timeout)
            {
                // The app serves the workflow pipe under the console user's name on Windows, as
                // AppControlNamedPipeServer names it.
                string pipeName = OperatingSystem.IsWindows() ? Definition.WorkflowPipeName + GetActiveUserName.Get() : Definition.WorkflowPipeName;
                using (var socket = new AppControlNamedPipeClient.NamedPipeClientSocket())
                {
                    if (!socket.Connect(".", pipeName, timeout))
                    {
                        return null;
                    }
                    return new Requestor().ProcessCommand(socket, request);
                }
            }
        }

        /// <summary>
        /// Registers and unregisters network devices for the app.
        /// </summary>
        private class DeviceRegistrationPlugin : ServicePlugin
        {
            private readonly NetworkDeviceController _controller;

            public DeviceRegistrationPlugin(NetworkDeviceController controller)
            {
                _controller = controller;
            }

            public override CommandResponse ProcessCommandResponse(CommandRequest request)
            {
                var device = CommonCommand.DeserializeFromJson<NetworkConnectionInformation>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet));
                var manager = DIContainer.GetInstance<IConnectionInfoManager>();
                switch ((Definition.CommandKind)request.CommandKind)
                {
                    case Definition.CommandKind.RegisterDevice:
                        manager.AddConnectionInformation(device);
                        if (!_controller.SetServerInformation(device))
                        {
                            // The device stays registered and is written to again at the next refresh.
                            return CreateErrorResponse(request, CommandStatus.Error, "This PC could not be set in the device.");
                        }
                        break;
                    case Definition.CommandKind.UnregisterDevice:
                        manager.RemoveConnectionInformation(device);
                        break;
                    default:
                        return CreateErrorResponse(request, CommandStatus.ErrorInvalidProtocol, "Unknown command.");
                }
                return new CommandResponse() { Category = request.Category, CommandKind = request.CommandKind, Status = (byte)CommandStatus.Success };
            }
        }
    }
}
