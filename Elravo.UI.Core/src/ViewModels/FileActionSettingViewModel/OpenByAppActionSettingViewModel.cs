/*
 * Backs the "open with an application" file action by listing the candidate applications for the
 * file type chosen in the file save settings, tracking the user's pick and writing that pick's
 * settings into the setting container. It works on its own list of per-file-type entries built
 * from the application service, and rebuilds the display collection whenever the save file type
 * changes. Each change to the collection copies its custom entries back into the matching entry.
 * The change-application dialog edits a pending SelectedApp that becomes the real choice only on
 * save, and the command-line dialog reports back through the listener interface. On finish the
 * list is handed back to the application service and written out as one file per file type.
 */
using Elravo.Common.DI;
using Elravo.Common.Log;
using Elravo.Functions.WF.Job.Output;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
    public class OpenByAppActionSettingViewModel :
        FileActionSettingViewModelBase,
        IOpenAppCommandLineSettingDialogListener
    {
        /// <summary>
        /// Field initializers resolve these services when the instance is constructed, so each must
        /// already be registered in its container by then.
        /// </summary>
        private IDataStoreService dataStoreService = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();

        private IFileService fileService = MvvmCross.Platform.Mvx.Resolve<IFileService>();

        private IExternalFileOpenService externalFileOpenService = MvvmCross.Platform.Mvx.Resolve<IExternalFileOpenService>();

        private IOpenChangeTheApplicationDialogService changeTheApplicationDialogService = RDI.Resolve<IOpenChangeTheApplicationDialogService>();

        /// <summary>
        /// After surrounding quotes are trimmed, a command line equal to this value is shown in the
        /// command-line dialog as the predefined file token instead.
        /// </summary>
        private const string DEFAULT_COMMANDLINE = "{0}";
        /// <summary>
        /// Built fresh in each constructor from the application-wide entries; this instance edits
        /// these objects and publishes the list only in FinishSettingProcess.
        /// </summary>
        public List<ScanToAppInfo> ScanToAppInfoList;

        /// <summary>
        /// Re-evaluated on every access, so it follows the currently selected save file type; null
        /// when no entry has that file type, and the first match wins if several do.
        /// </summary>
        private ScanToAppInfo ScanToAppInfo => ScanToAppInfoList.FirstOrDefault(e => e.FileType == FileTypeManager.ConvertFileType(FileSaveSettingViewModel.SelectedFileType.FileType));

        public bool CommandLineSettingAvaiability => ApplicationService.Instance.FeatureCustomizeSetting.OpenAppCommandLineSetting;

        /// <summary>
        /// Writes and notifies only on an actual change, and any change re-enables OK.
        /// </summary>
        public bool IsUseOSDefaultSetting
        {
            get { return SettingContainer.UseOSDefaultApp; }

            set
            {
                if (SettingContainer.UseOSDefaultApp != value)
                {
                    SettingContainer.UseOSDefaultApp = value;
                    RaisePropertyChanged(() => IsUseOSDefaultSetting);
                    CanOk = true;
                }
            }
        }

        /// <summary>
        /// ユーザーが選択してたアプリ情報
        /// </summary>
        private OpenApplicationDisplayObject userSelectedOpenApp;

        /// <summary>
        /// Getter and setter both fall back to the first display item, so the value is null only
        /// while AppCollection is empty.
        /// </summary>
        public OpenApplicationDisplayObject UserSelectedOpenApp
        {
            get
            {
                if (userSelectedOpenApp == null)
                {
                    userSelectedOpenApp = AppCollection.FirstOrDefault();
                }
                return userSelectedOpenApp;
            }

            set
            {
                if (value == null)
                {
                    value = AppCollection.FirstOrDefault();
                }

                // Reference comparison, so a newly built display object for the same app still
                // counts as a change and rewrites the container option.
                if (!ReferenceEquals(userSelectedOpenApp, value))
                {
                    userSelectedOpenApp = value;
                    RaisePropertyChanged(() => UserSelectedOpenApp);
                    // When the collection is empty the new value is null, so the launch option in
                    // the container is cleared.
                    SettingContainer.LaunchApplicationOption = userSelectedOpenApp?.ExternalAppInfo.ExternalAppSetting;
                    CanOk = true;
                }
            }
        }

        private OpenApplicationDisplayObject selectedApp;

        /// <summary>
        /// Pending choice inside the change-application dialog; it raises no notification and is
        /// committed only by the save command.
        /// </summary>
        public OpenApplicationDisplayObject SelectedApp
        {
            get { return selectedApp; }
            set
            {
                selectedApp = value;
            }
        }

        /// <summary>
        /// 表示用アプリ情報リスト
        /// </summary>
        private SortableObservableCollection<OpenApplicationDisplayObject> appCollection;

        public SortableObservableCollection<OpenApplicationDisplayObject> AppCollection
        {
            get { return appCollection; }

            private set
            {
                appCollection = value;
                RaisePropertyChanged(() => AppCollection);
            }
        }

        /// <summary>
        /// Expression-bodied, so a new command object is created on every read; opening seeds the
        /// pending choice with the current one.
        /// </summary>
        public ElravoMvxCommand OpenChangetheApplicationDialogCommand => new ElravoMvxCommand(() =>
        {
            SelectedApp = UserSelectedOpenApp;
            changeTheApplicationDialogService.Show(this);
        });

        public ElravoMvxCommand CancelChangetheApplicationDialogCommand => new ElravoMvxCommand(() =>
        {
            changeTheApplicationDialogService.Dismiss();
            SelectedApp = null;
        });

        /// <summary>
        /// Saving commits through the UserSelectedOpenApp setter so the container option is updated
        /// too; saving is allowed only while a pending choice exists.
        /// </summary>
        public ElravoMvxCommand SaveChangetheApplicationDialogCommand => new ElravoMvxCommand(
            () =>
            {
                changeTheApplicationDialogService.Dismiss();
                UserSelectedOpenApp = SelectedApp;
                SelectedApp = null;
            },
            () =>
            {
                return SelectedApp != null;
            }
        );

        private ElravoMvxCommand otherApplicationCommand;

        /// <summary>
        /// Created once and cached; logs a trace entry before asking the user for an application
        /// outside the list.
        /// </summary>
        public ElravoMvxCommand OtherApplicationCommand
        {
            get
            {
                return otherApplicationCommand ?? (otherApplicationCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");

                    SelectCustomApplication();
                }));
            }
        }

        private ElravoMvxCommand viewClosingCommand;

        public ElravoMvxCommand ViewClosingCommand
        {
            get
            {
                // Detaches the two handlers the constructor attached; while they stay attached,
                // the save settings view model keeps reaching this instance through its event.
                return viewClosingCommand ?? (viewClosingCommand = new ElravoMvxCommand(() =>
                {
                    AppCollection.CollectionChanged -= AppCollectionCollectionChanged;

                    FileSaveSettingViewModel.SelectedFileTypeChanged -= SelectedFileTypeChangedHandler;
                }));
            }
        }

        /// <summary>
        /// 全版WFで使用
        /// </summary>
        /// <param name="settingContainer"></param>
        /// <param name="scanMode"></param>
        /// <param name="dispFileTypes"></param>
        public OpenByAppActionSettingViewModel(FileActionSettingContainer settingContainer, IEnumerable<FileType> dispFileTypes, ScanMode scanMode = ScanMode.Workflow) : base(settingContainer, dispFileTypes, null, scanMode)
        {
            // A new ScanToAppInfo is built from each entry's container, and these objects are the
            // ones changed and later serialized.
            ScanToAppInfoList = new List<ScanToAppInfo>();
            foreach (var item in ApplicationService.Instance.ScanToAppInfoList) ScanToAppInfoList.Add(new ScanToAppInfo(item.ScanToAppInfoContainer));

            FileSaveSettingViewModel.SelectedFileTypeChanged += SelectedFileTypeChangedHandler;

            AppCollection = new SortableObservableCollection<OpenApplicationDisplayObject>(new List<OpenApplicationDisplayObject>(), AppInfoDispObjComparison);
            // Attached before the first fill, so every Clear and Add made by UpdateAppCollection
            // also rewrites the custom app list of the current entry.
            AppCollection.CollectionChanged += AppCollectionCollectionChanged;

            UpdateAppCollection();

            CanOk = true;
        }

        /// <summary>
        /// 旧Smart Scan用
        /// </summary>
        /// <param name="settingContainer"></param>
        /// <param name="fileSaveSettingViewModel"></param>
        public OpenByAppActionSettingViewModel(FileActionSettingContainer settingContainer, FileSaveSettingViewModel fileSaveSettingViewModel) : base(settingContainer, fileSaveSettingViewModel)
        {
            ScanToAppInfoList = new List<ScanToAppInfo>();
            foreach (var item in ApplicationService.Instance.ScanToAppInfoList) ScanToAppInfoList.Add(new ScanToAppInfo(item.ScanToAppInfoContainer));

            FileSaveSettingViewModel.SelectedFileTypeChanged += SelectedFileTypeChangedHandler;

            AppCollection = new SortableObservableCollection<OpenApplicationDisplayObject>(new List<OpenApplicationDisplayObject>(), AppInfoDispObjComparison);
            AppCollection.CollectionChanged += AppCollectionCollectionChanged;

            UpdateAppCollection();

            CanOk = true;
        }

        /// <summary>
        /// The index is not used; the collection is rebuilt from the newly matching entry, and all
        /// properties are raised because ScanToAppInfo and the selection depend on the file type.
        /// </summary>
        private void SelectedFileTypeChangedHandler(int fileTypeIndex)
        {
            UpdateAppCollection();
            RaiseAllPropertiesChanged();
        }

        private void AppCollectionCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateCustomAppInfoList();
        }

        /// <summary>
        /// Replaces the entry's custom list with every IsCustom display item in collection order;
        /// if no entry matches the selected file type, nothing is stored.
        /// </summary>
        private void UpdateCustomAppInfoList()
        {
            var l =
                AppCollection.Where(o => o.IsCustom).Select(o => o.ExternalAppInfo);

            if (ScanToAppInfo != null)
            {
                ScanToAppInfo.CustomAppInfoList = l.ToList();
            }
        }

        private void UpdateAppCollection()
        {
            // With no entry or no apps, the collection is emptied and the selection reset; the
            // setter then yields null and clears the container option, and OK is disabled.
            if (ScanToAppInfo?.AppInfoList == null || ScanToAppInfo.AppInfoList.Count() == 0)
            {
                AppCollection.Clear();
                UserSelectedOpenApp = null;
                CanOk = false;
                return;
            }

            var l = ScanToAppInfo.AppInfoList.Select(e => new OpenApplicationDisplayObject(e));

            AppCollection.Clear();

            foreach (var item in l)
            {
                AppCollection.Add(item);
            }

            // 対象ファイル種別向けのユーザが選択したアプリを選択状態にしておく
            var s = ScanToAppInfo.AppInfoList.FirstOrDefault(e => e.ExternalAppSetting.Equals(SettingContainer.CurrentActionParam.LaunchAppOption));
            if (s != null)
            {
                var currentKey = ScanToAppInfo.CreateExternalAppInfoUniqueKey(s);
                UserSelectedOpenApp = AppCollection.FirstOrDefault(e => ScanToAppInfo.CreateExternalAppInfoUniqueKey(e.ExternalAppInfo) == currentKey);
            }
            else
            {
                UserSelectedOpenApp = AppCollection.FirstOrDefault();
            }

            CanOk = true;
        }

        private OpenApplicationDisplayObject GetOSDefaultApp()
        {
            return AppCollection.FirstOrDefault();
        }

        /// <summary>
        /// Entries are written one after another; ConfigureAwait(false) keeps continuations off the
        /// caller's context, which FinishSettingProcess blocks with Wait().
        /// </summary>
        private async Task UpdateScanToAppInfoAsync()
        {
            foreach (var info in ScanToAppInfoList)
            {
                await DoSerializeScanToAppInfoAsync(info).ConfigureAwait(false);
            }
        }

        private async Task DoSerializeScanToAppInfoAsync(ScanToAppInfo scanToAppInfo)
        {
            // The file name is the entry's FileType text inside the scan-to-app directory, opened
            // with the Create mode; the stream is disposed once serialization completes.
            using (var stream = this.fileService.GetFileStream(Path.Combine(this.dataStoreService.GetScanToAppInfoDirectory().Path, scanToAppInfo.FileType.ToString()), Services.FileOpenMode.Create))
            {
                await scanToAppInfo.DoSerializeAsync(stream).ConfigureAwait(false);
            }
        }

        private void SelectCustomApplication()
        {
            // A null or empty result means nothing was chosen, and the method then changes
            // nothing.
            var selectedApp = externalFileOpenService.GetSelectedApplication();

            if (!string.IsNullOrEmpty(selectedApp))
            {
                var selectedAppInfo = ScanToAppInfo.CreateCustomExternalAppInfo(selectedApp);
                if (selectedAppInfo == null)
                {
                    return;
                }

                // Matching by unique key means choosing an app already listed reselects that item
                // instead of adding a duplicate; a new item is added, which through
                // CollectionChanged also records it in the custom list.
                var target = AppCollection.FirstOrDefault(e => ScanToAppInfo.CreateExternalAppInfoUniqueKey(e.ExternalAppInfo) == ScanToAppInfo.CreateExternalAppInfoUniqueKey(selectedAppInfo));
                if (target == null)
                {
                    target = new OpenApplicationDisplayObject(selectedAppInfo);
                    AppCollection.Add(target);
                }

                UserSelectedOpenApp = target;
                // OK is re-enabled only when the current entry also has a non-empty standard app
                // list.
                if (ScanToAppInfo.AppInfoList != null && ScanToAppInfo.AppInfoList.Count() > 0)
                {
                    CanOk = true;
                }
            }
        }

        /// <summary>
        /// Orders standard apps first by ApplicationName, then custom apps newest first by
        /// CreatedDate (b is compared with a). For example, standard "B" and "A" plus customs
        /// created on day 1 and day 2 sort as A, B, day 2, day 1.
        /// </summary>
        private static int AppInfoDispObjComparison(OpenApplicationDisplayObject a, OpenApplicationDisplayObject b)
        {
            if (a.IsCustom && b.IsCustom)
            {
                return b.ExternalAppInfo.CreatedDate.CompareTo(a.ExternalAppInfo.CreatedDate);
            }
            else if (a.IsCustom && !b.IsCustom)
            {
                // カスタムのみ後ろ側に!!
                return 1;
            }
            else if (!a.IsCustom && b.IsCustom)
            {
                // カスタムのみ後ろ側に!!
                return -1;
            }

            // 標準なら比較
            return a.ApplicationName.CompareTo(b.ApplicationName);
        }

        /// <summary>
        /// Resetting to defaults rebuilds the list against the container's current action parameter
        /// and refreshes every binding.
        /// </summary>
        protected override void SetToDefaultAdditionalProcess()
        {
            UpdateAppCollection();
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Publishes this instance's list, blocks until every entry is written, then allows OK only
        /// if the selected file type has at least one app.
        /// </summary>
        protected override void FinishSettingProcess()
        {
            ApplicationService.Instance.ScanToAppInfoList = this.ScanToAppInfoList;
            UpdateScanToAppInfoAsync().Wait();
            CanOk = ScanToAppInfo?.AppInfoList?.Any() == true;
        }

        /// <summary>
        /// A null item is ignored. For example, a command line of "{0}" in quotes trims to "{0}"
        /// and is replaced by the predefined token before the dialog opens; this instance is passed
        /// as the listener for the result.
        /// </summary>
        private void OpenAppCommandLineSettingExecute(OpenApplicationDisplayObject dispObj)
        {
            if (dispObj != null)
            {
                var original = dispObj.ExternalAppInfo.ExternalAppSetting.CommandLine;
                if (string.Equals(DEFAULT_COMMANDLINE, original.Trim('"'), StringComparison.OrdinalIgnoreCase))
                {
                    original = OpenByApplicationExecutor.PREDEFINED_ID_FILE;
                }
                    MvvmCross.Platform.Mvx.Resolve<IOpenAppCommandLineSettingDialogService>().Show(this, dispObj.ExternalAppInfo, original);
            }
        }

        private ElravoMvxCommand<OpenApplicationDisplayObject> commandLineSettingCommand;
        public ElravoMvxCommand<OpenApplicationDisplayObject> CommandLineSettingCommand
        {
            get
            {
                return this.commandLineSettingCommand ??
                    (this.commandLineSettingCommand = new ElravoMvxCommand<OpenApplicationDisplayObject>(o =>
                    {
                        this.OpenAppCommandLineSettingExecute(o);
                    }));
            }
        }

        /// <summary>
        /// Builds a new setting and app info from the old ones through their builders, and finds
        /// the item by equality with the info the dialog was given; if none matches, only the
        /// dialog is dismissed.
        /// </summary>
        public void CommandLineSettingFinished(IOpenAppCommandLineSettingDialogService service, Elravo.Common.Descriptor.Application.ExternalAppInfo externalAppInfo, string commandLine)
        {
            service.Dismiss();

            var newSetting = Elravo.Common.Descriptor.Application.ExternalAppSetting.CreateBuilder(externalAppInfo.ExternalAppSetting).SetCommandLine(commandLine).Build();
            var newAppInfo = Elravo.Common.Descriptor.Application.ExternalAppInfo.CreateBuilder(externalAppInfo).SetExternalAppSetting(newSetting).Build();

            var target = AppCollection.FirstOrDefault(e => e.ExternalAppInfo.Equals(externalAppInfo));
            if (target != null)
            {
                // Assigning the item's ExternalAppInfo bypasses the UserSelectedOpenApp setter and
                // raises no CollectionChanged, so the container option and the custom list are
                // updated by hand here.
                target.ExternalAppInfo = newAppInfo;
                if (ReferenceEquals(target, UserSelectedOpenApp))
                {
                    SettingContainer.LaunchApplicationOption = target.ExternalAppInfo.ExternalAppSetting;
                }
                UpdateCustomAppInfoList();
            }
        }

        /// <summary>
        /// Cancelling only closes the dialog; the app's command line stays as it was.
        /// </summary>
        public void CommandLineSettingCanceled(IOpenAppCommandLineSettingDialogService service)
        {
            service.Dismiss();
        }
    }
}
