/*
 * Shows page images of a selected document and lets the user check pages before moving on to print
 * preview. Setting DocumentFile starts a background task that reads the preview cache. If the
 * cache holds images, they are added on the main thread one by one. Otherwise a converter
 * container is registered and StartCreatingDocumentPreview checks support, size and permissions,
 * converts, and caches the outcome. currentTaskId, nowProcessing and converterContainerList are
 * shared across threads, and each background step compares its own task id with currentTaskId so
 * results for an earlier selection stop updating the view. PreviewNavigation stores the checked
 * image paths and the file in NavigationDataStore, then publishes a message and navigates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using static Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels
{
    public class DocumentPreviewViewModel : MvxViewModel
    {
        /// <summary>
        /// Only this service and navigationService come from the constructor; the other services
        /// are resolved from the Mvx container.
        /// </summary>
        private readonly IDisplayImageService displayImageService;
        private readonly IDataStoreService dataStoreService;
        private readonly IErrorMessageService errorMessageService;
        private readonly IEnvironmentService environmentService;
        private readonly INavigationService navigationService;

        /// <summary>
        /// Source paths of the images added for the current document, filled as images arrive and
        /// cleared when a new document is set.
        /// </summary>
        private List<string> selectedDocumentImageList;

        // 変換中の master リスト
        private List<OperationContainer<DocumentConverter>> converterContainerList;
        /// <summary>
        /// Column range used by the zoom commands; fewer columns means larger images.
        /// </summary>
        private static readonly int maxColumnCount = 5;
        private static readonly int minColumnCount = 1;
        /// <summary>
        /// Used for two things: the wait before the loading state is shown, and the cap in
        /// milliseconds on the per-image pause when loading cached images.
        /// </summary>
        private readonly int maxDelayMilliseconds = 100;

        /// <summary>
        /// Capabilities are fetched lazily and kept for the lifetime of the view model; a null
        /// result is fetched again on the next request.
        /// </summary>
        private ConvertCapability localConvertCapability;
        private ConvertCapability serverConvertCapability;
        /// <summary>
        /// Once set by a zoom command, setDefaultColumn no longer changes Column.
        /// </summary>
        private bool hasChangedZoomByUser;

        /// <summary>
        /// The newest container from PrepareUpdateDocumentPreview; converter callbacks only update
        /// the view while their container is still this one, and the field also serves as a lock
        /// object.
        /// </summary>
        private OperationContainer<DocumentConverter> nowProcessing;
        private ObservableCollection<PrintImage> documentPreviewCollection;
        private PrintImage selectedItem;
        private bool documentPreviewIsUnderCreating;
        /// <summary>
        /// Identifies the latest DocumentFile selection; background work for any other id stops
        /// posting results.
        /// </summary>
        private string currentTaskId = string.Empty;

        private ElravoMvxCommand printPreviewNavigationCommand;
        private FileDisplayInfo documentFile;
        private ElravoMvxCommand zoomInCommand;
        private ElravoMvxCommand zoomOutCommand;
        private ElravoMvxCommand<PrintImage> selectImageCommand;
        private ElravoMvxCommand gotFocusCommand;
        private ElravoMvxCommand selectAllCommand;
        private ElravoMvxCommand unselectAllCommand;
        private int column = 1;
        private ErrorInfo documentErrorInfo;

        /// <summary>
        /// ドキュメントのプレビュー情報を保持するコレクション
        /// プレビュー用の画像情報は、ドキュメントを開くと初期化される
        /// </summary>
        public ObservableCollection<PrintImage> DocumentPreviewCollection
        {
            get
            {
                return this.documentPreviewCollection;
            }

            set
            {
                this.documentPreviewCollection = value;
                this.RaisePropertyChanged(() => this.DocumentPreviewCollection);
            }
        }

        /// <summary>
        /// プレビュー画像
        /// コレクションで保持しているものから、選択されていていななければ反映されない
        /// </summary>
        public PrintImage SelectedItem
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                this.selectedItem = value;
                this.RaisePropertyChanged(() => this.SelectedItem);
            }
        }

        /*
         * 次の画面に遷移する時に渡す用のドキュメントなしのプレビューの数
         */
        public int SelectedPreviewImageCount
        {
            get
            {
                // Counts checked items on every read, so raisers of this property must call
                // RaisePropertyChanged after changing IsChecked.
                return DocumentPreviewCollection.Where(e => e.IsChecked).Count();
            }
        }

        /// <summary>
        /// true Document操作前の Loading または cancel後
        /// false それ以外
        /// </summary>
        public bool DocumentPreviewIsUnderCreating
        {
            get
            {
                return this.documentPreviewIsUnderCreating;
            }

            set
            {
                this.documentPreviewIsUnderCreating = value;
                this.RaisePropertyChanged(() => this.DocumentPreviewIsUnderCreating);
                // CanPreviewNavigation and the command states all depend on this flag through
                // CanOperatePreviewImages, so they are re-evaluated here.
                this.RaisePropertyChanged(() => this.CanPreviewNavigation);
                this.ZoomInCommand.RaiseCanExecuteChanged();
                this.ZoomOutCommand.RaiseCanExecuteChanged();
                this.SelectAllCommand.RaiseCanExecuteChanged();
                this.UnselectAllCommand.RaiseCanExecuteChanged();
            }
        }

        public DocumentPreviewViewModel(
            IDisplayImageService displayImageService,
            INavigationService navigationService)
        {
            this.displayImageService = displayImageService;
            // Resolved at construction, so these services must be registered before the view model
            // is created.
            this.dataStoreService = Mvx.Resolve<IDataStoreService>();
            this.errorMessageService = Mvx.Resolve<IErrorMessageService>();
            this.environmentService = Mvx.Resolve<IEnvironmentService>();
            this.navigationService = navigationService;

            // Created here so the property and command code can enumerate it without a null check.
            this.DocumentPreviewCollection = new ObservableCollection<PrintImage>();

            this.selectedDocumentImageList = new List<string>();
            this.converterContainerList = new List<OperationContainer<DocumentConverter>>();
        }

        /// <summary>
        /// プレビューの次へボタンの Command
        /// 選択した画像情報を NavigationDataStore に格納する
        /// </summary>
        public ElravoMvxCommand PrintPreviewNavigationCommand =>
            this.printPreviewNavigationCommand = this.printPreviewNavigationCommand ?? new ElravoMvxCommand(async () =>
            {
                // Trace log is awaited before navigation, so the log write happens first.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "TraceCommand", LogOutput.TypeMethodTrace, null);
                this.PreviewNavigation();
            });

        /// <summary>
        /// 印刷可能なドキュメント情報
        /// メイン画面の右ペインのファイルリスト情報から、ユーザが選択したものが取得される
        /// </summary>
        public FileDisplayInfo DocumentFile
        {
            get
            {
                return this.documentFile;
            }

            set
            {
                // Clearing currentTaskId makes any running background task see a mismatched id and
                // stop posting images, errors or flag changes.
                if (value == null)
                {
                    this.documentFile = null;
                    this.currentTaskId = string.Empty;
                    this.DocumentPreviewCollection.Clear();
                    this.RaisePropertyChanged(() => this.DocumentFile);
                    this.RaisePropertyChanged(() => this.DocumentName);

                    // ドキュメントが選択されていない場合は次へ遷移可否が false となる
                    this.RaisePropertyChanged(() => this.CanPreviewNavigation);

                    // プレビュー画像の選択数の更新
                    this.RaisePropertyChanged(() => this.SelectedPreviewImageCount);
                    this.ZoomInCommand.RaiseCanExecuteChanged();
                    this.ZoomOutCommand.RaiseCanExecuteChanged();
                    this.SelectAllCommand.RaiseCanExecuteChanged();
                    this.UnselectAllCommand.RaiseCanExecuteChanged();
                }
                else
                {
                    // Entry が IFile 以外なら処理をしない
                    if ((value.Entry is IFile) == false)
                    {
                        return;
                    }

                    this.documentFile = value;
                    // Only the tracked path list is cleared here; the visible collection is
                    // replaced later, on the main thread, by the background task.
                    this.selectedDocumentImageList.Clear();
                    this.RaisePropertyChanged(() => this.DocumentFile);
                    this.RaisePropertyChanged(() => this.DocumentName);
                    // Returns immediately; the work runs on a thread-pool task and posts its
                    // results through InvokeOnMainThread.
                    this.StartUpdatingDocumentPreview(value.Entry as IFile);

                    // ドキュメントファイルが選択されている場合は次へ遷移可否で再評価させる
                    this.RaisePropertyChanged(() => this.CanPreviewNavigation);
                }
            }
        }

        public int Column
        {
            get
            {
                return this.column;
            }

            set
            {
                this.column = value;
                this.RaisePropertyChanged(() => this.Column);
                this.ZoomInCommand.RaiseCanExecuteChanged();
                this.ZoomOutCommand.RaiseCanExecuteChanged();
            }
        }

        public ElravoMvxCommand ZoomInCommand =>
            this.zoomInCommand = this.zoomInCommand ?? new ElravoMvxCommand(
                async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "TraceCommand", LogOutput.TypeMethodTrace, null);
                    // ZoomInCommand decreases Column from up to 5 down to 1.
                    if (this.Column > minColumnCount)
                    {
                        // 画像の大きさを大きくすると表示する情報を減らす
                        this.Column--;
                        // Records that the user chose a zoom, so later image loads keep this
                        // column count.
                        this.hasChangedZoomByUser = true;
                    }
                },
                () =>
                {
                    // Disabled while a preview is being created, when no document is set, or when
                    // there are no images.
                    if (this.CanOperatePreviewImages)
                    {
                        return this.Column > minColumnCount;
                    }
                    else
                    {
                        return false;
                    }
                });

        public ElravoMvxCommand ZoomOutCommand =>
            this.zoomOutCommand = this.zoomOutCommand ?? new ElravoMvxCommand(
                async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "TraceCommand", LogOutput.TypeMethodTrace, null);
                    // Column grows at most to 5, giving smaller images and more per row.
                    if (this.Column < maxColumnCount)
                    {
                        // 画像を小さくして、一覧で表示する情報を増やす
                        this.Column++;

                        // ユーザが明示的に呼び出したことをフラグで保持する
                        this.hasChangedZoomByUser = true;
                    }
                },
                () =>
                {
                    if (this.CanOperatePreviewImages)
                    {
                        return this.Column < maxColumnCount;
                    }
                    else
                    {
                        return false;
                    }
                });

        /// <summary>
        /// 画像のチェックの選択ボタンのコマンド
        /// </summary>
        public ElravoMvxCommand<PrintImage> SelectImageCommand =>
            this.selectImageCommand = this.selectImageCommand ?? new ElravoMvxCommand<PrintImage>((image) =>
               {
                   // A null parameter leaves every check state unchanged.
                   if (image == null)
                   {
                       // Checkbox が動作しないように何もしない。
                       return;
                   }

                   // Toggles the item, then re-raises everything that depends on the checked
                   // count.
                   image.IsChecked = !image.IsChecked;

                   // プレビューの次へボタンの有効可否を判定する
                   this.RaisePropertyChanged(() => this.CanPreviewNavigation);

                   // プレビュー画像の選択数の更新
                   this.RaisePropertyChanged(() => this.SelectedPreviewImageCount);
                   this.SelectAllCommand.RaiseCanExecuteChanged();
                   this.UnselectAllCommand.RaiseCanExecuteChanged();
               });

        public ElravoMvxCommand GotFocusCommand =>
            this.gotFocusCommand = this.gotFocusCommand ?? new ElravoMvxCommand(() =>
            {
                // Gives the list a current item on focus; stays null when the collection is empty.
                if (this.SelectedItem == null)
                {
                    this.SelectedItem = this.DocumentPreviewCollection.FirstOrDefault();
                }
            });

        public ElravoMvxCommand SelectAllCommand =>
            this.selectAllCommand = this.selectAllCommand ?? new ElravoMvxCommand(
                () =>
                {
                    // 全選択の処理
                    foreach (PrintImage e in this.DocumentPreviewCollection)
                    {
                        e.IsChecked = true;
                    }

                    // プレビューの次へボタンの有効可否を判定する
                    this.RaisePropertyChanged(() => this.CanPreviewNavigation);

                    // プレビュー画像の選択数の更新
                    this.RaisePropertyChanged(() => this.SelectedPreviewImageCount);
                    this.SelectAllCommand.RaiseCanExecuteChanged();
                    this.UnselectAllCommand.RaiseCanExecuteChanged();
                },
                () =>
                {
                    if (this.CanOperatePreviewImages == false)
                    {
                        return false;
                    }

                    // Enabled only while at least one item is still unchecked, so it turns off
                    // once every item is checked.
                    return this.DocumentPreviewCollection.Any(e => e.IsChecked == false);
                });

        public ElravoMvxCommand UnselectAllCommand =>
            this.unselectAllCommand = this.unselectAllCommand ?? new ElravoMvxCommand(
                () =>
                {
                    // 全選択解除の処理
                    foreach (PrintImage e in this.DocumentPreviewCollection)
                    {
                        e.IsChecked = false;
                    }

                    // プレビューの次へボタンの有効可否を判定する
                    this.RaisePropertyChanged(() => this.CanPreviewNavigation);

                    // プレビュー画像の選択数の更新
                    this.RaisePropertyChanged(() => this.SelectedPreviewImageCount);
                    this.SelectAllCommand.RaiseCanExecuteChanged();
                    this.UnselectAllCommand.RaiseCanExecuteChanged();
                },
                () =>
                {
                    if (this.CanOperatePreviewImages == false)
                    {
                        return false;
                    }

                    // Enabled only while at least one item is checked.
                    return this.DocumentPreviewCollection.Any(e => e.IsChecked == true);
                });

        public string DocumentName
        {
            get
            {
                if (this.documentFile != null)
                {
                    return this.documentFile.Name;
                }

                return null;
            }
        }

        public ErrorInfo DocumentErrorInfo
        {
            get
            {
                return this.documentErrorInfo;
            }

            set
            {
                this.documentErrorInfo = value;
                this.RaisePropertyChanged(() => this.DocumentErrorInfo);
                this.RaisePropertyChanged(() => this.HasError);
                // The count is raised too, since an error clears the visible collection.
                this.RaisePropertyChanged(() => this.SelectedPreviewImageCount);
            }
        }

        public bool HasError
        {
            get { return this.DocumentErrorInfo != null; }
        }

        /// <summary>
        /// プレビューの次へボタンから呼ばれるメソッド
        /// NavigationDataStore にプレビュー画像情報を保持する。
        /// </summary>
        private void PreviewNavigation()
        {
            // NavigationDataStore is a shared singleton; the next page and
            // StartUpdatingDocumentPreview read the selection stored here.
            NavigationDataStore navigationDataStore = NavigationDataStore.GetInstance();

            // プレビュー画像
            navigationDataStore.SelectedDocumentImageList =
                this.DocumentPreviewCollection.Where(e => e.IsChecked == true)
                .Select(e => e.OriginalImagePath).OrderBy(e => e).ToList();

            // プレビューで表示される対象のファイル
            navigationDataStore.SelectedDocumentFile = this.documentFile;

            // The message is published before navigation, so subscribers receive it before the
            // print preview page is shown.
            this.PublishMessage(new NavigateToPrintPreviewViewModelMessage(this));
            this.navigationService.MoveTo(Pages.PrintPreview, null);
        }

        private void PublishMessage(MvxMessage message)
        {
            // Resolved on each call rather than stored in a field.
            IMvxMessenger messenger = Mvx.Resolve<IMvxMessenger>();
            messenger.Publish(message);
        }

        /// <summary>
        /// プレビューの次へボタンの有効性を判定
        /// </summary>
        public bool CanPreviewNavigation
        {
            get
            {
                if (this.documentFile != null)
                {
                    // ドキュメントが選択されている場合
                    if (this.documentPreviewIsUnderCreating == false)
                    {
                        // Needs a document, a finished preview, and at least one checked image.
                        return this.DocumentPreviewCollection.Where(e => e.IsChecked == true).ToList().Count > 0;
                    }
                    else
                    {
                        // プレビューの作成が完了していなければ、プレビューの遷移を無効にする
                        return false;
                    }
                }
                else
                {
                    // ドキュメントが選択されていない場合
                    return false;
                }
            }
        }

        /// <summary>
        /// プレビュー情報の選択操作が有効かどうかを判定する
        /// </summary>
        /// <returns>true 選択操作は有効  false 選択操作は無効</returns>
        public bool CanOperatePreviewImages
        {
            get
            {
                // プレビューの作成を行っていない、且つプレビューに画像が入っている場合は選択操作可能
                return this.documentFile != null
                        && this.documentPreviewIsUnderCreating == false
                        && this.DocumentPreviewCollection.Count > 0;
            }
        }

        /// <summary>
        /// Marks every container still Processing as Canceled under that container's own lock; it
        /// does not call Cancel on the converters.
        /// </summary>
        private void CancelAllConversion()
        {
            foreach (OperationContainer<DocumentConverter> converterContainer in this.converterContainerList)
            {
                lock (converterContainer)
                {
                    if (converterContainer.State == OperationState.Processing)
                    {
                        converterContainer.State = OperationState.Canceled;
                    }
                }
            }
        }

        /// <summary>
        /// Registers a new converter container for a fresh conversion and makes it the current
        /// nowProcessing.
        /// </summary>
        private OperationContainer<DocumentConverter> PrepareUpdateDocumentPreview()
        {
            // 最大処理数を実行するので
            // converterContainerList.Count > maxNumberOfConverters のときは
            // converterContainerList.Count == maxNumberOfConverters に戻す
            OperationContainer<DocumentConverter> converterContainer = new OperationContainer<DocumentConverter>(new DocumentConverter(
                this.GetWebProxy(), ServerType.Usb));

            // Keeps the list at two entries at most: when two are present, the oldest converter is
            // cancelled, marked Canceled and removed before the new one is added.
            lock (this.converterContainerList)
            {
                if (this.converterContainerList.Count > 1)
                {
                    // リストの先頭の操作を取り消す
                    this.converterContainerList[0].Operation.Cancel();
                    this.converterContainerList[0].State = OperationState.Canceled;
                    this.converterContainerList.RemoveAt(0);
                }

                // 先頭の操作の取り消しが終わっているときに操作を追加する
                this.converterContainerList.Add(converterContainer);

                // preview画像作成中の変換のConverterContainer
                this.nowProcessing = converterContainer;
            }

            return converterContainer;
        }

        private bool ShouldReload(DocumentError error)
        {
            // Only a cached None or OtherError leads to loading images or converting again; any
            // other cached error is shown directly without converting.
            return error == DocumentError.None || error == DocumentError.OtherError;
        }

        private void StartUpdatingDocumentPreview(IFile documentFile)
        {
            // A 32-hex-digit GUID ("N" format) set before the task starts, so the task can later
            // tell whether a newer selection replaced it.
            string taskId = Guid.NewGuid().ToString("N");
            this.currentTaskId = taskId;

            Task.Run(() =>
            {
                ObservableCollection<PrintImage> newList = new ObservableCollection<PrintImage>();
                bool cancel = false;

                // The loading state is shown only after the delay, and only if this is still the
                // current task and the cached-image loop has not finished and set cancel.
                Task.Run(() =>
                {
                    // Blocks this inner thread-pool thread for maxDelayMilliseconds.
                    System.Threading.Tasks.Task.Run(() => Task.Delay(this.maxDelayMilliseconds)).Wait();

                    /* 遅れて来たOperationは止める */
                    if (taskId.Equals(this.currentTaskId))
                    {
                        this.InvokeOnMainThread(() =>
                        {
                            if (cancel == false)
                            {
                                // Preview Loadningの呼び出し
                                this.DocumentPreviewIsUnderCreating = true;
                            }
                        });
                    }
                });

                // If the file no longer exists, the loading flag is cleared and the previous
                // collection is left as it was.
                if (Mvx.Resolve<IFileService>().FileExists(documentFile.Path) == false)
                {
                    this.InvokeOnMainThread(() =>
                    {
                        this.DocumentPreviewIsUnderCreating = false;
                    });
                    return;
                }

                // 選択直後はクリアするまたはNoerrorの表示
                this.DocumentErrorInfo = null;
                DocumentPreviewCache documentPreviewCache = this.GetDocumentPreviewCache(documentFile);
                // CachedData supplies both the cached images and the cached error for this file.
                CachedData cacheData = new CachedData(documentPreviewCache, documentFile);

                IEnumerable<IFile> images = cacheData.Images;

                // For example, a cached PasswordIsInvalid is shown at once here, while a cached
                // OtherError goes on to a new conversion.
                if (this.ShouldReload(cacheData.Error) == false)
                {
                    if (taskId.Equals(this.currentTaskId))
                    {
                        this.InvokeOnMainThread(() =>
                        {
                            this.DocumentPreviewCollection.Clear();
                            this.DocumentErrorInfo = this.errorMessageService.GetErrorInfo(cacheData.Error);
                            this.DocumentPreviewIsUnderCreating = false;
                        });
                    }

                    return;
                }

                // 印刷用の Converter をセットする
                OperationContainer<DocumentConverter> converterContainer = this.PrepareUpdateDocumentPreview();

                // Cached images are shown directly; when there are none, the document is
                // converted.
                if (images.Count() > 0)
                {
                    int suspendedTime = 1;
                    bool shouldAllChecked = true;

                    // If the stored selection shares any path with these images, only those paths
                    // are checked; if it shares none, every image is checked.
                    if (NavigationDataStore.GetInstance().SelectedDocumentImageList != null)
                    {
                        shouldAllChecked = images.Select(e => e.Path)
                            .Intersect(NavigationDataStore.GetInstance().SelectedDocumentImageList).Count() == 0;
                    }

                    // 1枚目の表示
                    this.InvokeOnMainThread(() =>
                    {
                        // Clears the collection object the view currently holds, then binds
                        // newList so the later Adds below appear in the view.
                        this.DocumentPreviewCollection.Clear();
                        this.DocumentPreviewCollection = newList;
                        PrintImage printImage1 = new PrintImage(images.First().Path);

                        if (shouldAllChecked
                        || NavigationDataStore.GetInstance().SelectedDocumentImageList.Contains(printImage1.OriginalImagePath))
                        {
                            printImage1.IsChecked = true;
                        }

                        newList.Add(printImage1);
                        this.selectedDocumentImageList.Add(images.First().Path);
                        // Column becomes 1 for a single image and 3 otherwise, unless the user has
                        // zoomed.
                        this.setDefaultColumn(images.Count());
                        this.RaisePropertyChanged(() => this.SelectedPreviewImageCount);
                    });

                    // 2枚目以降の表示
                    bool first = true;

                    foreach (IFile image in images)
                    {
                        // A newer selection changed currentTaskId; returning here skips every
                        // later step of this superseded task.
                        if (!taskId.Equals(this.currentTaskId))
                        {
                            return;
                        }

                        // The first image was already added above, so the loop skips it.
                        if (first == true)
                        {
                            first = false;
                            continue;
                        }

                        this.InvokeOnMainThread(() =>
                        {
                            PrintImage printImage = new PrintImage(image.Path);

                            if (shouldAllChecked
                                || NavigationDataStore.GetInstance().SelectedDocumentImageList.Contains(printImage.OriginalImagePath))
                            {
                                printImage.IsChecked = true;
                            }

                            newList.Add(printImage);
                            this.selectedDocumentImageList.Add(image.Path);
                            this.RaisePropertyChanged(() => this.SelectedPreviewImageCount);
                        });
                        // The pause grows by 1 ms per image up to 100 ms: the second image waits 2
                        // ms, the third 3 ms, and from the hundredth image on each waits 100 ms.
                        if (suspendedTime < this.maxDelayMilliseconds)
                        {
                            suspendedTime++;
                        }

                        System.Threading.Tasks.Task.Delay(suspendedTime).Wait();
                    }

                    // Tells the delayed loading-state task not to set the flag if it runs after
                    // this point.
                    cancel = true;

                    /* 遅れて来たOperationは止める */
                    if (taskId.Equals(this.currentTaskId))
                    {
                        this.InvokeOnMainThread(() =>
                        {
                            this.DocumentPreviewIsUnderCreating = false;
                        });
                    }

                    lock (this.converterContainerList)
                    {
                        this.converterContainerList.Remove(converterContainer);
                    }
                }
                else
                {
                    // After reading cache, do saveing new and and forgotten image cache
                    this.StartCreatingDocumentPreview(documentFile, converterContainer, taskId);
                }
            });
        }

        /// <summary>
        /// Applies an automatic column count only until the user zooms: 1 for a single image, 3
        /// otherwise.
        /// </summary>
        private void setDefaultColumn(int imageCount)
        {
            //if hasChangedZoomByUser == true User has already ZoomIn/Out
            if (this.hasChangedZoomByUser == false)
            {
                // User doesn't operate ZoomIn/ZoomOut
                if (imageCount == 1)
                {
                    // size = 1 one image
                    this.Column = minColumnCount;
                }
                else
                {
                    this.Column = 3;
                }
            }
        }

        /// <summary>
        /// async void cannot be awaited by its caller, so every exception is caught here, logged,
        /// and reported as OtherError through FinishCreatingDocumentPreview; a failure during that
        /// report is logged as well.
        /// </summary>
        private async void StartCreatingDocumentPreview(
            IFile documentFile, OperationContainer<DocumentConverter> converterContainer, string taskId)
        {
            try
            {
                await this.StartCreatingDocumentPreviewInternal(documentFile, converterContainer, taskId);

            }
            catch (Exception exception)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "StartCreatingDocumentPreview Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(exception));
                try
                {
                    this.FinishCreatingDocumentPreview(false, DocumentError.OtherError, converterContainer, taskId);
                }
                catch (Exception exception2)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "StartCreatingDocumentPreview Finish Exception", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(exception2));
                }
            }
        }

        /// <summary>
        /// Steps run in a fixed order: pick a convert way, check file size, check open and print
        /// permission, then convert. Each failing step caches its error in a fresh directory and
        /// finishes with that error.
        /// </summary>
        private async Task StartCreatingDocumentPreviewInternal(
            IFile documentFile, OperationContainer<DocumentConverter> converterContainer, string taskId)
        {
            LocalOrServer? convertWay = await this.GetAppropriateConvertWay(documentFile);

            // Null means no local conversion supports the file's extension.
            if (convertWay == null)
            {
                this.CacheDocumentPreview(documentFile, this.CreateUniqueCacheDirectory(), DocumentError.NotSupportedDocument);
                this.FinishCreatingDocumentPreview(
                    false,
                    DocumentError.NotSupportedDocument,
                    converterContainer,
                    taskId);
                return;
            }

            if (await this.IsSupportedFileSize((LocalOrServer)convertWay, documentFile) == false)
            {
                this.CacheDocumentPreview(documentFile, this.CreateUniqueCacheDirectory(), DocumentError.TooLargeFileSize);
                this.FinishCreatingDocumentPreview(
                    false,
                    DocumentError.TooLargeFileSize,
                    converterContainer,
                    taskId);
                return;
            }

            // Uses the container's converter, which is the one the later conversion also uses.
            DocumentError convertError = await this.CheckDocumentPermission(converterContainer.Operation, documentFile, (LocalOrServer)convertWay);
            if (convertError != DocumentError.None)
            {
                this.CacheDocumentPreview(documentFile, this.CreateUniqueCacheDirectory(), convertError);
                this.FinishCreatingDocumentPreview(false, convertError, converterContainer, taskId);
                return;
            }

            await this.CreateDocumentPreview(converterContainer, documentFile, (LocalOrServer)convertWay, taskId);
            this.FinishCreatingDocumentPreview(true, DocumentError.None, converterContainer, taskId);
        }

        /// <summary>
        /// On success, only the loading flag is cleared for the current task. On failure, the
        /// container is marked Completed and the error replaces the images if the task is still
        /// current. The container leaves the list in both cases.
        /// </summary>
        private void FinishCreatingDocumentPreview(
            bool succeed, DocumentError error, OperationContainer<DocumentConverter> converterContainer, string taskId)
        {
            if (succeed)
            {
                if (taskId.Equals(this.currentTaskId))
                {
                    this.InvokeOnMainThread(() =>
                    {
                        this.DocumentPreviewIsUnderCreating = false;
                    });
                }
            }
            else
            {
                converterContainer.State = OperationState.Completed;

                ErrorInfo errorInfo = this.errorMessageService.GetErrorInfo(error);

                // The error is shown only when taskId still matches currentTaskId.
                lock (this.nowProcessing)
                {
                    if (taskId.Equals(this.currentTaskId))
                    {
                        this.InvokeOnMainThread(() =>
                        {
                            this.DocumentPreviewCollection.Clear();
                            this.DocumentErrorInfo = errorInfo;
                            this.DocumentPreviewIsUnderCreating = false;
                        });
                    }
                }
            }

            lock (this.converterContainerList)
            {
                this.converterContainerList.Remove(converterContainer);
            }
        }

        /// <summary>
        /// Maps CanOpen and IsPrintPermitted results to a DocumentError; None means the document
        /// can be opened and printed.
        /// </summary>
        private async Task<DocumentError> CheckDocumentPermission(
            DocumentConverter converter, IFile documentFile, LocalOrServer convertWay)
        {
            ElravoCoreErrorCode? isPasswordRequired = await converter.CanOpen(documentFile.Path, convertWay);
            // A null result also differs from Success and matches none of the cases below, so it
            // ends as OtherError.
            if (isPasswordRequired != ElravoCoreErrorCode.Success)
            {
                if (isPasswordRequired == ElravoCoreErrorCode.PreservationError
                    || isPasswordRequired == ElravoCoreErrorCode.DestinationSpaceNotEnough
                    || isPasswordRequired == ElravoCoreErrorCode.SourceConvertError
                    || isPasswordRequired == ElravoCoreErrorCode.FileTypeError)
                {
                    return DocumentError.OtherError;
                }
                else if (isPasswordRequired == ElravoCoreErrorCode.IncorrectPassword)
                {
                    return DocumentError.PasswordIsInvalid;
                }
                else if (isPasswordRequired == ElravoCoreErrorCode.PasswordLockedFile)
                {
                    return DocumentError.PasswordLockedFile;
                }
                else
                {
                    return DocumentError.OtherError;
                }
            }

            // Print permission is checked only after the open check has passed.
            ElravoCoreErrorCode? isPrintPermitted = await converter.IsPrintPermitted(documentFile.Path, convertWay);
            if (isPrintPermitted != ElravoCoreErrorCode.Success)
            {
                if (isPrintPermitted == ElravoCoreErrorCode.NoPermissionPrint)
                {
                    return DocumentError.PrintRestricted;
                }
                else
                {
                    return DocumentError.OtherError;
                }
            }

            return DocumentError.None;
        }

        private async Task CreateDocumentPreview(
            OperationContainer<DocumentConverter> converterContainer, IFile documentFile, LocalOrServer convertWay, string taskId)
        {
            // The anonymous wrapper lets the swap below and the per-page callback share one
            // collection.
            var previewContainer = new
            {
                newList = new ObservableCollection<PrintImage>(),
            };
            this.InvokeOnMainThread(() =>
            {
                lock (this.nowProcessing)
                {
                    // Swaps in the new list only if this container is not cancelled, is still the
                    // newest, and its task id is current.
                    if ((converterContainer.State == OperationState.Canceled) == false &&
                            this.nowProcessing == converterContainer)
                    {
                        //遅れて描画がきた場合、上書きがされない
                        if (taskId.Equals(this.currentTaskId))
                        {
                            this.InvokeOnMainThread(() =>
                            {
                                this.DocumentPreviewCollection.Clear();
                                this.DocumentPreviewCollection = previewContainer.newList;
                            });
                        }
                    }
                }
            });

            // After saving singles, save the entire cache
            IDirectory cacheDir = this.CreateUniqueCacheDirectory();
            ConvertParam param = this.CreateConvertParam(cacheDir, documentFile);

            DocumentConverter converter = converterContainer.Operation;

            // Cancelled before converting, for example by a newer call to
            // PrepareUpdateDocumentPreview: the converter is disposed and nothing is cached.
            if (converterContainer.State == OperationState.Canceled)
            {
                converter.Dispose();
                return;
            }

            // The callback runs once per produced image; the view gets the pool image path, while
            // selectedDocumentImageList gets the converter's own output path.
            ConvertResult convertResult = await converter.Convert(param, callbackResult =>
            {
                string documentPreviewPath = this.displayImageService.GetPoolImage(callbackResult.FilePath);
                this.InvokeOnMainThread(() =>
                {
                    lock (this.nowProcessing)
                    {
                        if ((converterContainer.State == OperationState.Canceled) == false &&
                            this.nowProcessing == converterContainer)
                        {
                            //遅れて描画がきた場合、上書きがされない
                            if (taskId.Equals(this.currentTaskId))
                            {
                                this.InvokeOnMainThread(() =>
                                {
                                    PrintImage printImage = new PrintImage(documentPreviewPath);

                                    // Converted pages always start checked, unlike cached images,
                                    // which can restore a previous selection.
                                    printImage.IsChecked = true;

                                    previewContainer.newList.Add(printImage);

                                    this.selectedDocumentImageList.Add(callbackResult.FilePath);

                                    // Counts the bound collection after the add: with the swapped
                                    // list, the first page sets Column to 1 and the second to 3.
                                    this.setDefaultColumn(this.DocumentPreviewCollection.Count);

                                    this.RaisePropertyChanged(() => this.SelectedPreviewImageCount);
                                });
                            }
                        }
                    }
                });
            }, convertWay);

            // Moves to Completed only from Processing, so a Canceled state set elsewhere is kept.
            lock (converterContainer)
            {
                if (converterContainer.State == OperationState.Processing)
                {
                    converterContainer.State = OperationState.Completed;
                }
            }

            // A null result means conversion failed; the converter's last error decides what is
            // shown and cached.
            if (convertResult == null)
            {
                ElravoErrorInfo error = converter.GetLastErrorInfo();
                ErrorLogInformation.UploadErrorLogIfNeeded(
                    ApplicationService.Instance.CurrentDevice, error.ElravoCoreErrorCode);

                // A Cancel code neither changes the view nor writes a cache entry.
                if (error.ElravoCoreErrorCode != ElravoCoreErrorCode.Cancel)
                {
                    DocumentError convertError = DocumentError.None;
                    switch (error.ElravoCoreErrorCode)
                    {
                        case ElravoCoreErrorCode.IncorrectPassword:
                            convertError = DocumentError.PasswordIsInvalid;
                            break;
                        case ElravoCoreErrorCode.PasswordLockedFile:
                            convertError = DocumentError.PasswordLockedFile;
                            break;
                        case ElravoCoreErrorCode.NoPermissionPrint:
                            convertError = DocumentError.PrintRestricted;
                            break;
                        default:
                            convertError = DocumentError.OtherError;
                            break;
                    }

                    // The error replaces the images only while this container is still the newest;
                    // no task id check is made here.
                    lock (this.nowProcessing)
                    {
                        if (this.nowProcessing == converterContainer)
                        {
                            this.InvokeOnMainThread(() =>
                            {
                                this.DocumentPreviewCollection.Clear();
                                this.DocumentErrorInfo = this.errorMessageService.GetErrorInfo(convertError);
                            });
                        }
                    }

                    // Caching the error lets the next selection of this file show it from the
                    // cache, unless it is OtherError, which ShouldReload converts again.
                    this.CacheDocumentPreview(documentFile, cacheDir, convertError);
                }
            }
            else
            {
                // Records cacheDir with no error for this file through CacheManager.
                this.CacheDocumentPreview(documentFile, cacheDir, DocumentError.None);
            }

            // The converter is disposed here on both the success and failure paths, after caching.
            converter.Dispose();
        }

        /// <summary>
        /// Only local conversion is chosen; the result is null whenever local conversion does not
        /// support the extension, even if the server does.
        /// </summary>
        private async Task<LocalOrServer?> GetAppropriateConvertWay(IFile documentFile)
        {
            bool isSupportedLocal = (await this.GetSupportedConvertWay(documentFile))
                .Contains(LocalOrServer.Local);
            if (isSupportedLocal)
            {
                return LocalOrServer.Local;
            }

            return null;
        }

        private async Task<IList<LocalOrServer>> GetSupportedConvertWay(IFile documentFile)
        {
            // Both capabilities are requested even though only Local is used by
            // GetAppropriateConvertWay.
            if (this.localConvertCapability == null)
            {
                this.localConvertCapability = await this.GetConverterCapability(LocalOrServer.Local);
            }

            if (this.serverConvertCapability == null)
            {
                this.serverConvertCapability = await this.GetConverterCapability(LocalOrServer.Server);
            }

            List<LocalOrServer> convertList = new List<LocalOrServer>();
            // The extension includes its leading dot, for example ".pdf", and is matched against
            // the capability's supported input types.
            string fileExtension = Path.GetExtension(documentFile.Path);

            if (this.localConvertCapability != null &&
                this.localConvertCapability.SupportedFileType.IsSupportedInput(fileExtension))
            {
                convertList.Add(LocalOrServer.Local);
            }

            if (this.serverConvertCapability != null &&
                this.serverConvertCapability.SupportedFileType.IsSupportedInput(fileExtension))
            {
                convertList.Add(LocalOrServer.Server);
            }

            return convertList;
        }

        /// <summary>
        /// Returns false when the capability is missing or the file type is not PDF, Word, Excel or
        /// PowerPoint.
        /// </summary>
        private async Task<bool> IsSupportedFileSize(LocalOrServer localOrServer, IFile documentFile)
        {
            ConvertCapability capability = null;
            if (localOrServer == LocalOrServer.Local)
            {
                if (this.localConvertCapability == null)
                {
                    this.localConvertCapability = await this.GetConverterCapability(LocalOrServer.Local);
                }

                capability = this.localConvertCapability;
            }
            else if (localOrServer == LocalOrServer.Server)
            {
                if (this.serverConvertCapability == null)
                {
                    this.serverConvertCapability = await this.GetConverterCapability(LocalOrServer.Server);
                }

                capability = this.serverConvertCapability;
            }

            if (capability == null)
            {
                return false;
            }

            int maxSizeKb = 0;
            switch (FileTypeManager.GetFileTypeByFilePath(documentFile.Path))
            {
                case FileType.Pdf:
                    maxSizeKb = capability.pdfMaxSizeKb;
                    break;
                case FileType.Msword:
                    maxSizeKb = capability.wordMaxSizeKb;
                    break;
                case FileType.Excel:
                    maxSizeKb = capability.excelMaxSizeKb;
                    break;
                case FileType.Powerpoint:
                    maxSizeKb = capability.powerpointMaxSizeKb;
                    break;
                default:
                    return false;
            }

            // 値が 0 以下であればチェックしない
            if (maxSizeKb <= 0)
            {
                return true;
            }

            // Treats 1 KB as 1000 bytes: a limit of 2048 allows files up to 2,048,000 bytes.
            return documentFile.Length <= maxSizeKb * 1000;
        }

        private IWebProxy GetWebProxy()
        {
            return this.environmentService.GetWebProxy();
        }

        /// <summary>
        /// Output is JPEG unless the current device is a multifunction device whose only print
        /// color is Mono, in which case it is PNG; both axes use 300 dpi.
        /// </summary>
        private ConvertParam CreateConvertParam(IDirectory destinationDirectory, IFile file)
        {
            ImageFileType fileType = ImageFileType.JPEG;

            DeviceContext device = ApplicationService.Instance.DeviceManager.CurrentDevice;
            if (device != null &&
                device.DeviceInfoCapability?.Category == DeviceCategory.MultiFunction &&
                device != null)
            {
                if (device.PrintCapability?.ColorsList.Count == 1 &&
                    device?.PrintCapability?.ColorsList.Contains(PrintColor.Mono) == true)
                {
                    fileType = ImageFileType.PNG;
                }
            }

            return new ConvertParam
            {
                SrcFile = file.Path,
                DstDir = destinationDirectory.Path,
                DstFileType = fileType,
                XDpi = 300,
                YDpi = 300
            };
        }

        /// <summary>
        /// Each call creates a new folder, named by a 32-hex-digit GUID, under the document preview
        /// root, so conversions never share a directory.
        /// </summary>
        private IDirectory CreateUniqueCacheDirectory()
        {
            IDirectory cacheRootDirectory =
                DataStoreServiceUtil.GetDocumentPreviewDirectory(this.dataStoreService);

            Guid directoryId = Guid.NewGuid();
            return this.dataStoreService.GetDirectory(cacheRootDirectory, directoryId.ToString("N"), createIfNotExists: true);
        }

        private DocumentPreviewCache GetDocumentPreviewCache(IFile documentFile)
        {
            return CacheManager.Instance.GetDocumentPreviewCache(documentFile);
        }

        /// <summary>
        /// Any exception from building or storing the cache entry is swallowed, so a caching
        /// failure never interrupts the preview flow.
        /// </summary>
        private void CacheDocumentPreview(IFile documentFile, IDirectory directory, DocumentError documentError)
        {
            try
            {
                var documentUpdatedTime = documentFile.UpdatedTime;
                DocumentPreviewCache cache = new DocumentPreviewCache(documentFile, directory, documentError);
                CacheManager.Instance.SetDocumentPreviewCache(cache);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A temporary converter is created only to query capabilities and is disposed by the using
        /// block once the query completes.
        /// </summary>
        private async Task<ConvertCapability> GetConverterCapability(LocalOrServer localOrServer)
        {
            using (DocumentConverter converter = new DocumentConverter(this.GetWebProxy(), ServerType.Usb))
            {
                return await converter.GetCapability(localOrServer);
            }
        }
    }
}
