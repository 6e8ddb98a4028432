/*
 * Backs a dialog for sending scanned data by email. The constructor may first rewrite the default
 * base file name in the settings container, then builds the file-save view model and the email
 * settings view model from that same container, so both see the rewritten name. Cancel dismisses
 * the dialog, set-to-default resets the container and refreshes both child view models, and send
 * hands the work to the email settings view model. Whether send is enabled follows the file-name
 * error that the file-save view model reports through an event.
 */
using System;
using System.Threading.Tasks;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
    public class SendByEmailDialogViewModel : MvvmCross.Core.ViewModels.MvxViewModel
    {
        IScanActionDialogService scanActionDialogService;
        /// <summary>
        /// Resolved during field initialization, before the constructor body runs, so the service
        /// must already be registered when this view model is created.
        /// </summary>
        IDisplayNameService displayNameService = MvvmCross.Platform.Mvx.Resolve<IDisplayNameService>();
        public SendByEmailActionSettingViewModel SendToEmailContext { get; }
        ScannedData scannedData;
        FileActionSettingContainer settingContainer;
        bool shouldChangeDefaultFileName;

        public string Title
        {
            get { return displayNameService.Get(ScanAction.SendToEmail); }
        }
        public FileSaveSettingViewModel FileSaveSettingViewModel { get; }
        public SendByEmailDialogViewModel(IScanActionDialogService dialogService,
                                                            ScannedData scannedData,
                                                            FileActionSettingContainer settingContainer,
                                                            IEmailServiceProvider outlookEmailServiceProvider,
                                                            IEmailServiceProvider sMTPEmailServiceProvider)
        {
            this.scanActionDialogService = dialogService;
            this.scannedData = scannedData;
            this.settingContainer = settingContainer;
            // The default-name override runs only when this service is registered; otherwise
            // shouldChangeDefaultFileName stays false and the container keeps its names.
            if (MvvmCross.Platform.Mvx.CanResolve<IChangeDefaultService>())
            {
                string changedDefaultBaseName;
                (shouldChangeDefaultFileName, changedDefaultBaseName) = MvvmCross.Platform.Mvx.Resolve<IChangeDefaultService>().GetChangedDefaultStandardFileNameForNormalScan(Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType.SEND_TO_EMAIL);
                // Both updates happen before FileSaveSettingViewModel is constructed below, so it
                // is built from the changed names. If settingContainer is null, the
                // null-conditional calls skip both the call and the evaluation of their arguments.
                if (shouldChangeDefaultFileName)
                {
                    this.settingContainer?.UpdateFileSaveSettingBaseFileNameToAllFileType(changedDefaultBaseName, settingContainer.FileActionSetting.IsAdvancedMode);
                    this.settingContainer?.UpdateFileSaveSettingBaseName(changedDefaultBaseName, settingContainer.FileActionSetting.IsAdvancedMode);
                }
            }

            this.FileSaveSettingViewModel = new FileSaveSettingViewModel(scannedData, settingContainer, ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability, scanMode: ScanMode.Normal);
            // Lets file-name validation changes re-evaluate whether SendCommand can execute.
            this.FileSaveSettingViewModel.FileNameErrorChanged += FileSaveSettingViewModel_FileNameErrorChanged;
            this.SendToEmailContext = new SendByEmailActionSettingViewModel(settingContainer, this.FileSaveSettingViewModel, outlookEmailServiceProvider, sMTPEmailServiceProvider, false);

        }
        ~SendByEmailDialogViewModel() {
            // The null check covers a finalizer running on an instance whose constructor threw
            // before this property was assigned.
            if (this.FileSaveSettingViewModel == null) return;
            this.FileSaveSettingViewModel.FileNameErrorChanged -= FileSaveSettingViewModel_FileNameErrorChanged;
        }

        void FileSaveSettingViewModel_FileNameErrorChanged()
        {
            // sendCommand is created lazily on first access to SendCommand, so before then there
            // is nothing to refresh.
            this.sendCommand?.RaiseCanExecuteChanged();
        }

        ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                // Created once on first access and cached, so bindings always receive the same
                // command instance.
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(() =>
                {
                    Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(Elravo.Common.Log.LogOutput.Event.Trace, "TraceCommand");//Trace-OutputLog
                    this.scanActionDialogService.Dismiss();
                }));
            }
        }

        ElravoMvxCommand setToDefaultCommand;
        public ElravoMvxCommand SetToDefaultCommand
        {
            get
            {
                return setToDefaultCommand ?? (setToDefaultCommand = new ElravoMvxCommand(() =>
                {
                    Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(Elravo.Common.Log.LogOutput.Event.Trace, "TraceCommand");//Trace-OutputLog
                    // The container is reset first so the child view models read the restored
                    // defaults; the property-change notifications come last so bound controls show
                    // the final values.
                    this.settingContainer.ResetToDefault(Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType.SEND_TO_EMAIL, ScanMode.Normal);
                    this.SendToEmailContext.SetToDefaultSettings();
                    this.SendToEmailContext.FileSaveSettingViewModel.NameRule.ResetToDefault();
                    this.SendToEmailContext.FileSaveSettingViewModel.RaiseAllPropertiesChanged();
                    this.SendToEmailContext.RaiseAllPropertiesChanged();
                }));
            }
        }

        ElravoMvxCommand sendCommand;
        public ElravoMvxCommand SendCommand
        {
            get
            {
                return sendCommand ?? (sendCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        await SendToEmailExcute();
                        return;
                    },
                    () =>
                    {
                        // Send is enabled only while the file name has no error;
                        // FileSaveSettingViewModel_FileNameErrorChanged makes the UI query this
                        // again.
                        return this.FileSaveSettingViewModel.FileNameError == ValueObjects.FileNameError.None;
                    }
                    ));
            }
        }

        async Task SendToEmailExcute()
        {
            // The dialog service is passed along, so SendToEmailContext decides what happens to
            // the dialog once sending finishes.
            await SendToEmailContext.SendToEmail(this.scanActionDialogService);
        }
    }
}
