/*
 * Runs a directory browser view model. It tracks a current directory, loads that directory's
 * visible subdirectories and files into a bound collection, and publishes selection and
 * directory-change messages through the MvvmCross messenger. Changing CurrentDirectory, drilling
 * up or down, and SelectFileExternally all go through UpdateCurrentDirectoryItems. That method
 * reads both listings synchronously, then hands them to an AsyncEntryEnumeration whose per-entry
 * callbacks fill the collection on the main thread. PostCurrentDirectoryItemsUpdate then commits
 * the new directory, refreshes display info and command state, and releases directory handles.
 * Init, triggered by ViewLoadedCommand, registers navigation handlers on ApplicationService; these
 * release handles and unregister themselves when the view is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.DisplayObjects;
using System.Collections.ObjectModel;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Log;

namespace Elravo.UI.Core.ViewModels
{
    public class DocumentVisitViewModel : MvvmCross.Core.ViewModels.MvxViewModel
    {
        //////////////////////////////////////////////////////
        // インスタンス変数
        //////////////////////////////////////////////////////

        /// <summary>
        /// 最大遅延時間
        /// </summary>
        private readonly int maxDelayMilliseconds = 100;

        //////////////////////////////////////////////////////
        // コンポーネント
        //////////////////////////////////////////////////////
        private IFileVisitService fileVisitService;

        /// <summary>
        /// Resolved from the Mvx container in the constructor rather than injected, and used here
        /// only for the drive readiness check in the CurrentDirectory setter.
        /// </summary>
        private IFileService fileService;
        /// <summary>
        /// Consulted per entry inside the enumeration callbacks to decide which directories and
        /// files become visible items.
        /// </summary>
        private IFileFilterService fileVisitFilter;

        private IDisplayImageService displayImageService;
        private IShortcutListService shortcutListService;
        /// <summary>
        /// Holds the enumeration most recently started by StartUpdateCurrentDirectoryItems. Once
        /// any load has begun it stays non-null, so every later update cancels it before starting
        /// the next one.
        /// </summary>
        private AsyncEntryEnumeration entryEnumeration;

        /// <summary>
        /// Created lazily by ShowReadError or ShowError on the first error and reused afterwards.
        /// </summary>
        private ErrorDialogManager errorDialogManager;

        //////////////////////////////////////////////////////
        // プロパティ
        //////////////////////////////////////////////////////

        /// <summary>
        /// カレントディレクトリ
        /// </summary>
        private IDirectory currentDirectory;

        /// <summary>
        /// カレントディレクトリの表示情報
        /// </summary>
        public CurrentDirectoryDisplayInfo CurrentDirectoryDisplayInfo { get; set; }

        /// <summary>
        /// カレントディレクトリ
        /// </summary>
        public IDirectory CurrentDirectory
        {
            get
            {
                return currentDirectory;
            }
            // Order matters here. The selection is cleared, publishing a cleared message, before
            // the reload so no stale file stays selected. The directory itself is committed only
            // by PostCurrentDirectoryItemsUpdate, after both listings have been read.
            set
            {
                // 同じディレクトリなら処理を止める
                if ((currentDirectory != null) && (value != null) && (currentDirectory.Path.Equals(value.Path)))
                {
                    // Equality is by Path, so assigning a different object for the same folder
                    // neither reloads nor clears the selection.
                    return;
                }

                // ドライブが使用可能状態かチェック
                if (fileService.IsDrive(value) && !fileService.IsReadyDrive(value))
                {
                    // ドライブが使用不可状態（CDドライブにCDが入ってない状態等）
                    ShowError(DriveError.IsNotReady);
                    // A drive without media leaves the current directory, its listing and the
                    // selection untouched.
                    return;
                }

                // 選択内容をリセット
                SelectedFile = null;

                // カレントディレクトリの中身を更新
                var result = UpdateCurrentDirectoryItems(value);

                // 更新成功後の処理
                PostCurrentDirectoryItemsUpdate(result, value);
            }
        }

        /// <summary>
        /// Reloads the given directory and selects userSelection once the enumeration yields an
        /// equal file. Unlike the setter, this path neither checks drive readiness nor clears the
        /// current selection first, and it compares directories with Equals rather than by path.
        /// </summary>
        public void SelectFileExternally(IDirectory directory, FileDisplayInfo userSelection)
        {
            if (directory == null)
            {
                // A null directory is ignored and the selection is left as it was.
                return;
            }

            // CurrentDirectoryと同等の場合は処理なし
            if (directory.Equals(CurrentDirectory))
            {
                // The directory is already current, so only the selection changes and the listing
                // is not reloaded.
                SelectedFile = userSelection;
                return;
            }

            // カレントディレクトリの中身を更新
            var result = UpdateCurrentDirectoryItems(directory, userSelection);

            // 更新成功後の処理
            PostCurrentDirectoryItemsUpdate(result, directory);
        }

        /// <summary>
        /// Completes a directory change started through UpdateCurrentDirectoryItems, whether or not
        /// that update succeeded.
        /// </summary>
        private void PostCurrentDirectoryItemsUpdate(bool updateResult, IDirectory directory)
        {
            // On failure the old directory stays current, but the change message below is still
            // published with it and handles are still released.
            if (updateResult)
            {
                // 実行結果「成功」の場合
                currentDirectory = directory;
                // The backing field is written directly rather than through the setter, so the
                // directory is not enumerated a second time. This display info must be built after
                // that write, because it reads CurrentDirectory.
                CurrentDirectoryDisplayInfo = new CurrentDirectoryDisplayInfo(
                     shortcutListService.GetDisplayDirectoryName(CurrentDirectory),displayImageService.GetThumbnailImage(CurrentDirectory.Path, false));
                // CurrentDirectoryDisplayInfo is an auto-property, so the view learns of the new
                // value only through this explicit notification. DrillUp's CanExecute then
                // re-reads HasParent for the new directory.
                RaisePropertyChanged(() => CurrentDirectoryDisplayInfo);

                // 状態変化を受けてコマンドのCanExecuteを更新
                DrillUpDirectoryCommand.RaiseCanExecuteChanged();
            }

            // 状態変化を他画面コンポーネントへ通知
            PublishMessage(new CurrentDirectoryChangeMessage(this, currentDirectory));

            // 対象ディレクトリに依存しないファイルは、ディレクトリ操作外にアンロックを呼び出す
            fileVisitService.ReleaseDirectoryHandleIfNeeded();
        }

        /// <summary>
        /// カレント動画像リスト
        /// </summary>
        public ObservableCollection<FileDisplayInfo> CurrentDirectoryItemCollection
        {
            get
            {
                return currentDirectoryItemCollection;
            }
            // Only StartUpdateCurrentDirectoryItems replaces the collection, and it always does so
            // on the main thread, so bindings see a fresh instance per load.
            private set
            {
                currentDirectoryItemCollection = value;

                RaisePropertyChanged(() => this.CurrentDirectoryItemCollection);
            }
        }

        /// <summary>
        /// カレントディレクトリ項目リスト
        /// </summary>
        private ObservableCollection<FileDisplayInfo> currentDirectoryItemCollection;

        /// <summary>
        /// 親ディレクトリに上がる
        /// </summary>
        private ElravoMvxCommand drillUpDirectoryCommand;

        /// <summary>
        /// Created once on first access. CanExecute reads CurrentDirectory.HasParent, so it
        /// disables the command at a root. The trace log is awaited before the synchronous drill-up
        /// runs.
        /// </summary>
        public ElravoMvxCommand DrillUpDirectoryCommand
            => drillUpDirectoryCommand ?? (drillUpDirectoryCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceCommand", LogOutput.TypeMethodTrace);
                    DrillUpDirectory();
                }, () => CurrentDirectory.HasParent));

        /// <summary>
        /// ディレクトリに潜るコマンド
        /// </summary>
        private ElravoMvxCommand<FileDisplayInfo> drillDownDirectoryCommand;

        /// <summary>
        /// Null parameters are ignored here; non-directory entries are filtered out later by
        /// DrillDownDirectory.
        /// </summary>
        public ElravoMvxCommand<FileDisplayInfo> DrillDownDirectoryCommand
            => drillDownDirectoryCommand ?? (drillDownDirectoryCommand = new ElravoMvxCommand<FileDisplayInfo>(async (info) =>
            {
                if (info != null)
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceCommand", LogOutput.TypeMethodTrace);
                    DrillDownDirectory(info);
                }

            }));

        /// <summary>
        /// 現在選択しているファイル
        /// </summary>
        private FileDisplayInfo selectedFile;
        /// <summary>
        /// 現在選択しているファイル
        /// </summary>
        public FileDisplayInfo SelectedFile
        {
            get
            {
                return selectedFile;
            }
            set
            {
                // A null selection clears the stored selection and publishes the cleared message.
                // It raises no property change.
                if (value == null)
                {
                    // nullの場合は、選択解除を通知する
                    selectedFile = null;
                    NotifyFileSelectionCleared();
                    return;
                }
                // A directory is stored and marked selected, yet the cleared message is sent,
                // because only files get a FileSelectionMessage.
                if (value.Entry is IDirectory)
                {
                    // ディレクトリの場合は、選択してファイル選択解除を通知する
                    selectedFile = value;
                    value.IsSelected = true;

                    // メッセージを送信
                    NotifyFileSelectionCleared();
                    RaisePropertyChanged(() => SelectedFile);
                    return;
                }
                // Entries that are neither IDirectory nor IFile fall through and leave the
                // selection unchanged. For a file, the field is set before the change notice, so
                // it stays selected even when that notice reloads the listing because the file has
                // vanished.
                if (value.Entry is IFile)
                {
                    // ファイルの場合は、選択する
                    selectedFile = value;

                    // メッセージを送信
                    NotifyFileSelectionChanged(value);
                    RaisePropertyChanged(() => SelectedFile);
                }
            }
        }

        /// <summary>
        /// フォーカスコマンド
        /// </summary>
        private ElravoMvxCommand gotFocusCommand;

        public ElravoMvxCommand GotFocusCommand
            => gotFocusCommand ?? (gotFocusCommand = new ElravoMvxCommand(() =>
            {
                // If the collection is null or empty, FirstOrDefault yields null; that goes
                // through the setter and publishes a cleared message.
                if (SelectedFile == null)
                {
                    // currentDirectoryItemCollectionが初期化前だとnullなので、ガードしている
                    // 選択コマンド
                    SelectedFile = CurrentDirectoryItemCollection?.FirstOrDefault();
                }
            }));

        /// <summary>
        /// 項目選択コマンド
        /// </summary>
        private ElravoMvxCommand<FileDisplayInfo> selectItemCommand;

        /// <summary>
        /// Passes the parameter to SelectedFile unchecked, so a null parameter clears the
        /// selection.
        /// </summary>
        public ElravoMvxCommand<FileDisplayInfo> SelectItemCommand
            => selectItemCommand ?? (selectItemCommand = new ElravoMvxCommand<FileDisplayInfo>(async (info) =>
            {
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceCommand", LogOutput.TypeMethodTrace);
                SelectItem(info);
            }));

        #region ビューを読み込みを通知するコマンド

        /// <summary>
        /// ビューの読み込み通知を受けたときのコマンド
        /// </summary>
        private ElravoMvxCommand viewLoadedCommand;

        /// <summary>
        /// Every view load calls Init, which adds one more pair of navigation handlers; each close
        /// removes one pair.
        /// </summary>
        public ElravoMvxCommand ViewLoadedCommand
            => viewLoadedCommand ?? (viewLoadedCommand = new ElravoMvxCommand(() =>
            {
                OnViewLoadedCommand();
            }));

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DocumentVisitViewModel(IFileVisitService fileVisitService, IFileFilterService fileVisitFilter, IDisplayImageService displayImageService
                    , DocumentSelectViewModel documentSelectViewModel, IShortcutListService shortcutListService)
        {
            this.fileVisitService = fileVisitService;
            this.fileVisitFilter = fileVisitFilter;
            this.displayImageService = displayImageService;
            this.shortcutListService = shortcutListService;
            // IFileService comes from the container rather than from the constructor parameters.
            fileService = Mvx.Resolve<IFileService>();
        }

        #region 表示中画面の終了処理

        /// <summary>
        /// Delegate.Remove matches by target and method, so the freshly created delegates remove
        /// the ones added by AddOnCloseViewProcess. It removes only the last matching entry, so one
        /// call undoes one registration.
        /// </summary>
        private void RemoveOnCloseViewProcess()
        {
            // ナビゲーション通知での処理を解除
            var appService = ApplicationService.Instance;
            appService.OnNavigateFunction = (Action<Pages>)Delegate.Remove(appService.OnNavigateFunction, new Action<Pages>(OnNavigateView));
            var appService2 = ApplicationService.Instance;
            appService2.OnNavigateBackFunction = (Action)Delegate.Remove(appService2.OnNavigateBackFunction, new Action(OnCloseView));
        }

        #endregion

        #region 初期化処理

        /// <summary>
        /// ビュー読み込み完了時のイベント
        /// </summary>
        private void OnViewLoadedCommand()
        {
            // 初期化
            Init();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // 終了処理を設定
            AddOnCloseViewProcess();
        }

        #endregion

        #region 終了処理

        /// <summary>
        /// 終了処理を設定
        /// </summary>
        private void AddOnCloseViewProcess()
        {
            // ナビゲーション通知での処理を登録
            var appService = ApplicationService.Instance;
            // Delegate.Combine appends to any handlers already registered, and combining with a
            // null list simply returns the new delegate.
            appService.OnNavigateFunction = (Action<Pages>)Delegate.Combine(appService.OnNavigateFunction, new Action<Pages>(OnNavigateView));
            var appService2 = ApplicationService.Instance;
            appService2.OnNavigateBackFunction = (Action)Delegate.Combine(appService2.OnNavigateBackFunction, new Action(OnCloseView));
        }

        /// <summary>
        /// ビューのナビゲートを通知を受信した時の処理
        /// </summary>
        /// <param name="nextPage"></param>
        private void OnNavigateView(Pages nextPage)
        {
            // The target page is ignored, so any forward navigation is treated the same as closing
            // the view.
            OnCloseView();
        }

        /// <summary>
        /// ビューの終了を通知を受信した時の処理
        /// </summary>
        private void OnCloseView()
        {
            // 保持しているディレクトリハンドルをすべて解放する。
            // ※ ディレクトリリストボックス上でドライブに対して「有効(常に更新する)」→「無効(最初に取得した値をキャッシュする)」のモード
            //  の変更が行われた際に、Lockがかかり発生しなかった更新のものを更新するため。
            ReleaseAllDirectoryHandle();

            // 終了処理予約を解除
            RemoveOnCloseViewProcess();
        }

        /// <summary>
        /// 保持しているディレクトリハンドルをすべて解放
        /// </summary>
        private void ReleaseAllDirectoryHandle()
        {
            // CreateHandleしているディレクトリハンドルを解放
            // ※ ディレクトリリストボックス上でドライブに対して「有効(常に更新する)」→「無効(最初に取得した値をキャッシュする)」のモード
            //  の変更が行われた際に、Lockがかかり発生しなかった更新のものを更新するため。
            // A running enumeration is kept, so the next update cancels it before it starts.
            this.fileVisitService.ReleaseDirectoryHandleIfNeeded();
        }

        #endregion

        #region カレントディレクトリ変更

        /// <summary>
        /// カレントディレクトリを最初初期化する時の処理
        /// </summary>
        /// <param name="initialDirectory">初期表示ディレクトリ</param>
        public void InitCurrentDirectory(IDirectory initialDirectory)
        {
            // 指定ディレクトリの中身がアクセス可能か確かめる
            if (this.fileVisitService.EnumerateDirectories(initialDirectory).Error != FileSystemError.Success)
            {
                // ドライブ項目取得
                this.CurrentDirectory = this.fileVisitService.GetAnyAvailableRootDirectory();
                // If the initial directory's subdirectories cannot be listed, any available root
                // is used instead. Assigning through the setter still applies the drive readiness
                // check and a full reload.
                return;
            }

            // 指定ディレクトリのファイルの中身をチェック
            if (this.fileVisitService.EnumerateFiles(initialDirectory).Error != FileSystemError.Success)
            {
                // ドライブ項目取得
                this.CurrentDirectory = this.fileVisitService.GetAnyAvailableRootDirectory();
                // Both listings are checked here, and the setter reads them again when it reloads.
                return;
            }

            // 指定ディレクトリ項目取得
            this.CurrentDirectory = initialDirectory;
        }



        /// <summary>
        /// カレントディレクトリの中身を更新する
        /// </summary>
        public bool UpdateCurrentDirectoryItems()
        {
            // Reloads the committed directory without going through
            // PostCurrentDirectoryItemsUpdate, so no change message is published and the selection
            // is kept.
            return UpdateCurrentDirectoryItems(currentDirectory);
        }

        /// <summary>
        /// カレントディレクトリの中身を更新する
        /// </summary>
        private bool UpdateCurrentDirectoryItems(IDirectory targetDirectory, FileDisplayInfo userSelection = null)
        {
            // 最初に、ディレクトリ一覧をチェック
            var directoryResult = fileVisitService.EnumerateDirectories(targetDirectory);
            // Both listings are read synchronously before anything is shown. If either fails, the
            // current collection stays as it was and false is returned.
            if (directoryResult.Error != FileSystemError.Success)
            {
                // エラーを表示
                ShowReadError(directoryResult.Error);
                return false;
            }

            // 次に、ファイル一覧をチェック
            var fileResult = this.fileVisitService.EnumerateFiles(targetDirectory);
            if (fileResult.Error != FileSystemError.Success)
            {
                // エラーを表示
                ShowReadError(fileResult.Error);
                return false;
            }

            // 前回の取得処理が残っている場合は、キャンセル後に開始する
            if (entryEnumeration != null)
            {
                // The continuation passed to Cancel starts the new load with the directoryResult
                // and fileResult captured above.
                lock (entryEnumeration)
                {
                    // 重いので、キャンセル処理中のオブジェクトが残っていた場合のみ、非同期で処理する
                    this.entryEnumeration.Cancel(() =>
                    {
                        StartUpdateCurrentDirectoryItems(directoryResult.Value, fileResult.Value, userSelection);
                    });
                }
            }
            else
            {
                // 中身のディレクトリ一覧、ファイル一覧取得の実行
                StartUpdateCurrentDirectoryItems(directoryResult.Value, fileResult.Value, userSelection);
            }
            // True means the load was started or scheduled, not that it finished; entries keep
            // arriving after this returns.
            return true;
        }

        /// <summary>
        /// 中身のファイル一覧取得を非同期で実行し、取得毎に画面に表示する
        /// </summary>
        /// <param name="directories">Directory一覧</param>
        /// <param name="files">File一覧</param>
        /// <param name="userSelection">指定ファイル</param>
        private void StartUpdateCurrentDirectoryItems(IEnumerable<IDirectory> directories, IEnumerable<IFile> files,
                                                            FileDisplayInfo userSelection = null)
        {
            // This counter is shared by both callbacks. It grows by one per entry, whether or not
            // the entry is visible, until it reaches maxDelayMilliseconds. For example, the 1st
            // entry waits 2 ms and the 2nd 3 ms; from the 99th entry on, each waits 100 ms.
            var delayMilliseconds = 1;

            // ファイル表示一覧を更新するwork
            var currentDirectoryItemWork = new ObservableCollection<FileDisplayInfo>();

            // ディレクトリ、ファイルの列挙を非同期で開始する
            entryEnumeration = new AsyncEntryEnumeration(directories, files);
            // Three callbacks are passed: one per directory, one per file, and one on completion.
            entryEnumeration.Start((directory) =>
            {
                if (ShouldShowDirectory(directory))
                {
                    var displayObject = new FileDisplayInfo(directory, displayImageService, shortcutListService);

                    // WorkのList数が0の場合は、一旦WorkのListへ登録。その後、コレクションに項目をセットし、表示初期化をする
                    if (currentDirectoryItemWork.Count == 0)
                    {
                        // The first visible entry goes into the work collection at once, so Count
                        // becomes 1 and later entries take the else branch even if the main-thread
                        // assignment has not run yet. Until this entry arrives, the previous
                        // directory's collection stays bound.
                        currentDirectoryItemWork.Add(displayObject);
                        InvokeOnMainThread(() =>
                        {
                            CurrentDirectoryItemCollection = currentDirectoryItemWork;
                        });
                    }
                    else
                    {
                        // WorkのList数が0以上の場合には、
                        InvokeOnMainThread(() =>
                        {
                            // Adds to the bound collection, which after the first entry's
                            // assignment is the work collection.
                            CurrentDirectoryItemCollection.Add(displayObject);
                        });
                    }
                }

                // 最大でmaxDelayMillisecondsまでの遅延をさせる
                if (delayMilliseconds < maxDelayMilliseconds)
                {
                    delayMilliseconds++;
                }
                // Wait blocks the callback's thread, throttling how fast items are pushed to the
                // main thread.
                Task.Delay(delayMilliseconds).Wait();

            }, (file) =>
            {
                if (ShouldShowFile(file))
                {
                    var displayObject = new FileDisplayInfo(file, displayImageService, shortcutListService);

                    // 選択したファイルと一致するかどうか
                    if (selectedFile != null && selectedFile.Equals(displayObject))
                    {
                        // Compares against the field, so a file that is still selected, as after a
                        // parameterless reload, is marked again when it reappears in the listing.
                        displayObject.IsSelected = true;
                    }

                    // WorkのList数が0の場合は、一旦WorkのListへ登録。その後、コレクションに項目をセットし、表示初期化をする
                    if (currentDirectoryItemWork.Count == 0)
                    {
                        currentDirectoryItemWork.Add(displayObject);
                        InvokeOnMainThread(() =>
                        {
                            CurrentDirectoryItemCollection = currentDirectoryItemWork;
                        });
                    }
                    else
                    {
                        // WorkのList数が0以上の場合には、
                        InvokeOnMainThread(() =>
                        {
                            CurrentDirectoryItemCollection.Add(displayObject);
                        });
                    }

                    if (userSelection != null && displayObject.Equals(userSelection))
                    {
                        // Selection happens once the matching item has been queued for display.
                        // Going through the setter runs the file-exists check and publishes the
                        // FileSelectionMessage.
                        SelectedFile = userSelection;
                    }
                }

                // 最大でmaxDelayMillisecondsまでの遅延をさせる
                if (delayMilliseconds < maxDelayMilliseconds)
                {
                    delayMilliseconds++;
                }
                Task.Delay(delayMilliseconds).Wait();

            }, () =>
            {
                // 表示対象が1件もなかった場合は、空のコレクションをセットする
                if (currentDirectoryItemWork.Count == 0)
                {
                    // Without this, an empty or fully filtered directory would keep showing the
                    // previous entries, because the collection is otherwise replaced only when the
                    // first visible entry arrives.
                    InvokeOnMainThread(() =>
                    {
                        CurrentDirectoryItemCollection = currentDirectoryItemWork;
                    });
                }
            });
        }

        /// <summary>
        /// ファイル一覧取得エラー時の処理
        /// </summary>
        /// <param name="error">ファイルシステムエラー</param>
        private void ShowReadError(FileSystemError error)
        {
            errorDialogManager = errorDialogManager ?? new ErrorDialogManager();

            errorDialogManager.ShowReadError(error);
        }

        /// <summary>
        /// エラー表示
        /// </summary>
        /// <param name="driveError"></param>
        private void ShowError(DriveError driveError)
        {
            // Drive errors are mapped to display info through IErrorMessageService, whereas read
            // errors pass the raw FileSystemError to ShowReadError.
            var errorInfo = Mvx.Resolve<IErrorMessageService>().GetErrorInfo(driveError);
            errorDialogManager = errorDialogManager ?? new ErrorDialogManager();
            errorDialogManager.ShowError(errorInfo, null);
        }

        /// <summary>
        /// 指定したディレクトリを、表示するかどうか
        /// </summary>
        /// <param name="directory">Directory</param>
        /// <returns>true：表示する、false：表示しない</returns>
        private bool ShouldShowDirectory(IDirectory directory)
        {
            return fileVisitFilter.ShouldHandleDirectory(directory);
        }

        /// <summary>
        /// 指定したファイルを動画像として表示するかどうか
        /// </summary>
        /// <param name="file">File</param>
        /// <returns>true：表示する、false：表示しない</returns>
        private bool ShouldShowFile(IFile file)
        {
            return fileVisitFilter.ShouldHandleFile(file);
        }

        #endregion

        #region 階層移動

        /// <summary>
        /// 親ディレクトリに上がる
        /// </summary>
        private void DrillUpDirectory()
        {
            // Works on the committed directory read through the property.
            var parent = CurrentDirectory;

            // Guards roots even though the command's CanExecute also checks HasParent.
            if (parent.HasParent == false)
            {
                return;
            }

            var result = parent.GetParent();
            if (result.Error != FileSystemError.Success)
            {
                // A failing parent lookup shows the read error and keeps the current directory.
                ShowReadError(result.Error);
                return;
            }

            // Goes through the setter, so the drive check, selection clearing and reload all
            // apply.
            CurrentDirectory = result.Value;
        }


        /// <summary>
        /// ディレクトリに潜る
        /// </summary>
        /// <param name="info"></param>
        private void DrillDownDirectory(FileDisplayInfo info)
        {
            var directory = info.Entry as IDirectory;

            // Only directory entries drill down; a file entry does nothing here.
            if (directory == null)
            {
                return;
            }

            CurrentDirectory = directory;
        }

        #endregion

        #region メッセージング

        /// <summary>
        /// ファイル選択変化通知
        /// </summary>
        /// <param name="fileDisplayInfo"></param>
        private void NotifyFileSelectionChanged(FileDisplayInfo fileDisplayInfo)
        {
            if (fileDisplayInfo == null)
            {
                return;
            }

            if (fileDisplayInfo.Entry is IDirectory)
            {
                return;
            }

            // A selected file that no longer exists triggers a reload of the current directory
            // instead of a FileSelectionMessage, and it is not marked IsSelected.
            if (!Mvx.Resolve<IFileService>().FileExists(fileDisplayInfo.Entry.Path))
            {
                UpdateCurrentDirectoryItems();
                return;
            }

            fileDisplayInfo.IsSelected = true;

            // 選択したファイルの中身を読み込ませる
            PublishMessage(new FileSelectionMessage(this, fileDisplayInfo, FileSelectionStatus.Selected));
        }

        /// <summary>
        /// ファイル選択情報クリア通知
        /// </summary>
        private void NotifyFileSelectionCleared()
        {
            PublishMessage(new FileSelectionClearedMessage(this));
        }

        private void PublishMessage(MvvmCross.Plugins.Messenger.MvxMessage message)
        {
            // Resolves the messenger from the Mvx container on every publish.
            Mvx.Resolve<MvvmCross.Plugins.Messenger.IMvxMessenger>().Publish(message);
        }

        #endregion

        #region 選択

        /// <summary>
        /// カレントディレクトリからファイルを選択する。
        /// </summary>
        /// <param name="fileDisplayInfo">選択したファイル</param>
        private void SelectItem(FileDisplayInfo fileDisplayInfo)
        {
            this.SelectedFile = fileDisplayInfo;
        }

        #endregion
    }
}
