/*
 * Backs the dialog that sends scanned data by email. The constructor can apply a changed default
 * base file name to the shared setting container, then builds the file-save and email setting view
 * models on that container. File-name error events re-check whether the email command may run.
 * Running it saves the files, starts the selected mailer on a background task while a busy
 * indicator shows, and then either shows an error or saves the settings to the current device and
 * logs the send. The dialog listener is notified once the attempt ends.
 */
using Elravo.Common.Error;
using Elravo.Common.Log;
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using Elravo.Common.Descriptor.Application;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Elravo.UI.Core.ViewModels
{
    public class ScanToEmailDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// Resolved when the object is created; used only to build the dialog title from the email
        /// scan action.
        /// </summary>
        private IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();
        
        public string Title
        {
            get
            {
                return displayNameService.Get(ScanAction.SendEmail);
            }
        }

        public EmailActionSettingViewModel FileActionSettingContent { get; }

        /// <summary>
        /// Set only in the constructor, from the optional default-name service.
        /// </summary>
        private bool shouldChangeDefaultFileName;

        private ElravoMvxCommand cancelCommand;
        /// <summary>
        /// Created once on first access; closes the dialog without saving any files.
        /// </summary>
        public ElravoMvxCommand CancelCommand => cancelCommand ?? (cancelCommand = new ElravoMvxCommand(async () =>
        {
            await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null);
            _scanActionDialogService.Dismiss();
        }));

        private ElravoMvxCommand setToDefaultCommand;
        /// <summary>
        /// The container settings are reset first, then the name rule, and only then are all
        /// properties raised, so bound controls show the reset values rather than stale ones.
        /// </summary>
        public ElravoMvxCommand SetToDefaultCommand => setToDefaultCommand ?? (setToDefaultCommand = new ElravoMvxCommand(async () =>
        {
            await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null);
            settingContainer.ResetToDefault(FileActionType.SEND_EMAIL, ScanMode.Normal);
            FileActionSettingContent.FileSaveSettingViewModel.NameRule.ResetToDefault();

            FileActionSettingContent.FileSaveSettingViewModel.RaiseAllPropertiesChanged();
        }));

        private ElravoMvxCommand _emailCommand;
        /// <summary>
        /// The command runs only while the file name has no error; it is re-checked from
        /// FileSaveSettingViewModel_FileNameErrorChanged.
        /// </summary>
        public ElravoMvxCommand EmailCommand => _emailCommand ?? (_emailCommand = new ElravoMvxCommand(async () =>
        {
            await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null);
            await AttachScanDataToEmail();

        }, () => FileActionSettingContent.FileSaveSettingViewModel.FileNameError == FileNameError.None));

        private readonly IScanActionDialogService _scanActionDialogService;
        private readonly IErrorMessageService _errorMessageService;
        private readonly IDisplayStringService _displayStringService;
        private readonly ScannedData _scannedData;
        private readonly FileActionSettingContainer settingContainer;
        private ErrorDialogManager _errorDialogManager;

        public ScanToEmailDialogViewModel(IScanActionDialogService dialogService, ScannedData scannedData, FileActionSettingContainer settingContainer)
        {
            _scanActionDialogService = dialogService;
            _scannedData = scannedData;
            this.settingContainer = settingContainer;
            _displayStringService = Mvx.Resolve<IDisplayStringService>();
            _errorMessageService = Mvx.Resolve<IErrorMessageService>();
            // When the service is not registered, the container's file names stay as passed in.
            // Item1 says whether to change the name and Item2 gives the new base name.
            if (Mvx.CanResolve<IChangeDefaultService>())
            {
                var result = Mvx.Resolve<IChangeDefaultService>().GetChangedDefaultStandardFileNameForNormalScan(FileActionType.SEND_EMAIL);
                shouldChangeDefaultFileName = result.Item1;
                if (shouldChangeDefaultFileName)
                {
                    this.settingContainer?.UpdateFileSaveSettingBaseFileNameToAllFileType(result.Item2, settingContainer.FileActionSetting.IsAdvancedMode);
                    this.settingContainer?.UpdateFileSaveSettingBaseName(result.Item2, settingContainer.FileActionSetting.IsAdvancedMode);
                }
            }
            // This runs after the name update, so the view model receives a container that already
            // holds the changed base name.
            FileSaveSettingViewModel fileSaveSettingViewModel =
                new FileSaveSettingViewModel(scannedData, settingContainer, ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability, true, ScanMode.Normal);
            FileActionSettingContent = new EmailActionSettingViewModel(settingContainer, fileSaveSettingViewModel);
            // The handler is detached in the finalizer.
            FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged += FileSaveSettingViewModel_FileNameErrorChanged;
        }

        ~ScanToEmailDialogViewModel()
        {
            // FileActionSettingContent is null only if the constructor stopped before assigning
            // it, so there is nothing to detach.
            if (FileActionSettingContent == null) return;
            FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged -= FileSaveSettingViewModel_FileNameErrorChanged;
        }

        private void FileSaveSettingViewModel_FileNameErrorChanged()
        {
            EmailCommand.RaiseCanExecuteChanged();
        }

        private async Task AttachScanDataToEmail()
        {
            try
            {
                string imageFile = _displayStringService.GetString("SCN_IMAGE_PROCESSING_MESSAGE");
                // This one result object is used to save the files, to advance the macro count and
                // to build the log entry.
                var param = settingContainer.GetUpdatedResult();

                var fileResult = FileActionSettingContent.FileSaveSettingViewModel.SaveFileAction(param, imageFile);

                // Any file-system error skips the email step. The listener is still notified at
                // the end.
                if (fileResult.Error == FileSystemError.None)
                {
                    var item = new MailItem();
                    item.AttachFiles = fileResult.Value;
                    // The mailer is chosen by the index selected in the email settings.
                    var mailer = FileActionSettingContent.MailerCollection[FileActionSettingContent.SelectedMailerIndex].Mailer;
                    ICircleIndicatorDialogService indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                    var isLaunched = false;
                    // The launch starts before the indicator is shown. The finally block dismisses
                    // the indicator on the main thread even if Launch throws. That exception then
                    // surfaces at the await below and reaches the outer catch.
                    var launchTask = Task.Run(async () =>
                    {
                        try
                        {
                            isLaunched = await mailer.Launch(item);
                        }
                        finally
                        {
                            InvokeOnMainThread(() =>
                            {
                                indicator.Dismiss();
                            });
                        }
                    });
                    InvokeOnMainThread(() =>
                    {
                        indicator.Show(_displayStringService.GetString("APP_PROCESSING_FUNCTION"), WindowStartupLocation.CenterOwner);
                    });
                    // isLaunched is read only after this await, once the background task has set
                    // it.
                    await launchTask;

                    if (isLaunched == false)
                    {
                        InvokeOnMainThread(() =>
                        {
                            // Created the first time it is needed and reused on later failures.
                            _errorDialogManager = _errorDialogManager ?? new ErrorDialogManager();
                            _errorDialogManager.ShowError(_errorMessageService.GetSendEmailGenericErrorInfo());
                        });
                    }
                    else
                    {
                        // Only a successful launch saves the settings to the device and refreshes
                        // its context. The macro count then advances by the number of attached
                        // files, so three saved files add three.
                        ApplicationService.Instance.DeviceManager.CurrentDevice.UpdateScanActionSetting(settingContainer.FileActionSetting);
                        await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(ApplicationService.Instance.DeviceManager.CurrentDevice);
                        FileActionSettingContent.FileSaveSettingViewModel.UpdateScanTotalCountForMacro(param.FileSaveSetting.FileNameRule, fileResult.Value.Count);

                        await Elravo.Common.Log.LogOutput.LogWriteAsync(
                            JalveVikUtil.CreateScanToMailDictionary(param, mailer.ApplicationName));
                    }
                }
            }
            catch(Exception ex)
            {
                // Exceptions are logged as critical, and no error dialog is shown for them.
                await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.SendEmailGenericError, "", LogOutput.TypeCritical, null, Elravo.Common.Log.LogOutput.ObjectContainer(ex)).ConfigureAwait(false);
            }
            // Reached after a send, a launch failure, a save error or a logged exception, so the
            // listener always learns that the action ended.
            NotifyActionFinished();
        }

        private void NotifyActionFinished()
        {
            // The listener receives the dialog service itself as the finished action's source.
            _scanActionDialogService.GetListener().ActionFinished(_scanActionDialogService);
        }
    }
}
