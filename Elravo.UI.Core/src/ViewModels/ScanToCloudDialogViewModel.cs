/*
 * Runs the dialog that saves scanned data as files and uploads them to a linked cloud storage
 * service. The constructor builds the file-save settings child view models and subscribes to their
 * changes so that SaveCommand's enabled state follows them. On save, UploadFile starts a
 * background task that writes the files into a fresh temporary folder under the configured output
 * directory. UploadFileToCloud then sends those files through a WebStorageServiceProvider, driving
 * the shared progress dialog. The cancellationSource field is shared with CancelSelected, and
 * cancellation is checked between the save and upload steps and inside each upload callback. Every
 * path that has created the temporary folder deletes it when it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Cloud;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.ValueObjects;
using System.Threading;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Base;

namespace Elravo.UI.Core.ViewModels
{
    public class ScanToCloudDialogViewModel : MvxViewModel, IProgressDialogListener
    {
        /// <summary>
        /// Uses the display name of the SaveToCloud scan action as the dialog title.
        /// </summary>
        public string Title => displayNameService.Get(ScanAction.SaveToCloud);

        /// <summary>
        /// Notifies the dialog's listener when the action finishes or is canceled.
        /// </summary>
        readonly IScanActionDialogService scanActionDialogService;
        public FileActionSettingViewModel.SaveCloudActionSettingViewModel FileActionSettingContent { get; }
        private IScanFileTypeService scanFileTypeService = Mvx.Resolve<IScanFileTypeService>();
        private IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();
        private IFileIO fileIO = RDI.Resolve<IFileIO>();
        private ScannedData scannedData;
        private ICircleIndicatorDialogService indicatorDialogService = Mvx.Resolve<ICircleIndicatorDialogService>();
        private IMainThreadService mainThreadService = Mvx.Resolve<IMainThreadService>();
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
        private IProgressDialogService progressDialogService = Mvx.Resolve<IProgressDialogService>();
        /// <summary>
        /// Set once in the constructor from IChangeDefaultService, and only when that service can
        /// be resolved.
        /// </summary>
        private bool shouldChangeDefaultFileName = false;
        private FileActionSettingContainer settingContainer;
        /// <summary>
        /// Replaced with a new source at the start of each upload so that CancelSelected cancels
        /// only the most recent one.
        /// </summary>
        private CancellationTokenSource cancellationSource;

        public ScanToCloudDialogViewModel(IScanActionDialogService dialogService, ScannedData scannedData, FileActionSettingContainer settingContainer)
        {
            scanActionDialogService = dialogService;
            this.scannedData = scannedData;
            // When the service reports a changed default name, that name is written into the
            // container for every file type and as the base name before the child view models read
            // the settings.
            if (Mvx.CanResolve<IChangeDefaultService>())
            {
                (bool shouldChange, string name) = Mvx.Resolve<IChangeDefaultService>().GetChangedDefaultStandardFileNameForNormalScan(FileActionSetting.Types.FileActionType.SaveOnlyAsFile);
                shouldChangeDefaultFileName = shouldChange;
                if (shouldChangeDefaultFileName)
                {
                    settingContainer?.UpdateFileSaveSettingBaseFileNameToAllFileType(name, settingContainer.FileActionSetting.IsAdvancedMode);
                    settingContainer?.UpdateFileSaveSettingBaseName(name, settingContainer.FileActionSetting.IsAdvancedMode);
                }
            }

            // The child view models are built from the container passed in, before it is stored in
            // the settingContainer field.
            var fileSetting = new FileSaveSettingViewModel(scannedData, settingContainer, ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability, true, ScanMode.Normal);
            FileActionSettingContent = new FileActionSettingViewModel.SaveCloudActionSettingViewModel(settingContainer, fileSetting);
            FileActionSettingContent.CanOkChanged += FileActionSettingContent_CanOkChanged;
            FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged += FileSaveSettingViewModel_FileNameErrorChanged;
            // Called once by hand so SaveCommand evaluates its enabled state from the initial
            // settings.
            FileActionSettingContent_CanOkChanged();
            this.settingContainer = settingContainer;
        }

        ~ScanToCloudDialogViewModel()
        {
            // Removes the handlers added in the constructor, unless the constructor never got as
            // far as assigning FileActionSettingContent.
            if (FileActionSettingContent == null) return;
            FileActionSettingContent.CanOkChanged -= FileActionSettingContent_CanOkChanged;
            FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged -= FileSaveSettingViewModel_FileNameErrorChanged;
        }

        private void FileActionSettingContent_CanOkChanged()
        {
            SaveCommand.RaiseCanExecuteChanged();
        }

        private void FileSaveSettingViewModel_FileNameErrorChanged()
        {
            SaveCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Keeps only the scan file types the device reports that are also among the image
        /// converter's supported output types.
        /// </summary>
        private IEnumerable<ValueObjects.FileType> GetDisplayFileTypes(FileActionSettingContainer settingContainer)
        {
            return scanFileTypeService.GetScanFileTypeList(ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability)
                .Where(e => settingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e)));
        }

        /// <summary>
        /// アップロードする
        /// </summary>
        private bool UploadFile()
        {
            // The background task is started without being awaited; result changes only when the
            // upload's result callback runs, and the progress dialog is shown right after the task
            // is started.
            bool result = false;
            var cancellationSourceLocal = new CancellationTokenSource();
            cancellationSource = cancellationSourceLocal;
            Task.Run(async () => {
                string tempDirPath = await CreateTempDirectory().ConfigureAwait(false);
                // An async lambda stored as an Action, so callers start the deletion without
                // waiting for it; any exception is logged instead of being thrown to the caller.
                Action tempDirDeleteAction = async () => {
                    try
                    {
                        if (await fileIO.DirectoryExists(tempDirPath).ConfigureAwait(false))
                        {
                            await fileIO.DeleteDirectory(tempDirPath, true).ConfigureAwait(false);
                        }
                    }
                    catch(Exception e)
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "Exception in tempDirDeleteAction", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e)).ConfigureAwait(false);
                    }
                };
                // If the folder cannot be created, an error is shown and both dialogs are closed
                // on the main thread; nothing is saved or uploaded.
                if (tempDirPath == null)
                {
                    CloudErrorDialogService.ShowErrorMessage(ElravoCoreErrorCode.SCANNER_FAILED_TO_CREATE_FOLDER);
                    InvokeOnMainThread(() => { this.indicatorDialogService.Dismiss(); this.progressDialogService.Dismiss(); });
                    return;
                }

                FileActionParam fileActionParam = CreateFileActionParam(tempDirPath);
                var saveResult = await FileActionSettingContent.FileSaveSettingViewModel.SaveToOutputDir(fileActionParam);
                // A save failure removes the temporary folder and closes the dialogs without
                // showing a message here.
                if (saveResult.Error != FileSystemError.None)
                {
                    tempDirDeleteAction();
                    InvokeOnMainThread(() => { this.indicatorDialogService.Dismiss(); this.progressDialogService.Dismiss(); });
                    return;
                }

                // If the user canceled while the files were being saved, the folder is removed and
                // the upload never starts; CancelSelected has already closed the progress dialog.
                if (cancellationSourceLocal.IsCancellationRequested)
                {
                    tempDirDeleteAction();
                    return;
                }

                // On success the macro scan count is advanced by the number of saved files, and
                // the listener is told the action finished.
                UploadFileToCloud(saveResult.Value, tempDirDeleteAction, (uploadResult) => {
                    result = uploadResult;
                    if (result)
                    {
                        FileActionSettingContent.FileSaveSettingViewModel.UpdateScanTotalCountForMacro(fileActionParam.FileSaveSetting.FileNameRule, saveResult.Value.Count);
                        mainThreadService.InvokeOnMainThreadSynchronously(() => scanActionDialogService.GetListener().ActionFinished(scanActionDialogService));
                    }
                }, cancellationSourceLocal);

                mainThreadService.InvokeOnMainThreadSynchronously(() =>
                {
                    progressDialogService.UpdateMessage(displayStringService.GetString("APP_UPLOADING"));
                    // Sets the initial progress, for example "1 / 3" and 33 percent for three
                    // saved files.
                    UpdateProgressDialog(1, saveResult.Value.Count());
                });
            });

            progressDialogService.Show(
                    this,
                    title: displayStringService.GetString("APP_UPLOADING"),
                    cancelButtonTitle: displayStringService.GetString("APP_CANCEL_FUNCTION"),
                    message: displayStringService.GetString("APP_PROCESSING_FUNCTION"),
                    subMessage: ""
                    );
            return result;
        }

        /// <summary>
        /// ファイル保存用一時ディレクトリを作成する
        /// </summary>
        private async Task<string> CreateTempDirectory()
        {
            // GetRandomFileName gives a new folder name under the configured output directory, so
            // files from separate uploads land in separate folders.
            string tempDirPath = System.IO.Path.Combine(settingContainer.FileSaveSetting.OutputDirectory, System.IO.Path.GetRandomFileName());
            // Returns null when CreateDirectory reports failure; UploadFile checks for that null.
            return await fileIO.CreateDirectory(tempDirPath).ConfigureAwait(false) ? tempDirPath : null;
        }

        private FileActionParam CreateFileActionParam(string outputDirPath)
        {
            // Takes the current settings and rebuilds them with only the output directory swapped
            // for the temporary folder, so the files are written where the upload code expects
            // them.
            FileActionParam param = settingContainer.GetUpdatedResult();

            var updatedFileSaveSetting = param.FileSaveSetting.ToBuilder()
                .SetOutputDirectory(outputDirPath)
                .Build();

            return param.ToBuilder()
                .SetFileSaveSetting(updatedFileSaveSetting)
                .Build();
        }

        private void UpdateProgressDialog(int currentNum, int totalCount)
        {
            // The percentage is truncated by the int cast: 2 of 3 gives 66, not 67.
            progressDialogService.UpdateProgress((int)(((double)currentNum / (double)totalCount) * 100));
            progressDialogService.UpdateSubMessage($"{currentNum} / {totalCount}");
        }

        private void UploadFileToCloud(List<string> filePathList, Action finalizeAction, Action<bool> resultCallback, CancellationTokenSource cancelSource)
        {
            // Credentials come from the stored info of the selected service, and info is kept so
            // that renewed tokens can be written back into it.
            CloudServiceInfo info = FileActionSettingContent.GetCloudServiceInfo(FileActionSettingContent.SelectedService.ServiceType);
            bool createDir = FileActionSettingContent.ShouldOpenCloudService;
            WebStorageServiceProvider provider = new WebStorageServiceProvider(info.Type, info.RefreshToken, info.AccessToken, null);
            // アクセストークン更新スタート
            EventHandler<string> accessTokenRenewed = async (obj, accessToken) => {
                // アクセストークンの更新を検知して、保存しているクラウド連携サービス情報を更新する
                info.AccessToken = accessToken;
                // The renewed access token is saved to the stored service infos, so the new token
                // is kept for the next provider that is built from them.
                await FileActionSettingContent.StoreCloudServiceInfos().ConfigureAwait(false);
            };
            provider.AccessTokenRenewed += accessTokenRenewed;
            // アクセストークン更新終了

            Action finalizeAllAction = () => {
                // Unsubscribes from token renewal and disposes the provider before deleting the
                // temporary folder.
                provider.AccessTokenRenewed -= accessTokenRenewed;
                provider.Dispose();
                finalizeAction();
            };

            // The progress callback reports files already done, so the dialog shows the next file:
            // after 1 of 3 it shows "2 / 3", and it is left unchanged when currentNum equals
            // totalCount.
            provider.UploadAsync(filePathList, CloudOutputDirService.OutputDir, (currentNum, totalCount) => {
                if (cancelSource.IsCancellationRequested)
                {
                    return;
                }
                mainThreadService.InvokeOnMainThreadSynchronously(() =>
                {
                    if (currentNum != totalCount)
                    {
                        UpdateProgressDialog(currentNum + 1, totalCount);
                    }
                });
            }, (uploadResult) => {
                // After a cancel, no result is reported and the dialog is not touched, but the
                // provider and the temporary folder are still cleaned up.
                if (cancelSource.IsCancellationRequested)
                {
                    finalizeAllAction();
                    return;
                }
                resultCallback(uploadResult);
                // プログレスダイアログを閉じる
                mainThreadService.InvokeOnMainThreadSynchronously(() =>
                {
                    // The progress dialog is closed whether the upload succeeded or failed.
                    progressDialogService.Dismiss();

                    // アップロードに失敗した場合はエラーメッセージを表示する
                    if (!uploadResult)
                    {
                        // Stays null for every error except storage overflow, so the error dialog
                        // then runs nothing extra when it is closed.
                        Action onDismiss = null;
                        // ストレージ容量オーバーエラーのみ、ダイアログを閉じるときにクラウド連携の設定を解除している
                        if (provider.LastErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.SCANNER_FAILED_TO_LINK_CLOUD_STORAGE_OVERFLOW)
                        {
                            // Clears the service's saved credentials, persists that, and reloads
                            // the service list on the main thread so the view shows the service as
                            // unlinked.
                            onDismiss = async () => {
                                info.ClearAll();
                                await FileActionSettingContent.StoreCloudServiceInfos();
                                mainThreadService.InvokeOnMainThreadSynchronously(() => FileActionSettingContent.LoadCloudServiceInfos());
                            };
                        }
                        CloudErrorDialogService.ShowErrorMessage(provider.LastErrorInfo.ElravoCoreErrorCode, onDismiss);
                    }
                });
                // アクセストークン更新の購読を終了して後始末
                finalizeAllAction();
            }, cancelSource.Token, FileActionSettingContent.SettingContainer.FileSaveSetting.FileNameRule, createDir, FileActionSettingContent.FileSaveSettingViewModel.ShouldOverwrite);
        }

        #region private - commands

        /// <summary>
        /// Created lazily on first access; enabled only while the file name has no error and the
        /// child view model reports CanOk.
        /// </summary>
        public ElravoMvxCommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new ElravoMvxCommand(async () => {
                    // With no cloud service selected, the command does nothing.
                    if (FileActionSettingContent.SelectedService != null)
                    {
                        // Starts the upload, then saves the current action settings to the device
                        // context while the upload runs in the background.
                        bool uploadResult = UploadFile();
                        ApplicationService.Instance.DeviceManager.CurrentDevice.UpdateScanActionSetting(settingContainer.FileActionSetting);
                        await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(ApplicationService.Instance.DeviceManager.CurrentDevice);
                        if (uploadResult)
                        {
                            scanActionDialogService.GetListener().ActionFinished(scanActionDialogService);
                        }
                    }
                }, () => FileActionSettingContent.FileSaveSettingViewModel.FileNameError == FileNameError.None && FileActionSettingContent.CanOk));
            }
        }
        private ElravoMvxCommand saveCommand;

        public ElravoMvxCommand CancelCommand
        {
            get
            {
                // Reports a cancel to the listener without touching any running upload.
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(() => {
                    scanActionDialogService.GetListener().ActionCanceled(scanActionDialogService);
                }));
            }
        }
        private ElravoMvxCommand cancelCommand;

        public ElravoMvxCommand SetToDefaultCommand
        {
            get
            {
                return setToDefaultCommand ?? (setToDefaultCommand = new ElravoMvxCommand(async () => {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TRACE, "TraceCommand", LogOutput.TypeMethodTrace);
                    // Resets the container to the default save-only-as-file settings for normal
                    // scan mode, then resets the naming rule and refreshes all bound properties.
                    settingContainer.ResetToDefault(FileActionSetting.Types.FileActionType.SaveOnlyAsFile, ScanMode.Normal);
                    FileActionSettingContent.FileSaveSettingViewModel.NameRule.ResetToDefault();
                    FileActionSettingContent.FileSaveSettingViewModel.RaiseAllPropertiesChanged();

                    // CanOk is recomputed after the reset so that SaveCommand's enabled state
                    // matches the new values.
                    FileActionSettingContent.UpdateCanOk();
                    FileActionSettingContent.RaiseAllPropertiesChanged();
                }));
            }
        }
        private ElravoMvxCommand setToDefaultCommand;

        public ElravoMvxCommand ViewClosingCommand
        {
            get
            {
                return viewClosingCommand ?? (viewClosingCommand = new ElravoMvxCommand(async () => {
                    // Persists cloud service infos when the view closes, including any tokens
                    // renewed during uploads.
                    await FileActionSettingContent.StoreCloudServiceInfos();
                }));
            }
        }
        ElravoMvxCommand viewClosingCommand;
        #endregion

        #region public - dialog command

        /// <summary>
        /// Called from the progress dialog's cancel button; the upload callbacks check the canceled
        /// token and stop updating the dialog.
        /// </summary>
        public void CancelSelected()
        {
            this.cancellationSource?.Cancel();
            this.progressDialogService.Dismiss();
        }
        #endregion

        /// <summary>
        /// Empty because this dialog has no finish action.
        /// </summary>
        public void FinishSelected()
        {
        }

        /// <summary>
        /// Empty because this dialog has no next-scan action.
        /// </summary>
        public void NextScanTwoinoneSelected()
        {
        }

        /// <summary>
        /// Empty because this dialog has no finish action.
        /// </summary>
        public void FinishTwoinoneSelected()
        {
        }

    }
}
