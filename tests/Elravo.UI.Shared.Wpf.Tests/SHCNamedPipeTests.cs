using System;
using System.Collections.Concurrent;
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

        /// <summary>
        /// The app sends its states one after another (033 WorkflowEventBase.NotifyEvent): a state sent while the server's
        /// handler still works on the one before reaches the handler too, after it.
        /// </summary>
        [Fact]
        public async Task DataSentWhileTheHandlerWorksOnEarlierDataReachesItNext()
        {
            var pipeName = SHCPipeName.NotifyEvent + "_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var received = new BlockingCollection<int>();
            var secondSent = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler<SHCNamedPipeServer.DataReceivedEventArgs> handler = (s, e) =>
            {
                received.Add(e.ReceivedData.DataType);
                if (e.ReceivedData.DataType == 1)
                {
                    secondSent.Task.Wait(TimeSpan.FromSeconds(10));
                }
            };
            SHCNamedPipeServer.DataReceived += handler;
            SHCNamedPipeServer.InitializeServer(pipeName);
            try
            {
                Task<SHCNamedPipeClient.RequestStatus> Send(int type) => new SHCNamedPipeClient(pipeName, ".", 10000)
                    .SendDataObjectAsync(new SHCNamedPipeDataObject { DataType = type, Data = new byte[] { 1 } });

                Assert.Equal(SHCNamedPipeClient.RequestStatus.Success, await Send(1));
                Assert.True(received.TryTake(out _, TimeSpan.FromSeconds(10)));
                Assert.Equal(SHCNamedPipeClient.RequestStatus.Success, await Send(2));
                secondSent.SetResult();

                Assert.True(received.TryTake(out var second, TimeSpan.FromSeconds(10)));
                Assert.Equal(2, second);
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
