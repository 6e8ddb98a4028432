using System.Net;
using System.Net.Sockets;
using System.Threading;
using AppControl;
using AppControl.InterService;
using AppControl.InterService.Interface;
using AppControl.Interface;
using AppControl.Service;
using AppControl.WinDesktop.Impl;
using Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using WorkflowAppControlService.Impl;
using WorkflowAppControlService.Interface;
using WorkflowCommand.Common;
using Xunit;

namespace WorkflowAppControlService.Tests
{
    /// <summary>
    /// xUnit builds a new instance per test, so every test gets a fresh device list, printer and
    /// launcher, and Dispose stops that printer afterwards.
    /// </summary>
    public class NetworkDeviceControllerTests : System.IDisposable
    {
        private readonly ListConnectionInfoManager devices = new ListConnectionInfoManager();
        private readonly StandInDevice printer = new StandInDevice();
        private readonly ActionAppLauncher launcher = new ActionAppLauncher();

        public NetworkDeviceControllerTests()
        {
            DIContainer.RegisterInstance<ILogger>(new NullLogger());
            DIContainer.Register<INamedPipeClientStreamFactory, NamedPipeClientFactoryOnWindows>();
            DIContainer.Register<INamedPipeServerStreamFactory, NamedPipeServerFactoryOnWindows>();
            DIContainer.RegisterInstance<IConnectionInfoManager>(devices);
            DIContainer.Register<IServerInfoSetter, ServerInfoSetter>();
            DIContainer.RegisterInstance<IAppLauncher>(launcher);
            printer.Start();
            BrNetworkSnmpClient.DefaultPort = printer.SnmpPort;
        }

        public void Dispose()
        {
            printer.Dispose();
        }

        /// <summary>
        /// Binding to port 0 lets the OS choose an unused port, which is read back and released so
        /// the controller can bind it.
        /// </summary>
        private static int FreeLoopbackPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Plays the device side: it sends a ListWorkflows command for model MFC-1 over TCP to the
        /// controller, using the workflow plugin number and UTF-8, and returns the typed result.
        /// </summary>
        private static CommandServiceClient.CommandResult<ListWorkflowsResponse> DeviceAsksForWorkflows(int port)
        {
            var device = new NetworkCommandServiceClient("127.0.0.1", port, Definition.WorkflowServicePluginNumber, CodePage.UTF_8);
            return device.ProcessCommandRequest<ListWorkflowsRequest, ListWorkflowsResponse>((byte)Definition.CommandKind.ListWorkflows, new ListWorkflowsRequest { ModelName = "MFC-1" });
        }

        [Fact]
        public void DeviceCommandIsHandedToTheLaunchedAppAndItsAnswerReturns()
        {
            int port = FreeLoopbackPort();
            // The app's pipe server is built here but started only inside OnLaunch, so the command
            // can reach the app only if the controller calls the launcher first.
            var app = new AppControlNamedPipeServer(Definition.WorkflowPipeName);
            app.RegisterServicePlugin(Definition.WorkflowServicePluginNumber, new AppWorkflowPlugin());
            // The app is not running until the service launches it.
            launcher.OnLaunch = () => { app.StartServer(); return true; };
            var controller = new NetworkDeviceController(port);
            controller.StartController();
            try
            {
                var answer = DeviceAsksForWorkflows(port);

                Assert.Equal(CommandStatus.Success, answer.Status);
                // The single name Scan for MFC-1 is built by AppWorkflowPlugin from the request's
                // model, which shows the request content reached the app and its answer came back
                // intact.
                Assert.Equal(new[] { "Scan for MFC-1" }, answer.Result.Names);
                // One device command is expected to cause exactly one launch.
                Assert.Equal(1, launcher.Launches);
            }
            finally
            {
                controller.StopController();
                app.StopServer();
            }
        }

        [Fact]
        public void DeviceCommandFailsWithConnectionFailureWhenTheAppCannotBeLaunched()
        {
            int port = FreeLoopbackPort();
            // The launcher refuses and no pipe server is ever started, so the command is expected
            // to fail with ErrorConnectionFailure and a null result.
            launcher.OnLaunch = () => false;
            var controller = new NetworkDeviceController(port);
            controller.StartController();
            try
            {
                var answer = DeviceAsksForWorkflows(port);

                Assert.Equal(CommandStatus.ErrorConnectionFailure, answer.Status);
                Assert.Null(answer.Result);
            }
            finally
            {
                controller.StopController();
            }
        }

        [Fact]
        public void RegisteredDeviceIsStoredAndHoldsThisPcAddressAndPort()
        {
            int port = FreeLoopbackPort();
            var controller = new NetworkDeviceController(port);
            controller.StartController();
            try
            {
                var app = new AppControlNamedPipeClient(Definition.DeviceServicePluginNumber, Definition.AppControlPipeName, Definition.AppControlPipeServiceName, 5000);
                var device = new NetworkConnectionInformation { ID = "dev-1", IPAddress = "127.0.0.1", DisplayPCName = "Front desk" };

                var registered = app.ProcessCommandRequest((byte)Definition.CommandKind.RegisterDevice, device);

                Assert.Equal(CommandStatus.Success, registered.Status);
                Assert.Equal("dev-1", Assert.Single(devices.Devices).ID);
                // The OID is derived the same way the production code keys the workflow-info
                // value, so it matches the key the printer double stores.
                string workflowInfoOid = new BrOIDSetter.OID_PCAppWorkflowInfo(string.Empty, Norvirex.Common.BrCharacterSet.UTF8).Mib.Original;
                // Expected format: USER is the quoted display name, HOST is the loopback address
                // plus the port given to this controller, and DURATION is 3600.
                Assert.Equal("USER=\"Front desk\";HOST=127.0.0.1:" + port + ";DURATION=3600", printer.GetValue(workflowInfoOid)?.ToString());

                var unregistered = app.ProcessCommandRequest((byte)Definition.CommandKind.UnregisterDevice, device);

                Assert.Equal(CommandStatus.Success, unregistered.Status);
                // Unregistering matches on ID, so the only record is removed and the list ends up
                // empty.
                Assert.Empty(devices.Devices);
            }
            finally
            {
                controller.StopController();
            }
        }
    }
}
