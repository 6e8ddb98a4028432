using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.WF;
using Elravo.Functions.WF.Job.Input;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Shared.Wpf;
using Elravo.UI.Wpf.PushScan;
using MvvmCross.Platform;
using Norvirex.Tests.Shared;
using Xunit;
using FileActionType = Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType;
using ScanKeyType = Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType;

namespace Elravo.UI.Core.Tests
{
    [Collection("MvvmCross IoC")]
    public class ButtonWorkflowRequestTests
    {
        private static Workflow ScanWorkflow(DeviceInfoCapability device)
        {
            var scan = ScanJobParam.CreateBuilder()
                .SetJobCommon(JobCommon.CreateBuilder().SetJobId(Guid.NewGuid().ToString()).SetUuid(Guid.NewGuid().ToString("N")))
                .SetDeviceInfo(device)
                .SetScanParam(ScanParam.CreateBuilder().SetScanDocument(ScanDocument.CreateBuilder().SetDocumentSize(DocumentSize.ISO_A4)))
                .Build();
            return Workflow.CreateBuilder()
                .SetDescription(WorkflowDescription.CreateBuilder().SetName("scan").SetComment(string.Empty))
                .AddInputJobs(SerializedJob.CreateBuilder().SetJobId(typeof(ScanJobExecutor).FullName).SetJobData(scan.ToByteString()))
                .BuildPartial();
        }

        /// <summary>
        /// The notifier's "-buttonWorkflow 2 &lt;device&gt; SN-1 true" (019 App.RequestButtonWorkflowAsync) handed to the app's
        /// request handler (033 RequestParser, which App.xaml.cs hangs on the SHC request pipe): the workflow the button
        /// registration dialog stored for button 2 in that device's context runs through the queue as a push workflow, and
        /// the notifier's pipe gets its wait under the request's ID.
        /// </summary>
        [Fact]
        public void ButtonWorkflowRequestRunsTheWorkflowRegisteredForThatButton()
        {
            AppStartTests.StartApp();
            var device = DeviceInfoCapability.CreateBuilder().SetUniqueId("AA-BB-CC").SetModelName("Contoso MFC-100").SetSerialNumber("SN-1")
                .SetConnectionInfo(DeviceConnectionInfo.CreateBuilder().SetInterface(ConnectionType.IPV4_NETWORK)).BuildPartial();
            var context = DeviceContext.CreateDeviceContext(device);
            var buttons = Mvx.Resolve<IButtonRegistrationSettingParameterService>();
            context.ButtonRegistrationSettingInfo = buttons.UpdateButtonRegistrationSettingInfo(2, ScanWorkflow(device),
                buttons.UpdateButtonRegistrationSettingInfo(1, ScanWorkflow(device), ButtonRegistrationSettingInfo.CreateBuilder().SetIsSetButtonRegistration(true).SetIsFirsttimeEwsGuidance(false).Build()));
            ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(context).Wait();
            var registered = context.ButtonRegistrationSettingInfo.ButtonRegistrationSettingsList.Single(b => b.ButtonNumber == 2).ButtonRegistrationParam;

            var run = new TaskCompletionSource<Workflow>();
            QueueManager.GetInstance().RegisterCallback(status =>
            {
                if (status.State == QueueManagerState.Running)
                {
                    run.TrySetResult(QueueManager.GetInstance().GetQueuedItemStatusList().Single(i => i.RegisterID == status.CurrentRunningRegisterdId).Workflow);
                }
            });
            var states = new BlockingCollection<PushScanState>();
            EventHandler<SHCNamedPipeServer.DataReceivedEventArgs> notifier = (s, e) => states.Add(PushScanState.Deserialize(e.ReceivedData.Data));
            SHCNamedPipeServer.DataReceived += notifier;
            SHCNamedPipeServer.InitializeServer(SHCPipeName.NotifyEvent);
            try
            {
                var request = new RequestCommand<ButtonWorkflowParam>
                {
                    Command = RequestCommand<ButtonWorkflowParam>.CommandType.Start,
                    Param = new ButtonWorkflowParam { ButtonNumber = 2, Device = "Contoso MFC-100", SerialNumber = "SN-1", ViaNetwork = true },
                };
                RequestParser.CommandRequestEvent(null, new SHCNamedPipeServer.DataReceivedEventArgs
                {
                    ReceivedData = new SHCNamedPipeDataObject
                    {
                        DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.ButtonWorkflow,
                        Data = RequestCommand<ButtonWorkflowParam>.Serialize(request),
                    },
                });

                Assert.True(states.TryTake(out var wait, TimeSpan.FromSeconds(30)), "no answer reached the notifier");
                Assert.Equal(PushScanState.StateType.Wait, wait.State);
                Assert.Equal(request.ID, wait.ID);
                Assert.Equal(registered.Description.Name, wait.MessageBody);
                Assert.Equal("Contoso MFC-100", wait.ModelName);
                // The queue runs button 2's workflow as a push workflow: its scan is a push scan.
                Assert.True(run.Task.Wait(TimeSpan.FromSeconds(30)), "the queue ran nothing");
                Assert.Equal(registered.Uuid, run.Task.Result.Uuid);
                Assert.True(WorkflowJobHelper.CreateScanJobParam(run.Task.Result.InputJobsList[0]).ScanParam.IsPushScan);
            }
            finally
            {
                SHCNamedPipeServer.DataReceived -= notifier;
                SHCNamedPipeServer.TerminateServer();
            }
        }

        /// <summary>
        /// The device's scan keys as its context sets them up (DeviceContext.SetScanKeySettingListAsync; given a scan setting,
        /// since the default one reads WPF's font list): the e-mail key sends e-mail, the image key opens in an application.
        /// </summary>
        [Fact]
        public async Task ADevicesEmailKeyDefaultsToEmailAndItsImageKeyToOpenInApplication()
        {
            PrintTests.StartApp(() => WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateTempSubdirectory("elravo-documents").FullName));
            var context = DeviceContext.CreateDeviceContext(DeviceInfoCapability.CreateBuilder().SetUniqueId("AA-BB-CC").BuildPartial());
            // What the scan key registration stores (ScanKeyDialogFunction) before the keys are set up.
            context.PushScanSettingInfo = PushScanSettingInfo.CreateBuilder().SetIsSetPushScan(true).Build();

            Assert.True(await context.SetScanKeySettingListAsync(ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_COLOR)));

            var actions = context.PushScanSettingInfo.ScanKeySettingsList.ToDictionary(k => k.ScanKeyType, k => k.FileActionSetting.FileActionType);
            Assert.Equal(FileActionType.SEND_EMAIL, actions[ScanKeyType.EMAIL]);
            Assert.Equal(FileActionType.OPEN_APPLICATION, actions[ScanKeyType.IMAGE]);
        }

        /// <summary>
        /// The categories of a push scan's advanced scan settings (033's AdvancedScanSettingCategoryService, as Setup registers
        /// it and AdvancedScanSettingViewModel asks it with the settings panel's mode) for an LED-panel device: the basic one
        /// (scan format) and image correction; no feed page, since such a device cannot sense its feeder in a push scan.
        /// </summary>
        [Fact]
        public void APushScansAdvancedSettingsOnAnLedPanelDeviceListTheBasicCategoryAndNoFeed()
        {
            AppStartTests.StartApp();
            var device = DeviceInfoCapability.CreateBuilder().SetUniqueId("AA-BB-CC").SetPanelType(DeviceInfoCapability.Types.PanelType.LED).BuildPartial();
            var capability = UIScanDisplayCapability.CreateUIScanDisplayCapability(ScanCapability.CreateBuilder().Build(), device, true);

            var categories = Mvx.Resolve<IAdvancedScanSettingCategoryService>().GetCategoryList(capability, ScanParametersPanelViewModel.ScanSettingMode.Push, device);

            Assert.Equal(new[] { AdvancedScanSettingCategory.Basic, AdvancedScanSettingCategory.ImageCorrection }, categories);
        }
    }
}
