using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using MvvmCross.Platform;
using MvvmCross.ViewModels;
using Norvirex.Tests.Shared;
using Xunit;
using FileActionType = Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType;
using StartupDouble = Elravo.UI.Core.Tests.AppStartTests.StartupDouble;

namespace Elravo.UI.Core.Tests
{
    /// <summary>The home screen's commands as TopView.xaml binds them, on the stand-in device PrintTests starts.</summary>
    [Collection("MvvmCross IoC")]
    public class HomeScreenTests : IDisposable
    {
        private readonly StandInDevice device = PrintTests.StartDevice();
        // The print source dialog, the workflow editor and its guidance (WPF windows): their calls are recorded.
        private readonly IPrintSourceDialogService printSource = StartupDouble.Create<IPrintSourceDialogService>();
        private readonly IWorkflowSettingDialogService editor = StartupDouble.Create<IWorkflowSettingDialogService>();
        private readonly IWorkflowGuidanceDialogService guidance = StartupDouble.Create<IWorkflowGuidanceDialogService>();
        // The progress dialog (a WPF window): its calls are recorded.
        private readonly IProgressDialogService progress = StartupDouble.Create<IProgressDialogService>();
        private IMessageDialogService messageDialog;

        public void Dispose()
        {
            // The app closes as on exit: the pages still open let go of the application's hooks.
            ApplicationService.Instance.CleanupApp();
            PrintTests.StopDevice(device);
        }

        private static void WaitUntil(Func<bool> done, string what, int seconds = 20)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.UtcNow > deadline)
                {
                    throw new TimeoutException(what);
                }
                Thread.Sleep(50);
            }
        }

        private List<IMvxViewModel> StartApp()
        {
            var (shown, messageDialog) = PrintTests.StartApp(() =>
            {
                Mvx.RegisterSingleton(printSource);
                Mvx.RegisterSingleton(editor);
                Mvx.RegisterSingleton(guidance);
                Mvx.RegisterSingleton(progress);
                WorkflowFileActionTests.ReplaceWhatWindowsGives(Directory.CreateTempSubdirectory("elravo-documents").FullName);
                Mvx.RegisterSingleton(StartupDouble.Create<IDisplayImageService>());
            });
            this.messageDialog = messageDialog;
            return shown;
        }

        /// <summary>Starts the app and selects the stand-in device that the device search lists; gives back what was shown.</summary>
        private async Task<List<IMvxViewModel>> StartWithTheStandInDeviceAsync()
        {
            var shown = StartApp();
            var found = Assert.Single(PrintTests.SearchDevices());
            Assert.True(await ((TopViewModel)shown[0]).DeviceSelected(StartupDouble.Create<ISelectDeviceDialogService>(), found.DeviceInfo, found.DeviceImagePath));
            return shown;
        }

        /// <summary>
        /// Selects the stand-in device and presses the home page's "new workflow": the guidance's "create" opens the workflow
        /// editor (WorkflowSettingViewModel in a WPF window). Gives back what was shown and the editor's device.
        /// </summary>
        private async Task<(List<IMvxViewModel> Shown, DeviceContext Device)> OpenTheWorkflowEditorAsync()
        {
            var shown = await StartWithTheStandInDeviceAsync();
            var home = (TopViewModel)shown.Last();
            home.CreateWorkflowCommand.Execute();
            StartupDouble.Of(guidance).WaitFor(nameof(IWorkflowGuidanceDialogService.Show));
            home.CreationSelected(guidance);
            StartupDouble.Of(editor).WaitFor(nameof(IWorkflowSettingDialogService.Show));
            return (shown, NavigationDataStore.GetInstance().WorkflowTargetDeviceContext);
        }

        /// <summary>
        /// The editor's parts, built and loaded as its constructor does; the constructor itself cannot be built here: its scan
        /// setting panel reads WPF's font list (DefaultSettingService.GetDefaultScanSettings), which does not load here. The
        /// scan part's default setting reads it too: its load stops there, after the device's scan capability
        /// is read. The save part is the one the editor adds for its first save action.
        /// </summary>
        private static async Task<(ScanActionPartsViewModel Scan, SaveLocalActionPartsViewModel Save)> LoadTheEditorsPartsAsync(DeviceContext device)
        {
            var scan = new ScanActionPartsViewModel(device, WorkflowMode.Create);
            await Record.ExceptionAsync(() => scan.OnViewLoaded(WorkflowMode.Create));
            var save = new SaveLocalActionPartsViewModel(device, WorkflowMode.Create, null);
            await save.OnViewLoaded(WorkflowMode.Create);
            return (scan, save);
        }

        private static IHomeButtonDisplayObject Button(TopViewModel home, string name)
        {
            return home.HomeButtonCollection.Single(b => b.DisplayName == name);
        }

        [Fact]
        public async Task SelectingTheStandInDeviceShowsTheHomePageAnewWithItsStatusAndFunctions()
        {
            var shown = await StartWithTheStandInDeviceAsync();

            Assert.Equal(2, shown.Count);
            var home = Assert.IsType<TopViewModel>(shown[1]);
            // The status (what the status button opens) is the device's, and its buttons are the functions it reports.
            Assert.Equal("SN0001", home.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo.SerialNumber);
            Assert.Equal(new[] { "PRT_START_PRINT_PROCESS_FUNCTION", "SCN_START_SCAN_PROCESS_FUNCTION", "CPY_START_COPY_PROCESS_FUNCTION" },
                home.HomeButtonCollection.Select(b => b.DisplayName));
            Button(home, "PRT_START_PRINT_PROCESS_FUNCTION").PressedAction();
            Assert.Same(home, StartupDouble.Of(printSource).WaitFor(nameof(IPrintSourceDialogService.Show)).Args[0]);
        }

        [Fact]
        public async Task AHomeButtonPressedAsTheViewBindsItOpensItsPage()
        {
            var shown = await StartWithTheStandInDeviceAsync();
            var home = (TopViewModel)shown.Last();

            ((ICommand)home.ItemSelectedCommand).Execute(Button(home, "SCN_START_SCAN_PROCESS_FUNCTION"));

            WaitUntil(() => shown.Last() is ScanBeforeViewModel, "the scan page opened");
        }

        [Fact]
        public void PrintSourceDocumentOpensTheDocumentSelection()
        {
            var shown = StartApp();

            ((TopViewModel)shown[0]).PrintSourceSelected(PrintSource.Document);

            Assert.IsType<DocumentSelectViewModel>(shown.Last());
        }

        [Fact]
        public async Task ANewWorkflowsEditorPartsReadTheDevicesCapabilitiesAndLoadTheDefaultSaveToFolderSetting()
        {
            var (_, target) = await OpenTheWorkflowEditorAsync();

            var (_, save) = await LoadTheEditorsPartsAsync(target);

            // The device's print capability is read when it is selected, its scan capability by the scan part.
            Assert.NotNull(target.PrintCapability);
            Assert.NotNull(target.ScanCapability);
            Assert.Equal(FileActionType.SAVE_TO_LOCAL, save.WorkflowActionSettingContainer.FileActionSetting.FileActionType);
            // The editor's save-and-share part lists the save actions of 033's ScanActionService and starts with the first,
            // save to a folder, whose default setting it shows: a PDF named with the date.
            var listener = StartupDouble.Create<ISaveShareSettingViewModelListener>();
            var saveShare = (SaveShareSettingViewModel)Activator.CreateInstance(typeof(SaveShareSettingViewModel), BindingFlags.NonPublic | BindingFlags.Instance,
                null, new object[] { listener, StartupDouble.Of(editor).Calls[0].Args[0], ScanMode.Workflow }, null);
            saveShare.SetCurrentUIScanSetting(null);
            Assert.Equal(WorkflowActionType.SaveLocal, StartupDouble.Of(listener).WaitFor(nameof(ISaveShareSettingViewModelListener.OnChangedSelectedWorkflowActionTemplate)).Args[0]);
            var fileSave = ((SaveActionSettingViewModel)saveShare.FileActionSettingViewModel).FileSaveSettingViewModel;
            Assert.Matches(@"^Scan\d{4}-\d\d-\d\d_\d{6}\.pdf$", fileSave.BaseFileNameExample);
            // A name left empty, or with a character no file name on the host may hold, gets its guidance.
            fileSave.BaseFileName = string.Empty;
            Assert.Equal("SCN_GUIDE_INPUT_FILE_MESSAGE", fileSave.FileNameErrorMessage);
            fileSave.BaseFileName = "Scan/";
            Assert.StartsWith("SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE", fileSave.FileNameErrorMessage);
        }

        [Fact]
        public async Task TheSavePageRefusesAnEmptyOrInvalidNameAndStoresAValidOneWhichTheNewHomePageListsWithoutAskingForADevice()
        {
            var (shown, target) = await OpenTheWorkflowEditorAsync();
            var (scan, save) = await LoadTheEditorsPartsAsync(target);
            // The scan setting the editor's scan dialog hands back: the app's default one.
            var store = NavigationDataStore.GetInstance();
            store.ScanParam = ScanCoreStandIn.AppScanSetting(Common.Descriptor.Element.ScanColorType.COLORTYPE_COLOR);
            scan.SettingFinished(StartupDouble.Create<IScanDetailSettingDialogService>());
            // What the editor stores for a new workflow (UpdateScanToWorkflowUIInfo) before it builds its save page.
            var jobs = save.GetFilterAndOutputJobs(null);
            store.WorkflowInfo = new WorkflowUIInfo { Workflow = WorkflowManager.CreatePartialWorkflow(Workflow.Types.WorkflowType.Scan, scan.GetSerializedJob(null), jobs.Item1, jobs.Item2) };
            var page = (SaveWorkflowViewModel)Mvx.IocConstruct(typeof(SaveWorkflowViewModel));

            page.WorkflowName = string.Empty;
            Assert.False(page.CanSaveCommand);
            // A character no file name on the host may hold ('/'; on Windows also '?').
            page.WorkflowName = "Scan/Folder";
            Assert.False(page.CanSaveCommand);
            Assert.StartsWith("WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE", page.FileNameErrorMessage);
            page.WorkflowName = "Scan to folder";
            Assert.True(page.CanSaveCommand);
            page.SaveCommand.Execute();

            WaitUntil(() => shown.Count == 3, "the home page shown anew");
            var home = Assert.IsType<TopViewModel>(shown.Last());
            Assert.Contains("Scan to folder", home.HomeButtonCollection.OfType<WorkflowDisplayObject>().Select(b => b.DisplayName));
            await ((Task)typeof(TopViewModel).GetField("_deviceUpdateTask", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(home)).WaitAsync(TimeSpan.FromSeconds(20));
            Assert.DoesNotContain(StartupDouble.Of(messageDialog).Calls, c => c.Name == nameof(IMessageDialogService.Show) && c.Args[0] == home);
        }

        /// <summary>
        /// Presses the home button of a stored workflow that scans the stand-in's feeder to a PDF (or <paramref name="type"/>) in <paramref name="output"/>
        /// (TopViewModel.HomeButtons.cs's GetWorkflowButtonList: its press hands the workflow to the operation relay, which runs it through
        /// 015's WorkflowExecutor); gives back the listener the run shows its progress dialog with.
        /// </summary>
        private async Task<IProgressDialogListener> RunAWorkflowFromTheHomePageAsync(int pagesInFeeder, string output, Common.Descriptor.Element.FileType type = Common.Descriptor.Element.FileType.PDF)
        {
            await StartWithTheStandInDeviceAsync();
            ScanCoreStandIn.Prepare(ApplicationService.Instance.CurrentDevice, pagesInFeeder);
            Mvx.Resolve<IOperationRelayService>().WorkflowSelection(PushWorkflowPipeTests.ScanAndSave(output, type));
            return (IProgressDialogListener)StartupDouble.Of(progress).WaitFor(nameof(IProgressDialogService.Show)).Args[0];
        }

        private List<(string Name, object[] Args)> ProgressDialogCalls(string name)
        {
            var calls = StartupDouble.Of(progress).Calls;
            lock (calls)
            {
                return calls.FindAll(c => c.Name == name);
            }
        }

        [Fact]
        public async Task AWorkflowRunFromTheHomePageMovesItsProgressBarToTheEndAndThenClosesItsDialog()
        {
            await RunAWorkflowFromTheHomePageAsync(3, Directory.CreateTempSubdirectory("elravo-run").FullName);

            WaitUntil(() => ProgressDialogCalls(nameof(IProgressDialogService.Dismiss)).Count > 0, "the progress dialog closed", 60);
            // The scan is the first of two jobs, the save the second.
            var values = ProgressDialogCalls(nameof(IProgressDialogService.UpdateProgress)).Select(c => (int)c.Args[0]).ToList();
            Assert.Contains(50, values);
            Assert.Equal(100, values.Last());
        }

        /// <summary>The dialog's cancel button (ProgressViewModel) hands the press to the listener the dialog was shown with.</summary>
        [Fact]
        public async Task CancellingAWorkflowRunFromTheHomePageClosesItsProgressDialog()
        {
            var output = Directory.CreateTempSubdirectory("elravo-run").FullName;
            // Saved as TIFF, the save step waits for the last page, so the cancel lands while the run scans.
            var listener = await RunAWorkflowFromTheHomePageAsync(500, output, Common.Descriptor.Element.FileType.TIFF);
            // Scanning: the first page is in the run's cache folder.
            var cache = Common.DI.RDI.Resolve<Common.ExecutionEnvironment.IFileIO>().GetWorkflowCacheFolderPath();
            WaitUntil(() => Directory.Exists(cache) && Directory.EnumerateFiles(cache, "*", SearchOption.AllDirectories).Any(), "the first page scanned", 30);

            listener.CancelSelected();

            WaitUntil(() => ProgressDialogCalls(nameof(IProgressDialogService.Dismiss)).Count > 0, "the progress dialog closed", 60);
            Assert.Contains(ProgressDialogCalls(nameof(IProgressDialogService.UpdateSubMessage)), c => (string)c.Args[0] == "APP_CANCELING_MESSAGE");
            Assert.Empty(Directory.GetFiles(output));
        }

        /// <summary>
        /// A stored workflow that scans to Google Drive (the stand-in server) with an access token the server no longer takes:
        /// the cloud step's token check renews it with the refresh token, and the run stores the renewed token in the app's
        /// cloud settings.
        /// </summary>
        [Fact]
        public async Task AWorkflowRunWhoseCloudStepRenewsItsSignInStoresTheRenewedToken()
        {
            using var drive = new GoogleDriveServer();
            WebStorageService.GoogleDriveService.ServerAddress = drive.BaseAddress;
            await StartWithTheStandInDeviceAsync();
            // The tokens' encryption (DPAPI, Windows only): here they are stored in the clear.
            var encryption = StartupDouble.Create<Services.Cloud.ICloudSettingEncryptService>();
            StartupDouble.Of(encryption).Answers[nameof(Services.Cloud.ICloudSettingEncryptService.EncryptOrSave)] = args => Google.ProtocolBuffers.ByteString.Empty;
            Mvx.RegisterSingleton(encryption);
            ScanCoreStandIn.Prepare(ApplicationService.Instance.CurrentDevice, 1);
            var cloud = SaveFileToCloudJobParam.CreateBuilder().SetJobCommon(WorkflowJobHelper.CreateJobCommon())
                .SetServiceType(Common.Descriptor.Element.CloudServiceType.GOOGLE_DRIVE).SetRefreshToken(drive.RefreshToken).SetAccessToken("expired-token")
                .SetOutputDirectory("Scans").Build();
            var workflow = PushWorkflowPipeTests.ScanAndSave(string.Empty).ToBuilder().SetOutputJobs(0, SerializedJob.CreateBuilder()
                .SetJobId(typeof(Functions.WF.Job.Output.SaveFileToCloudExecutor).FullName).SetJobData(cloud.ToByteString()).BuildPartial()).BuildPartial();

            Mvx.Resolve<IOperationRelayService>().WorkflowSelection(workflow);

            WaitUntil(() => ProgressDialogCalls(nameof(IProgressDialogService.Dismiss)).Count > 0, "the progress dialog closed", 60);
            var stored = ApplicationService.Instance.GetCloudSetting().Single(c => c.Type == Common.Descriptor.Element.CloudServiceType.GOOGLE_DRIVE);
            Assert.Contains(stored.AccessToken, drive.AccessTokens.Keys);
        }

        /// <summary>The device search's OK (DeviceSearchResultViewModelBase: a device added) registers the new device.</summary>
        [Fact]
        public async Task ANewDeviceAddedFromTheDeviceSearchIsRegistered()
        {
            var home = (TopViewModel)StartApp()[0];
            var found = Assert.Single(PrintTests.SearchDevices());

            Assert.True(await home.DeviceSelected(StartupDouble.Create<ISelectDeviceDialogService>(), found.DeviceInfo, found.DeviceImagePath, false, true));

            Assert.True(Mvx.Resolve<ISettingStoreToXMLService>().IsDeviceRegistered(ApplicationService.Instance.DeviceManager.CurrentDevice));
        }
    }
}
