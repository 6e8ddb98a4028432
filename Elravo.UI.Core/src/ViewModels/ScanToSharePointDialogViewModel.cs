/*
 * Drives a dialog that saves scanned data locally and uploads the resulting files to a SharePoint
 * location. The constructor can apply a changed default file name, builds the setting view models,
 * and wires their change events to the save command's enabled state. When saved, UploadFile writes
 * the files on a background task and uploads them while a progress dialog is shown. On success,
 * the settings are stored on the current device and the listener is told the action finished. The
 * class is also the progress dialog's listener, so cancelling that dialog stops the upload.
 */
using Elravo.UI.Core.ValueObjects;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Elravo.Libraries.Common.Cloud;
using Elravo.UI.Core.Services;
using Elravo.Common;
using MvvmCross.Platform;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Error;
using MvvmCross.Core.ViewModels;
using Elravo.Libraries.Common;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;

namespace Elravo.UI.Core.ViewModels
{
    public class ScanToSharePointDialogViewModel : MvxViewModel, IProgressDialogListener
    {
        private IScanFileTypeService scanFileTypeService = Mvx.Resolve<IScanFileTypeService>();
        private IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();
        private IScanActionDialogService scanActionDialogService;
        private ScannedData scannedData;
        private IMainThreadService mainThreadService = Mvx.Resolve<IMainThreadService>();
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
        private SharePointServiceProvider sharePointServiceProvider;
        private bool shouldChangeDefaultFileName = false;
        private ElravoMvxCommand saveCommand;
        private ElravoMvxCommand setToDefaultCommand;
        private ElravoMvxCommand cancelCommand;

        private IProgressDialogService progressDialogService = Mvx.Resolve<IProgressDialogService>();

        public ScanToSharePointDialogViewModel(IScanActionDialogService dialogService, ScannedData scannedData, FileActionSettingContainer settingContainer)
        {
            this.scanActionDialogService = dialogService;
            this.scannedData = scannedData;

            // The change-default service is optional; when it is registered, Item1 says whether to
            // override the base file name and Item2 gives the name to use.
            if (Mvx.CanResolve<IChangeDefaultService>())
            {
                var result = Mvx.Resolve<IChangeDefaultService>().GetChangedDefaultStandardFileNameForNormalScan(FileActionType.SaveToSharePoint);
                shouldChangeDefaultFileName = result.Item1;
                if (shouldChangeDefaultFileName)
                {
                    // The null-conditional calls skip both updates when no container is given, and
                    // their arguments are then not evaluated.
                    settingContainer?.UpdateFileSaveSettingBaseFileNameToAllFileType(result.Item2, settingContainer.FileActionSetting.IsAdvancedMode);
                    settingContainer?.UpdateFileSaveSettingBaseName(result.Item2, settingContainer.FileActionSetting.IsAdvancedMode);
                }
            }

            var fileSaveSettingViewModel =
                new FileSaveSettingViewModel(scannedData, settingContainer, 
                    ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability,
                    true, ScanMode.Normal);
            this.FileActionSettingContent =
                new SaveSharePointActionSettingViewModel(settingContainer, fileSaveSettingViewModel);
            this.FileActionSettingContent.CanOkChanged += this.FileActionSettingContent_CanOkChanged;
            this.FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged += this.FileSaveSettingViewModel_FileNameErrorChanged;
            // Called once by hand so the save command's can-execute state matches the initial
            // settings before any change event fires.
            this.FileActionSettingContent_CanOkChanged();

            this.sharePointServiceProvider = new SharePointServiceProvider();
        }

        /// <summary>
        /// Detaches the two event handlers attached in the constructor.
        /// </summary>
        ~ScanToSharePointDialogViewModel()
        {
            if (this.FileActionSettingContent == null) return;
            this.FileActionSettingContent.CanOkChanged -= this.FileActionSettingContent_CanOkChanged;
            this.FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged -=
                this.FileSaveSettingViewModel_FileNameErrorChanged;
        }

        public FileActionSettingViewModel.SaveSharePointActionSettingViewModel FileActionSettingContent { get; }

        public string Title
        {
            get
            {
                return this.displayNameService.Get(ScanAction.SaveToSharePoint);
            }
        }

        public ElravoMvxCommand SaveCommand
        {
            get
            {
                // Built lazily and cached so that the event handlers and the view share one
                // instance. It can run only while the file name has no error and the settings
                // report CanOk.
                return this.saveCommand ?? (this.saveCommand = new ElravoMvxCommand(async () =>
                {
                    // Settings are finished, written to the device and the device context
                    // refreshed only when UploadFile returns true; otherwise the dialog stays
                    // open.
                    if (this.UploadFile())
                    {
                        this.FileActionSettingContent.FinishSetting();
                        ApplicationService.Instance.DeviceManager.CurrentDevice.UpdateScanActionSetting(
                            this.FileActionSettingContent.SettingContainer.FileActionSetting);
                        await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(ApplicationService.Instance.DeviceManager.CurrentDevice);
                        var listener = this.scanActionDialogService.GetListener();
                        // The listener is fetched first, and its callback is marshalled to the
                        // main thread and waited for.
                        this.mainThreadService.InvokeOnMainThreadSynchronously(() => listener.ActionFinished(this.scanActionDialogService));
                    }
                }, () => this.FileActionSettingContent.FileSaveSettingViewModel.FileNameError == FileNameError.None
                            && this.FileActionSettingContent.CanOk));
            }
        }

        public ElravoMvxCommand SetToDefaultCommand
        {
            get
            {
                return this.setToDefaultCommand ?? (this.setToDefaultCommand = new ElravoMvxCommand(async () =>
                {
                    // Logs the command start before anything is reset.
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.EVENT_TRACE_START_COMMAND, "TraceCommand");

                    // Resets the settings for normal scan mode and the name rule, then raises all
                    // property changes on the file save view model so bound views show the
                    // defaults.
                    this.FileActionSettingContent.SetToDefault(ScanMode.Normal);
                    this.FileActionSettingContent.FileSaveSettingViewModel.NameRule.ResetToDefault();
                    this.FileActionSettingContent.FileSaveSettingViewModel.RaiseAllPropertiesChanged();
                }));
            }
        }

        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return this.cancelCommand ?? (this.cancelCommand = new ElravoMvxCommand(() =>
                {
                    // Reports cancellation to the listener without saving or uploading anything.
                    this.settingCancel();
                }));
            }
        }

        private void settingCancel()
        {
            var listener = this.scanActionDialogService.GetListener();
            listener.ActionCanceled(this.scanActionDialogService);
        }

        /// <summary>
        /// Both handlers only refresh the save command's enabled state; the command itself rechecks
        /// CanOk and FileNameError.
        /// </summary>
        private void FileActionSettingContent_CanOkChanged()
        {
            this.SaveCommand.RaiseCanExecuteChanged();
        }

        private void FileSaveSettingViewModel_FileNameErrorChanged()
        {
            this.SaveCommand.RaiseCanExecuteChanged();
        }

        private bool UploadFile()
        {
            var result = false;
            // Read before the background task starts, so the upload and the optional page opening
            // both use this value.
            var sharePointUrl = this.FileActionSettingContent.SharePointUrl;

            // The background task saves the files to the output directory first and uploads them
            // only if that save reports no file system error. It then branches on the provider's
            // last error code and dismisses the progress dialog on every path. The task is started
            // without being awaited.
            Task.Run(async () =>
            {
               var fileActionParam = this.FileActionSettingContent.SettingContainer.GetUpdatedResult();
                var saveResult = await this.FileActionSettingContent.FileSaveSettingViewModel.SaveToOutputDir(fileActionParam);
                if (saveResult.Error != FileSystemError.None)
                {
                    // A failed local save closes the progress dialog and leaves result false, with
                    // no upload attempted.
                    this.mainThreadService.InvokeOnMainThreadSynchronously(() => this.progressDialogService.Dismiss());
                    return;
                }

                var shouldOpenSharePoint = this.FileActionSettingContent.ShouldOpenSharePoint;

                this.mainThreadService.InvokeOnMainThreadSynchronously(() =>
                {
                    this.progressDialogService.UpdateMessage(displayStringService.GetString("APP_UPLOADING"));
                    // Shows progress as the first of N files before the upload starts; for three
                    // files that is 33 and "1 / 3".
                    this.UpdateProgressDialog(1, saveResult.Value.Count());
                });
                await this.sharePointServiceProvider.UploadAsync(
                        sharePointUrl,
                        saveResult.Value,
                        shouldOverwrite: this.FileActionSettingContent.SettingContainer.FileActionSetting.ShouldOverwrite,
                        progressCallback: (currentNum, totalCount) =>
                        {
                            // The dialog is moved to the next file number only while files remain.
                            // For three files, a callback of (1, 3) shows "2 / 3" at 66, and (3,
                            // 3) causes no update.
                            if (currentNum != totalCount)
                            {
                                this.mainThreadService.InvokeOnMainThreadSynchronously(() => this.UpdateProgressDialog(currentNum + 1, totalCount));
                            }
                        },
                        fileNameRule: fileActionParam.FileSaveSetting.FileNameRule);
                // The outcome is taken from the provider's last error info rather than from the
                // awaited call.
                var resultCode = this.sharePointServiceProvider.GetLastErrorInfo().ElravoCoreErrorCode;
                if (resultCode == ElravoCoreErrorCode.SP_UPLOAD_DOCUMENT_SUCCEEDED)
                {
                    // Updates the total scan count kept for the file name rule, using the number
                    // of saved files.
                    this.FileActionSettingContent.FileSaveSettingViewModel.UpdateScanTotalCountForMacro(
                        fileActionParam.FileSaveSetting.FileNameRule,
                        saveResult.Value.Count);
                    if (shouldOpenSharePoint)
                    {
                        this.sharePointServiceProvider.OpenPage(sharePointUrl);
                    }
                    result = true;
                }
                else if (resultCode == ElravoCoreErrorCode.SP_CANCEL)
                {
                    // A cancelled upload returns false without showing an error dialog.
                    result = false;
                }
                else
                {
                    var errorMessageService = Mvx.Resolve<IErrorMessageService>();
                    // Any other code is mapped to a SharePoint upload error for the current device
                    // and shown on the main thread.
                    var errorInfo = errorMessageService.GetSharePointError(resultCode, isUpload: true, deviceInfo: ApplicationService.Instance.CurrentDevice);
                    ErrorDialogManager errorDialogManager = new ErrorDialogManager();
                    this.mainThreadService.InvokeOnMainThreadSynchronously(() => errorDialogManager.ShowError(errorInfo, null));
                    result = false;
                }
                this.mainThreadService.InvokeOnMainThreadSynchronously(() => this.progressDialogService.Dismiss());
            });
            // This object is passed as the listener, so cancel and finish selections on the dialog
            // come back to the methods below. The method then returns result, which only the
            // success branch sets to true.
            this.progressDialogService.Show(this,
                displayStringService.GetString("APP_UPLOADING"),
                displayStringService.GetString("APP_CANCEL_FUNCTION"),
                displayStringService.GetString("APP_PROCESSING_FUNCTION"),
                "");
            return result;
        }

        private void UpdateProgressDialog(int currentNum, int totalCount)
        {
            // The percentage comes from a double division truncated to an int: 2 of 4 gives 0.5
            // times 100, which is 50, with the sub message "2 / 4".
            this.progressDialogService.UpdateProgress(
                (int)(((double)(currentNum / (double)totalCount)) * 100));
            this.progressDialogService.UpdateSubMessage(string.Format("{0} / {1}", currentNum, totalCount));
        }

        public void CancelSelected()
        {
            // Forwards the progress dialog's cancel to the SharePoint provider so the running
            // upload can stop.
            this.sharePointServiceProvider.Cancel();
        }

        /// <summary>
        /// This and the two-in-one callbacks below are listener members that need no action in this
        /// dialog.
        /// </summary>
        public void FinishSelected()
        {
        }

        public void NextScanTwoinoneSelected()
        {
        }

        public void FinishTwoinoneSelected()
        {
        }
    }
}
