using System;
using System.Threading;
using System.Threading.Tasks;
using Elravo.UI.Shared.Wpf;
using Xunit;

namespace Elravo.UI.Shared.Wpf.Tests
{
    /// <summary>The SHC pipe between the app and the notifier, as the notifier (019) speaks it.</summary>
    public class SHCNamedPipeTests
    {
        /// <summary>
        /// The notifier's workflow request (019 App.RequestWorkflowAsync for "-Workflow"): a RequestCommand sent as a push
        /// workflow request reaches the app's server handler whole, with the sender's ID (the ID its error report and a
        /// cancel name); the long parameter takes several reads.
        /// </summary>
        [Fact]
        public async Task RequestSentByClientReachesServerHandler()
        {
            var pipeName = SHCPipeName.RequestCommand + "_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var received = new TaskCompletionSource<SHCNamedPipeDataObject>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler<SHCNamedPipeServer.DataReceivedEventArgs> handler = (s, e) => received.TrySetResult(e.ReceivedData);
            SHCNamedPipeServer.DataReceived += handler;
            SHCNamedPipeServer.InitializeServer(pipeName);
            try
            {
                var request = new RequestCommand<string> { Command = RequestCommand<string>.CommandType.Start, Param = "C:\\" + new string('w', 9000) + ".workflow" };
                var dataObject = new SHCNamedPipeDataObject
                {
                    DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushWorkflowRequest,
                    Data = RequestCommand<string>.Serialize(request)
                };

                var status = await new SHCNamedPipeClient(pipeName, ".", 10000).SendDataObjectAsync(dataObject);

                Assert.Equal(SHCNamedPipeClient.RequestStatus.Success, status);
                var got = await received.Task.WaitAsync(TimeSpan.FromSeconds(10));
                Assert.Equal(3, got.DataType);
                var gotRequest = RequestCommand<string>.Deserialize(got.Data);
                Assert.Equal(request.ID, gotRequest.ID);
                Assert.Equal(RequestCommand<string>.CommandType.Start, gotRequest.Command);
                Assert.Equal(request.Param, gotRequest.Param);
            }
            finally
            {
                SHCNamedPipeServer.DataReceived -= handler;
                SHCNamedPipeServer.TerminateServer();
            }
        }

        /// <summary>With no server listening the client gives up after its timeout and reports the connection error.</summary>
        [Fact]
        public async Task ClientWithoutServerReportsConnectionError()
        {
            var request = new RequestCommand<string> { Command = RequestCommand<string>.CommandType.Start, Param = "a.workflow" };
            var dataObject = new SHCNamedPipeDataObject
            {
                DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.WorkflowRequest,
                Data = RequestCommand<string>.Serialize(request)
            };

            var status = await new SHCNamedPipeClient("iPSReceiveRequestCommandPipe_none_" + Guid.NewGuid().ToString("N"), ".", 300)
                .SendDataObjectAsync(dataObject).WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Equal(SHCNamedPipeClient.RequestStatus.PipeConnectionError, status);
        }
    }
}
