/*
 * Checks that the Mac command server, which carries pipe traffic over loopback TCP, shuts down
 * promptly when no client has ever connected. A fresh pipe name is mapped to a free loopback port.
 * The server is then started and stopped, and the stop has a time limit.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using AppControl.InterService;
using AppControl.Interface;
using Xunit;

namespace AppControl.Mac.Tests
{
    public class TcpPipeServerTests
    {
        private class NullLogger : ILogger
        {
            public void OutputLog(string log, string callerName = "")
            {
            }
        }

        /// <summary>The Mac app's command server (pipes over loopback TCP) stops while no client is connecting.</summary>
        [Fact]
        public void StopServerEndsWhileNoClientConnects()
        {
            DIContainer.RegisterInstance<ILogger>(new NullLogger());
            SetUp.DoSetUp();
            var name = "pipe-" + Guid.NewGuid().ToString("N");
            // Port 0 lets the OS choose a free loopback port. The probe listener is stopped before
            // the server starts, so the server can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            MacTcpPortDefinition.AddPipeNameWithTcpPort(name, ((IPEndPoint)listener.LocalEndpoint).Port);
            listener.Stop();
            var server = new AppControlNamedPipeServer(name);
            server.StartServer();
            // The pause gives the server time to start waiting for a connection, so StopServer has
            // to end that wait.
            Thread.Sleep(300);

            // StopServer runs on a task so that a hang fails the test after 5 seconds instead of
            // blocking the run.
            Assert.True(Task.Run(server.StopServer).Wait(5000));
        }
    }
}
