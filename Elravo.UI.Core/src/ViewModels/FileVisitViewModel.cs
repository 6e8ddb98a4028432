/*
 * Backs a directory browser whose selected files feed the photo pool of a PhotoSelectViewModel.
 * Assigning CurrentDirectory checks drive readiness and enumerates subdirectories and files
 * through the visit service. Only on success does it adopt the directory, refresh its display info
 * and re-evaluate the drill-up command. It then publishes a change message and releases handles.
 * The items are filled in by an AsyncEntryEnumeration that wraps each entry passing the filter in
 * a FileDisplayInfo and hands it to the main thread. Selecting a file toggles its IsSelected flag
 * and adds it to or removes it from the pool to match. The view-loaded command attaches navigation
 * handlers, and closing or navigating away detaches them again.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
    public class FileVisitViewModel : MvxViewModel
    {
        private readonly IFileVisitService fileVisitService;
        private readonly IFileService fileService;
        /// <summary>
        /// Decides which directories and files are shown; entries it rejects are never wrapped, but
        /// they still count toward the growing per-entry delay.
        /// </summary>
        private readonly IFileFilterService fileVisitFilter;
        private readonly IDisplayImageService displayImageService;
        /// <summary>
        /// Its SelectPhotoPoolViewModel.PoolItemCollection is read when items are built and changed
        /// when a file is selected or deselected.
        /// </summary>
        private readonly PhotoSelectViewModel photoSelectViewModel;
        private readonly IShortcutListService shortcutListService;
        /// <summary>
        /// Null until the first population starts and then never cleared, so every later update
        /// goes through Cancel on the previous instance.
        /// </summary>
        private AsyncEntryEnumeration entryEnumeration = null;
        /// <summary>
        /// Created on the first error shown and reused for all later dialogs.
        /// </summary>
        private ErrorDialogManager errorDialogManager;
        /// <summary>
        /// Replaced only after a successful directory change; its setter raises nothing, so the
        /// CurrentDirectory setter raises the notification itself.
        /// </summary>
        public CurrentDirectoryDisplayInfo CurrentDirectoryDisplayInfo { get; set; }

        private bool imageIsUnderLoading = false;
        public bool ImageIsUnderLoading
        {
            get => imageIsUnderLoading;
            set
            {
                imageIsUnderLoading = value;
                RaisePropertyChanged(() => ImageIsUnderLoading);
            }
        }

        private IDirectory currentDirectory;
        public IDirectory CurrentDirectory
        {
            get => currentDirectory;
            set
            {
                // Assigning a directory with the same Path as the current one does nothing: no
                // enumeration, no message and no handle release. The first assignment, when
                // currentDirectory is null, always goes on.
                if (currentDirectory != null
                    && value != null
                    && currentDirectory.Path.Equals(value.Path))
                    return;

                // A drive that is not ready shows an error and returns before the message is
                // published or handles are released.
                if (fileService.IsDrive(value)
                    && !fileService.IsReadyDrive(value))
                {
                    ShowError(DriveError.IsNotReady);
                    return;
                }

                // On a read error the helper has already shown a dialog and returns false, so
                // currentDirectory and the shown items stay as they were.
                if (UpdateCurrentDirectoryItems(value))
                {
                    currentDirectory = value;
                    CurrentDirectoryDisplayInfo = new CurrentDirectoryDisplayInfo(
                        shortcutListService.GetDisplayDirectoryName(currentDirectory),
                        displayImageService.GetThumbnailImage(currentDirectory.Path, false)
                    );
                    RaisePropertyChanged(() => CurrentDirectoryDisplayInfo);
                    // The drill-up command's CanExecute reads CurrentDirectory.HasParent, so it
                    // must be re-queried after each switch.
                    DrillUpDirectoryCommand.RaiseCanExecuteChanged();
                }

                // Runs even when the enumeration failed, so subscribers then receive the unchanged
                // previous directory.
                PublishMessage(new CurrentDirectoryChangeMessage(this, currentDirectory));
                fileVisitService.ReleaseDirectoryHandleIfNeeded();
            }
        }


        /// <summary>
        /// Upper bound for the pause between entries. The counter starts at 1 and rises by 1 before
        /// each wait, so entry n waits n+1 ms: the first waits 2 ms and the 99th and every later
        /// one 100 ms.
        /// </summary>
        private readonly int maxDelayMilliseconds = 100;


        /// <summary>
        /// Replaced as a whole for each directory; bindings see the new instance through the
        /// property's change notification.
        /// </summary>
        private ObservableCollection<FileDisplayInfo> currentDirectoryItemCollection = null;
        public ObservableCollection<FileDisplayInfo> CurrentDirectoryItemCollection
        {
            get => currentDirectoryItemCollection;
            private set
            {
                currentDirectoryItemCollection = value;
                RaisePropertyChanged(() => CurrentDirectoryItemCollection);
            }
        }

        //FileViewList 上で選択されているアイテム
        private FileDisplayInfo selectedItem;
        public FileDisplayInfo SelectedItem
        {
            get => selectedItem;
            set
            {
                selectedItem = value;
                RaisePropertyChanged(() => SelectedItem);
            }
        }

        public FileVisitViewModel(IFileVisitService fileVisitService,
                                IFileFilterService fileVisitFilter,
                                IDisplayImageService displayImageService,
                                PhotoSelectViewModel photoSelectViewModel,
                                IShortcutListService shortcutListService)
        {
            this.fileVisitService = fileVisitService;
            this.fileVisitFilter = fileVisitFilter;
            this.displayImageService = displayImageService;
            this.shortcutListService = shortcutListService;
            this.photoSelectViewModel = photoSelectViewModel;
            // Unlike the other services, this one is taken from the Mvx container rather than from
            // the constructor.
            fileService = Mvx.Resolve<IFileService>();
        }


        private void RemoveOnCloseViewProcess()
        {
            //Viewが閉じるときの処理(非表示状態から再表示時に挿入されるイベントと対になる解除処理)
            ApplicationService.Instance.OnNavigateFunction -= OnNavigateView;
            // Undoes AddOnCloseViewProcess so the handlers fire only once for each time the view
            // is shown.
            ApplicationService.Instance.OnNavigateBackFunction -= OnCloseView;
        }

        #region ElravoMvxCommand:GotFocusCommand
        private ElravoMvxCommand gotFocusCommand;
        public ElravoMvxCommand GotFocusCommand
        {
            // Selects the first item only when nothing is selected; the collection is null until
            // the first population publishes it, hence the null-conditional.
            get => gotFocusCommand ?? (gotFocusCommand = new ElravoMvxCommand(() =>
            {
                if (SelectedItem == null)
                    SelectedItem = CurrentDirectoryItemCollection?.FirstOrDefault();
            }));
        }
        #endregion

        #region ElravoMvxCommand:SelectItemCommand
        private ElravoMvxCommand<FileDisplayInfo> selectItemCommand;
        public ElravoMvxCommand<FileDisplayInfo> SelectItemCommand
        {
            get => selectItemCommand ?? (selectItemCommand = new ElravoMvxCommand<FileDisplayInfo>(async info =>
            {
                // A null argument skips only the log entry; SelectItem itself returns early on
                // null.
                if (!(info is null)) await LogOutput.GetInstance().WriteAsync(LogOutput.Event.DiagLogLevel_TraceCommand);

                SelectItem(info);
            }));
        }
        #endregion

        #region ElravoMvxCommand:DrillUpDirectoryCommand
        private ElravoMvxCommand drillUpDirectoryCommand;
        public ElravoMvxCommand DrillUpDirectoryCommand
        {
            // The CanExecute predicate dereferences CurrentDirectory, so a directory must be set
            // before the command's state is queried.
            get => drillUpDirectoryCommand ?? (drillUpDirectoryCommand = new ElravoMvxCommand(
                async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.DiagLogLevel_TraceCommand);
                    DrillUpDirectory();
                },
                () => CurrentDirectory.HasParent));
        }
        #endregion

        #region ElravoMvxCommand:DrillDownDirectoryCommand
        private ElravoMvxCommand<FileDisplayInfo> drillDownDirectoryCommand;
        public ElravoMvxCommand<FileDisplayInfo> DrillDownDirectoryCommand
        {
            get => drillDownDirectoryCommand ?? (drillDownDirectoryCommand = new ElravoMvxCommand<FileDisplayInfo>(async info =>
            {
                // DrillDownDirectory ignores null and non-directory entries, so only the log write
                // depends on the null check here.
                if (!(info is null)) await LogOutput.GetInstance().WriteAsync(LogOutput.Event.DiagLogLevel_TraceCommand);

                DrillDownDirectory(info);
            }));
        }
        #endregion

        #region ElravoMvxCommand:ViewLoadedCommand
        private ElravoMvxCommand viewLoadedCommand;
        public ElravoMvxCommand ViewLoadedCommand
        {
            get => viewLoadedCommand ?? (viewLoadedCommand = new ElravoMvxCommand(() =>
            {
                OnViewLoadedCommand();
            }));
        }
        #endregion

        private void OnViewLoadedCommand()
        {
            // Loading the view only registers the close handlers; it does not set or enumerate a
            // directory.
            Init();
        }

        public void Init()
        {
            // Each call adds one more subscription, so it is meant to be paired with the removal
            // in OnCloseView.
            AddOnCloseViewProcess();
        }


        //Viewが閉じるときの処理(別のViewで戻りボタンが押下されたときのイベントへ挿入されるイベント)
        private void AddOnCloseViewProcess()
        {
            ApplicationService.Instance.OnNavigateFunction += OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction += OnCloseView;
        }

        //FileSelectViewが非表示状態になる自イベントの処理
        private void OnNavigateView(Pages nextPage)
        {
            // The target page is ignored: navigating anywhere away from this view is handled as
            // closing it.
            OnCloseView();
        }

        private void OnCloseView()
        {
            // Handles are released before the handlers are detached; afterwards neither event
            // reaches this instance until Init runs again.
            ReleaseAllDirectoryHandle();
            RemoveOnCloseViewProcess();
        }

        private void ReleaseAllDirectoryHandle()
        {
            // A running enumeration is kept, so the next update cancels it before it starts.
            fileVisitService.ReleaseDirectoryHandleIfNeeded();
        }

        public void InitCurrentDirectory(IDirectory initialDirectory)
        {
            // Both enumerations are tried before assigning, so a bad initial directory falls back
            // to a root directory without any error dialog. The setter then enumerates the chosen
            // directory once more.
            var resultDirectory = fileVisitService.EnumerateDirectories(initialDirectory);
            if (resultDirectory.Error != FileSystemError.NoError)
            {
                CurrentDirectory = fileVisitService.GetAnyAvailableRootDirectory();
                return;
            }
            var resultFile = fileVisitService.EnumerateFiles(initialDirectory);
            if (resultFile.Error != FileSystemError.NoError)
            {
                CurrentDirectory = fileVisitService.GetAnyAvailableRootDirectory();
            }
            else
            {
                CurrentDirectory = initialDirectory;
            }
        }

        public bool UpdateCurrentDirectoryItems()
        {
            // Re-enumerates the current directory without the same-path check of the setter, so it
            // also refreshes an unchanged directory.
            return UpdateCurrentDirectoryItems(currentDirectory);
        }

        private bool UpdateCurrentDirectoryItems(IDirectory targetDirectory) //多重実行に対応
        {

            // Both listings are fetched synchronously on the caller's thread; only the wrapping
            // into display items runs through the enumeration object.
            var directoryResult = fileVisitService.EnumerateDirectories(targetDirectory);
            if (directoryResult.Error != FileSystemError.NoError)
            {
                ShowReadError(directoryResult.Error);
                return false;
            }

            var fileResult = fileVisitService.EnumerateFiles(targetDirectory);
            if (fileResult.Error != FileSystemError.NoError)
            {
                ShowReadError(fileResult.Error);
                return false;
            }

            // The new population is not started directly but passed as the callback to Cancel on
            // the previous enumeration, under a lock on that instance.
            if (!(entryEnumeration is null))
            {
                lock (entryEnumeration)
                {
                    entryEnumeration.Cancel(() => StartUpdateCurrentDirectoryItems(directoryResult.Value, fileResult.Value));
                }
            }
            else
            {
                StartUpdateCurrentDirectoryItems(directoryResult.Value, fileResult.Value);
            }

            return true;
        }

        private void StartUpdateCurrentDirectoryItems(
                                            System.Collections.Generic.IEnumerable<IDirectory> directories,
                                            System.Collections.Generic.IEnumerable<IFile> files)
        {
            // Local to each population, so every directory starts with short pauses again.
            var delayMilliseconds = 1;

            // Built fresh and bound only when the first shown entry arrives, so the previous list
            // stays visible until then. Three shown entries: the first is added to tmp and tmp is
            // bound; the other two are appended through the property on the main thread.
            var tmp = new ObservableCollection<FileDisplayInfo>();

            entryEnumeration = new AsyncEntryEnumeration(directories, files);
            entryEnumeration.Start(

                directory =>
                {
                    if (ShouldShowDirectory(directory))
                    {
                        var info = new FileDisplayInfo(directory, displayImageService, shortcutListService);

                        if (tmp.Count == 0)
                        {
                            tmp.Add(info);
                            InvokeOnMainThread(() => CurrentDirectoryItemCollection = tmp);
                        }
                        else
                        {
                            InvokeOnMainThread(() => CurrentDirectoryItemCollection.Add(info));
                        }
                    }
                    // Counted for every entry, including ones the filter rejected.
                    if (delayMilliseconds < maxDelayMilliseconds)
                        delayMilliseconds++;

                    // Blocks the thread running the enumeration, not the main thread, for the
                    // current delay before the next entry is handled.
                    Task.Delay(delayMilliseconds).Wait();
                },

                file =>
                {
                    if (ShouldShowFile(file))
                    {
                        var info = new FileDisplayInfo(file, displayImageService, shortcutListService);
                        // A file already in the photo pool is shown as selected when its folder is
                        // listed again.
                        if (photoSelectViewModel.SelectPhotoPoolViewModel.PoolItemCollection.Contains(info))
                            info.IsSelected = true;

                        if (tmp.Count == 0)
                        {
                            tmp.Add(info);
                            InvokeOnMainThread(() => CurrentDirectoryItemCollection = tmp);
                        }
                        else
                        {
                            InvokeOnMainThread(() => CurrentDirectoryItemCollection.Add(info));
                        }
                    }

                    if (delayMilliseconds < maxDelayMilliseconds)
                        delayMilliseconds++;

                    Task.Delay(delayMilliseconds).Wait();
                },

                () =>
                {
                    //枚利したアイテムが１つもない場合、トップ画面から読み込むと初回はディレクトリアイテム画面が表示されない
                    if (tmp.Count == 0)
                    {
                        // An empty or fully filtered directory never reaches the first-entry
                        // branch, so the empty collection is bound here to replace the previous
                        // directory's items.
                        InvokeOnMainThread(() => CurrentDirectoryItemCollection = tmp);
                    }
                    return;
                });
        }


        private bool ShouldShowDirectory(IDirectory directory)
        {
            // A true result means the directory is wrapped and shown.
            return fileVisitFilter.ShouldHandleDirectory(directory);
        }
        private bool ShouldShowFile(IFile file)
        {
            // A true result means the file is wrapped and shown.
            return fileVisitFilter.ShouldHandleFile(file);
        }

        private void ShowReadError(FileSystemError error)
        {
            errorDialogManager = errorDialogManager ?? new ErrorDialogManager();
            // Read errors go straight to the dialog manager, unlike drive errors, which are first
            // turned into error info.
            errorDialogManager.ShowReadError(error);
        }

        private void ShowError(DriveError driveError)
        {
            // Drive errors are mapped to message info through the resolved service before the
            // dialog is shown.
            var errorInfo = Mvx.Resolve<IErrorMessageService>().GetErrorInfo(driveError);
            errorDialogManager = errorDialogManager ?? new ErrorDialogManager();
            errorDialogManager.ShowError(errorInfo);
        }

        private void DrillUpDirectory()
        {
            // Reads the property once into a local; the assignment below goes through the setter
            // with all its checks and notifications.
            var currentDirectory = CurrentDirectory;
            if (!currentDirectory.HasParent)
                return;
            var parent = currentDirectory.GetParent();
            // If the parent cannot be obtained, an error is shown and the current directory stays.
            if (parent.Error != FileSystemError.NoError)
            {
                ShowReadError(parent.Error);
                return;
            }
            CurrentDirectory = parent.Value;
        }

        private void DrillDownDirectory(FileDisplayInfo info)
        {
            // Only directory entries navigate; files and null are ignored.
            if (info?.Entry is IDirectory)
                CurrentDirectory = (IDirectory)info.Entry;
        }


        /// <summary>
        /// 指定したFileDisplayInfoが含まれているアイテムを更新
        /// </summary>
        /// <param name="fileDisplayInfo"></param>
        /// <param name="isSelected"></param>
        public void UpdateDisplayInfo(FileDisplayInfo fileDisplayInfo, bool isSelected)
        {
            //ターゲットのアイテムを書き換え
            foreach (var targetItem in currentDirectoryItemCollection)
            {
                // Only the first entry equal to the argument is changed; the collection must
                // already have been populated. A collection-level change notification is raised
                // because the item's flag changed in place.
                if (targetItem.Equals(fileDisplayInfo))
                {
                    targetItem.IsSelected = isSelected;
                    RaisePropertyChanged(() => CurrentDirectoryItemCollection);
                    break;
                }
            }
        }

        /// <summary>
        /// Null and directories are ignored. A file that no longer exists is unmarked and dropped
        /// from the pool if it was selected, and the list is re-enumerated in either case. An
        /// existing file flips its state: unselected becomes selected and is added to the pool if
        /// absent, and selected does the reverse.
        /// </summary>
        private void SelectItem(FileDisplayInfo fileDisplayInfo)
        {
            if (fileDisplayInfo is null || fileDisplayInfo.IsDirectory)
                return;

            //存在チェック
            if (!Mvx.Resolve<IFileService>().FileExists(fileDisplayInfo.Entry.Path))
            {
                if (fileDisplayInfo.IsSelected)
                {
                    UpdateDisplayInfo(fileDisplayInfo, false);
                    if (photoSelectViewModel.SelectPhotoPoolViewModel.PoolItemCollection.Contains(fileDisplayInfo))
                    {
                        photoSelectViewModel.SelectPhotoPoolViewModel.PoolItemCollection.Remove(fileDisplayInfo);
                        // The pool's description is refreshed only when the pool actually changed.
                        photoSelectViewModel.SelectPhotoPoolViewModel.UpdatePooledFileDescription();
                    }
                }
                //アイテムが削除された場合は、マスターファイルリストを再更新
                UpdateCurrentDirectoryItems();
                return;
            }

            // Example: an existing unselected file becomes IsSelected true, joins the pool and
            // updates the description; clicking it again takes the other branch and undoes both.
            if (fileDisplayInfo.IsSelected == false)
            {
                UpdateDisplayInfo(fileDisplayInfo, true);
                if (!photoSelectViewModel.SelectPhotoPoolViewModel.PoolItemCollection.Contains(fileDisplayInfo))
                {
                    photoSelectViewModel.SelectPhotoPoolViewModel.PoolItemCollection.Add(fileDisplayInfo);
                    photoSelectViewModel.SelectPhotoPoolViewModel.UpdatePooledFileDescription();
                }

            }
            else
            {
                UpdateDisplayInfo(fileDisplayInfo, false);

                if (photoSelectViewModel.SelectPhotoPoolViewModel.PoolItemCollection.Contains(fileDisplayInfo))
                {
                    photoSelectViewModel.SelectPhotoPoolViewModel.PoolItemCollection.Remove(fileDisplayInfo);
                    photoSelectViewModel.SelectPhotoPoolViewModel.UpdatePooledFileDescription();
                }

            }
        }

        private void PublishMessage(MvxMessage message)
        {
            // The messenger is resolved on each call; subscribers receive the message through
            // MvvmCross.
            Mvx.Resolve<IMvxMessenger>().Publish(message);
        }
    }
}
