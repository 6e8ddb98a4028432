/*
 * Runs the notifier's gRPC server inside the test process and drives it through the app's client
 * classes. The server starts lazily, once for the whole run, on a free loopback port stored in
 * PortUtils. An MvvmCross container holds a data store whose application folder is a temporary
 * directory. Tests set state on the shared service instances and read it back over gRPC, or the
 * reverse. Answering builds the interface proxies that data store needs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using Elravo.Notifier.Services;
using Elravo.Notifier.Services.AppSetting;
using DeviceStatusService = Elravo.Notifier.Services.DeviceStatus.DeviceStatusService;
using Elravo.Common.DI;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Services;
using Elravo.UI.Grpc;
using Google.Protobuf.WellKnownTypes;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using Xunit;

namespace Elravo.Notifier.Services.Tests
{
    /// <summary>
    /// The notifier's side as its App hands it to GrpcServer: 025's gRPC services as singletons, mapped as endpoints.
    /// Started once for the test run (GrpcServer has no stop) on PortUtils' port, set to a free one, which the app's
    /// client then calls.
    /// </summary>
    public static class Notifier
    {
        public static readonly OperationRelayService Relay = new OperationRelayService();
        public static readonly DeviceStatusService DeviceStatus = new DeviceStatusService();
        public static readonly AppSettingsService AppSettings = new AppSettingsService();

        /// <summary>
        /// Lazy's default mode runs Start at most once even if several threads call EnsureStarted,
        /// and if Start throws, the same exception is rethrown on every later access.
        /// </summary>
        private static readonly Lazy<GrpcServer> server = new Lazy<GrpcServer>(Start);

        public static void EnsureStarted() => _ = server.Value;

        private static GrpcServer Start()
        {
            // The container is initialized before anything is registered in it below.
            MvxSimpleIoCContainer.Initialize();
            // The listener on port 0 only obtains a free port; disposing it releases the port
            // before the server binds it, and GetGrpcPort then returns the stored value to the
            // server and the wait below.
            using (var free = new TcpListener(IPAddress.Loopback, 0))
            {
                free.Start();
                PortUtils.GrpcPort = ((IPEndPoint)free.LocalEndpoint).Port;
            }
            var userData = Directory.CreateTempSubdirectory("notifier-tests").FullName;
            // get_Path is the getter of the Path property, the name DispatchProxy passes for a
            // property read.
            var directory = Answering.Create<IDirectory>(new() { ["get_Path"] = () => userData });
            Mvx.RegisterSingleton(Answering.Create<IDataStoreService>(new() { ["GetUserApplicationDataDirectory"] = () => directory }));
            var grpcServer = new GrpcServer(PortUtils.GetGrpcPort(),
                services =>
                {
                    // The very instances held in the static fields are registered, so a test's
                    // call on Notifier.Relay or Notifier.DeviceStatus changes what the mapped
                    // endpoints serve.
                    services.AddSingleton(Relay);
                    services.AddSingleton(DeviceStatus);
                    services.AddSingleton(AppSettings);
                },
                endpoints =>
                {
                    endpoints.MapGrpcService<OperationRelayService>();
                    endpoints.MapGrpcService<DeviceStatusService>();
                    endpoints.MapGrpcService<AppSettingsService>();
                });
            WaitUntilListening();
            return grpcServer;
        }

        private static void WaitUntilListening()
        {
            // The exception filter keeps retrying every 100 ms only until the 20-second deadline;
            // a refused connection after that propagates out of Start.
            var deadline = DateTime.UtcNow.AddSeconds(20);
            while (true)
            {
                try
                {
                    using var probe = new TcpClient();
                    probe.Connect(IPAddress.Loopback, PortUtils.GetGrpcPort());
                    return;
                }
                catch (SocketException) when (DateTime.UtcNow < deadline)
                {
                    Task.Delay(100).Wait();
                }
            }
        }
    }

    /// <summary>Answers the members a test names (by method name), for the UI core's service interfaces.</summary>
    public class Answering : DispatchProxy
    {
        private Dictionary<string, Func<object>> answers;

        public static T Create<T>(Dictionary<string, Func<object>> answers)
        {
            // DispatchProxy.Create requires T to be an interface, and the answers are attached
            // after the proxy is built.
            var proxy = DispatchProxy.Create<T, Answering>();
            ((Answering)(object)proxy).answers = answers;
            return proxy;
        }

        /// <summary>
        /// Arguments are ignored and every overload of a name gets the same answer; a name missing
        /// from the dictionary throws KeyNotFoundException.
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args) => answers[targetMethod.Name]();
    }

    public class RelayTests
    {
        [Fact(Timeout = 30000)]
        public async Task DeviceAddedInTheApp_ReachesTheNotifiersHandlerWithItsId()
        {
            Notifier.EnsureStarted();
            // TrySetResult keeps a repeated notification from throwing inside the handler.
            var added = new TaskCompletionSource<string>();
            Notifier.Relay.SetActionOnDeviceAdded(id => added.TrySetResult(id));

            IOperationRelayService app = new OperationRelayClient();
            app.OnDeviceAdded("DEV-0001");

            // The 10-second wait fails the test before xUnit's 30-second timeout if the id never
            // arrives.
            Assert.Equal("DEV-0001", await added.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        }

        [Fact(Timeout = 30000)]
        public async Task DeviceStatusSetByTheNotifier_IsReadOverTheShippedCertificate()
        {
            Notifier.EnsureStarted();
            Notifier.DeviceStatus.Set("<status>ready</status>", "MFC-X1", "127.0.0.1", "SN123");

            var status = await new UI.Grpc.PB.DeviceStatusService.DeviceStatusServiceClient(GrpcService.CreateChannel())
                .GetAsync(new Empty(), deadline: DateTime.UtcNow.AddSeconds(10));

            Assert.Equal(("<status>ready</status>", "MFC-X1", "127.0.0.1", "SN123"),
                         (status.StatusInformationXML, status.Modelname, status.Deviceaddress, status.SerialNumber));
        }

        [Fact(Timeout = 30000)]
        public async Task ScreenAskedForWhileTheAppRuns_IsHeldForTheApp()
        {
            Notifier.EnsureStarted();
            // The notifier's process control, as its App registers it; the app runs under the name this build gives it.
            RDI.RegisterType<IIPSProcessControlService, IPSProcessControlService>();
            // A copy of sleep under the app's process name keeps a process of that name running
            // for 30 seconds while the screen is requested.
            var program = Path.Combine(Directory.CreateTempSubdirectory("elravo-app").FullName, IPSProcessControlService.DesktopProcessName);
            File.Copy("/bin/sleep", program);
            using var app = Process.Start(program, "30");
            try
            {
                Notifier.Relay.Show(CommandLineOptions.ScreenIDs.setting_devices);

                var held = await new UI.Grpc.PB.OperationRelayService.OperationRelayServiceClient(GrpcService.CreateChannel())
                    .RetrieveAsync(new Empty(), deadline: DateTime.UtcNow.AddSeconds(10));

                Assert.Equal((int)CommandLineOptions.ScreenIDs.setting_devices, held.ScreenID);
            }
            finally
            {
                // Killed in finally so a failed assertion does not leave the process running.
                app.Kill();
            }
        }

        [Fact]
        public void ReportWhileNoNotifierListens_IsDroppedWithoutError()
        {
            int port;
            // A listener on port 0 yields a free port, and disposing it leaves nothing listening
            // there when the client calls.
            using (var free = new TcpListener(IPAddress.Loopback, 0))
            {
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
            }
            IOperationRelayService app = new OperationRelayClient(GrpcChannel.ForAddress($"https://localhost:{port}"));

            // Record.Exception returns null when the call completes without throwing.
            var report = Record.Exception(() => app.OnDeviceDeleted("DEV-0002"));

            Assert.Null(report);
        }
    }
}
