/*
 * Stands in for the per-user agent on a named pipe to check that the launcher sends one request
 * line and turns the agent's one-line answer into a boolean. Each test starts the fake agent
 * before calling Launch, so the pipe is already listening when the launcher connects. The agent
 * task returns the line it received, so the test can check the request after Launch has returned.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;
using WorkflowAppControlService.WinDesktop.Impl;
using Xunit;

namespace WorkflowAppControlService.Tests
{
    public class AppLauncherTests
    {
        /// <summary>
        /// Plays the notifier's agent pipe for this user: reads one request line and answers.
        /// </summary>
        private static Task<string> RunAgent(string answer)
        {
            // The server is created before Task.Run so the pipe name exists as soon as RunAgent
            // returns. Allowing only one instance means two fake agents cannot run at once.
            var server = new NamedPipeServerStream("WorkflowAgentPipe" + Environment.UserName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            return Task.Run(async () =>
            {
                using (server)
                {
                    // WaitAsync caps each wait at ten seconds, so a launcher that never connects
                    // or never writes fails with a TimeoutException instead of hanging the run.
                    await server.WaitForConnectionAsync().WaitAsync(TimeSpan.FromSeconds(10));
                    // leaveOpen keeps the pipe owned by the using block rather than by the reader
                    // or writer.
                    var reader = new StreamReader(server, new UTF8Encoding(false), false, 1024, leaveOpen: true);
                    // AutoFlush sends the answer line at once instead of leaving it buffered until
                    // the pipe closes.
                    var writer = new StreamWriter(server, new UTF8Encoding(false), 1024, leaveOpen: true) { AutoFlush = true };
                    string request = await reader.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(10));
                    writer.WriteLine(answer);
                    return request;
                }
            });
        }

        [Fact]
        public async Task LaunchRequestReachesTheAgentAndOkMeansLaunched()
        {
            var agent = RunAgent("OK");

            Assert.True(new AppLauncher().Launch());
            Assert.Equal("LAUNCH", await agent);
        }

        [Fact]
        public async Task AgentErrorAnswerMeansNotLaunched()
        {
            // Any answer other than OK, here an ERROR line, is expected to make Launch return
            // false, while the request line stays LAUNCH.
            var agent = RunAgent("ERROR:cannot start");

            Assert.False(new AppLauncher().Launch());
            Assert.Equal("LAUNCH", await agent);
        }
    }
}
