/*
 * Backs a cloud storage settings screen: it builds one display object per supported cloud type,
 * fills in account names from the saved cloud settings, and handles sign-in and sign-out. Sign-in
 * creates a provider and shows a progress dialog. When the provider calls back, it disposes the
 * provider, copies tokens into the matching CloudServiceInfo and saves the settings. Sign-out
 * first shows a warning dialog; its button handler clears the stored info and saves. The provider
 * field is taken with Interlocked, so only one of the callback, Cancel or the next sign-in ends up
 * disposing a given provider. For AdobeCm, a busy indicator blocks further work until waitSec
 * seconds have passed since the last sign-in attempt ended.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Cloud;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.ValueObjects;

using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels {

    /// <summary>
    /// Passes itself as the listener in the progress and message dialog Show calls, so those
    /// dialogs report back to this object.
    /// </summary>
    public class CloudStorageSettingsViewModel : MvxViewModel, IProgressDialogListener, IMessageDialogListener {
        /// <summary>
        /// Replaced on every load; lookups return the first entry whose Type matches.
        /// </summary>
        private List<CloudServiceInfo>      cloudServiceInfos = new List<CloudServiceInfo>();

        /// <summary>
        /// Holds the provider of the sign-in in progress, or null once the callback, CancelSelected
        /// or DisposeProvider has taken it.
        /// </summary>
        private WebStorageServiceProvider provider;

        public ObservableCollection<CloudServiceDisplayObject>
                    CloudServiceDisplayObjectCollection { get; set; }

        /// <summary>
        /// Remember which row a command acted on until the matching dialog reports back.
        /// </summary>
        private CloudServiceDisplayObject   loginSelectedDispObj, logoutSelectedDispObj;

        private IMainThreadService          mainThreadService       = Mvx.Resolve<IMainThreadService>();
        private IProgressDialogService      progressDialogService   = Mvx.Resolve<IProgressDialogService>();
        private IMessageDialogService       messageDialogService    = Mvx.Resolve<IMessageDialogService>();
        private IDisplayStringService       displayStringService    = Mvx.Resolve<IDisplayStringService>();
        private ICircleIndicatorDialogService indicatorDialogService= Mvx.Resolve<ICircleIndicatorDialogService>();

        /// <summary>
        /// MinValue means no sign-in attempt has ended or been cancelled yet, so sign-out skips the
        /// AdobeCm wait.
        /// </summary>
        private DateTime        serverShutdownStartTime = DateTime.MinValue;
        private readonly int    waitSec = 10;

        /// <summary>
        /// The collection must exist before LoadCloudServiceInfos walks it to fill in account
        /// names.
        /// </summary>
        public CloudStorageSettingsViewModel() {
            SetCloudServiceDisplayObjectCollection();
            LoadCloudServiceInfos();
        }

        /// <summary>
        /// Unhooks the row handlers and releases any provider still held.
        /// </summary>
        ~CloudStorageSettingsViewModel() {
            foreach(var dispObj in CloudServiceDisplayObjectCollection) {
                dispObj.PropertyChanged -= CloudServiceDisplayObject_PropertyChanged;
            }
            DisposeProvider();
        }

        private void SetCloudServiceDisplayObjectCollection() {
            CloudServiceDisplayObjectCollection = new ObservableCollection<CloudServiceDisplayObject>();

            foreach(var cloudType in Mvx.Resolve<ICloudTypeService>().GetSupportedCloudTypes(false)) {
                var dispObj = new CloudServiceDisplayObject(cloudType);
                dispObj.PropertyChanged += CloudServiceDisplayObject_PropertyChanged;
                CloudServiceDisplayObjectCollection.Add(dispObj);
            }
        }

        private void CloudServiceDisplayObject_PropertyChanged(object sender, PropertyChangedEventArgs e) {
        }

        /// <summary>
        /// Rows with no matching stored info keep their current AccountName.
        /// </summary>
        public void LoadCloudServiceInfos() {
            cloudServiceInfos = ApplicationService.Instance.GetCloudSetting();

            foreach(var dispObj in CloudServiceDisplayObjectCollection) {
                var cloudInfo = GetCloudServiceInfo(dispObj.ServiceType);
                if(cloudInfo != null) {
                    dispObj.AccountName = cloudInfo.DisplayName;
                }
            }
        }
        public async Task StoreCloudServiceInfos() {
            var result = await ApplicationService.Instance.SaveCloudSetting(cloudServiceInfos).ConfigureAwait(false);
        }
        /// <summary>
        /// Linear search; returns null when no stored entry has this type.
        /// </summary>
        public CloudServiceInfo GetCloudServiceInfo(CloudServiceType type) {
            foreach(var cloudInfo in cloudServiceInfos) {
                if(cloudInfo.Type == type) {
                    return cloudInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        private ElravoMvxCommand<CloudServiceDisplayObject> loginCommand = null;
        public ElravoMvxCommand<CloudServiceDisplayObject> LoginCommand =>
            this.loginCommand ?? (this.loginCommand = new  ElravoMvxCommand<CloudServiceDisplayObject>((dispObj) => {
                // Stored so CancelSelected knows which service the cancelled sign-in was for.
                loginSelectedDispObj = dispObj;
                LoginToCloudService(dispObj);
            }));

        private ElravoMvxCommand<CloudServiceDisplayObject> logoutCommand = null;
        public ElravoMvxCommand<CloudServiceDisplayObject> LogoutCommand =>
            this.logoutCommand ?? (this.logoutCommand = new  ElravoMvxCommand<CloudServiceDisplayObject>(dispObj => {
                logoutSelectedDispObj = dispObj;
                CreateWarningMessage(dispObj);
            }));

        /// <summary>
        /// Any earlier provider is disposed first, so its late callback fails the CompareExchange
        /// check and is ignored.
        /// </summary>
        public void LoginToCloudService(CloudServiceDisplayObject dispObj) {
            DisposeProvider();
            var currentProvider = new WebStorageServiceProvider(dispObj.ServiceType, null, null, null);
            provider = currentProvider;
            currentProvider.InitializeAsync((result) => {
                // Set before the ownership check, so even a superseded callback restarts the
                // AdobeCm wait window.
                serverShutdownStartTime = DateTime.Now;
                // Clears the field only if it still holds this provider; if Cancel or a newer
                // sign-in already took it, this result is dropped.
                if(Interlocked.CompareExchange(ref provider, null, currentProvider) != currentProvider) {
                    return;
                }
                // The error code is read before the provider is disposed.
                var lastErrorCode = currentProvider.LastErrorInfo.ElravoCoreErrorCode;
                currentProvider.Dispose();

                // Dialogs and row properties are updated on the main thread.
                mainThreadService.InvokeOnMainThreadSynchronously( async () => {
                    progressDialogService.Dismiss();
                    // A null result counts as a failure.
                    if(result?.IsSuccess != true) {
                        CloudErrorDialogService.ShowErrorMessage(
                            lastErrorCode,
                            () => {
                                // Runs after the error dialog. If it closes 4.7 s after the
                                // callback, TotalSeconds is 4.7, which is under 10, so the wait is
                                // 10 - 4 = 6 s because the cast truncates.
                                if(dispObj.ServiceType != CloudServiceType.AdobeCm) {
                                    return;
                                }
                                var seconds = DateTime.Now - serverShutdownStartTime;
                                if(seconds.TotalSeconds < waitSec) {
                                    int wait = waitSec - (int)seconds.TotalSeconds;
                                    WaitUsingIndicator("APP_PROCESSING_FUNCTION",wait);
                                }
                            }
                        );
                        return;
                    }

                    // The name is shown even when no stored entry exists; in that case the save
                    // writes the list unchanged.
                    dispObj.AccountName = result.DisplayName;

                    var info = GetCloudServiceInfo(dispObj.ServiceType);
                    if(info != null) {
                        info.RefreshToken   = result.RefreshToken;
                        info.AccessToken    = result.AccessToken;
                        info.DisplayName    = result.DisplayName;
                        info.IsSignIn       = true;
                    }

                    await StoreCloudServiceInfos().ConfigureAwait(false);
                });
            });

            // Shown after InitializeAsync has started, with this view model as the dialog's
            // listener.
            progressDialogService.Show(
                       this,
                       displayStringService.GetString("APP_SIGN_IN"),
                       displayStringService.GetString("APP_CANCEL_FUNCTION"),
                       displayStringService.GetString("APP_SIGNIN_FUNCTION"),
                       "",
                       true,
                       "",
                       "",
                       "");
        }

        /// <summary>
        /// A background task sleeps and then dismisses the indicator on the main thread, while the
        /// indicator itself is shown on the main thread.
        /// </summary>
        private void WaitUsingIndicator(string messageKey, int seconds) {
            Task.Run(()=> {
                try {
                    // Any exception from the delay is swallowed, so the dismiss still runs.
                    Task.Delay( seconds*1000).Wait();
                }catch{
                }
                mainThreadService.InvokeOnMainThreadSynchronously( () => {
                    indicatorDialogService.Dismiss();
                });
            });
            mainThreadService.InvokeOnMainThreadSynchronously( () => {
                indicatorDialogService.Show(displayStringService.GetString(messageKey), WindowStartupLocation.CenterOwner);
            });
        }

        private void LogoutOfCloudService(CloudServiceDisplayObject dispObj) {
            // Clears the row's account name and the stored tokens, then blocks the caller until
            // the settings are saved.
            dispObj.AccountName = null;

            var CloudSeviceInfo = GetCloudServiceInfo(dispObj.ServiceType);
            CloudSeviceInfo?.ClearAll();
            Task.Run(async () => { await StoreCloudServiceInfos().ConfigureAwait(false); }).Wait();
        }

        /// <summary>
        /// Cancels and drops the provider, so its callback no longer passes the ownership check. It
        /// expects loginSelectedDispObj to have been set by LoginCommand and starts the full
        /// waitSec indicator for AdobeCm.
        /// </summary>
        public void CancelSelected() {
            provider?.CancelInitializeAsync();
            DisposeProvider();
            progressDialogService.Dismiss();
            serverShutdownStartTime = DateTime.Now;
            if(loginSelectedDispObj.ServiceType == CloudServiceType.AdobeCm) {
                WaitUsingIndicator("APP_PROCESSING_FUNCTION",waitSec);
            }
        }

        /// <summary>
        /// Builds a two-button warning; the chosen button is later recognized by its title.
        /// </summary>
        private void CreateWarningMessage(CloudServiceDisplayObject dispObj) {
            MessageDialogButton buttonSignOut = new MessageDialogButton();
            buttonSignOut.Type = MessageDialogButtonType.Normal;
            buttonSignOut.Title = displayStringService.GetString("APP_SIGN_OUT");

            MessageDialogButton buttonClose = new MessageDialogButton();
            buttonClose.Type = MessageDialogButtonType.Normal;
            buttonClose.Title = displayStringService.GetString("APP_CANCEL_FUNCTION");

            var Buttons = new List<MessageDialogButton >();
            Buttons.Add(buttonSignOut);
            Buttons.Add(buttonClose);

            messageDialogService.Show(
                this,
                MessageDialogType.Warning,
                displayStringService.GetString("APP_USER_WILL_SIGNOUT"),
                displayStringService.GetString("APP_USER_WILL_SIGNOUT_MESSAGE") + "\r\n" + dispObj.ServiceName,
                Buttons,
                false,
                "",
                null,
                false,
                "",
                null,
                false,
                true);
        }

        /// <summary>
        /// Compares the title with the localized sign-out string. For example, if 3 s have passed
        /// since the last sign-in ended for AdobeCm, the indicator runs for 7 s. The row is
        /// forgotten whichever button was pressed.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button) {
            messageDialogService.Dismiss();
            if(button.Title.Equals(displayStringService.GetString("APP_SIGN_OUT"))) {
                if(logoutSelectedDispObj != null) {
                    LogoutOfCloudService(logoutSelectedDispObj);
                }
                // The MinValue check skips the wait when no sign-in attempt has ended in this view
                // model.
                if(serverShutdownStartTime != DateTime.MinValue && logoutSelectedDispObj?.ServiceType == CloudServiceType.AdobeCm) {
                    var seconds = DateTime.Now - serverShutdownStartTime;
                    if(seconds.TotalSeconds < waitSec) {
                        int wait = waitSec - (int)seconds.TotalSeconds;
                        WaitUsingIndicator("APP_PROCESSING_FUNCTION",wait);
                    }
                }
            }
            logoutSelectedDispObj = null;
        }

        private void DisposeProvider() {
            // Exchange takes the provider and clears the field in one step, so whoever takes it is
            // the only one to dispose it.
            Interlocked.Exchange(ref provider, null)?.Dispose();
        }

        /// <summary>
        /// These selections need no action on this screen.
        /// </summary>
        public void FinishSelected() {
        }

        public void NextScanTwoinoneSelected() {
        }

        public void FinishTwoinoneSelected() {
        }
    }
}
