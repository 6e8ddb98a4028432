/*
 * Backs the settings screen for saving scans to SharePoint Online. It holds the destination URL
 * and the flag for opening the page afterwards, signs in and out through a
 * SharePointOnlineServiceProvider, and runs the upload. Sign-in state lives in the application's
 * cloud settings list. After each login, logout or store, the SharePoint entry is reloaded from
 * that list and the provider is rebuilt, and CanSave and CanOk follow the reloaded IsSignIn flag
 * and a non-empty URL. Upload writes the output files to a random temporary subdirectory, logs in
 * again, uploads with progress, and deletes the directory; only a successful upload commits the
 * settings and notifies the dialog listener.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using MvvmCross.Platform;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Cloud;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.Services.Email;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Error;
using System.Threading;
using FileType = Elravo.UI.Core.ValueObjects.FileType;
using FileSaveSetting = Elravo.Common.Descriptor.Application.FileSaveSetting;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
    /// <summary>
    /// Implements the progress and message dialog listener interfaces, so the progress dialog's
    /// cancel and the message dialog's buttons call back into this instance.
    /// </summary>
    public class SaveSharePointOnlineActionViewModel : FileActionSettingViewModelBase, IProgressDialogListener, IMessageDialogListener
    {
        private readonly IFileIO fileIO = RDI.Resolve<IFileIO>();
        private readonly IMessageDialogService messageService = Mvx.Resolve<IMessageDialogService>();
        private readonly IDisplayStringService _displayStringService = Mvx.Resolve<IDisplayStringService>();
        private readonly IProgressDialogService progressDialogService = Mvx.Resolve<IProgressDialogService>();
        private readonly IMainThreadService mainThreadService = Mvx.Resolve<IMainThreadService>();
        private readonly IFileService fileService = Mvx.Resolve<IFileService>();
        /// <summary>
        /// The SharePoint entry from the cloud settings, or a blank entry with only Type set when
        /// none is stored. CanSave reads it, so both constructors load it before anything evaluates
        /// CanSave.
        /// </summary>
        private CloudServiceInfo sharePointServiceinfo;
        /// <summary>
        /// Replaced at the start of each Upload. Upload callbacks compare their captured instance
        /// with this field to tell whether they belong to the current run.
        /// </summary>
        private CancellationTokenSource cancellationSource;
        /// <summary>
        /// Rebuilt every time the settings entry is reloaded, so it always reflects the stored
        /// tokens.
        /// </summary>
        private SharePointOnlineServiceProvider sharePointOnlineService;
        private string sharePointUrl;
        private bool shouldOpenSharePointPage;
        public ObservableCollection<CloudServiceDisplayObject> CloudServiceDisplayObjectCollection { get; set; }

        public bool ShouldOpenSharePointPage
        {
            get { return shouldOpenSharePointPage; }
            set
            {
                shouldOpenSharePointPage = value;
                RaisePropertyChanged(() => ShouldOpenSharePointPage);
            }
        }

        public string SharePointUrl
        {
            get { return sharePointUrl; }
            set
            {
                // Longer input is cut to its first 400 characters. For example, a 450-character
                // URL keeps characters 0 to 399.
                if (value.Length > 400)
                    value = value.Substring(0, 400);

                sharePointUrl = value;
                RaisePropertyChanged(() => SharePointUrl);
            }
        }

        public bool CanSave
        {
            get
            {
                // Requires both a signed-in entry and a URL. An entry that is signed in but has an
                // empty LoginUrl still gives false.
                return sharePointServiceinfo.IsSignIn && !string.IsNullOrEmpty(sharePointUrl);
            }
        }

        /// <summary>
        /// InitializeViewModel must run first, because SetCloudServiceDisplayObjectCollection reads
        /// the loaded settings entry to get the account name.
        /// </summary>
        public SaveSharePointOnlineActionViewModel(FileActionSettingContainer settingContainer, FileSaveSettingViewModel fileSaveSettingViewModel, bool isNeedConfirmWhenCancel)
            : base(settingContainer, fileSaveSettingViewModel)
        {
            InitializeViewModel(settingContainer);
            SetCloudServiceDisplayObjectCollection();
        }

        /// <summary>
        /// Workflow variant: the base class receives ScanMode.Workflow together with the file types
        /// and metadata to display.
        /// </summary>
        public SaveSharePointOnlineActionViewModel(FileActionSettingContainer settingContainer, IEnumerable<FileType> dispFileTypes, MetadataSetting metaDataSetting)
            : base(settingContainer, dispFileTypes, metaDataSetting, ScanMode.Workflow)
        {
            InitializeViewModel(settingContainer);
            SetCloudServiceDisplayObjectCollection();
        }

        private void InitializeViewModel(FileActionSettingContainer settingContainer)
        {
            ShouldOpenSharePointPage = settingContainer.FileActionSetting.ShouldOpenSharepointOnlinePage;
            UpdateViewModel(settingContainer);
        }

        /// <summary>
        /// Overwrites SharePointUrl with the stored LoginUrl, so any URL typed but not yet stored
        /// is replaced. StoreCloudServiceInfos saves the current SharePointUrl before calling this,
        /// so in that path the typed URL survives.
        /// </summary>
        private void UpdateViewModel(FileActionSettingContainer settingContainer)
        {
            sharePointServiceinfo = LoadShareOnlineCloudSettings();
            SharePointUrl = sharePointServiceinfo.LoginUrl;
            sharePointOnlineService = new SharePointOnlineServiceProvider(EmailServerSettingService.ConvertToOutLookServiceinfo(sharePointServiceinfo));
            RaisePropertyChanged(() => CanSave);
            // CanOk mirrors CanSave, so the OK button stays disabled until the user is signed in
            // and a URL is set.
            CanOk = CanSave;
        }

        private void SetCloudServiceDisplayObjectCollection()
        {
            var cloudType = Mvx.Resolve<ICloudTypeService>();

            CloudServiceDisplayObjectCollection = new ObservableCollection<CloudServiceDisplayObject>();
            // Keeps only the SHAREPOINT_ONLINE type. If the supported list lacks it,
            // FirstOrDefault yields the default value of the type.
            var cloudTypeUi = cloudType.GetSupportedCloudTypes(true).FirstOrDefault(x => x == CloudServiceType.SHAREPOINT_ONLINE);
            var serviceObject = new CloudServiceDisplayObject(cloudTypeUi);
            // LoadShareOnlineCloudSettings never returns null, so after UpdateViewModel the
            // account name is always copied. For the blank entry it is whatever DisplayName holds.
            var onlineInfo = sharePointServiceinfo;
            if (onlineInfo != null)
            {
                serviceObject.AccountName = onlineInfo.DisplayName;
            }
            CloudServiceDisplayObjectCollection.Add(serviceObject);
        }

        private ElravoMvxCommand<CloudServiceDisplayObject> loginCommand;
        public ElravoMvxCommand<CloudServiceDisplayObject> LoginCommand
        {
            get
            {
                // Created on first access and cached, so bindings always receive the same command
                // instance.
                return this.loginCommand = this.loginCommand ?? new ElravoMvxCommand<CloudServiceDisplayObject>(async d =>
                {
                    var indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
                    // Assigned inside the worker task and read after it is awaited. The initial
                    // object is only a placeholder until the login completes.
                    OAuthResult result = new OAuthResult();
                    // The login runs on a worker thread. The indicator is shown from the main
                    // thread after the task starts, and the worker dismisses it once Login
                    // returns.
                    var loginTask = Task.Run(async () =>
                    {
                        result = await this.sharePointOnlineService.Login(sharePointUrl, IntPtr.Zero);
                        InvokeOnMainThread(() =>
                        {
                            indicator.Dismiss();
                        });
                        if (result.IsSuccess)
                        {
                            // The returned tokens are stored, so StoreCloudServiceInfos sets
                            // IsSignIn for this entry; the state used by CanSave comes from
                            // the settings reloaded afterwards.
                            await StoreCloudServiceInfos(new OAuthResult() { DisplayName = result.DisplayName, AccessToken = result.AccessToken, RefreshToken = result.RefreshToken });
                        }
                    });
                    InvokeOnMainThread(() =>
                    {
                        indicator.Show(_displayStringService.GetString("APP_PROCESSING_FUNCTION"), WindowStartupLocation.CenterOwner);
                    });
                    await loginTask;
                    // On success, StoreCloudServiceInfos has already reloaded the settings on the
                    // worker thread. This reloads again after the await, then puts the signed-in
                    // name on the display object bound to the row.
                    if (result.IsSuccess)
                    {
                        try
                        {
                            sharePointServiceinfo = LoadShareOnlineCloudSettings();
                            sharePointOnlineService = new SharePointOnlineServiceProvider(EmailServerSettingService.ConvertToOutLookServiceinfo(sharePointServiceinfo));
                            RaisePropertyChanged(() => CanSave);
                            this.CanOk = this.CanSave;
                            d.AccountName = result.DisplayName;
                        }
                        catch (Exception e)
                        {
                            LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Failed on Saving sharePointOnlineParam:" + e.Message, LogOutput.TypeDebug);
                        }
                    }
                    else if (result.ErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.ID_REFERENCE)
                    {
                        // The connect error dialog is skipped when the error code is ID_REFERENCE.
                        // Every other failure shows the three-line message synchronously on the
                        // main thread.
                        mainThreadService.InvokeOnMainThreadSynchronously(() =>
                        {
                            // connect error message
                            this.messageService.Show(
                                this,
                                MessageDialogType.Error,
                                _displayStringService.GetString("APP_CONNECT_ERROR_TITLE"),
                                _displayStringService.GetString("APP_SHAREPOINTONLINE_CONNECT_ERROR_MESSAGE1") + "\n" +
                                _displayStringService.GetString("APP_SHAREPOINTONLINE_CONNECT_ERROR_MESSAGE2") + "\n" +
                                _displayStringService.GetString("APP_SHAREPOINTONLINE_CONNECT_ERROR_MESSAGE3"),
                                new List<MessageDialogButton>
                                {
                                    new MessageDialogButton {Title = _displayStringService.GetString("APP_OK_FUNCTION")}
                                });
                        });
                    }
                });
            }
        }

        private ElravoMvxCommand<CloudServiceDisplayObject> logoutCommand;
        public ElravoMvxCommand<CloudServiceDisplayObject> LogoutCommand
        {
            get
            {
                // Only a confirmation dialog appears at first. The actual sign-out runs in the
                // sign-out button's PressedActionAsync, and the cancel button has no action.
                return this.logoutCommand = this.logoutCommand ?? new ElravoMvxCommand<CloudServiceDisplayObject>(d =>
                {
                    var okButton = new MessageDialogButton
                    {
                        Title = _displayStringService.GetString("APP_SIGN_OUT"),
                        PressedActionAsync = async () =>
                        {
                            sharePointOnlineService?.Logout();
                            // An empty DisplayName makes StoreCloudServiceInfos compute IsSignIn
                            // as false, which in turn makes CanSave false after the reload below.
                            await StoreCloudServiceInfos(new OAuthResult() { DisplayName = string.Empty, AccessToken = string.Empty, RefreshToken = string.Empty });
                            sharePointServiceinfo = LoadShareOnlineCloudSettings();
                            sharePointOnlineService = new SharePointOnlineServiceProvider(EmailServerSettingService.ConvertToOutLookServiceinfo(sharePointServiceinfo));
                            RaisePropertyChanged(() => CanSave);
                            this.CanOk = this.CanSave;
                            // Clears the account name so the row no longer shows a signed-in user.
                            d.AccountName = null;
                        }
                    };

                    var cancelButton = new MessageDialogButton { Title = _displayStringService.GetString("APP_CANCEL_FUNCTION") };
                    this.messageService.Show(
                        this,
                        MessageDialogType.Confirmation,
                        _displayStringService.GetString("APP_SIGNOUT_CONFIRM"),
                        _displayStringService.GetString("APP_SIGNOUT_CONFIRM_MESSAGE") + "\r\n" + d.ServiceName,
                        new List<MessageDialogButton>
                        {
                            okButton,
                            cancelButton
                        });
                });
            }
        }


        private async Task<string> CreateTempDirectory()
        {
            // Path.GetRandomFileName gives a fresh subdirectory name under the configured output
            // directory for each upload, so runs do not share files.
            var outputTempSubDirectoryPath = Path.Combine(SettingContainer.FileSaveSetting.OutputDirectory, Path.GetRandomFileName());
            // Returns null when the directory cannot be created.
            return await this.fileIO.CreateDirectory(outputTempSubDirectoryPath).ConfigureAwait(false) ? outputTempSubDirectoryPath : null;
        }

        /// <summary>
        /// Builds the action parameters from the container's current result, with only the output
        /// directory replaced by the temporary path.
        /// </summary>
        private FileActionParam CreateFileActionParam(string outputDirPath)
        {
            FileActionParam param = SettingContainer.GetUpdatedResult();
            // PdfSave のみ対象のため、 FileNameRule は X_ng.pdf のように [X_ng] 付与のファイルを格納して必要なファイルを選択する形が最低限必要
            // そのため、 FileNameRule の出力先を切り替え
            FileSaveSetting fileSaveSetting = param.FileSaveSetting.ToBuilder().SetOutputDirectory(outputDirPath).Build();
            return param.ToBuilder().SetFileSaveSetting(fileSaveSetting).Build();
        }
        /// <summary>
        /// Returns the first SHAREPOINT_ONLINE entry. If there is none, it returns a new entry with
        /// only Type set, and that entry is not added to the list.
        /// </summary>
        public CloudServiceInfo LoadShareOnlineCloudSettings()
        {
            var cloudSettings = ApplicationService.Instance.GetCloudSetting();
            foreach (var cloudSetting in cloudSettings)
            {
                if (cloudSetting.Type == CloudServiceType.SHAREPOINT_ONLINE)
                {
                    return cloudSetting;
                }
            }
            return new CloudServiceInfo() { Type = CloudServiceType.SHAREPOINT_ONLINE };
        }



        public async Task Upload(IScanActionDialogService dialogService)
        {
            // Starts as a failure (CHECKFILENAME_ERROR, empty URL). If the worker returns early
            // after a failed login, the check after the await sees failure and commits nothing.
            var uploadResult = (result: new ResultBase(ElravoCoreErrorCode.CHECKFILENAME_ERROR), url: string.Empty);
            // Stays 0 unless files were produced. The macro scan count is later advanced by this
            // number.
            var count = 0;
            this.cancellationSource = new CancellationTokenSource();
            var uploadTask = Task.Run(async () =>
            {
                // Captures the source of this run. Later callbacks compare it with
                // this.cancellationSource so they act only if no newer Upload has replaced it.
                var cancelToken = this.cancellationSource;
                var tempDirPath = await CreateTempDirectory().ConfigureAwait(false);
                var param = this.CreateFileActionParam(tempDirPath);

                var listResult = await this.FileSaveSettingViewModel.SaveToOutputDir(param);
                // The list is null when saving to the temporary directory fails.
                List<string> filelist = listResult.Error == FileSystemError.SUCCESS ? listResult.Value : null;

                List<long> filesizelist = new List<long>();
                var progress = new Progress<(long size, int index)>();
                // An async lambda assigned to Action runs fire-and-forget, so callers continue
                // before deletion finishes. Exceptions are caught and logged inside because they
                // cannot reach the caller.
                Action tempDirDeleteAction = async () =>
                {
                    try
                    {
                        var shouldDelete = await fileIO.DirectoryExists(tempDirPath).ConfigureAwait(false);
                        if (shouldDelete)
                        {
                            await fileIO.DeleteDirectory(tempDirPath, true).ConfigureAwait(false);
                        }
                    }
                    catch (Exception e)
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ERROR, "Exception in tempDirDeleteAction", LogOutput.TypeCritical, objects: LogOutput.ObjectContainer(e)).ConfigureAwait(false);
                    }
                };

                if (filelist != null && filelist.Count > 0)
                {
                    count = filelist.Count;
                    foreach (var filepath in filelist)
                        filesizelist.Add(fileService.ReadAllBytesInFile(filepath).Length);

                    // Converts the provider's zero-based index into a one-based display. For
                    // example, index 1 of 3 files with 50 of 200 bytes sent shows "2 / 3" at 25%.
                    progress.ProgressChanged += (s, e) =>
                    {
                        var uploadingFileIndex = e.index;
                        var uploadedSize = e.size;
                        InvokeOnMainThread(() =>
                        {
                            this.UpdateProgressDialog(uploadingFileIndex + 1, filelist.Count, uploadedSize, filesizelist[uploadingFileIndex]);
                        });
                    };
                }

                var ownerHandler = IntPtr.Zero;
                InvokeOnMainThread(() =>
                {
                    // Takes the last open window that has a DataContext as the owner for the login
                    // UI. If no such window exists, the handle stays IntPtr.Zero.
                    var wind = System.Windows.Application.Current.Windows.OfType<Window>().LastOrDefault(w => w.DataContext != null);
                    if (wind != null) ownerHandler = new System.Windows.Interop.WindowInteropHelper(wind).Handle;
                });

                // Logs in again before uploading, then reloads the settings entry.
                var oauthResult = await this.sharePointOnlineService.Login(sharePointUrl, ownerHandler);
                sharePointServiceinfo = LoadShareOnlineCloudSettings();
                if (!oauthResult.IsSuccess)
                {
                    // アクセストークンの取得に失敗しても対象のディレクトリを削除する必要がある
                    tempDirDeleteAction();
                    InvokeOnMainThread(() =>
                    {
                        // A stale run, whose source has been replaced by a newer Upload, leaves
                        // the dialogs alone.
                        if (cancelToken != this.cancellationSource) return;
                        progressDialogService.Dismiss();

                        if (oauthResult.ErrorInfo.ElravoCoreErrorCode != ElravoCoreErrorCode.ID_REFERENCE)
                        {
                            ShowSharePointErrorDialog();
                        }
                    });
                    return;
                }

                InvokeOnMainThread(() =>
                {
                    if (filelist != null && filelist.Count > 0)
                    {
                        // Sets the first file at 0% and "1 / N" before any progress report
                        // arrives.
                        this.UpdateProgressDialog(1, filelist.Count, 0, filesizelist[0]);
                    }
                });

                // Passes the cancel token, the overwrite choice and the file name rule through to
                // the provider. The result carries success and the URL used for opening the page.
                uploadResult = await sharePointOnlineService.Upload(sharePointUrl, filelist, cancelToken.Token, progress: progress, overwrite: this.FileSaveSettingViewModel.ShouldOverwrite, fileNameRule: this.SettingContainer.FileSaveSetting.FileNameRule);

                // The temporary directory is removed whether the upload succeeded, failed or was
                // cancelled.
                tempDirDeleteAction();
                InvokeOnMainThread(() =>
                {
                    if (cancelToken != this.cancellationSource) return;

                    progressDialogService.Dismiss();
                    // After CancelSelected the token is cancelled, so a failed result caused by
                    // cancellation shows no error dialog.
                    if (!uploadResult.result.IsSuccess && !cancelToken.IsCancellationRequested)
                    {
                        ShowSharePointErrorDialog();
                    }
                });
            });
            InvokeOnMainThread(() =>
            {
                progressDialogService.Show(this, _displayStringService.GetString("APP_UPLOADING"), _displayStringService.GetString("APP_CANCEL_FUNCTION"), _displayStringService.GetString("APP_UPLOADING"));
            });
            await uploadTask;

            // Only on success are the settings committed (FinishSetting), the macro count
            // advanced, the action setting pushed to the current device, and the device context
            // saved.
            if (uploadResult.result.IsSuccess)
            {
                this.FinishSetting();
                this.FileSaveSettingViewModel.UpdateScanTotalCountForMacro(this.SettingContainer.FileSaveSetting.FileNameRule, count);
                ApplicationService.Instance.DeviceManager.CurrentDevice.UpdateScanActionSetting(SettingContainer.FileActionSetting);
                await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(ApplicationService.Instance.DeviceManager.CurrentDevice);

                if (this.shouldOpenSharePointPage)
                {
                    // Opens the URL returned by the upload through the process service when the
                    // user chose to open the page.
                    RDI.Resolve<IProcessService>().Start(uploadResult.url, null);
                }

                var listener = dialogService.GetListener();
                // The listener is notified synchronously on the main thread so the scan action
                // dialog can close or continue.
                mainThreadService.InvokeOnMainThreadSynchronously(() =>
                {
                    listener?.ActionFinished(dialogService);
                });

            }

        }

        private void ShowSharePointErrorDialog()
        {
            this.messageService.Show(
                this,
                MessageDialogType.Error,
                _displayStringService.GetString("SCN_SAVE_TRANSMISSION_ERROR_TITLE"),
                _displayStringService.GetString("SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE") + "\n" +
                _displayStringService.GetString("SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE1") + "\n" +
                _displayStringService.GetString("SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE2") + "\n" +
                _displayStringService.GetString("SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE3"),
                new List<MessageDialogButton>
                {
                    new MessageDialogButton { Title = _displayStringService.GetString("APP_OK_FUNCTION") }
                });
        }

        /// <summary>
        /// Replaces the stored SharePoint entry, or appends one if none exists, saves the whole
        /// cloud settings list, then reloads this view model from it. IsSignIn needs a display name
        /// plus at least one token.
        /// </summary>
        private async Task StoreCloudServiceInfos(OAuthResult outLookLoginResult)
        {
            var tempOutLookCloudServiceInfoParam = new CloudServiceInfo()
            {
                IsSignIn = !string.IsNullOrEmpty(outLookLoginResult.DisplayName) && (!string.IsNullOrEmpty(outLookLoginResult.AccessToken) || !string.IsNullOrEmpty(outLookLoginResult.RefreshToken)),
                AccessToken = outLookLoginResult.AccessToken,
                RefreshToken = outLookLoginResult.RefreshToken,
                DisplayName = outLookLoginResult.DisplayName,
                Type = CloudServiceType.SHAREPOINT_ONLINE,
                LoginUrl = this.SharePointUrl
            };

            var cloudSettings = ApplicationService.Instance.GetCloudSetting();
            var foundIndex = cloudSettings.FindIndex(x => x.Type == CloudServiceType.SHAREPOINT_ONLINE);
            if (foundIndex >= 0)
            {
                cloudSettings[foundIndex] = tempOutLookCloudServiceInfoParam;
            }
            else
            {
                cloudSettings.Add(tempOutLookCloudServiceInfoParam);
            }
            await ApplicationService.Instance.SaveCloudSetting(cloudSettings).ConfigureAwait(false);
            UpdateViewModel(SettingContainer);
        }
        /// <summary>
        /// Percent is uploaded/fullsize×100 truncated to int. For example, 50 of 200 gives 25. A
        /// zero fullsize, such as an empty file, skips the percent update and only changes the "n /
        /// total" text.
        /// </summary>
        private void UpdateProgressDialog(int currentNum, int totalCount, long uploadedSize, long fullsize)
        {
            if (fullsize > 0)
            {
                progressDialogService.UpdateProgress((int)(((double)uploadedSize / (double)fullsize) * 100.0));
            }
            progressDialogService.UpdateSubMessage(string.Format("{0} / {1}", currentNum, totalCount));
        }

        /// <summary>
        /// When saving is not possible, restores the URL from the stored entry and rebuilds the
        /// provider. The flag is set through its backing field, so only CanSave is announced here.
        /// </summary>
        public void SetToDefaultSettings()
        {
            if (!CanSave)
            {
                SharePointUrl = sharePointServiceinfo.LoginUrl;
                sharePointOnlineService = new SharePointOnlineServiceProvider(EmailServerSettingService.ConvertToOutLookServiceinfo(sharePointServiceinfo));
                RaisePropertyChanged(() => CanSave);
            }

            shouldOpenSharePointPage = true;
            RaisePropertyChanged(() => CanSave);
        }

        /// <summary>
        /// Cancels the current run's token and closes the progress dialog. The run's callbacks
        /// still match this source, but suppress the error dialog because cancellation was
        /// requested.
        /// </summary>
        public void CancelSelected()
        {
            this.cancellationSource?.Cancel();
            this.progressDialogService.Dismiss();
        }

        public void FinishSelected()
        {
        }

        public void FinishTwoinoneSelected()
        {
        }

        /// <summary>
        /// Closes the message dialog before running the button's action, so an action that opens
        /// another dialog is not hidden by this one.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            messageService.Dismiss();
            // Only PressedAction is invoked; setting PressedActionAsync also sets it.
            button?.PressedAction?.Invoke();
        }

        public void NextScanTwoinoneSelected()
        {
        }

        /// <summary>
        /// Copies the URL and the open-page flag into the container. Failures are logged and not
        /// rethrown, so finishing continues.
        /// </summary>
        protected override void FinishSettingProcess()
        {
            try
            {
                this.SettingContainer.UpdateFileActionSettingSharePointOnlineUrl(this.SharePointUrl);
                this.SettingContainer.UpdateFileActionSettingShouldOpenSharePointOnlinePage(this.ShouldOpenSharePointPage);
            }
            catch (Exception e)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Failed on Saving sharePointOnlineParam:" + e.Message, LogOutput.TypeDebug);
            }
        }

        /// <summary>
        /// Announces every property so bound controls refresh after the base class resets to
        /// defaults.
        /// </summary>
        protected override void SetToDefaultAdditionalProcess()
        {
            this.RaiseAllPropertiesChanged();
        }
    }
}
