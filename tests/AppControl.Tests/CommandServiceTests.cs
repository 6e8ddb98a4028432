/*
 * Drives the command path end to end. A client serializes a typed request to JSON and sends it
 * over a named pipe or loopback TCP. The server hands it to the plugin registered under the
 * request's category, and the plugin's reply comes back as a status with either a typed result or
 * an error message. EchoPlugin chooses its behaviour by command kind, so one plugin covers
 * success, failure and an unreadable success. Each test uses its own pipe name or free port and
 * stops its server in a finally block.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using AppControl;
using AppControl.InterService;
using AppControl.InterService.Interface;
using AppControl.Interface;
using AppControl.Service;
using AppControl.WinDesktop.Impl;
using Xunit;

namespace AppControl.Tests
{
    /// <summary>
    /// The request and response share the JSON member name "text", so a body looks like
    /// {"text":"..."} on the wire.
    /// </summary>
    [DataContract]
    public class EchoRequest
    {
        [DataMember(Name = "text")]
        public string Text { get; set; }
    }

    [DataContract]
    public class EchoResponse
    {
        [DataMember(Name = "text")]
        public string Text { get; set; }
    }

    /// <summary>
    /// Test service plugin: kind 1 answers the request text upper-cased, kind 2 fails with a message,
    /// kind 3 answers Success with content that is no EchoResponse.
    /// </summary>
    public class EchoPlugin : ServicePlugin
    {
        /// <summary>
        /// Tests register the plugin under this byte and clients address it with the same byte. A
        /// mismatch would leave the request without a plugin to serve it.
        /// </summary>
        public const byte Category = 0x21;
        public const byte KindEcho = 1;
        public const byte KindFail = 2;
        public const byte KindGarbled = 3;

        /// <summary>
        /// Decodes the content with the code page that the request names, reads the EchoRequest and
        /// then branches on the kind. Any kind other than 2 takes the Success path, and only kind 3
        /// replaces the JSON with plain text.
        /// </summary>
        public override CommandResponse ProcessCommandResponse(CommandRequest request)
        {
            var text = CommonCommand.DeserializeFromJson<EchoRequest>(CommonCommand.ConvertByteArrayToString(request.Content, (CodePage)request.CharSet)).Text;
            if (request.CommandKind == KindFail)
            {
                // The error text travels as ErrorMessage JSON. The client exposes it as
                // ErrorMessage, so a request text of "x" arrives as "failed: x".
                return new CommandResponse
                {
                    Category = request.Category,
                    CommandKind = request.CommandKind,
                    Status = (byte)CommandStatus.Error,
                    Content = CommonCommand.ConvertStringToByteArray(CommonCommand.SerializeToJson(new ErrorMessage { Message = "failed: " + text })),
                };
            }
            // For KindGarbled the content "garbled" is not JSON, which lets the tests check how a
            // Success reply that cannot be read as the expected type is handled. For other kinds,
            // "scan to pc" comes back as "SCAN TO PC".
            return new CommandResponse
            {
                Category = request.Category,
                CommandKind = request.CommandKind,
                Status = (byte)CommandStatus.Success,
                Content = CommonCommand.ConvertStringToByteArray(request.CommandKind == KindGarbled ? "garbled" : CommonCommand.SerializeToJson(new EchoResponse { Text = text.ToUpperInvariant() })),
            };
        }
    }

    /// <summary>
    /// Discards every log line so the server and client can log without real output.
    /// </summary>
    public class NullLogger : ILogger
    {
        public void OutputLog(string log, string callerName = "")
        {
        }
    }

    public class CommandServiceTests
    {
        /// <summary>
        /// Runs once before the first test in this class. It makes sure the logger and the Windows
        /// pipe stream factories are in DIContainer before any server or client is built.
        /// </summary>
        static CommandServiceTests()
        {
            DIContainer.RegisterInstance<ILogger>(new NullLogger());
            DIContainer.Register<INamedPipeClientStreamFactory, NamedPipeClientFactoryOnWindows>();
            DIContainer.Register<INamedPipeServerStreamFactory, NamedPipeServerFactoryOnWindows>();
        }

        /// <summary>
        /// The OS picks an unused loopback port, and the probe releases it so the network server
        /// under test can bind it.
        /// </summary>
        private static int FreeLoopbackPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void NamedPipeCommandReachesServerAndAnswers()
        {
            // The GUID suffix gives each test its own pipe name, so servers from different tests
            // never answer each other's clients.
            string pipeName = "AppControlTest" + Guid.NewGuid().ToString("N");
            var server = new AppControlNamedPipeServer(pipeName);
            server.RegisterServicePlugin(EchoPlugin.Category, new EchoPlugin());
            server.StartServer();
            try
            {
                // "." addresses the local machine in named-pipe terms.
                var client = new AppControlNamedPipeClient(EchoPlugin.Category, pipeName, ".", 5000);

                var answer = client.ProcessCommandRequest<EchoRequest, EchoResponse>(EchoPlugin.KindEcho, new EchoRequest { Text = "scan to pc" });
                Assert.Equal(CommandStatus.Success, answer.Status);
                Assert.Equal("SCAN TO PC", answer.Result.Text);

            }
            finally
            {
                // Stopping in finally shuts the server down even when an assertion fails, so it
                // does not keep serving after the test.
                server.StopServer();
            }
        }

        [Fact]
        public void NamedPipeCommandFailure_ComesBackAsServerStatusAndMessage()
        {
            // A server of its own: the server serves one connection at a time and pauses between
            // them, and on this platform a client that connects during that pause is reset.
            string pipeName = "AppControlTest" + Guid.NewGuid().ToString("N");
            var server = new AppControlNamedPipeServer(pipeName);
            server.RegisterServicePlugin(EchoPlugin.Category, new EchoPlugin());
            server.StartServer();
            try
            {
                var client = new AppControlNamedPipeClient(EchoPlugin.Category, pipeName, ".", 5000);

                // This overload has no response type, so only the status and the error message are
                // returned.
                var failure = client.ProcessCommandRequest<EchoRequest>(EchoPlugin.KindFail, new EchoRequest { Text = "x" });
                Assert.Equal(CommandStatus.Error, failure.Status);
                Assert.Equal("failed: x", failure.ErrorMessage);
            }
            finally
            {
                server.StopServer();
            }
        }

        /// <summary>Echo plugin that takes a while to answer and tells when it started and finished.</summary>
        private class SlowEchoPlugin : EchoPlugin
        {
            /// <summary>
            /// Entered tells the test that the plugin has started serving. Done is volatile because
            /// the server thread writes it and the test thread reads it.
            /// </summary>
            public readonly ManualResetEventSlim Entered = new ManualResetEventSlim();
            public volatile bool Done;

            public override CommandResponse ProcessCommandResponse(CommandRequest request)
            {
                Entered.Set();
                // The 500 ms pause keeps the request in progress while the test calls StopServer.
                Thread.Sleep(500);
                Done = true;
                return base.ProcessCommandResponse(request);
            }
        }

        [Fact]
        public void NamedPipeStopServerWaitsForTheClientBeingServed()
        {
            string pipeName = "AppControlTest" + Guid.NewGuid().ToString("N");
            var plugin = new SlowEchoPlugin();
            var server = new AppControlNamedPipeServer(pipeName);
            server.RegisterServicePlugin(EchoPlugin.Category, plugin);
            server.StartServer();
            var client = new AppControlNamedPipeClient(EchoPlugin.Category, pipeName, ".", 5000);
            // The request runs on another task so the test thread is free to stop the server while
            // the plugin is still working.
            var request = Task.Run(() => client.ProcessCommandRequest<EchoRequest, EchoResponse>(EchoPlugin.KindEcho, new EchoRequest { Text = "x" }));
            // Waiting for Entered makes sure StopServer is called in the middle of a request, not
            // before the client has connected.
            Assert.True(plugin.Entered.Wait(5000));

            server.StopServer();

            // Done being true as soon as StopServer returns shows that stopping waited for the
            // plugin to finish.
            Assert.True(plugin.Done);
            // The client still receives its answer, so stopping did not cut the connection being
            // served.
            Assert.True(request.Wait(5000));
        }

        [Fact]
        public void NamedPipeClientWithoutServerReportsConnectionFailure()
        {
            // No server ever creates this pipe name, and the last argument is small, so the client
            // gives up quickly.
            var client = new AppControlNamedPipeClient(EchoPlugin.Category, "AppControlTestNone" + Guid.NewGuid().ToString("N"), ".", 300);

            var result = client.ProcessCommandRequest<EchoRequest, EchoResponse>(EchoPlugin.KindEcho, new EchoRequest { Text = "x" });

            // A failed connection is reported as a status with a null Result, not as an exception.
            Assert.Equal(CommandStatus.ErrorConnectionFailure, result.Status);
            Assert.Null(result.Result);
        }

        [Fact]
        public void NetworkCommandReachesServerOverLoopbackAndAnswers()
        {
            int port = FreeLoopbackPort();
            var server = new NetworkCommandServiceServer(port);
            server.RegisterServicePlugin(EchoPlugin.Category, new EchoPlugin());
            server.StartServer();
            try
            {
                // UTF-8 is needed so that "héllo" survives the round trip and the upper-casing
                // gives "HÉLLO".
                var client = new NetworkCommandServiceClient("127.0.0.1", port, EchoPlugin.Category, CodePage.UTF_8);

                var answer = client.ProcessCommandRequest<EchoRequest, EchoResponse>(EchoPlugin.KindEcho, new EchoRequest { Text = "héllo" });
                Assert.Equal(CommandStatus.Success, answer.Status);
                Assert.Equal("HÉLLO", answer.Result.Text);

                // The same client object is reused, showing it can send a second request after the
                // first.
                var failure = client.ProcessCommandRequest<EchoRequest>(EchoPlugin.KindFail, new EchoRequest { Text = "y" });
                Assert.Equal(CommandStatus.Error, failure.Status);
                Assert.Equal("failed: y", failure.ErrorMessage);
            }
            finally
            {
                server.StopServer();
            }
        }
    
        [Fact]
        public void SuccessReplyThatIsNoResultComesBackAsError()
        {
            int port = FreeLoopbackPort();
            var network = new NetworkCommandServiceServer(port);
            string pipeName = "AppControlTest" + Guid.NewGuid().ToString("N");
            var pipe = new AppControlNamedPipeServer(pipeName);
            network.RegisterServicePlugin(EchoPlugin.Category, new EchoPlugin());
            pipe.RegisterServicePlugin(EchoPlugin.Category, new EchoPlugin());
            network.StartServer();
            pipe.StartServer();
            try
            {
                // Both transports get the same garbled Success reply, and each must turn it into
                // an Error status because the content cannot be read as an EchoResponse.
                var overNetwork = new NetworkCommandServiceClient("127.0.0.1", port, EchoPlugin.Category, CodePage.UTF_8)
                    .ProcessCommandRequest<EchoRequest, EchoResponse>(EchoPlugin.KindGarbled, new EchoRequest { Text = "x" });
                var overPipe = new AppControlNamedPipeClient(EchoPlugin.Category, pipeName, ".", 5000)
                    .ProcessCommandRequest<EchoRequest, EchoResponse>(EchoPlugin.KindGarbled, new EchoRequest { Text = "x" });

                Assert.Equal(CommandStatus.Error, overNetwork.Status);
                Assert.Equal(CommandStatus.Error, overPipe.Status);
            }
            finally
            {
                network.StopServer();
                pipe.StopServer();
            }
        }
    }
}
