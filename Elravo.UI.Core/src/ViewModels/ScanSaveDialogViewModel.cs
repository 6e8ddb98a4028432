/*
 * Drives the save-to-PC dialog shown after a scan. The constructor takes the dialog service, the
 * scanned data and a settings container, applies a changed default file name to that container
 * when one is offered, and then builds the save-setting view models on top of it. All three
 * commands log a trace first. Save writes the files using parameters from the container, and only
 * on success stores the settings on the current device, updates macro counters and may open the
 * output folder. Save's enabled state follows file-name validation through an event subscribed in
 * the constructor and removed in the finalizer.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Log;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using static Elravo.Common.Log.LogOutput;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// スキャンアプリ：PCに保存の保存ダイアログ
    /// </summary>
    public class ScanSaveDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// The display services are resolved from the MvvmCross container in the constructor, while
        /// the dialog service is passed in, and its listener receives the finished or canceled
        /// outcome.
        /// </summary>
        IDisplayNameService displayNameService = null;
        IDisplayStringService displayStringService = null;
        IScanActionDialogService scanActionDialogService;

        /// <summary>
        /// The container is handed to both setting view models and is the source of the parameters
        /// Save reads at execute time.
        /// </summary>
        ScannedData scannedData;
        FileActionSettingContainer settingContainer;

        /// <summary>
        /// Viewに表示する「PCに保存」の保存設定
        /// </summary>
        public FileActionSettingViewModel.SaveActionSettingViewModel FileActionSettingContent { get; }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            // Looked up through the display name service for the scan-save dialog type on every
            // read.
            get { return displayNameService.Get(DialogType.ScanSave); }
        }

        /// <summary>
        /// Taken from the first item of the change-default result, and true means the alternate
        /// base file name was applied to the container.
        /// </summary>
        bool shouldChangeDefaultFileName;

        /// <summary>
        /// OKボタンを押した時のコマンド
        /// </summary>
        ElravoMvxCommand saveCommand = null;
        public ElravoMvxCommand SaveCommand
        {
            get
            {
                // Created on first access and then cached, so the file-name handler raises
                // CanExecuteChanged on the same instance the view binds to.
                return this.saveCommand ?? (this.saveCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace, null, null, "", "", "", 0, 0);

                        var message = displayStringService.GetString("SCN_SAVE_TO_PC_SAVING_MESSAGE");

                        var param = this.settingContainer.GetUpdatedResult();

                        var folderResult = FileActionSettingContent.FileSaveSettingViewModel.SaveFileAction(param, message);

                        // Storing the device settings, counting for macros, opening the folder and
                        // usage logging all happen only when the save reports no file system
                        // error.
                        if (folderResult.Error == FileSystemError.None)
                        {
                            // The setting is stored on the current device before that same device
                            // is passed to the context update, so the update carries the new
                            // setting.
                            ApplicationService.Instance.DeviceManager.CurrentDevice.UpdateScanActionSetting(this.settingContainer.FileActionSetting);
                            await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(ApplicationService.Instance.DeviceManager.CurrentDevice);

                            // The number of entries in the save result is added to the name rule's
                            // running count, so a result holding 3 entries passes 3.
                            this.FileActionSettingContent.FileSaveSettingViewModel.UpdateScanTotalCountForMacro(param.FileSaveSetting.FileNameRule, folderResult.Value.Count);

                            if (this.settingContainer.FileActionSetting.ShouldOpenDirectory)
                            {
                                Mvx.Resolve<IOpenDirectoryService>().Open(this.settingContainer.FileSaveSetting.OutputDirectory);
                            }

                            await LogWriteAsync(JalveVikUtil.CreateScanToPCDictionary(param));
                        }

                        // Runs whether or not the save succeeded, so a failed save is still
                        // reported to the listener as finished rather than canceled.
                        this.scanActionDialogService.GetListener().ActionFinished(this.scanActionDialogService);
                    },
                    () =>
                    {
                        return
                            this.FileActionSettingContent.FileSaveSettingViewModel.FileNameError == FileNameError.None; // saveCommandが実行できない条件：ファイル名が不正
                    }
                    )
                );
            }
        }

        /// <summary>
        /// キャンセルボタンを押した時のコマンド
        /// </summary>
        ElravoMvxCommand cancelCommand = null;
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace, null, null, "", "", "", 0, 0);
                        // Cancel has no precondition, and its can-execute check returns true.
                        scanActionDialogService.GetListener().ActionCanceled(scanActionDialogService);
                    },
                    () =>
                    {
                        return true;
                    }
                    )
                );
            }
        }

        /// <summary>
        /// 「リセット」ボタンを押した時のコマンド
        /// </summary>
        ElravoMvxCommand setToDefaultCommand = null;
        public ElravoMvxCommand SetToDefaultCommand
        {
            get
            {
                return setToDefaultCommand ?? (setToDefaultCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "TraceCommand", LogOutput.TypeMethodTrace, null, null, "", "", "", 0, 0);
                        // The container is reset to local-save, normal-scan defaults and the name
                        // rule is reset, and then all properties are raised last so the view
                        // re-reads the values after both resets.
                        this.settingContainer.ResetToDefault(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL, ScanMode.Normal);
                        this.FileActionSettingContent.FileSaveSettingViewModel.NameRule.ResetToDefault();
                        this.FileActionSettingContent.FileSaveSettingViewModel.RaiseAllPropertiesChanged();
                    })
                );

            }
        }

        public ScanSaveDialogViewModel(IScanActionDialogService scanActionDialogService, ScannedData scannedData, FileActionSettingContainer settingContainer)
        {
            this.scanActionDialogService = scanActionDialogService;
            this.settingContainer = settingContainer;
            this.scannedData = scannedData;
            displayNameService = Mvx.Resolve<IDisplayNameService>();
            displayStringService = Mvx.Resolve<IDisplayStringService>();

            // The change-default service is optional, and when it is not registered the container
            // keeps its current base file names.
            if (Mvx.CanResolve<IChangeDefaultService>())
            {
                var result = Mvx.Resolve<IChangeDefaultService>()
                             .GetChangedDefaultStandardFileNameForNormalScan(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL);

                shouldChangeDefaultFileName
                    = result.Item1;

                if (shouldChangeDefaultFileName)
                {
                    // The second item is the new base name, which is applied first to every file
                    // type in the container and then to the current base name, taking advanced
                    // mode into account.
                    this.settingContainer?.UpdateFileSaveSettingBaseFileNameToAllFileType(result.Item2, settingContainer.FileActionSetting.IsAdvancedMode);
                    // 現在の設定画面のviewmodelを更新して「新しい＜機能名＞の設定」で表示する定型ファイル名の初期値を決定
                    this.settingContainer?.UpdateFileSaveSettingBaseName(result.Item2, settingContainer.FileActionSetting.IsAdvancedMode);
                }
            }

            // Built after any default-name change, so the container it receives already holds the
            // new name.
            var pcSaveSetting = new FileSaveSettingViewModel(scannedData,
                                                             settingContainer,
                                                             ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability,
                                                             scanMode: ScanMode.Normal
                                                             );

            this.FileActionSettingContent
                = new FileActionSettingViewModel.SaveActionSettingViewModel(
                    settingContainer,
                    pcSaveSetting
                    );

            // Re-evaluates Save's can-execute check whenever the file-name error changes.
            this.FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged += FileSaveSettingViewModel_FileNameErrorChanged;
        }

        /// <summary>
        /// Detaches the handler on finalization, and the null check covers an object whose content
        /// was never assigned.
        /// </summary>
        ~ScanSaveDialogViewModel()
        {
            if (this.FileActionSettingContent == null) return;
            this.FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged -= FileSaveSettingViewModel_FileNameErrorChanged;
        }

        private void FileSaveSettingViewModel_FileNameErrorChanged()
        {
            this.SaveCommand.RaiseCanExecuteChanged();
        }
    }
}
