using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Device;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.WF.Job.Input;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using MvvmCross.Platform;
using Norvirex.Tests.Shared;
using Xunit;
using StartupDouble = Elravo.UI.Core.Tests.AppStartTests.StartupDouble;

namespace Elravo.UI.Core.Tests
{
    /// <summary>The file-action settings of workflows: the workflow editor's steps and the import of an exported workflow.</summary>
    [Collection("MvvmCross IoC")]
    public class WorkflowFileActionTests : IDisposable
    {
        private readonly StandInDevice device = PrintTests.StartDevice();
        private readonly string dir = Directory.CreateTempSubdirectory("elravo-workflow").FullName;

        public void Dispose()
        {
            PrintTests.StopDevice(device);
        }

        /// <summary>
        /// In place of what comes from Windows: the user's Documents folder (shell32), the mail clients and the apps that open a
        /// file type (the registry), the encryption of stored passwords (DPAPI).
        /// </summary>
        internal static void ReplaceWhatWindowsGives(string documents)
        {
            var shortcuts = StartupDouble.Create<IShortcutListService>();
            StartupDouble.Of(shortcuts).Answers[nameof(IShortcutListService.GetDocumentFolder)] =
                _ => new ShortcutInfo { Directory = Mvx.Resolve<IFileService>().GetDirectory(documents) };
            Mvx.RegisterSingleton(shortcuts);
            RDI.RegisterInstance(StartupDouble.Create<Elravo.Libraries.Common.Email.IMailerManager>());
            RDI.RegisterInstance(StartupDouble.Create<IFileAssocService>());
            var encryption = StartupDouble.Create<Elravo.Libraries.Common.Util.IEncryptionService>();
            StartupDouble.Of(encryption).Answers[nameof(Elravo.Libraries.Common.Util.IEncryptionService.Encrypt)] = args => Array.Empty<byte>();
            RDI.RegisterInstance(encryption);
        }

        /// <summary>
        /// Starts the app with the workflow file-action dialog doing what 033's WorkflowFileActionSettingDialogService.Show
        /// does but for its window (WPF); gives back the dialogs it opened.
        /// </summary>
        private List<WorkflowFileActionSettingDialogViewModel> StartApp()
        {
            var opened = new List<WorkflowFileActionSettingDialogViewModel>();
            var dialog = StartupDouble.Create<IWorkflowFileActionSettingDialogService>();
            var content = typeof(Wpf.Services.WorkflowFileActionSettingDialogService).GetMethod("CreateFileActionSettingViewModel", BindingFlags.NonPublic | BindingFlags.Instance);
            StartupDouble.Of(dialog).Answers[nameof(IWorkflowFileActionSettingDialogService.Show)] = args =>
            {
                var actionSetting = (FileActionSettingViewModelBase)content.Invoke(new Wpf.Services.WorkflowFileActionSettingDialogService(), new[] { args[1], args[2] });
                opened.Add(new WorkflowFileActionSettingDialogViewModel(dialog, actionSetting, (WorkflowMode)args[3]));
                return null;
            };
            PrintTests.StartApp(() =>
            {
                Mvx.RegisterSingleton(dialog);
                ReplaceWhatWindowsGives(Directory.CreateDirectory(Path.Combine(dir, "Documents")).FullName);
            });
            return opened;
        }

        /// <summary>Selects the stand-in device the search lists; gives back its context, holding the scan capability it reports.</summary>
        internal static async Task<DeviceContext> SelectTheStandInDeviceAsync(string dir)
        {
            var deviceInfo = Assert.Single(PrintTests.SearchDevices()).DeviceInfo;
            ApplicationService.Instance.CurrentDevice = deviceInfo;
            ScanCoreStandIn.Prepare(deviceInfo, 0);
            var scan = new ScanFunction(deviceInfo, dir);
            await scan.WaitForReadyAsync();
            var context = DeviceContext.Deserialize(new MemoryStream(
                DeviceContextContainer.CreateBuilder().SetDeviceInfo(deviceInfo).SetScanCapability(scan.ScanCapability).Build().ToByteArray()));
            await ApplicationService.Instance.DeviceManager.SetCurrentDeviceContext(context);
            NavigationDataStore.GetInstance().WorkflowActionSettingContainer = null;
            return context;
        }

        [Fact]
        public async Task ANewWorkflowsSharePointAndEmailStepsOpenTheirFileActionSetting()
        {
            var opened = StartApp();
            var context = await SelectTheStandInDeviceAsync(dir);

            foreach (WorkflowActionPartsBaseViewModel step in new WorkflowActionPartsBaseViewModel[]
                { new SaveSharePointActionPartsViewModel(context, WorkflowMode.Create, () => { }), new SendEmailActionPartsViewModel(context, WorkflowMode.Create, () => { }) })
            {
                await step.OnViewLoaded(WorkflowMode.Create);
                step.ActionSettingCommand.Execute();
            }

            Assert.Equal(2, opened.Count);
            Assert.IsType<SaveSharePointActionSettingViewModel>(opened[0].ActionSettingContent);
            Assert.IsType<EmailActionSettingViewModel>(opened[1].ActionSettingContent);
        }

        [Fact]
        public async Task ASavedWorkflowsSendToEmailStepOpensItsFileActionSetting()
        {
            var opened = StartApp();
            var context = await SelectTheStandInDeviceAsync(dir);
            // The workflow as the editor saves it: a scan on the device, then the send-to-e-mail step's jobs, with the sender and
            // receiver its setting dialog writes.
            var step = new SendToEmailActionPartsViewModel(context, WorkflowMode.Create, () => { });
            await step.OnViewLoaded(WorkflowMode.Create);
            step.WorkflowActionSettingContainer.UpdateFileActionEmailMessageParam("scan@example.com", new[] { "office@example.com" }, "Scan", string.Empty, false);
            var jobs = step.GetFilterAndOutputJobs(null);
            var scan = ScanJobParam.CreateBuilder().SetJobCommon(WorkflowJobHelper.CreateJobCommon()).SetDeviceInfo(context.DeviceInfoCapability)
                .SetScanParam(ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_COLOR)).Build();
            NavigationDataStore.GetInstance().WorkflowInfo = new WorkflowUIInfo { Workflow = WorkflowManager.CreatePartialWorkflow(Workflow.Types.WorkflowType.Scan,
                SerializedJob.CreateBuilder().SetJobId(typeof(ScanJobExecutor).FullName).SetJobData(scan.ToByteString()).BuildPartial(), jobs.Item1, jobs.Item2) };

            // Its edit page loads it; the step's setting button opens the dialog.
            var saved = (SendToEmailActionPartsViewModel)Assert.Single(((EditWorkflow2ViewModel)Mvx.IocConstruct(typeof(EditWorkflow2ViewModel))).OutputActionViewModelCollection);
            await saved.OnViewLoaded(WorkflowMode.Edit);
            saved.ActionSettingCommand.Execute();

            Assert.IsType<SendByEmailActionSettingViewModel>(Assert.Single(opened).ActionSettingContent);
        }

        /// <summary>
        /// A saved workflow's scan step on its edit page, whose mode is Edit: the step loads the workflow's scan setting. The app's
        /// default scan setting, which the load validates it against, is given (DefaultSettingService reads WPF's font list for it).
        /// </summary>
        [Fact]
        public async Task ASavedWorkflowsScanStepLoadsItsStoredScanSettingOnItsEditPage()
        {
            StartApp();
            var context = await SelectTheStandInDeviceAsync(dir);
            Mvx.RegisterType<IDefaultSettingService, ScanPresetTests.DefaultsButTheScanSetting>();
            // Stored: a grey scan at 200 dpi on the device, saved to a folder.
            var scan = ScanJobParam.CreateBuilder().SetJobCommon(WorkflowJobHelper.CreateJobCommon()).SetDeviceInfo(context.DeviceInfoCapability)
                .SetScanParam(ScanCoreStandIn.AppScanSetting(ScanColorType.COLORTYPE_GRAY, 200)).Build();
            NavigationDataStore.GetInstance().WorkflowInfo = new WorkflowUIInfo { Workflow = WorkflowManager.CreatePartialWorkflow(Workflow.Types.WorkflowType.Scan,
                SerializedJob.CreateBuilder().SetJobId(typeof(ScanJobExecutor).FullName).SetJobData(scan.ToByteString()).BuildPartial(), null,
                PushWorkflowPipeTests.ScanAndSave(dir).OutputJobsList[0]) };

            var page = (EditWorkflow2ViewModel)Mvx.IocConstruct(typeof(EditWorkflow2ViewModel));
            var step = (ScanActionPartsViewModel)Assert.Single(page.InputActionViewModelCollection);
            await step.OnViewLoaded(page.Mode);

            Assert.True(step.LoadedCompleted);
            Assert.Equal(ScanColorType.COLORTYPE_GRAY, step.CurrentUIDisplaySetting.ScanColorType);
            Assert.Equal(200, step.CurrentUIDisplaySetting.Resolution.Xdpi);
        }

        [Fact]
        public void AnExportedWorkflowImportedKeepsItsLocalFolder()
        {
            StartApp();
            var folder = Directory.CreateDirectory(Path.Combine(dir, "Receipts")).FullName;
            // The export (033 UpdateExportWorkflow, which asks shell32 for the special folders) marks a folder under none of them
            // as no special folder: the workflow's folder stands as it is.
            var exported = PushWorkflowPipeTests.ScanAndSave(folder);

            var deviceInfo = WorkflowJobHelper.CreateScanJobParam(exported.InputJobsList[0]).DeviceInfo;

            var imported = Mvx.Resolve<IWorkflowImportExportService>().UpdateImportWorkflow(deviceInfo, exported, null);

            Assert.Equal(ImportWorkflowState.Success, imported.ImportWorkflowState);
            var save = WorkflowJobHelper.CreateSaveFileToLocalJobParam(imported.Workflow.OutputJobsList[0]);
            Assert.Equal(folder, save.FileActionSetting.GetParamsByFileType(0).FileSaveSetting.OutputDirectory);
        }
    }
}
