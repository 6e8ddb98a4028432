/*
 * Backs a dialog that saves scanned data to SharePoint Online. The constructor may first apply a
 * changed default file name to the shared settings container, then builds a file-save settings
 * view model and hands it, with the same container, to the SharePoint action view model that does
 * the upload. The save command is enabled only while the file-save view model reports no file name
 * error, and that view model's error-changed event makes the command re-check this. Cancel
 * dismisses through the dialog service, which is also passed to the upload.
 */
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Core.ViewModels
{
    public class ScanToSharePointOnlineDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// Resolved when the field is initialized, so it is available before the constructor body
        /// runs.
        /// </summary>
        private IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();

        private IScanActionDialogService scanActionDialogService;
        private ScannedData scannedData;
        private FileActionSettingContainer settingContainer;

        private bool shouldChangeDefaultFileName;
        public SaveSharePointOnlineActionViewModel SaveSharePointOnlineContext { get; }

        public string Title => displayNameService.Get(ScanAction.SaveToSharePointOnline);

        public FileSaveSettingViewModel FileSaveSettingViewModel { get; }

        private ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                // Each command is created on first access and cached, and it writes a trace log
                // entry before acting.
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");
                    scanActionDialogService.Dismiss();
                }));
            }
        }

        private ElravoMvxCommand setToDefaultCommand;
        public ElravoMvxCommand SetToDefaultCommand
        {
            get
            {
                return setToDefaultCommand ?? (setToDefaultCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");
                    // The container is reset before the view models are touched, so their defaults
                    // and name rule read the reset settings. The raise calls then refresh every
                    // binding, inner view model first.
                    settingContainer.ResetToDefault(FileActionType.SaveToPcOrNetworkFolderOrSendToCloudStorage,
                        ScanMode.Normal);
                    SaveSharePointOnlineContext.SetToDefaultSettings();
                    SaveSharePointOnlineContext.FileSaveSettingViewModel.NameRule.ResetToDefault();
                    SaveSharePointOnlineContext.FileSaveSettingViewModel.RaiseAllPropertiesChanged();
                    SaveSharePointOnlineContext.RaiseAllPropertiesChanged();
                }));
            }
        }

        private ElravoMvxCommand saveCommand;
        public ElravoMvxCommand SaveCommand
        {
            get
            {
                // The enable check is evaluated again whenever the file name error changes.
                return saveCommand ?? (saveCommand = new ElravoMvxCommand(async () => await SaveToSharePointOnline(),
                    () => FileSaveSettingViewModel.FileNameError == FileNameError.None));
            }
        }

        public ScanToSharePointOnlineDialogViewModel(IScanActionDialogService dialogService, ScannedData scannedData, FileActionSettingContainer settingContainer)
        {
            scanActionDialogService = dialogService;
            this.scannedData = scannedData;
            this.settingContainer = settingContainer;

            // The name change is applied only when the service is registered; otherwise the flag
            // stays false and the container is left as passed in.
            if (Mvx.CanResolve<IChangeDefaultService>())
            {
                string changedFileName;
                (shouldChangeDefaultFileName, changedFileName) = Mvx.Resolve<IChangeDefaultService>().GetChangedDefaultStandardFileNameForNormalScan(FileActionType.SaveToPcOrNetworkFolderOrSendToCloudStorage);
                if (shouldChangeDefaultFileName)
                {
                    // The changed name is written both as the base file name for every file type
                    // and as the base name, each using the container's current advanced-mode flag.
                    this.settingContainer?.UpdateFileSaveSettingBaseFileNameToAllFileType(changedFileName, settingContainer.FileActionSetting.IsAdvancedMode);
                    this.settingContainer?.UpdateFileSaveSettingBaseName(changedFileName, settingContainer.FileActionSetting.IsAdvancedMode);
                }
            }

            // Built after the name change so it starts from the updated settings.
            FileSaveSettingViewModel = new FileSaveSettingViewModel(scannedData,
                 this.settingContainer, ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability, true, ScanMode.Normal);
            FileSaveSettingViewModel.FileNameErrorChanged += FileSaveSettingViewModel_FileNameErrorChanged;

            // Shares the same file-save view model instance, so the reset command reaches it
            // through this context.
            SaveSharePointOnlineContext = new SaveSharePointOnlineActionViewModel(settingContainer, FileSaveSettingViewModel, false);
        }

        ~ScanToSharePointOnlineDialogViewModel()
        {
            // Guards the case where construction failed before the view model was assigned.
            if (FileSaveSettingViewModel == null) return;
            FileSaveSettingViewModel.FileNameErrorChanged -= FileSaveSettingViewModel_FileNameErrorChanged;
        }


        private void FileSaveSettingViewModel_FileNameErrorChanged()
        {
            // If the save command was never requested there is nothing to refresh; its enable
            // check runs when it is first created.
            saveCommand?.RaiseCanExecuteChanged();
        }

        private async Task SaveToSharePointOnline()
        {
            // The dialog service is handed to the upload rather than used here.
            await SaveSharePointOnlineContext.Upload(scanActionDialogService);

        }
    }
}
