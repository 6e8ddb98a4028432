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
        /// The notifier's error report (ErrorRequestManager): a PushScanState sent as data type 1 on the notify pipe
        /// reaches the server's DataReceived handler whole; the long message body takes several reads.
        /// </summary>
        [Fact]
        public async Task StateSentByClientReachesServerHandler()
        {
            var pipeName = "iPSNotifyEventPipe_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var received = new TaskCompletionSource<SHCNamedPipeDataObject>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler<SHCNamedPipeServer.DataReceivedEventArgs> handler = (s, e) => received.TrySetResult(e.ReceivedData);
            SHCNamedPipeServer.DataReceived += handler;
            SHCNamedPipeServer.InitializeServer(pipeName);
            try
            {
                var body = new string('b', 10000);
                var state = new PushScanState { ID = "scan-1", State = PushScanState.StateType.Error, AppName = "app", MessageTitle = "title", MessageBody = body };
                var dataObject = new SHCNamedPipeDataObject
                {
                    DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanEventNotify,
                    Data = PushScanState.Serialize(state)
                };

                var status = await new SHCNamedPipeClient(pipeName, ".", 10000).SendDataObjectAsync(dataObject);

                Assert.Equal(SHCNamedPipeClient.RequestStatus.Success, status);
                var got = await received.Task.WaitAsync(TimeSpan.FromSeconds(10));
                Assert.Equal(1, got.DataType);
                var gotState = PushScanState.Deserialize(got.Data);
                Assert.Equal("scan-1", gotState.ID);
                Assert.Equal(PushScanState.StateType.Error, gotState.State);
                Assert.Equal("app", gotState.AppName);
                Assert.Equal(body, gotState.MessageBody);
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
