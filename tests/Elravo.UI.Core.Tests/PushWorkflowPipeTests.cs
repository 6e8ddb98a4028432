using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Device;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Functions.WF;
using Elravo.Functions.WF.Job.Input;
using Elravo.Functions.WF.Job.Output;
using Elravo.Notifier.Wpf;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Shared.Wpf;
using Elravo.UI.Wpf.PushScan;
using MvvmCross.Platform;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Norvirex.Tests.Shared;
using Xunit;

namespace Elravo.UI.Core.Tests
{
    /// <summary>
    /// The notifier's push-workflow request (019 App.RequestWorkflowAsync) reaches the started app's RequestParser, and
    /// the app's answers reach the notifier's NotifyEventManager on the pipe the notifier opens. One process holds one
    /// SHC pipe server, so here both programs' handlers hang on the notifier's pipe. The workflow scans on the stand-in
    /// device and scanner core (stubs/ScanCore) and saves the pages as one PDF.
    /// </summary>
    [Collection("MvvmCross IoC")]
    public class PushWorkflowPipeTests : IDisposable
    {
        private static readonly DeviceInfoCapability Scanner = DeviceInfoCapability.CreateBuilder().SetModelName("ST-100 Stand-in")
            .SetCategory(DeviceInfoCapability.Types.DeviceCategory.MFP)
            .SetConnectionInfo(DeviceConnectionInfo.CreateBuilder().SetInterface(ConnectionType.IPV4_NETWORK).SetIpAddress("127.0.0.1").SetNodeName("STANDIN01")).Build();
        private readonly StandInDevice device = new StandInDevice();
        private readonly string dir = Directory.CreateTempSubdirectory("elravo-push").FullName;

        public PushWorkflowPipeTests()
        {
            device.Start();
            device.SetText(new BrOID.OID_NodeName().Mib.Original, "STANDIN01");
            BrNetworkSnmpClient.DefaultPort = device.SnmpPort;
        }

        public void Dispose()
        {
            BrNetworkSnmpClient.DefaultPort = 161;
            device.Dispose();
        }

        /// <summary>
        /// scan on the stand-in device -> save the pages as one PDF (or <paramref name="type"/>) into outputDir, as the workflow
        /// editor builds it. A PDF is saved page by page as the pages arrive; a TIFF waits for the last page.
        /// </summary>
        internal static Workflow ScanAndSave(string outputDir, FileType type = FileType.PDF)
        {
            var scan = ScanJobParam.CreateBuilder().SetJobCommon(WorkflowJobHelper.CreateJobCommon()).SetDeviceInfo(Scanner)
                .SetScanParam(ScanParam.CreateBuilder().SetScanDocument(ScanDocument.CreateBuilder().SetDocumentSize(DocumentSize.ISO_A4))
                    .SetResolution(Resolution.CreateBuilder().SetXdpi(100).SetYdpi(100)).SetScanColorType(ScanColorType.COLORTYPE_COLOR).SetTimeOut(60000))
                .Build();
            var save = SaveFileToLocalJobParam.CreateBuilder().SetJobCommon(WorkflowJobHelper.CreateJobCommon()).SetAutoCreateDirectory(false)
                .SetFileActionSetting(FileActionSetting.CreateBuilder()
                    .SetFileActionType(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL)
                    .SetCurrentFileType(type)
                    .AddParamsByFileType(FileActionParam.CreateBuilder().SetFileSaveSetting(FileSaveSetting.CreateBuilder().SetFileTypeOption(type)
                        .SetFileNameRule(FileNameRule.CreateBuilder().AddNameBlock(NameBlock.CreateBuilder().SetNamingType(NameBlock.Types.NamingTypeEnum.Custom)
                            .SetBody("Receipt").SetPreSeparator(string.Empty).SetPostSeparator(string.Empty)).SetExtension(type.ToString().ToLowerInvariant()))
                        .SetOutputDirectory(outputDir))))
                .Build();
            return Workflow.CreateBuilder()
                .SetDescription(WorkflowDescription.CreateBuilder().SetName("Receipts").BuildPartial())
                .AddInputJobs(SerializedJob.CreateBuilder().SetJobId(typeof(ScanJobExecutor).FullName).SetJobData(scan.ToByteString()).BuildPartial())
                .AddOutputJobs(SerializedJob.CreateBuilder().SetJobId(typeof(SaveFileToLocalExecutor).FullName).SetJobData(save.ToByteString()).BuildPartial())
                .BuildPartial();
        }

        /// <summary>
        /// Starts the app, puts pagesInFeeder pages in the stand-in scanner's feeder and sends the workflow as the notifier's
        /// push-workflow request (019 App.RequestWorkflowAsync); whileRunning then acts as the notifier's user. Gives back
        /// the answers that reached the notifier, up to the run's end (Completed or Error).
        /// </summary>
        private async Task<(RequestCommand<string> Request, PushScanState[] States)> RunOverThePipe(Workflow workflow, int pagesInFeeder,
            Func<RequestCommand<string>, Task> whileRunning = null)
        {
            AppStartTests.StartApp();
            ScanCoreStandIn.Prepare(Scanner, pagesInFeeder);
            var workflowFile = Path.Combine(dir, "push.wf");
            File.WriteAllBytes(workflowFile, workflow.ToByteArray());
            var request = new RequestCommand<string> { Command = RequestCommand<string>.CommandType.Start, Param = workflowFile };
            var notified = new BlockingCollection<PushScanState>();

            NotifyEventManager.Initialize(SHCPipeName.NotifyEvent);
            NotifyEventManager.Instance.PushScanStateNotified += (s, e) => notified.Add(e.State);
            SHCNamedPipeServer.DataReceived += RequestParser.CommandRequestEvent;
            try
            {
                Assert.Equal(SHCNamedPipeClient.RequestStatus.Success, await SendAsTheNotifier(
                    SHCNamedPipeDataObject.SHCNamedPipeDataType.PushWorkflowRequest, RequestCommand<string>.Serialize(request)));
                if (whileRunning != null)
                {
                    await whileRunning(request);
                }

                var states = new List<PushScanState>();
                while (notified.TryTake(out var state, TimeSpan.FromSeconds(60)))
                {
                    states.Add(state);
                    if (state.State == PushScanState.StateType.Completed || state.State == PushScanState.StateType.Error)
                    {
                        break;
                    }
                }

                return (request, states.ToArray());
            }
            finally
            {
                SHCNamedPipeServer.DataReceived -= RequestParser.CommandRequestEvent;
                NotifyEventManager.Terminate();
            }
        }

        private static Task<SHCNamedPipeClient.RequestStatus> SendAsTheNotifier(SHCNamedPipeDataObject.SHCNamedPipeDataType type, byte[] data)
        {
            var dataObject = new SHCNamedPipeDataObject { DataType = (int)type, Data = data };
            return new SHCNamedPipeClient(SHCPipeName.NotifyEvent, ".", 10000).SendDataObjectAsync(dataObject);
        }

        [Fact]
        public async Task PushWorkflowRequestReachesTheNotifierAsWaitAndThenAsCompleteWithTheOutputFolder()
        {
            var output = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;

            var (request, states) = await RunOverThePipe(ScanAndSave(output), 2);

            var wait = Assert.Single(states, s => s.State == PushScanState.StateType.Wait);
            Assert.Equal((PushScanState.StateType.Wait, request.ID, "ST-100 Stand-in", "Receipts"), (wait.State, wait.ID, wait.ModelName, wait.MessageBody));
            var end = states.Last();
            Assert.Equal((PushScanState.StateType.Completed, request.ID, output), (end.State, end.ID, end.OutputDirectoryPath));
            Assert.Equal("Receipt.pdf", Path.GetFileName(Assert.Single(Directory.GetFiles(output))));
        }

        [Fact]
        public async Task PushWorkflowThatCannotSaveReachesTheNotifierAsErrorWithTheJobsMessage()
        {
            var (request, states) = await RunOverThePipe(ScanAndSave(Path.Combine(dir, "missing")), 2);

            var end = states.Last();
            // The save job's error for a folder that is not there, as the app's error messages word it.
            var error = Mvx.Resolve<IErrorMessageService>().GetSaveFileToLocalErrorInfo(ElravoCoreErrorCode.SaveFileToLocalFolderNotFound, Scanner);
            Assert.Equal((PushScanState.StateType.Error, request.ID, error.Title + ": " + error.Message), (end.State, end.ID, end.MessageBody));
        }

        /// <summary>
        /// scan -> print on the stand-in device, which lists no print capability, so the print step fails with an error 015's
        /// WorkflowExecutor.GetErrorInfo gives no message for: no job error is recorded, and the end is the generic error, not the
        /// cancel answer.
        /// </summary>
        [Fact]
        public async Task PushWorkflowWhosePrintFailsReachesTheNotifierAsErrorNotAsTheCancelAnswer()
        {
            var ticket = PrintTicket.CreateBuilder().SetMediaSize(MediaSize.AFourSize).SetInputResolution(Resolution.CreateBuilder().SetXdpi(150).SetYdpi(150))
                .SetScaling(PrintScaling.CreateBuilder().SetScaling(PrintScaling.Types.ScalingType.Fit)).SetMediaType(PrintMediaType.AutoPlain)
                .SetOrientation(PrintPageOrientation.Portrait).SetInputTray(PrintInputTray.Auto).SetColor(PrintColor.ColorOff).SetQuality(PrintQualityType.Normal)
                .SetLayoutType(LayoutType.Type1).SetLayoutDirection(LayoutDirection.RightDown);
            var print = PrintJobParam.CreateBuilder().SetJobCommon(WorkflowJobHelper.CreateJobCommon()).SetDeviceInfo(Scanner).SetPrintParam(PrintParam.CreateBuilder()
                .SetCacheDir(string.Empty).SetJobName("scan").SetUserName("test").SetDefaultTicket(ticket).SetDuplex(Duplex.Off).SetOutputBin(PrintOutputBin.AutoSelect)
                .SetCopyCount(1).SetPrintEncode(PrintEncodingType.SinglePage)).Build();
            var workflow = ScanAndSave(dir).ToBuilder().SetOutputJobs(0, SerializedJob.CreateBuilder()
                .SetJobId(typeof(PrintJobExecutor).FullName).SetJobData(print.ToByteString()).BuildPartial()).BuildPartial();

            var (request, states) = await RunOverThePipe(workflow, 2);

            var end = states.Last();
            Assert.Equal((PushScanState.StateType.Error, request.ID, "WFL_PUSHWORKFLOW_NOTIFY_ERROR_TITLE (Receipts)", "APP_INTERNAL_ERROR_TITLE: PRT_MEMORY_FULL_ERROR_MESSAGE"),
                (end.State, end.ID, end.MessageTitle, end.MessageBody));
        }

        /// <summary>
        /// The notifier's popup cancels with its ID, the request's (019 NotifyBalloonViewModel: CancelScan); the feeder holds
        /// 500 pages, so a run that is not stopped scans for many seconds and then saves them all. The end is the cancel answer
        /// (the notifier has no cancel state of its own, so it comes as Error): the workflow's name under the cancel title.
        /// </summary>
        [Fact]
        public async Task CancelFromTheNotifiersPopupStopsTheScanningRunWithTheCancelAnswer()
        {
            var output = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;

            // Saved as TIFF, the save step waits for the last page, so the cancel lands while the run scans.
            var (request, states) = await RunOverThePipe(ScanAndSave(output, FileType.TIFF), 500, async request =>
            {
                // Scanning: the first page is in the run's cache folder.
                var cache = RDI.Resolve<IFileIO>().GetWorkflowCacheFolderPath();
                for (var i = 0; i < 600 && !(Directory.Exists(cache) && Directory.EnumerateFiles(cache, "*", SearchOption.AllDirectories).Any()); i++)
                {
                    await Task.Delay(50);
                }

                var cancel = new PushScanCommand { Command = PushScanCommand.CommandType.CancelScan, ID = request.ID };
                Assert.Equal(SHCNamedPipeClient.RequestStatus.Success, await SendAsTheNotifier(
                    SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanRequest, PushScanCommand.Serialize(cancel)));
            });

            var end = states.Last();
            Assert.Equal((PushScanState.StateType.Error, request.ID, "WFL_PUSHWORKFLOW_NOTIFY_CANCEL_WORKFLOW_TITLE", "Receipts"),
                (end.State, end.ID, end.MessageTitle, end.MessageBody));
            Assert.Empty(Directory.GetFiles(output));
        }

        /// <summary>
        /// A scan from the device's File button, as the notifier asks for it (019 App.CreatePushScanCommand): 033's
        /// PushScanEventManager scans as a push scan and saves the pages with PushScanSaveFileExecutor by that key's push-scan
        /// setting, the one the app makes for a device (PushScanSettingInfoExt, as PushScanCommandInfo does), here saving its PDF
        /// into the folder the user chose. The manager's CreateWorkflow (and so its Start) can't run here: it takes the request's
        /// command info from the static PushScanCommandInfo.GetPushScanCommandInfo, which makes the class itself, and that reads
        /// the request's scanner from the Windows registry; no double can be handed in there. So the command info is made with
        /// only that reading stood in for (CommandInfoWithoutRegistry), the File key's scan and save jobs are made by the
        /// manager's own members, and the test joins and queues them as CreateWorkflow's File arm and Start do.
        /// </summary>
        [Fact]
        public async Task DeviceButtonScanOfThreePagesToPdfGivesOnePdfOfThreePagesInTheChosenFolder()
        {
            AppStartTests.StartApp(() => WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName));
            ScanCoreStandIn.Prepare(Scanner, 3);
            var chosen = Directory.CreateDirectory(Path.Combine(dir, "chosen")).FullName;
            var scanParam = ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_COLOR).ToBuilder().SetIsPushScan(true).Build();
            var pushSetting = PushScanSettingInfo.CreateBuilder().SetIsSetPushScan(true).Build().SetScanKeySettingList(scanParam, null, Scanner);
            var setting = pushSetting.ScanKeySettingsList[(int)PushScanSettingInfo.Types.ScanKeyType.FILE].FileActionSetting;
            var index = setting.ParamsByFileTypeList.ToList().FindIndex(p => p.FileSaveSetting.FileTypeOption == setting.CurrentFileType);
            Assert.Equal(FileType.PDF, setting.CurrentFileType);
            var pdf = setting.GetParamsByFileType(index);
            setting = setting.ToBuilder().SetParamsByFileType(index, pdf.ToBuilder().SetFileSaveSetting(pdf.FileSaveSetting.ToBuilder().SetOutputDirectory(chosen))).Build();

            Assert.Equal(WorkflowState.Complete, await RunFileKeyAsync(pushSetting, setting));
            var saved = Assert.Single(Directory.GetFiles(chosen));
            Assert.EndsWith(".pdf", saved);
            Assert.Matches(new Regex(@"/Type /Pages /Kids \[ \d+ 0 R \d+ 0 R \d+ 0 R \] /Count 3 "), File.ReadAllText(saved, System.Text.Encoding.Latin1));
        }

        /// <summary>
        /// Runs the File key's push scan as 033's PushScanEventManager makes it: the request's command info, in the form the
        /// notifier sends, with only its scanner given (CommandInfoWithoutRegistry), the scan and save jobs made by the
        /// manager's own members, joined and queued as CreateWorkflow's File arm and Start do.
        /// </summary>
        private static async Task<WorkflowState> RunFileKeyAsync(PushScanSettingInfo pushSetting, FileActionSetting setting)
        {
            var command = new PushScanCommand { ID = Guid.NewGuid().ToString(), Command = PushScanCommand.CommandType.StartScan,
                Option = @"/StiDevice:{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}\0001 /StiEvent:{FC4767C1-C8B3-48A2-9CFA-2E90CB3D3590}" };
            var info = new CommandInfoWithoutRegistry(command.Option);
            var scan = ManagersOwn<ScanJobParam>("CreateScanJob", command, info, info.DeviceInfo, pushSetting);
            var save = ManagersOwn<SaveFileToLocalJobParam>("CreateSaveFileToLocalJobParam", command, setting, Type.Missing);
            var workflow = WorkflowManager.CreateWorkflow(Workflow.CreateBuilder()
                .AddInputJobs(SerializedJob.CreateBuilder().SetJobId(typeof(ScanJobExecutor).FullName).SetJobData(scan.ToByteString()))
                .AddOutputJobs(SerializedJob.CreateBuilder().SetJobId(typeof(PushScanSaveFileExecutor).FullName).SetJobData(save.ToByteString()))
                .SetRequireConfirmation(false).SetWorkflowType(Workflow.Types.WorkflowType.Background).BuildPartial());
            var end = new TaskCompletionSource<WorkflowState>();

            QueueManager.GetInstance().Enqueue(workflow, s =>
            {
                if (s.State == WorkflowState.Complete || s.State == WorkflowState.Error || s.State == WorkflowState.Cancel)
                {
                    end.TrySetResult(s.State);
                }
            }, p => { });

            return await end.Task.WaitAsync(TimeSpan.FromSeconds(60));
        }

        /// <summary>The request's command info with its scanner given, which PushScanCommandInfo reads from the Windows registry.</summary>
        private sealed class CommandInfoWithoutRegistry : PushScanCommandInfo
        {
            public CommandInfoWithoutRegistry(string option) : base(option)
            {
            }

            protected override DeviceInfoCapability ConvertStringToDeviceInfoCapability(string deviceId) => Scanner;
        }

        /// <summary>Calls PushScanEventManager's own (private) job-making member.</summary>
        private static T ManagersOwn<T>(string name, params object[] args) => (T)typeof(PushScanEventManager)
            .GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
            .Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(null, args);

        [Fact]
        public void SavedWorkflowsSaveStepIsNamedByTheWindowsDisplayNames()
        {
            AppStartTests.StartApp();

            // The workflow editor's action row (015 WorkflowActionPartsBaseViewModel) names a saved step by its action type.
            var step = ScanAndSave(dir).OutputJobsList[0].GetWorkflowActionType();

            Assert.Equal("SCN_SAVE_TO_PC_FUNCTION", Mvx.Resolve<IDisplayNameService>().Get(step));
        }

        /// <summary>
        /// A device-button scan whose file type the user chose on the device's panel: the kit reports its PDF, which 037's
        /// PushScanOutputFileTypeElementConverter hands on, and PushScanSaveFileExecutor saves by the key's PDF setting, though
        /// the key itself saves JPEG.
        /// </summary>
        [Fact]
        public async Task DeviceButtonScanWithPdfChosenOnTheDevicesPanelSavesAPdf()
        {
            AppStartTests.StartApp(() => WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName));
            ScanCoreStandIn.Prepare(Scanner, 2, Norvirex.AppDevKit.Scan.FILETYPE.IMAGE_PDF);
            var chosen = Directory.CreateDirectory(Path.Combine(dir, "chosen")).FullName;
            var scanParam = ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_COLOR).ToBuilder().SetIsPushScan(true).Build();
            var pushSetting = PushScanSettingInfo.CreateBuilder().SetIsSetPushScan(true).Build().SetScanKeySettingList(scanParam, null, Scanner);
            var setting = pushSetting.ScanKeySettingsList[(int)PushScanSettingInfo.Types.ScanKeyType.FILE].FileActionSetting.ToBuilder().SetCurrentFileType(FileType.JPEG);
            var index = setting.ParamsByFileTypeList.ToList().FindIndex(p => p.FileSaveSetting.FileTypeOption == FileType.PDF);
            var pdf = setting.GetParamsByFileType(index);
            setting.SetParamsByFileType(index, pdf.ToBuilder().SetFileSaveSetting(pdf.FileSaveSetting.ToBuilder().SetOutputDirectory(chosen)));

            Assert.Equal(WorkflowState.Complete, await RunFileKeyAsync(pushSetting, setting.Build()));
            var saved = Assert.Single(Directory.GetFiles(chosen));
            Assert.EndsWith(".pdf", saved);
            Assert.StartsWith("%PDF", File.ReadAllText(saved, System.Text.Encoding.Latin1));
        }

        /// <summary>
        /// The device's scan keys set up again on its push-scan setting, as each registration of the device's keys does (033
        /// PushFunctionSettingViewModel, DeviceContext.SetScanKeySettingListAsync): each key holds only its new setting.
        /// </summary>
        [Fact]
        public void ScanKeysSetUpAgainHoldOnlyTheirNewSettings()
        {
            AppStartTests.StartApp(() => WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName));
            var pushSetting = PushScanSettingInfo.CreateBuilder().SetIsSetPushScan(true).Build()
                .SetScanKeySettingList(ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_GRAY), null, Scanner)
                .SetScanKeySettingList(ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_COLOR), null, Scanner);

            Assert.Equal(Enum.GetValues<PushScanSettingInfo.Types.ScanKeyType>().Length, pushSetting.ScanKeySettingsCount);
            Assert.Equal(ScanColorType.COLORTYPE_COLOR, pushSetting.ScanKeySettingsList.First(k => k.ScanKeyType == PushScanSettingInfo.Types.ScanKeyType.FILE).ScanParam.ScanColorType);
        }

        /// <summary>
        /// A key's stored file-action setting that holds only its PDF entry, opened in the key's setting dialog (015
        /// PushScanSettingDialogViewModel makes its PushScanActionSettingContainer so): the key's other file types come back from
        /// its defaults, the PDF entry stays as stored.
        /// </summary>
        [Fact]
        public void AKeysStoredSettingMissingFileTypesGetsThemFromTheKeysDefaults()
        {
            AppStartTests.StartApp(() => WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName));
            var defaults = PushScanSettingInfo.CreateBuilder().SetIsSetPushScan(true).Build().SetScanKeySettingList(ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_COLOR), null, Scanner)
                .ScanKeySettingsList.First(k => k.ScanKeyType == PushScanSettingInfo.Types.ScanKeyType.FILE).FileActionSetting;
            var pdf = defaults.ParamsByFileTypeList.First(p => p.FileSaveSetting.FileTypeOption == FileType.PDF);
            var stored = defaults.ToBuilder().ClearParamsByFileType().AddParamsByFileType(pdf.ToBuilder()
                .SetFileSaveSetting(pdf.FileSaveSetting.ToBuilder().SetOutputDirectory(dir))).SetCurrentFileType(FileType.PDF).Build();

            var container = new Elravo.UI.Core.ValueObjects.PushScanActionSettingContainer(stored, PushScanSettingInfo.Types.ScanKeyType.FILE);

            Assert.Equal(defaults.ParamsByFileTypeList.Select(p => p.FileSaveSetting.FileTypeOption),
                container.FileActionSetting.ParamsByFileTypeList.Select(p => p.FileSaveSetting.FileTypeOption));
            Assert.Equal(dir, container.FileSaveSetting.OutputDirectory);
        }
    }
}
