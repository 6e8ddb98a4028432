/*
 * Lets the user choose how email is sent: through a signed-in Outlook account or through an SMTP
 * server with host, port, optional authentication and certificate. The constructor loads the
 * stored settings from ApplicationService into bindable properties and builds a one-item account
 * list for Outlook. Most setters raise change notification and re-run SaveCommand's can-execute
 * check, so the Save button follows the form. Save and Cancel report to the listener's
 * SettingFinished with true, while sign-in and sign-out report false with the current settings.
 * The connection test runs on a background task behind a progress dialog, and that dialog's cancel
 * reaches the test through the shared cancellationSource.
 */
using BfLogger;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Cloud;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.Services.Email;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Implements both dialog listener interfaces so the message and progress dialogs it opens call
    /// back here: MessageDialogButtonSelected runs button actions and CancelSelected stops a
    /// running connection test.
    /// </summary>
    public class EmailSettingsDialogViewModel : MvxViewModel, IMessageDialogListener, IProgressDialogListener
    {
        /// <summary>
        /// Starts as true, so with no stored settings the Save predicate succeeds at once because
        /// the Outlook branch returns true before any SMTP field is checked.
        /// </summary>
        private bool isUseOutlook = true;
        private bool shouldUseCertificate=false;
        private bool shouldUseAuth=false;
        /// <summary>
        /// Stays 0 unless stored settings or PortLostFocusCommand set it; the Save predicate does
        /// not reject 0.
        /// </summary>
        private int port = 0;
        private string userName;
        private string passwordValue;
        private string hostAddress;
        private IMessageDialogService messageService;

        private OutlookEmailServiceProvider outlookEmailService;
        /// <summary>
        /// Replaced after each successful save and at the start of every connection test, so the
        /// provider passed to the constructor is used only until one of those happens.
        /// </summary>
        private SMTPEmailServiceProvider smtpEmailService;
        private IDisplayStringService displayStringService;

        private MvxSubscriptionToken messagetoken;
        /// <summary>
        /// Resolved in the field initializer, which runs before the constructor body.
        /// </summary>
        private IProgressDialogService progressDialogService = Mvx.Resolve<IProgressDialogService>();

        private IEmailSettingDialogListener _listener;
        /// <summary>
        /// Holds the source from the latest connection test; CancelSelected dereferences it, so it
        /// expects a test to have set it first.
        /// </summary>
        private CancellationTokenSource cancellationSource;
        /// <summary>
        /// Value that PortLostFocusCommand writes into Port when the view asks for a reset.
        /// </summary>
        private int DEFAULT_PORT_VALUE = 25;
        /// <summary>
        /// Order matters here: the stored settings load before the password check, so
        /// ShouldShowToggleBtn reflects the loaded password. Each setter that fires during the load
        /// also creates SaveCommand on demand.
        /// </summary>
        public EmailSettingsDialogViewModel(IEmailSettingDialogListener listener, OutlookEmailServiceProvider outlookEmailServiceProvider, SMTPEmailServiceProvider sMTPEmailServiceProvider)
        {
            _listener = listener;
            messageService = Mvx.Resolve<IMessageDialogService>();
            displayStringService = Mvx.Resolve<IDisplayStringService>();
            var outlookCloudServiceDispalyInfo = new CloudServiceDisplayObject(CloudServiceType.OUTLOOK);
            outlookEmailService = outlookEmailServiceProvider;
            smtpEmailService = sMTPEmailServiceProvider;
            SetEmailSettingDisplayinfo();

            // The token is kept in a field because the MvvmCross messenger holds subscriptions
            // weakly by default, and the handler stays subscribed only while the token is alive.
            messagetoken = Mvx.Resolve<IMvxMessenger>().Subscribe<CustomPasswordBoxMessage>(CutomPasswordboxMessageHandle);

            // True only when no password was loaded; a stored password hides the toggle until the
            // user edits the password, after which the setter turns it on.
            ShouldShowToggleBtn = String.IsNullOrEmpty(this.PasswordValue);
        }

        /// <summary>
        /// Clears both credentials through the setters, so the bindings update and the Save
        /// predicate is checked again; with authentication on, Save then becomes disabled.
        /// </summary>
        private void CutomPasswordboxMessageHandle(CustomPasswordBoxMessage message)
        {
            this.UserName = String.Empty;
            this.PasswordValue  =  String.Empty;
        }

        /// <summary>
        /// Builds the settings snapshot from the current properties. The type follows IsUseOutlook,
        /// but the SMTP fields are included either way. The refresh token comes from the stored
        /// Outlook info and is null when none is stored.
        /// </summary>
        private EmailServerInfo GetEmailServerSettings()
        {
            return new EmailServerInfo(this.IsUseOutlook ? EmailServerSetting.Types.SendToEmailType.OutlookServer : EmailServerSetting.Types.SendToEmailType.StmpServer,
                this.HostAddress, this.Port, this.UserName, this.PasswordValue, this.ShouldUseAuth, this.ShouldUseCertificate,Elravo.UI.Core.Services.Email.EmailServerSettingService.GetOutlookInfo()?.RefreshToken);
        }

        private void SetEmailSettingDisplayinfo()
        {
            // When nothing has been saved the fields keep their defaults. The cloud account list
            // is built in either case.
            var emailServerInfo = ApplicationService.Instance.GetEmailServerInfo();
            // With null the properties keep their field defaults, which means Outlook is selected
            // and the port is 0.
            if(emailServerInfo!=null)
            {
                // Any stored type other than OutlookServer selects SMTP mode.
                this.IsUseOutlook = emailServerInfo.Type == EmailServerSetting.Types.SendToEmailType.OutlookServer;
                this.HostAddress = emailServerInfo.Address;
                this.Port = emailServerInfo.Port;
                this.UserName = emailServerInfo.UserName;
                this.PasswordValue = emailServerInfo.Password;
                this.ShouldUseAuth = emailServerInfo.ShouldUseAuth;
                this.ShouldUseCertificate = emailServerInfo.ShouldUseCertificate;
            }
            SetCloudServiceDisplayObjectCollection();
        }

        private void SetCloudServiceDisplayObjectCollection()
        {
            CloudServiceDisplayObjectCollection = new ObservableCollection<CloudServiceDisplayObject>();
            // First throws InvalidOperationException if the supported cloud types do not include
            // OUTLOOK.
            var outlook = Mvx.Resolve<ICloudTypeService>().GetSupportedCloudTypes(true).First(x => x == CloudServiceType.OUTLOOK);
            var outlookDisplayObject = new CloudServiceDisplayObject(outlook);

            var cloudInfo = EmailServerSettingService.GetOutlookInfo();
            // With no stored Outlook info, AccountName is left unset and the entry shows as signed
            // out.
            if (cloudInfo!=null)
                outlookDisplayObject.AccountName = cloudInfo.DisplayName;

            CloudServiceDisplayObjectCollection.Add(outlookDisplayObject);


        }

        
        public string Title
        {
            get
            {
                return displayStringService.GetString("APP_EMAIL_METHOD_SETTING_WINDOWTITLE");
            }
        }

        public ObservableCollection<CloudServiceDisplayObject> CloudServiceDisplayObjectCollection { get; set; }

        /// <summary>
        /// Unlike the other setters, this one does not refresh SaveCommand, because the Save
        /// predicate never reads the certificate flag.
        /// </summary>
        public bool ShouldUseCertificate {
            get
            {
                return this.shouldUseCertificate;
            }
            set
            {
                if(this.shouldUseCertificate!=value)
                {
                    this.shouldUseCertificate = value;
                    RaisePropertyChanged(() => ShouldUseCertificate);
                }
            }
        }

        public bool IsUseOutlook
        {
            get { return this.isUseOutlook; }
            set
            {
                if (this.isUseOutlook != value)
                {
                    this.isUseOutlook = value;
                    RaisePropertyChanged(() => IsUseOutlook);
                    // Switching to Outlook makes Save enabled whatever the SMTP fields hold.
                    this.SaveCommand.RaiseCanExecuteChanged();
                }
            }
        }


        

        public bool ShouldUseAuth
        {
            get
            {
                return this.shouldUseAuth;
            }
            set
            {
                if (this.shouldUseAuth != value)
                {
                    this.shouldUseAuth = value;
                    // Toggling authentication on adds the user name and password requirement to
                    // the Save predicate.
                    RaisePropertyChanged(() => ShouldUseAuth);
                    this.SaveCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string HostAddress
        {
            get {
                return hostAddress;
            }
            set
            {
                if(hostAddress!=value)
                {
                    hostAddress = value;
                    RaisePropertyChanged(() => HostAddress);
                    this.SaveCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public int Port {
            get {
                return port;
            }
            set
            {
                if (port != value)
                {
                    port = value;
                    RaisePropertyChanged(() => Port);
                    this.SaveCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string UserName {
            get
            {
                return this.userName;
            }
            set {
                if (userName != value)
                {
                    userName = value;
                    RaisePropertyChanged(() => UserName);
                    this.SaveCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Any change here also reveals the password toggle for the rest of the dialog's life.
        /// </summary>
        public string PasswordValue{
            get {
                return passwordValue;
            }
            set
            {
                if (passwordValue != value)
                {
                    passwordValue = value;
                    RaisePropertyChanged(() => PasswordValue);
                    this.SaveCommand.RaiseCanExecuteChanged();
                    if(!ShouldShowToggleBtn)
                    {
                        ShouldShowToggleBtn = true;
                        // The toggle is a plain auto-property, so its change has to be announced
                        // by hand here.
                        RaisePropertyChanged(() => ShouldShowToggleBtn);
                    }
                }
            }
        }
        /// <summary>
        /// It has no notification of its own; views see changes only through the explicit
        /// RaisePropertyChanged in the password setter.
        /// </summary>
        public bool ShouldShowToggleBtn { get; set; }

        private ElravoMvxCommand<CloudServiceDisplayObject> loginCommand;
        public ElravoMvxCommand<CloudServiceDisplayObject> LoginCommand
        {
            get
            {
                // Sign-in starts on a worker task before the busy indicator is queued on the main
                // thread. The indicator's Dismiss is queued only after Login returns and a further
                // 200 ms pause.
                return loginCommand ?? (loginCommand = new ElravoMvxCommand<CloudServiceDisplayObject>(async (d) =>
            {
                var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                // It needs an initial value because its only other assignment happens inside the
                // lambda, which C# definite assignment does not count.
                OAuthResult result = new OAuthResult(null);
                var signInTask = Task.Run(async () =>
                {
                    result = await outlookEmailService.Login();
                    await Task.Delay(200);
                    InvokeOnMainThread(() =>
                    {
                        indicator.Dismiss();
                    });
                });
                    

                InvokeOnMainThread(() =>
                {
                    indicator.Show(displayStringService.GetString("APP_PROCESSING_FUNCTION"), System.Windows.WindowStartupLocation.CenterOwner);
                });
                await signInTask;

                // On success the listener gets false with the current settings, the same as after
                // sign-out, and then the list entry shows the signed-in name.
                if (result.IsSuccess)
                {
                    _listener.SettingFinished(false,GetEmailServerSettings());
                    d.AccountName = result.DisplayName;
                }
                else if (result.ErrorInfo.ElravoCoreErrorCode != Elravo.Common.Error.ElravoCoreErrorCode.LoginCancel)
                {
                    MessageDialogButton okButton = new MessageDialogButton()
                    {
                        Title = displayStringService.GetString("APP_OK_FUNCTION")
                    };
                    messageService.Show(this, MessageDialogType.Warning, displayStringService.GetString("APP_CONNECT_ERROR_TITLE"),
                        displayStringService.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE") + "\n" + displayStringService.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE4")
                        + "\n" + displayStringService.GetString("APP_SHAREPOINTONLINE_CONNECT_ERROR_MESSAGE1")
                        + "\n" + displayStringService.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE3"), new List<MessageDialogButton>
                        {
                            okButton,
                        });
                }
            }));
            }
        }

        private ElravoMvxCommand<CloudServiceDisplayObject> logoutCommand;
        public ElravoMvxCommand<CloudServiceDisplayObject> LogoutCommand
        {
            get
            {
                // The command only asks for confirmation. The actual sign-out is the Sign Out
                // button's action, which runs when MessageDialogButtonSelected invokes
                // PressedAction.
                return logoutCommand ?? (logoutCommand = new ElravoMvxCommand<CloudServiceDisplayObject>((d) =>
                {
                    MessageDialogButton okButton = new MessageDialogButton()
                    {
                        Title = displayStringService.GetString("APP_SIGN_OUT"),
                        PressedActionAsync = async () =>
                             {
                                //should clear cached Outlook login token
                                if (outlookEmailService != null)
                                    outlookEmailService.Logout();

                                   // Empty tokens are stored before the snapshot below is built,
                                   // so the refresh token it reads from the stored info is the
                                   // cleared empty string and not the old one.
                                   await EmailServerSettingService.StoreCloudServiceInfos(new OAuthResult(null)
                                   {
                                       AccessToken = String.Empty,
                                       DisplayName = String.Empty,
                                       RefreshToken = String.Empty
                                   });
                                   _listener.SettingFinished(false,GetEmailServerSettings());
                                   // Clearing the name returns the list entry to its signed-out
                                   // display.
                                   d.AccountName = null;

                               }
                    };

                    // It has no action, so choosing it only dismisses the confirmation.
                    MessageDialogButton cancelButton = new MessageDialogButton()
                    {
                        Title = displayStringService.GetString("APP_CANCEL_FUNCTION")
                    };

                    messageService.Show(this, MessageDialogType.Warning, displayStringService.GetString("APP_SIGNOUT_CONFIRM"),
                        displayStringService.GetString("APP_SIGNOUT_CONFIRM_MESSAGE") + "\r\n" + d.ServiceName,
                        new List<MessageDialogButton>
                        {
                            okButton,
                            cancelButton

                        });
                }));
            }
        }


        private ElravoMvxCommand<CloudServiceDisplayObject> cancelCommand;
        public ElravoMvxCommand<CloudServiceDisplayObject> CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand<CloudServiceDisplayObject>((d) =>
                {
                    // Reports true with null settings, which is how the listener can tell
                    // cancelling apart from saving, since saving passes true with the settings.
                    _listener.SettingFinished(true,null);
                }));
            }
        }

        private ElravoMvxCommand<CloudServiceDisplayObject> saveCommand;
        public ElravoMvxCommand<CloudServiceDisplayObject> SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new ElravoMvxCommand<CloudServiceDisplayObject>((d) =>
                {
                    

                    // Waits synchronously on the save task. A new SMTP provider is built only when
                    // the save reports true, but the listener is told in both cases.
                    var emailInfo = GetEmailServerSettings();
                    if(ApplicationService.Instance.SaveEmailServerInfo(emailInfo).Result)
                    {
                        smtpEmailService = new SMTPEmailServiceProvider(emailInfo);
                    }
                    _listener.SettingFinished(true, emailInfo);
                }, (d) => 
                {
                    //if Checkbox is seleted to Outlook
                    if (IsUseOutlook)
                        return true;

                    //if Host Address is not empty
                    if (string.IsNullOrEmpty(HostAddress))
                        return false;

                    //if Port is not empty
                    if (string.IsNullOrEmpty(Port.ToString()))
                        return false;

                    //if Use authentication then userName and password shouldn't empty
                    if (ShouldUseAuth)
                    {
                        // Both credentials must be non-empty only when authentication is on;
                        // otherwise they are not checked.
                        if (string.IsNullOrEmpty(UserName) || string.IsNullOrEmpty(PasswordValue))
                            return false;
                    }

                    return true;
                }));
            }
        }

        private ElravoMvxCommand<CloudServiceDisplayObject> connectionTestCommand;
        public ElravoMvxCommand<CloudServiceDisplayObject> ConnectionTestCommand
        {
            get
            {
                return connectionTestCommand ?? (connectionTestCommand = new ElravoMvxCommand<CloudServiceDisplayObject>(async (d) =>
                {
                    bool connectionResult = false;

                    // Each test makes a new source and stores it in the shared field, which is
                    // where CancelSelected finds it.
                    CancellationTokenSource source = new CancellationTokenSource();
                    cancellationSource = source;
                    // The provider is rebuilt from the current, possibly unsaved values, so the
                    // test checks exactly what the form holds.
                    smtpEmailService = new SMTPEmailServiceProvider(GetEmailServerSettings());
                    var testTask = Task.Run(() =>
                    {
                        // ConnectTest runs on a thread-pool thread with the token, and the
                        // progress dialog is closed 200 ms after it returns.
                        connectionResult = smtpEmailService.ConnectTest(cancellationSource.Token);
                        InvokeOnMainThread(async () =>
                        {
                            
                            await Task.Delay(200);
                            progressDialogService.Dismiss();
                        });
                    });
                    InvokeOnMainThread(() =>
                    {
                        progressDialogService.Show(this, displayStringService.GetString("SCN_SAVE_CONNECTING"), displayStringService.GetString("APP_CANCEL_FUNCTION"),
                        displayStringService.GetString("SCN_SAVE_CONNECTING"));
                    });
                    // The progress dialog's Show was queued after the test task started; Dismiss
                    // comes only when the test finishes or the user cancels.
                    await testTask;
                    
                    MessageDialogButton okButton = new MessageDialogButton() { Title = displayStringService.GetString("APP_OK_FUNCTION") };

                    // After a cancel no result is shown, because CancelSelected already dismissed
                    // the progress dialog.
                    if (cancellationSource.IsCancellationRequested)
                    {
                        return;
                    }

                    // A success shows an info dialog with one message; a failure shows a warning
                    // of four localized lines.
                    messageService.Show(this, connectionResult ? MessageDialogType.Info : MessageDialogType.Warning
                         , connectionResult ? displayStringService.GetString("APP_CONNECT_SUCCEED_TITLE") : displayStringService.GetString("APP_CONNECT_ERROR_TITLE")
                             , connectionResult ? displayStringService.GetString("APP_CONNECT_SUCCEED_MESSAGE") : displayStringService.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE") + "\n" + displayStringService.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE1")
                             + "\n" + displayStringService.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE2")  + "\n" + displayStringService.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE3")  , new List<MessageDialogButton>
                             {
                             okButton,
                             });
                }));

            }
        }

        ElravoMvxCommand<bool> _portlostFocusCommand;
        public ElravoMvxCommand<bool> PortLostFocusCommand
        {
            get
            {
                // The view decides whether to reset; a reset writes 25. The extra notification
                // makes the view re-read Port even when Port was already 25 and the setter raised
                // nothing.
                return _portlostFocusCommand ?? (_portlostFocusCommand = new ElravoMvxCommand<bool>(shouldReset => {
                    if (shouldReset)
                    {
                        this.Port = DEFAULT_PORT_VALUE;
                        RaisePropertyChanged(() => Port);
                    }
                }));
            }
        }

        /// <summary>
        /// The dialog is dismissed first; then the button's PressedAction runs if it has one, and a
        /// null button only dismisses.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            messageService.Dismiss();

            //call PressedAction
            if (button != null && button.PressedAction != null)
            {
                // Only PressedAction is called here; setting PressedActionAsync also sets it.
                button.PressedAction();
            }
        }

        //progress dialog

        public void CancelSelected()
        {
            // This stops the current test's token and closes the progress dialog; the test's own
            // later Dismiss and the result dialog are then skipped by the cancellation check.
            cancellationSource.Cancel();
            progressDialogService.Dismiss();
        }

        /// <summary>
        /// A progress-dialog callback that does nothing here; this dialog reacts only to cancel.
        /// </summary>
        public void FinishSelected()
        {
        }


        /// <summary>
        /// Also does nothing for this dialog.
        /// </summary>
        public void NextScanTwoinoneSelected()
        {
        }

        public void FinishTwoinoneSelected()
        {
        }
    }
}
