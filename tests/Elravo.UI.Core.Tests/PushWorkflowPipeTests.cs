using System;
using System.IO;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.WF.Job.Input;
using Elravo.Notifier.Wpf;
using Elravo.UI.Core.Services;
using Elravo.UI.Shared.Wpf;
using Elravo.UI.Wpf.PushScan;
using Xunit;

namespace Elravo.UI.Core.Tests
{
    [Collection("MvvmCross IoC")]
    public class PushWorkflowPipeTests
    {
        /// <summary>
        /// The notifier's push-workflow request (019 App.RequestWorkflowAsync) reaches the started app's RequestParser,
        /// and the app's Wait answer reaches the notifier's NotifyEventManager on the pipe the notifier opens. One
        /// process holds one SHC pipe server, so here both programs' handlers hang on the notifier's pipe.
        /// </summary>
        [Fact]
        public async Task PushWorkflowRequestIsAnsweredWithWaitOnTheNotifiersPipe()
        {
            AppStartTests.StartApp();
            var scanJob = ScanJobParam.CreateBuilder().SetJobCommon(WorkflowJobHelper.CreateJobCommon())
                .SetScanParam(ScanParam.CreateBuilder().SetScanDocument(ScanDocument.CreateBuilder().SetDocumentSize(DocumentSize.DocumentSizeA4).Build()).Build())
                .SetDeviceInfo(DeviceInfoCapability.CreateBuilder().SetModelName("Model X").Build())
                .Build();
            var workflowFile = Path.GetTempFileName();
            File.WriteAllBytes(workflowFile, Workflow.CreateBuilder()
                .SetDescription(WorkflowDescription.CreateBuilder().SetName("Receipts").BuildPartial())
                .AddInputJobs(SerializedJob.CreateBuilder().SetJobId(typeof(ScanJobExecutor).FullName).SetJobData(scanJob.ToByteString()).BuildPartial())
                .BuildPartial().ToByteArray());
            var request = new RequestCommand<string> { Command = RequestCommand<string>.CommandType.Start, Param = workflowFile };
            var waited = new TaskCompletionSource<PushScanState>(TaskCreationOptions.RunContinuationsAsynchronously);

            NotifyEventManager.Initialize(SHCPipeName.NotifyEvent);
            NotifyEventManager.Instance.PushScanStateNotified += (s, e) => waited.TrySetResult(e.State);
            SHCNamedPipeServer.DataReceived += RequestParser.CommandRequestEvent;
            try
            {
                var dataObject = new SHCNamedPipeDataObject
                {
                    DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushWorkflowRequest,
                    Data = RequestCommand<string>.Serialize(request)
                };
                Assert.Equal(SHCNamedPipeClient.RequestStatus.Success, await new SHCNamedPipeClient(SHCPipeName.NotifyEvent, ".", 10000).SendDataObjectAsync(dataObject));

                var wait = await waited.Task.WaitAsync(TimeSpan.FromSeconds(20));
                Assert.Equal((PushScanState.StateType.Wait, request.ID, "Model X", "Receipts"), (wait.State, wait.ID, wait.ModelName, wait.MessageBody));
            }
            finally
            {
                SHCNamedPipeServer.DataReceived -= RequestParser.CommandRequestEvent;
                NotifyEventManager.Terminate();
            }
        }
    }
}
