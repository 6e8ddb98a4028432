using System;
using System.Text;
using System.Threading;
using AppControl.Mac.Pipe;
using Xunit;

namespace AppControl.Mac.Tests
{
    public class PipeByNotificationTests
    {
        /// <summary>A client connects to the server of the same pipe name and what it writes is what the server reads.</summary>
        [Fact]
        public void ClientConnectsAndServerReadsWhatItWrites()
        {
            var name = "pipe-" + Guid.NewGuid().ToString("N");
            using var server = new ServerPipe(name);
            using var client = new ClientPipe(name);
            var waiting = server.WaitForConnectionAsync(CancellationToken.None);

            client.Connect(2000);

            Assert.True(waiting.Wait(2000));
            Assert.True(server.IsConnected);
            client.Write(Encoding.UTF8.GetBytes("scan-request"), 0, 12);
            var buffer = new byte[32];
            server.ReadTimeout = 2000;
            var read = server.Read(buffer, 0, buffer.Length);
            Assert.Equal("scan-request", Encoding.UTF8.GetString(buffer, 0, read));
        }

        /// <summary>A client with no server on its pipe name times out.</summary>
        [Fact]
        public void ConnectWithoutServerTimesOut()
        {
            using var client = new ClientPipe("no-server-" + Guid.NewGuid().ToString("N"));
            Assert.Throws<TimeoutException>(() => client.Connect(1000));
        }
    }
}
