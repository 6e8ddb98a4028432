/*
 * Holds the pool of photos picked on the photo-select screen as an observable collection, and
 * offers commands to remove one or all of them, to change the grid's column count between 1 and 5,
 * and to go to the print preview. Each command is built lazily on first access to its property.
 * Each command's can-execute state depends on the pool having at least one item, and is refreshed
 * only when PooledFileDescription or Column is assigned, so every change to the pool is followed
 * by UpdatePooledFileDescription. Removing everything goes through a warning dialog whose button
 * press comes back through MessageDialogButtonSelected. Pool changes are also reported to the
 * photo-select view model's FileVisitViewModel so its display stays in step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.UI.Core.DisplayObjects;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// 選択プールビューモデルです。
    /// </summary>
    public class SelectPhotoPoolViewModel : MvxViewModel , IMessageDialogListener
    {
        /// <summary>
        /// メッセージダイアログ操作サービス
        /// </summary>
        private IMessageDialogService messageDialogService;
        /// <summary>
        /// 表示文字列操作サービス
        /// </summary>
        private IDisplayStringService displayStringService;
        /// <summary>
        /// メッセージダイアログ表示 選択解除ボタン
        /// </summary>
        private MessageDialogButton messageDialogUnselectButton;
        /// <summary>
        /// メッセージダイアログ表示 キャンセルボタン
        /// </summary>
        private MessageDialogButton messageDialogCancelButton;
        /// <summary>
        /// プール枚数の説明
        /// </summary>
        public string pooledFileDescription;

        /// <summary>
        /// プール枚数の説明
        /// </summary>
        public string PooledFileDescription
        {
            get { return pooledFileDescription; }
            set
            {
                // Besides raising its own change, this setter is where pool-count changes reach
                // the commands: the four RaiseCanExecuteChanged calls below make the view re-query
                // states that all depend on the pool being non-empty.
                pooledFileDescription = value;
                RaisePropertyChanged(
                    () => this.PooledFileDescription);

                this.PrintPreviewNavigationCommand.RaiseCanExecuteChanged();
                this.UnselectAllItemCommand.RaiseCanExecuteChanged();
                this.ZoomInCommand.RaiseCanExecuteChanged();
                this.ZoomOutCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// 選択写真コレクション
        /// </summary>
        private ObservableCollection<FileDisplayInfo> poolItemCollection;

        /// <summary>
        /// 選択写真コレクション
        /// </summary>
        public ObservableCollection<FileDisplayInfo> PoolItemCollection
        {
            get { return poolItemCollection; }
            set
            {
                // Replacing the collection raises only this property's change; command states are
                // not re-evaluated until PooledFileDescription is next assigned.
                this.poolItemCollection = value;
                this.RaisePropertyChanged(() => this.PoolItemCollection);
            }
        }
        
        /// <summary>
        /// 写真選択ビューモデル
        /// </summary>
        private PhotoSelectViewModel photoSelectViewModel;

        /// <summary>
        /// ナビゲーションサービス
        /// </summary>
        private INavigationService navigationService;

        /// <summary>
        /// 選択解除コマンド
        /// </summary>
        private ElravoMvxCommand<FileDisplayInfo> unselectItemCommand;

        /// <summary>
        /// プレビュー画面に遷移コマンド
        /// </summary>
        private ElravoMvxCommand printPreviewNavigationCommand;

        /// <summary>
        /// 全て選択解除コマンド
        /// </summary>
        private ElravoMvxCommand unselectAllItemCommand;

        /// <summary>
        /// 拡大コマンド
        /// </summary>
        private ElravoMvxCommand zoomInCommand;

        /// <summary>
        /// 縮小コマンド
        /// </summary>
        private ElravoMvxCommand zoomOutCommand;

        /// <summary>
        /// 最大列数
        /// </summary>
        private static readonly int maxColumnCount = 5;

        /// <summary>
        /// 最小列数
        /// </summary>
        private static readonly int minColumnCount = 1;

        /// <summary>
        /// 列数
        /// </summary>
        private int column = 2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="photoSelectViewModel">写真選択ビューモデル</param>
        /// <param name="navigationService">ナビゲーションサービス</param>
        public SelectPhotoPoolViewModel(
            PhotoSelectViewModel photoSelectViewModel,
            INavigationService navigationService)
        {
            // Both services are resolved before UpdatePooledFileDescription runs at the end of the
            // constructor, because it calls displayStringService and would fail on a null field.
            this.messageDialogService = Mvx.Resolve<IMessageDialogService>();
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();

            // The empty pool is assigned before the description update, whose setter touches the
            // commands whose can-execute predicates read PoolItemCollection.Count.
            this.PoolItemCollection = new ObservableCollection<FileDisplayInfo>();
            this.photoSelectViewModel = photoSelectViewModel;
            this.navigationService = navigationService;

            this.UpdatePooledFileDescription();
        }

        /// <summary>
        /// 選択解除コマンド
        /// </summary>
        public ElravoMvxCommand<FileDisplayInfo> UnselectItemCommand => this.unselectItemCommand ??
                                                                        (this.unselectItemCommand =
                                                                            new ElravoMvxCommand<FileDisplayInfo>(
                                                                                async (info) =>
                                                                                {
                                                                                    // The trace entry is awaited first, so it is written
                                                                                    // before the item is removed.
                                                                                    await LogOutput.GetInstance().WriteAsync(
                                                                                        LogOutput.Event.TraceCommand,
                                                                                        "TraceCommand");
                                                                                    // This command has no can-execute predicate, so it
                                                                                    // runs for whatever item the view passes, even when
                                                                                    // the pool is empty.
                                                                                    this.UnselectItem(info);
                                                                                }));

        /// <summary>
        /// プレビュー画面に遷移コマンド
        /// </summary>
        public ElravoMvxCommand PrintPreviewNavigationCommand => this.printPreviewNavigationCommand ??
                                                                (this.printPreviewNavigationCommand =
                                                                    new ElravoMvxCommand(
                                                                        async () =>
                                                                        {
                                                                            await LogOutput.GetInstance().WriteAsync(
                                                                                LogOutput.Event.TraceCommand,
                                                                                "TraceCommand");
                                                                            // The preview command shares CanPreviewNavigation
                                                                            // with the unselect-all and zoom commands, so all of
                                                                            // them are disabled together when the pool is empty.
                                                                            this.PreviewNavigation();
                                                                        },
                                                                        () => { return this.CanPreviewNavigation; }));

        /// <summary>
        /// 全て選択解除コマンド
        /// </summary>
        public ElravoMvxCommand UnselectAllItemCommand => this.unselectAllItemCommand ??
                                                         (this.unselectAllItemCommand = new ElravoMvxCommand(
                                                             async () =>
                                                             {
                                                                 await LogOutput.GetInstance().WriteAsync(
                                                                     LogOutput.Event.TraceCommand,
                                                                     "TraceCommand");
                                                                 // This only opens the confirmation dialog; the pool
                                                                 // is cleared later, in MessageDialogButtonSelected.
                                                                 this.UnselectAllItem();
                                                             },
                                                             () => { return this.CanPreviewNavigation; }));

        /// <summary>
        /// 列数
        /// </summary>
        public int Column
        {
            get => this.column;
            set
            {
                // The value is not clamped here; the 1 to 5 range is kept only by the zoom
                // commands, which step it by one and check bounds first.
                this.column = value;
                this.RaisePropertyChanged(() => this.Column);

                // Both zoom states are re-raised because each depends on the column count: a step
                // in one direction can enable the other command.
                this.ZoomInCommand.RaiseCanExecuteChanged();
                this.ZoomOutCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// 拡大コマンド
        /// </summary>
        public ElravoMvxCommand ZoomInCommand => this.zoomInCommand ??
                                                (this.zoomInCommand = new ElravoMvxCommand(
                                                    async () =>
                                                    {
                                                        await LogOutput.GetInstance().WriteAsync(
                                                            LogOutput.Event.TraceCommand,
                                                            "TraceCommand");

                                                        // Zooming in means fewer columns and so larger
                                                        // thumbnails; from the default of 2 it goes to 1,
                                                        // after which the can-execute check below returns
                                                        // false because 1 is not greater than
                                                        // minColumnCount.
                                                        if (this.Column > minColumnCount)
                                                        {
                                                            this.Column--;
                                                        }
                                                    },
                                                    () =>
                                                    {
                                                        // An empty pool disables zoom whatever the column
                                                        // count.
                                                        if (!this.CanPreviewNavigation)
                                                        {
                                                            return false;
                                                        }
                                                        if (this.Column > minColumnCount)
                                                        {
                                                            return true;
                                                        }
                                                        return false;
                                                    }));

        /// <summary>
        /// 縮小コマンド
        /// </summary>
        public ElravoMvxCommand ZoomOutCommand => this.zoomOutCommand ??
                                                 (this.zoomOutCommand = new ElravoMvxCommand(
                                                     async () =>
                                                     {
                                                         await LogOutput.GetInstance().WriteAsync(
                                                             LogOutput.Event.TraceCommand,
                                                             "TraceCommand");

                                                         // Zooming out adds a column, for example 4 to 5,
                                                         // after which this command is disabled because 5 is
                                                         // not less than maxColumnCount.
                                                         if (this.Column < maxColumnCount)
                                                         {
                                                             this.Column++;
                                                         }
                                                     },
                                                     () =>
                                                     {
                                                         // As with zoom in, an empty pool disables the
                                                         // command before the column bound is checked.
                                                         if (!this.CanPreviewNavigation)
                                                         {
                                                             return false;
                                                         }
                                                         if (this.Column < maxColumnCount)
                                                         {
                                                             return true;
                                                         }
                                                         return false;
                                                     }));

        /// <summary>
        /// 選択解除
        /// </summary>
        /// <param name="fileDisplayInfo">ファイル画面表示情報</param>
        private void UnselectItem(FileDisplayInfo fileDisplayInfo)
        {
            // Remove returns false if the item is not in the pool, but the description refresh and
            // the file-visit update below still run.
            this.PoolItemCollection.Remove(fileDisplayInfo);
            // Refreshes the command states after the count change; without it, removing the last
            // item would leave preview, unselect-all and zoom enabled.
            this.UpdatePooledFileDescription();
            // The false flag tells the file-visit view model that this one entry is no longer
            // selected, so only that item's display changes.
            this.photoSelectViewModel.FileVisitViewModel.UpdateDisplayInfo(fileDisplayInfo, false);
        }

        /// <summary>
        /// プレビュー画面に遷移
        /// </summary>
        private void PreviewNavigation()
        {
            // The shared data store is filled completely before MoveTo, so all values are in place
            // when navigation starts.
            var dataStore = NavigationDataStore.GetInstance();
            dataStore.SelectedPhotoItemList = this.GetSelectedFilePathList();
            dataStore.SelectedPhotoDirectory = this.photoSelectViewModel.FileVisitViewModel.CurrentDirectory;
            // The store receives a reference to this same collection, not a copy, so changes made
            // through it affect this pool.
            dataStore.PoolItemCollection = this.PoolItemCollection;

            this.navigationService.MoveTo(Pages.PrintPreview, null);
        }

        /// <summary>
        /// 選択されたファイルのパスリストを作成
        /// </summary>
        private List<string> GetSelectedFilePathList()
        {
            // Paths follow the pool's order; an empty pool gives an empty list.
            var list = new List<string>();

            foreach (var item in this.poolItemCollection)
            {
                list.Add(item.Entry.Path);
            }

            return list;
        }

        /// <summary>
        /// プレビュー画面遷移可能判定
        /// </summary>
        private bool CanPreviewNavigation
        {
            get
            {
                bool bl = false;

                // True as soon as the pool holds at least one item; this one check gates preview,
                // unselect-all and both zoom commands.
                if (this.PoolItemCollection.Count != 0) { bl = true; }

                return bl;
            }
        }

        /// <summary>
        /// プール枚数の説明を更新
        /// </summary>
        public void UpdatePooledFileDescription()
        {
            // Assigning through the property, not the field, is what re-raises the four command
            // states.
            this.PooledFileDescription = this.displayStringService.GetString("PRT_SELECTED_PHOTO");
        }

        /// <summary>
        /// プールされているファイルを全て選択解除
        /// </summary>
        private void UnselectAllItem()
        {
            // The title and message are looked up on every call, but the two buttons are created
            // once and reused.
            var title = this.displayStringService.GetString("PRT_DESELECT_ALL_ERROR_TITLE");
            var message = this.displayStringService.GetString("PRT_DESELECT_ALL_ERROR_MESSAGE");
            // The same button instance is kept because MessageDialogButtonSelected identifies the
            // pressed button by comparing it with this stored object.
            this.messageDialogUnselectButton = this.messageDialogUnselectButton ?? new MessageDialogButton()
            {
                Title = this.displayStringService.GetString("APP_DESELECT_ALL_FUNCTION")
            };
            this.messageDialogCancelButton = this.messageDialogCancelButton ?? new MessageDialogButton()
            {
                Title = this.displayStringService.GetString("APP_CANCEL_FUNCTION")
            };

            // The unselect button is listed before cancel, which fixes their order in the dialog's
            // button list.
            var buttonList = new List<MessageDialogButton>()
            {
                this.messageDialogUnselectButton,
                this.messageDialogCancelButton
            };

            // This view model is passed as the listener, so the dialog service reports the chosen
            // button back through MessageDialogButtonSelected.
            this.messageDialogService.Show(
                this,
                MessageDialogType.Warning,
                title,
                message,
                buttonList);
        }

        /// <summary>
        /// メッセージダイアログ表示 選択ボタン押下通知 
        /// </summary>
        /// <param name="dialogService">メッセージダイアログ操作サービス</param>
        /// <param name="button">押下されたメッセージダイアログの選択ボタン</param>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // The dialog is dismissed whatever button was pressed; pressing cancel does nothing
            // more.
            dialogService.Dismiss();

            // The stored button exists only after UnselectAllItem has run, so this callback
            // expects to follow that call.
            if (this.messageDialogUnselectButton.Equals(button))
            {
                // 選択解除
                this.PoolItemCollection.Clear();
                // After a full clear, the whole current directory listing is refreshed instead of
                // updating each former item as UnselectItem does.
                this.photoSelectViewModel.FileVisitViewModel.UpdateCurrentDirectoryItems();
                // With the pool now empty, this refresh disables preview, unselect-all and both
                // zoom commands.
                this.UpdatePooledFileDescription();
            }
        }
    }
}
