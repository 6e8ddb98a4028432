/*
 * Drives the send-by-email file action: it loads sender, receivers, subject, body and the preview
 * flag from the container's SendToEmailParam, and keeps CanSend and CanOk in step with the stored
 * server settings. SendToEmail saves the scanned files on a background task, can show a preview
 * with the total size in KB, logs into Outlook when that server type is chosen, and sends through
 * the matching provider. The listener callbacks (cancel, preview choice, settings finished,
 * message button) share cancellationSource and filelist with the running send. When sending
 * succeeds, the action settings are saved to the container and device, and a success dialog is
 * shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Email;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
    /// <summary>
    /// Implements the dialog listener interfaces so the settings, progress, preview and message
    /// dialogs it opens can report back to this instance.
    /// </summary>
    public class SendByEmailActionSettingViewModel : FileActionSettingViewModelBase, IEmailSettingDialogListener, IProgressDialogListener,IEmailPreviewDialogListener,IMessageDialogListener
    {
        #region "Field"

        /// <summary>
        /// Backing field for Sender; null or empty keeps CanSend false.
        /// </summary>
        private string sender;

        /// <summary>
        /// All receivers held as one string, built by MailItem.GetAddressesString and split again
        /// by GetReceiversStringArray.
        /// </summary>
        private string receiver;

        private string subject;

        private string mainMessage;

        private bool shouldPreView;

        /// <summary>
        /// Loaded at construction and replaced in SettingFinished; while null,
        /// IsServerSettingsCompleted is false.
        /// </summary>
        private EmailServerInfo emailServerSettings;

        private IEmailSettingDialogService emailSettingsDialogService;

        /// <summary>
        /// Replaced by each SendToEmail run and cancelled by CancelSelected; after the send, a
        /// cancelled source suppresses the error dialog.
        /// </summary>
        private CancellationTokenSource cancellationSource;

        /// <summary>
        /// Set by the first constructor or by SettingFinished; the workflow constructor leaves both
        /// providers unset.
        /// </summary>
        private IEmailServiceProvider smtpEmailService;

        private IEmailServiceProvider outlookService;

        /// <summary>
        /// Paths saved by the current send; null when saving failed or the preview was rejected.
        /// </summary>
        private List<string> filelist;

        private bool isAdvanced;
        #endregion

        #region "Property"

        public string Title
        {
            get { return displayNameService.Get(ScanAction.SendEmail); }
        }

        private readonly IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();

        public EmailServerInfo EmailServerinfo => emailServerSettings;

        public bool IsAdvanced
        {
            get => isAdvanced;
            set
            {
                isAdvanced = value;
                RaisePropertyChanged(() => IsAdvanced);
            }
        }
        /// <summary>
        /// Outlook365 counts as complete only with a stored refresh token. SMTP needs an address
        /// and a port other than -1, plus user name and password when ShouldUseAuth is set. Any
        /// other type, or no settings, gives false. Example: SMTP, address set, port 25, no auth
        /// gives true.
        /// </summary>
        public bool IsServerSettingsCompleted
        {
            get
            {
                if (emailServerSettings != null)
                {
                    if (emailServerSettings.Type == EmailServerSetting.Types.SendToEmailType.Outlook365 &&
                        !string.IsNullOrEmpty(EmailServerSettingService.GetOutlookInfo().RefreshToken))
                    {
                        return true;
                    }

                    if (emailServerSettings.Type == EmailServerSetting.Types.SendToEmailType.SMTP
                        && !string.IsNullOrEmpty(emailServerSettings.Address)
                        && emailServerSettings.Port != -1)
                    {
                        if (!emailServerSettings.ShouldUseAuth)
                        {
                            return true;
                        }
                        return !string.IsNullOrEmpty(emailServerSettings.UserName)
                           && !string.IsNullOrEmpty(emailServerSettings.Password);
                    }
                }

                return false;
            }
        }
        public string Sender
        {
            get { return sender; }
            set
            {
                if (sender != value)
                {
                    sender = value;

                    RaisePropertyChanged(() => Sender);
                    RaisePropertyChanged(() => CanSend);
                    // Copies CanSend into CanOk so the OK button follows the sender and receiver
                    // fields.
                    CanOk = CanSend;
                }
            }

        }

        public string Receiver
        {
            get { return receiver; }
            set
            {
                if (receiver != value)
                {
                    receiver = value;
                    RaisePropertyChanged(() => Receiver);
                    RaisePropertyChanged(() => CanSend);
                    CanOk = CanSend;
                }
            }
        }

        /// <summary>
        /// Subject and MainMessage do not affect CanSend, so an empty subject or body can still be
        /// sent.
        /// </summary>
        public string Subject
        {
            get { return subject; }
            set
            {
                if (subject != value)
                {
                    subject = value;
                    RaisePropertyChanged(() => Subject);
                }
            }
        }

        public string MainMessage
        {
            get { return mainMessage; }
            set
            {
                if (mainMessage != value)
                {
                    mainMessage = value;
                    RaisePropertyChanged(() => MainMessage);
                }
            }
        }

        /// <summary>
        /// Requires complete server settings plus non-empty sender and receiver; whitespace alone
        /// still passes here.
        /// </summary>
        public bool CanSend
        {
            get
            {
                return  this.IsServerSettingsCompleted
                       && !string.IsNullOrEmpty(this.sender)
                       && !string.IsNullOrEmpty(this.receiver);
            }
        }

        public bool ShouldPreView
        {
            get { return shouldPreView; }
            set
            {
                if (shouldPreView != value)
                {
                    shouldPreView = value;
                    RaisePropertyChanged(() => ShouldPreView);
                }
            }
        }
        /// <summary>
        /// Builds a fresh ApplicationSettingService on each read, so it reflects the administrator
        /// restriction at that moment.
        /// </summary>
        public bool ShouldConfirmPassword
        {
            get
            {
                var applicationSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
                return applicationSettingService.AppSetting.AdministratorSetting.IsRestrictMailSendSettingsModify;
            }
        }
        #endregion

        #region "Command"
        private ElravoMvxCommand<CloudServiceDisplayObject> smtpServerSettingsCommand;

        /// <summary>
        /// The command parameter is ignored. On the main thread, a restricted setup must pass
        /// password confirmation before the settings dialog opens.
        /// </summary>
        public ElravoMvxCommand<CloudServiceDisplayObject> SMTPServerSettingsCommand =>
            smtpServerSettingsCommand ??
            (smtpServerSettingsCommand = new ElravoMvxCommand<CloudServiceDisplayObject>(_ =>
            {
                this.InvokeOnMainThread(() =>
                    {
                        if (ShouldConfirmPassword
                              && !Mvx.Resolve<IRestrictionPasswordService>().Confirm())
                        {
                            return;
                        }

                        emailSettingsDialogService = Mvx.Resolve<IEmailSettingDialogService>();
                        // Direct casts: a provider of another concrete type throws
                        // InvalidCastException here, while a null provider passes through as null.
                        emailSettingsDialogService.Show(this, true, (OutlookEmailServiceProvider)outlookService, (SMTPEmailServiceProvider)smtpEmailService);
                    });

            }));

        #endregion

        #region "progressdialog"
        /// <summary>
        /// The dialog shown during sending; every exit path of SendToEmail dismisses it.
        /// </summary>
        private IProgressDialogService progressDialogService = Mvx.Resolve<IProgressDialogService>();

        private IProgressDialogService loginProgressDialogService = Mvx.Resolve<IProgressDialogService>();
        #endregion

        private IDisplayStringService _displayStringService = Mvx.Resolve<IDisplayStringService>();

        private IMainThreadService mainThreadService = Mvx.Resolve<IMainThreadService>();

        private IFileService fileService = Mvx.Resolve<IFileService>();

        private IMessageDialogService messageService = Mvx.Resolve<IMessageDialogService>();

        #region CONSTRUCTOR
        public SendByEmailActionSettingViewModel(FileActionSettingContainer settingContainer,
            FileSaveSettingViewModel fileSaveSettingViewModel, IEmailServiceProvider outlookEmailServiceProvider, IEmailServiceProvider sMTPEmailServiceProvider,bool isNeedConfirmWhenCancel)
            : base(settingContainer, fileSaveSettingViewModel)
        {
            // Providers are assigned after InitializeViewModel, which does not use them.
            this.InitializeViewModel(settingContainer);
            this.smtpEmailService = sMTPEmailServiceProvider;
            outlookService = outlookEmailServiceProvider;
        }

        /// <summary>
        /// Workflow-mode constructor; it takes no providers, so they stay null until
        /// SettingFinished supplies them.
        /// </summary>
        public SendByEmailActionSettingViewModel(FileActionSettingContainer settingContainer,
            IEnumerable<FileType> dispFileTypes, MetadataSetting metaDataSetting)
            : base(settingContainer, dispFileTypes, metaDataSetting, ScanMode.Workflow)
        {
            this.InitializeViewModel(settingContainer);
        }

        /// <summary>
        /// Writes the backing fields directly, so no change notifications are raised during
        /// construction.
        /// </summary>
        private void InitializeViewModel(FileActionSettingContainer settingContainer)
        {
            var param = settingContainer.FileActionSetting.SendToEmailParam;
            this.sender = param.FromAddress;
            var toList = param.ToList.ToList();
            // Empty To entries are dropped before joining, so blanks in the stored list do not
            // produce empty addresses.
            toList.RemoveAll(x => string.IsNullOrEmpty(x));
            this.receiver = MailItem.GetAddressesString(toList);
            this.subject = param.Subject;
            this.mainMessage = param.Textbody;
            this.shouldPreView = settingContainer.FileActionSetting.ShouldOpenEmailPreview;
            this.emailServerSettings = this.LoadEmailServerSettings();
            // Sets the initial OK state from the loaded values and settings.
            CanOk = CanSend;
        }
        #endregion

        #region "Method"

        public string[] GetReceiversStringArray()
        {
            // Trims the combined string before MailItem splits it into separate addresses.
            return MailItem.GetReceiversStringArray(this.receiver.Trim());
        }

        public EmailServerInfo LoadEmailServerSettings()
        {
            return ApplicationService.Instance.GetEmailServerInfo();
        }

        /// <summary>
        /// Goes through the property setters so bound controls update. Unlike InitializeViewModel,
        /// it does not drop empty To entries.
        /// </summary>
        public void SetToDefaultSettings()
        {
            var param = this.SettingContainer.FileActionSetting.SendToEmailParam;
            this.Sender = param?.FromAddress;
            this.Receiver = MailItem.GetAddressesString(param.ToList.ToList());
            this.Subject = param?.Subject;
            this.MainMessage = param?.Textbody;
            this.emailServerSettings = ApplicationService.Instance.GetEmailServerInfo();
            this.ShouldPreView = this.SettingContainer.FileActionSetting.ShouldOpenEmailPreview;
        }

        /// <summary>
        /// Runs save and send on a worker task while the progress dialog is shown. It then reports
        /// failure, unless cancelled, or saves settings and reports success.
        /// </summary>
        public async Task SendToEmail(IScanActionDialogService dialogService)
        {
            bool sendresult = false;
            var sendTask = Task.Run(async () =>
            {
                var cancelationToken = new CancellationTokenSource();
                // Stored in the field so CancelSelected, called from the progress dialog, can
                // cancel this run.
                cancellationSource = cancelationToken;
                //set preview false
                bool previewResult = false;
                try
                {
                    var setting = this.SettingContainer.GetUpdatedResult();
                    // Writes the scan output first; a save error leaves filelist null, which later
                    // skips sending.
                    var result = await this.FileSaveSettingViewModel.SaveToOutputDir(setting);

                    filelist = result.Error == FileSystemError.None ? result.Value : null;
                    // A cancel pressed during saving stops here, before any preview or send.
                    if(cancelationToken.IsCancellationRequested)
                    {
                        InvokeOnMainThread(() => { this.progressDialogService.Dismiss(); });
                        return;
                    }
                    // Preview is only offered when the setting is on and at least one file was
                    // saved.
                    if(shouldPreView&&filelist!=null&&filelist.Count>0)
                    {
                        double filesize =0;
                        foreach(var file in filelist)
                        {
                            filesize+=fileService.ReadAllBytesInFile(file).Length;
                        }
                        // Total size in KB, truncated by the int cast below. Example: files of
                        // 1536 and 1024 bytes give 2560 / 1024 = 2.5, shown as "2".
                        filesize=filesize/1024;

                        var previewdialogService = Mvx.Resolve<IEmailPreviewDialogService>();

                        if(cancelationToken.IsCancellationRequested)
                        {
                            return;
                        }
                        // Runs synchronously on the main thread so previewResult is set before the
                        // next check.
                        mainThreadService.InvokeOnMainThreadSynchronously(()=>{previewResult=previewdialogService.Show(this,Sender,Receiver,((int)filesize).ToString(),Subject,MainMessage,false);});
                        if(!previewResult)
                        {
                            // Rejecting the preview cancels the token, so the caller treats it as
                            // a user cancel and shows no error.
                            cancelationToken.Cancel();
                            InvokeOnMainThread(() => { this.progressDialogService.Dismiss(); });
                            return;
                        }
                    }
                   

                    // Reached when preview was accepted or skipped. An empty or failed save goes
                    // to the else branch, leaving sendresult false.
                    if (filelist!=null && filelist.Count > 0)
                    {
                        var sender = this.Sender.Trim();
                        var receivers = this.GetReceiversStringArray();
                        var subject = this.Subject.Trim();
                        var body = this.MainMessage;

                        var serviceType = this.EmailServerinfo.Type;
                        // Outlook365 uses the Outlook provider; every other server type uses the
                        // SMTP provider.
                        var currentService = serviceType == EmailServerSetting.Types.SendToEmailType.Outlook365
                                                ? this.outlookService
                                                : this.smtpEmailService;
                        if (serviceType == EmailServerSetting.Types.SendToEmailType.Outlook365
                            && currentService is OutlookEmailServiceProvider outlookService)
                        {
                            var ownerHandler = IntPtr.Zero;
                            this.InvokeOnMainThread(() =>
                            {
                                // The login window is owned by the last open window that has a
                                // DataContext, read on the UI thread.
                                ownerHandler = new WindowInteropHelper(Application.Current.Windows
                                                                            .OfType<Window>()
                                                                            .LastOrDefault(w => w.DataContext != null)).Handle;
                            });
                            var authResult = await outlookService.Login(ownerHandler);
                            // The login result is stored whether or not it succeeded.
                            EmailServerSettingService.StoreCloudServiceInfos(authResult);

                            if (!authResult.IsSuccess)
                            {
                                // A failure with this particular core error code also cancels the
                                // token, so no error dialog follows. Other login failures leave it
                                // uncancelled and produce the error dialog.
                                if((long)authResult.ErrorInfo.ElravoCoreErrorCode == 2359419)
                                {
                                    cancelationToken.Cancel();
                                }

                                InvokeOnMainThread(() => { this.progressDialogService.Dismiss(); });
                                return;
                            }
                        }

                        // The token is passed on so a cancel during transmission can reach the
                        // provider.
                        sendresult = await currentService.SendEmail(sender, receivers, subject, body,
                                                              filelist,
                                                              this.FileSaveSettingViewModel.SelectedFileType
                                                                     .DisplayName, cancelationToken.Token);

                      
                        this.InvokeOnMainThread(async () =>
                        {
                            // The short delay holds the progress dialog open briefly before it is
                            // dismissed.
                            await Task.Delay(200);
                            this.progressDialogService.Dismiss();
                        });

                        // ReSharper disable once NotAccessedVariable
                        sender = null;
                        receivers = null;
                        subject = null;
                        body = null;
                        currentService = null;
                    }
                    else
                    {
                        // Nothing to send, so only the progress dialog is closed; sendresult stays
                        // false.
                        InvokeOnMainThread(() => { this.progressDialogService.Dismiss(); });
                    }

                    cancelationToken = null;
                }
                catch (Exception e)
                {
                    // Any exception is logged and the dialog closed. sendresult stays false, so
                    // the error dialog appears unless the run was cancelled.
                    Common.Log.LogOutput.LogWriteAsync(Common.Log.LogOutput.Event.Error, "Failed on SendToEmailExcute:" + e.Message, Common.Log.LogOutput.TypeDebug);
                    InvokeOnMainThread(() => { this.progressDialogService.Dismiss(); });
                }
            });
            InvokeOnMainThread(() =>
            {
                // Shown after the worker is started; cancelling it calls CancelSelected.
                progressDialogService.Show(this, _displayStringService.GetString("SCN_SEND_EMAIL_MESSAGE"),_displayStringService.GetString("APP_CANCEL_FUNCTION"), _displayStringService.GetString("SCN_SEND_EMAIL_MESSAGE"));
            });
            await sendTask;
            var okButton = new MessageDialogButton() { Title = _displayStringService.GetString("APP_OK_FUNCTION") };
            if(!sendresult)
            {
                // Reads the field, not the local source, so a cancel from the progress dialog, a
                // rejected preview or the special login code all suppress the error message.
                if(!(cancellationSource?.IsCancellationRequested??false))
                {
                        InvokeOnMainThread(() =>
                    {
                        messageService.Show(this,MessageDialogType.Error,_displayStringService.GetString("SCN_SAVE_TRANSMISSION_ERROR_TITLE"),_displayStringService.GetString("SCN_SEND_EMAIL_TRANSMISSION_ERROR_MESSAGE")+"\n"+_displayStringService.GetString("SCN_SEND_EMAIL_TRANSMISSION_ERROR_MESSAGE1")+"\n"+_displayStringService.GetString("SCN_SEND_EMAIL_TRANSMISSION_ERROR_MESSAGE2")+"\n"+_displayStringService.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE3"),new List<MessageDialogButton>(){okButton });
                    });
                    return ;
                }
            }

            // A failed send that was cancelled ends quietly here.
            if (!sendresult) return;
            // From here the send succeeded, so the action settings are committed.
            FinishSetting();
            // The number of files sent advances the scan counter used by the file name rule.
            this.FileSaveSettingViewModel.UpdateScanTotalCountForMacro(this.SettingContainer.FileSaveSetting.FileNameRule, filelist.Count);
            ApplicationService.Instance.DeviceManager.CurrentDevice.UpdateScanActionSetting(this.SettingContainer.FileActionSetting);
            await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(ApplicationService.Instance.DeviceManager.CurrentDevice);
            // The listener is fetched before the main-thread call, and ActionFinished runs after
            // the success message is shown.
            var listener = dialogService.GetListener();
            mainThreadService.InvokeOnMainThreadSynchronously(() =>
            {
                messageService.Show(this,MessageDialogType.Notify,_displayStringService.GetString("SCN_SAVE_TRANSMISSION_SUCCEED_TITLE"),_displayStringService.GetString("SCN_SAVE_TRANSMISSION_SUCCEED_MESSAGE"),new List<MessageDialogButton>(){okButton });
                listener?.ActionFinished(dialogService);
            });
        }

        /// <summary>
        /// Non-null settings replace the stored ones and rebuild both providers. Outlook is built
        /// from its stored server info, and SMTP from the new settings.
        /// </summary>
        public void SettingFinished(bool shouldSaveSettings, EmailServerInfo emailServerSettings)
        {
            if (emailServerSettings != null)
            {
                this.emailServerSettings = emailServerSettings;
                this.outlookService = new OutlookEmailServiceProvider(EmailServerSettingService.LoadOutlookServerInfo());
                this.smtpEmailService = new SMTPEmailServiceProvider(emailServerSettings);
            }

            if (shouldSaveSettings)
            {
                // The settings dialog is only dismissed when the settings are to be saved.
                this.emailSettingsDialogService.Dismiss();
            }

            // Completeness may have changed, so CanSend and CanOk are refreshed.
            RaisePropertyChanged(() => IsServerSettingsCompleted);
            RaisePropertyChanged(() => CanSend);
            CanOk = CanSend;
        }

        protected override void FinishSettingProcess()
        {
            try
            {
                // Writes the current fields, including the trimmed and split receivers, into the
                // container's email parameters.
                SettingContainer.UpdateFileActionEmailMessageParam(sender, GetReceiversStringArray(), subject, mainMessage, shouldPreView);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so finishing continues.
                Common.Log.LogOutput.LogWriteAsync(Common.Log.LogOutput.Event.Error, "Failed on Saving EmailMessageParam:" + ex.Message, Common.Log.LogOutput.TypeDebug);
            }
        }

        public void CancelSelected()
        {
            // Cancels the current run; the worker checks the token after saving and before
            // preview, and passes it to SendEmail.
            cancellationSource?.Cancel();
            InvokeOnMainThread(()=> { this.progressDialogService?.Dismiss(); });
        }
        public void FinishSelected()
        {
        }

        public void NextScanTwoinoneSelected()
        {
        }

        public void FinishTwoinoneSelected()
        {
        }
        #endregion

        #region IEmailPreviewDialogListener
        /// <summary>
        /// Passes the choice to the dialog. On rejection, it deletes saved files that still exist
        /// and clears filelist, so no output remains.
        /// </summary>
        public void PreviewDialogButtonSelectedAsync(IEmailPreviewDialogService dialogService, bool shouldSendEmail)
        {
            dialogService.SetCompleted(shouldSendEmail);
            if(!shouldSendEmail)
            {
                foreach(var filepath in filelist)
                {
                    if(fileService.FileExists(filepath))
                    {
                        fileService.Delete(filepath);
                    }
                }
                filelist=null;
            }
        }

        #endregion

        #region IMessageDialogListener
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // Any button closes the message dialog; the button pressed makes no difference.
            messageService.Dismiss();
        }
        #endregion

        #region SetToDefaultAdditionalProcess
        protected override void SetToDefaultAdditionalProcess()
        {
            // Defaults were written to fields, so all properties are re-announced for the bindings
            // to reread.
            RaiseAllPropertiesChanged();
        }
        #endregion
    }
}
