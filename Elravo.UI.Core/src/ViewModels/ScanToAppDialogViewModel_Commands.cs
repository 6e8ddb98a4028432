/*
 * Holds the dialog's commands and the launch flow behind them. OpenCommand copies the app list to
 * the application-wide list and finishes the settings. It then either launches the chosen external
 * application or hands each saved file to the system default application. Both launch paths first
 * save the scanned data through the file-save settings view model and stop at the first failed
 * launch. They persist the scan action setting and write a usage log only when at least one launch
 * succeeded. All errors go through one lazily created error dialog manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Util;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.DisplayObjects;
using MvvmCross.Core.ViewModels;
using Elravo.Common.DI;

namespace Elravo.UI.Core.ViewModels
{
    public partial class ScanToAppDialogViewModel
    {
        /// <summary>
        /// Each command field is created on the first read of its property and then reused.
        /// </summary>
        private ElravoMvxCommand openCommand;

        private ElravoMvxCommand cancelCommand;

        private ElravoMvxCommand setToDefaultCommand;

        /// <summary>
        /// These services are resolved when the instance is created, before the constructor body
        /// runs.
        /// </summary>
        private IErrorMessageService errorMessageService = Mvx.Resolve<IErrorMessageService>();

        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        private IDataStoreService dataStoreService = Mvx.Resolve<IDataStoreService>();

        private IFileService fileService = Mvx.Resolve<IFileService>();

        private IExternalFileOpenService externalFileOpenService = Mvx.Resolve<IExternalFileOpenService>();

        private IExternalApplicationService externalApplicationService = RDI.Resolve<IExternalApplicationService>();

        private IOptionSettingDialogService optionSettingDialogService = RDI.Resolve<IOptionSettingDialogService>();

        private ElravoMvxCommand viewClosingCommand;

        /// <summary>
        /// Closing the view runs an empty handler.
        /// </summary>
        public ElravoMvxCommand ViewClosingCommand => this.viewClosingCommand ?? (this.viewClosingCommand = new ElravoMvxCommand(() => 
        {
        }));

        public ElravoMvxCommand OpenCommand
        {
            get
            {
                ElravoMvxCommand result;
                if ((result = this.openCommand) == null)
                {
                    // The can-execute predicate allows opening in OS-default mode, and otherwise
                    // only when an application is selected; FileActionSettingContent_CanOkChanged
                    // re-raises it.
                    result = (this.openCommand = new ElravoMvxCommand(async delegate
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null, "", "", "", 0, 0, "C:\\workspace\\r-a_w_Elravo17.1_develop\\UI\\Elravo.UI.Core\\ViewModels\\ScanToAppDialogViewModel.cs", "OpenCommand", 67);
                        ApplicationService.Instance.ScanToAppInfoList = this.FileActionSettingContent.ScanToAppInfoList;// synchronize with main screen.
                        this.FileActionSettingContent.FinishSetting();
                        // IsUseOSDefaultSetting picks the launch path, and only one of the two
                        // paths runs.
                        if (!this.FileActionSettingContent.IsUseOSDefaultSetting)
                        {
                            await this.OpenApplication();
                            return;
                        }
                        await this.OpenWithSystemDefaultApp();
                    }, () => this.FileActionSettingContent.IsUseOSDefaultSetting || (!this.FileActionSettingContent.IsUseOSDefaultSetting && this.FileActionSettingContent.UserSelectedOpenApp != null)));
                }
                return result;
            }
        }

        public ElravoMvxCommand CancelCommand
        {
            get
            {
                ElravoMvxCommand result;
                if ((result = this.cancelCommand) == null)
                {
                    result = (this.cancelCommand = new ElravoMvxCommand(async delegate
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null, "", "", "", 0, 0, "C:\\workspace\\r-a_w_Elravo17.1_develop\\UI\\Elravo.UI.Core\\ViewModels\\ScanToAppDialogViewModel.cs", "CancelCommand", 99);
                        // Dismisses the dialog without saving or launching anything.
                        this.scanActionDialogService.Dismiss();
                    }));
                }
                return result;
            }
        }

        public ElravoMvxCommand SetToDefaultCommand
        {
            get
            {
                ElravoMvxCommand result;
                if ((result = this.setToDefaultCommand) == null)
                {
                    result = (this.setToDefaultCommand = new ElravoMvxCommand(async delegate
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null, "", "", "", 0, 0, "C:\\workspace\\r-a_w_Elravo17.1_develop\\UI\\Elravo.UI.Core\\ViewModels\\ScanToAppDialogViewModel.cs", "SetToDefaultCommand", 116);
                        // The container is reset first so that the content's SetToDefault and the
                        // property refresh read the restored values.
                        this.settingContainer.ResetToDefault(Common.Descriptor.Application.FileActionSetting.Types.FileActionType.OPEN_APPLICATION, ScanMode.Normal);
                        this.FileActionSettingContent.SetToDefault(ScanMode.Normal);
                        // Raising every property makes the bound save-setting fields redraw from
                        // the reset container.
                        this.FileActionSettingContent.FileSaveSettingViewModel.RaiseAllPropertiesChanged();
                    }));
                }
                return result;
            }
        }

        private async Task OpenApplication()
        {
            // When the selected path does not exist, the error is shown and the entry is removed
            // from the app list. Nothing is saved and NotifyActionFinished is not called, so the
            // dialog stays open for another choice.
            if (!this.SelectedAppExists)
            {
                this.ShowAppNotExistsError();
                this.FileActionSettingContent.AppCollection.Remove(this.FileActionSettingContent.UserSelectedOpenApp);
                if (!this.FileActionSettingContent.IsUseOSDefaultSetting)
                {
                    // Clearing the selection makes the OpenCommand predicate false while
                    // OS-default mode is off.
                    this.FileActionSettingContent.UserSelectedOpenApp = null;
                }
            }
            else
            {
                Common.Descriptor.Application.FileActionParam param = this.settingContainer.GetUpdatedResult();
                // Files are saved first; result.Value lists their paths, and the launch steps
                // below pass those paths to the application.
                FileSystemResult<List<string>> result = this.StoreScannedDataToTempDirectory(param);
                if (result.Error == FileSystemError.Success)
                {
                    string appPath = this.FileActionSettingContent.UserSelectedOpenApp?.ExternalAppInfo.ExternalAppSetting.ApplicationPath;
                    bool anyLaunched = false;
                    Common.Descriptor.Application.ExternalAppSetting externalAppSetting = this.FileActionSettingContent.UserSelectedOpenApp?.ExternalAppInfo.ExternalAppSetting;
                    // When the multi-file placeholder is present, all saved files go to a single
                    // launch; otherwise the application is run once per file.
                    if (externalAppSetting.CommandLine.IndexOf(Functions.WF.Job.Output.OpenByApplicationExecutor.PREDEFINED_ID_MULTIFILE) >= 0)
                    {
                        // Each path is quoted and the paths are joined by spaces, so for a.pdf and
                        // b.pdf the placeholder becomes "a.pdf" "b.pdf" and a path containing
                        // spaces stays one argument.
                        string commandLine = externalAppSetting.CommandLine.Replace(Functions.WF.Job.Output.OpenByApplicationExecutor.PREDEFINED_ID_MULTIFILE, string.Join(" ", from e in result.Value
                                                                                                                                                                         select "\"" + e + "\""));
                        if (this.externalApplicationService.Execute(externalAppSetting.ApplicationPath, commandLine))
                        {
                            anyLaunched = true;
                        }
                        else
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ErrorLogMessage, "Failed to launch application.", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(appPath, commandLine), "", "", "", 0, 0, "C:\\workspace\\r-a_w_Elravo17.1_develop\\UI\\Elravo.UI.Core\\ViewModels\\ScanToAppDialogViewModel.cs", "OpenApplication", 235);
                            this.ShowFailedToLaunchAppError();
                        }
                    }
                    else
                    {
                        foreach (string item in result.Value)
                        {
                            string fileCommandLine = string.Empty;
                            // A single-file placeholder is replaced by the quoted path of the
                            // current file.
                            if (externalAppSetting.CommandLine.IndexOf(Functions.WF.Job.Output.OpenByApplicationExecutor.PREDEFINED_ID_FILE) >= 0)
                            {
                                fileCommandLine = externalAppSetting.CommandLine.Replace(Functions.WF.Job.Output.OpenByApplicationExecutor.PREDEFINED_ID_FILE, "\"" + item + "\"");
                            }
                            else
                            {
                                int commandLineFormatFailed = 0;
                                try
                                {
                                    // Without a placeholder, the command line is used as a format
                                    // string with the path as argument 0, unquoted. For example,
                                    // "{0} /p" gives the path followed by /p, while braces that do
                                    // not parse as a valid format item make Format throw.
                                    fileCommandLine = string.Format(externalAppSetting.CommandLine, item);
                                }
                                catch
                                {
                                    commandLineFormatFailed = 1;
                                }
                                if (commandLineFormatFailed == 1)
                                {
                                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ErrorLogMessage, "Failed to create commandline.", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(appPath, fileCommandLine), "", "", "", 0, 0, "C:\\workspace\\r-a_w_Elravo17.1_develop\\UI\\Elravo.UI.Core\\ViewModels\\ScanToAppDialogViewModel.cs", "OpenApplication", 258);
                                    this.ShowFailedToLaunchAppError();
                                    // A bad format stops the loop before this file is launched;
                                    // files launched earlier still count toward anyLaunched.
                                    break;
                                }
                            }
                            if (this.externalApplicationService.Execute(externalAppSetting.ApplicationPath, fileCommandLine))
                            {
                                anyLaunched = true;
                                // A successful launch moves on to the next file; the first failure
                                // logs, shows an error and leaves the loop, so later files are not
                                // opened.
                                continue;
                            }
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ErrorLogMessage, "Failed to launch application.", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(appPath, fileCommandLine), "", "", "", 0, 0, "C:\\workspace\\r-a_w_Elravo17.1_develop\\UI\\Elravo.UI.Core\\ViewModels\\ScanToAppDialogViewModel.cs", "OpenApplication", 270);
                            this.ShowFailedToLaunchAppError();
                            break;
                        }
                    }
                    // The device setting is saved and the usage log written only after a
                    // successful launch, even if a later file then failed.
                    if (anyLaunched)
                    {
                        ApplicationService.Instance.DeviceManager.CurrentDevice.UpdateScanActionSetting(this.settingContainer.FileActionSetting);
                        await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(ApplicationService.Instance.DeviceManager.CurrentDevice);
                        await LogOutput.LogWriteAsync(JalveVikUtil.CreateScanToAppDictionary(param, this.FileActionSettingContent.UserSelectedOpenApp?.ExternalAppInfo.ApplicationName));
                    }
                }
                else
                {
                    // A failed save maps the FileSystemError to its message, and no launch is
                    // attempted.
                    this.ShowSaveFileError(result.Error);
                }
                // Reached after every save attempt, whether the save succeeded or failed.
                this.NotifyActionFinished();
            }
        }

        private async Task OpenWithSystemDefaultApp()
        {
            Common.Descriptor.Application.FileActionParam param = this.settingContainer.GetUpdatedResult();
            FileSystemResult<List<string>> result = this.StoreScannedDataToTempDirectory(param);
            if (result.Error == FileSystemError.Success)
            {
                bool anyLaunched = false;
                foreach (string item in result.Value)
                {
                    // Each file is opened by the application the system associates with it, with
                    // one launch per file.
                    if (this.externalApplicationService.ExecuteBySystemDefaultApp(item))
                    {
                        anyLaunched = true;
                        continue;
                    }
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ErrorLogMessage, "Failed to launch application by system default app.", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(item), "", "", "", 0, 0, "C:\\workspace\\r-a_w_Elravo17.1_develop\\UI\\Elravo.UI.Core\\ViewModels\\ScanToAppDialogViewModel.cs", "OpenWithSystemDefaultApp", 314);
                    this.ShowFailedToLaunchAppError();
                    break;
                }
                if (anyLaunched)
                {
                    ApplicationService.Instance.DeviceManager.CurrentDevice.UpdateScanActionSetting(this.settingContainer.FileActionSetting);
                    await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(ApplicationService.Instance.DeviceManager.CurrentDevice);
                    // The usage log records the fixed text "system default app" in place of an
                    // application name.
                    await LogOutput.LogWriteAsync(JalveVikUtil.CreateScanToAppDictionary(param, "system default app"));
                }
            }
            else
            {
                this.ShowSaveFileError(result.Error);
            }
            // Unlike OpenApplication, this path has no existence check and always notifies the
            // listener.
            this.NotifyActionFinished();
        }

        private FileSystemResult<List<string>> StoreScannedDataToTempDirectory(Common.Descriptor.Application.FileActionParam param)
        {
            string message = this.displayStringService.GetString("SCN_IMAGE_PROCESSING_MESSAGE");
            // The processing message text is passed to SaveFileAction together with the updated
            // parameters.
            return this.FileActionSettingContent.FileSaveSettingViewModel.SaveFileAction(param, message);
        }

        private void NotifyActionFinished()
        {
            // The listener receives the dialog service itself as the sender.
            this.scanActionDialogService.GetListener().ActionFinished(this.scanActionDialogService);
        }

        private void ShowAppNotExistsError()
        {
            // The manager is created on the first error and reused for later ones.
            this.errorDialogManager = (this.errorDialogManager ?? new ErrorDialogManager());
            this.errorDialogManager.ShowError(this.errorMessageService.GetAppNotExistsError(), null);
        }

        private void ShowSaveFileError(FileSystemError error)
        {
            this.errorDialogManager = (this.errorDialogManager ?? new ErrorDialogManager());
            this.errorDialogManager.ShowError(this.errorMessageService.GetSaveFileToLocalErrorInfo(error), null);
        }

        private void ShowFailedToLaunchAppError()
        {
            this.errorDialogManager = (this.errorDialogManager ?? new ErrorDialogManager());
            string title = this.displayStringService.GetString("SCN_LAUNCH_OTHER_APP_TITLE");
            string message = this.displayStringService.GetString("SCN_LAUNCH_OTHER_APP_MESSAGE");
            // Launch failures use a fixed title and message rather than text specific to the
            // error.
            this.errorDialogManager.ShowError(title, message, null);
        }

        private void FileActionSettingContent_CanOkChanged()
        {
            // Re-evaluates OpenCommand's can-execute predicate so that bound buttons update when
            // the content's OK state changes.
            this.OpenCommand.RaiseCanExecuteChanged();
        }
    }
}
