/*
 * Drives the document selection screen by building four child view models (navigation stack,
 * shortcut list, file list and preview) and linking them through MvvmCross messenger
 * subscriptions. Choosing a shortcut moves the file list's current directory, and a directory
 * change highlights the shortcut with the matching path. File selection messages set or clear the
 * preview's document. Before navigating to print preview, the current directory and file are saved
 * in the NavigationDataStore singleton, and the constructor reads them back.
 */
using System.Collections.Generic;

using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;

using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.DisplayObjects;
using System;
using Elravo.Common.Log;
using Elravo.Common.Error;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// 文書選択画面ViewModelクラス
    /// </summary>
    public class DocumentSelectViewModel : MvxViewModel
    {
        /// <summary>
        /// Resolved from the container instead of injected. The same instance filters the file list
        /// and supplies the file types for the external file dialog.
        /// </summary>
        private IDocumentFileFilterService documentFileFilterService;
        private IExternalFileOpenService fileSelectService;
        /// <summary>
        /// MvxMessenger holds subscribers by weak reference by default, so these tokens are kept in
        /// fields to keep each subscription alive as long as this view model.
        /// </summary>
        private MvxSubscriptionToken fileSelectionSubscriptionToken;
        private MvxSubscriptionToken fileSelectionClearedSubscriptionToken;
        private MvxSubscriptionToken navigateToPrintPreviewViewModelSubscriptionToken;
        private MvxSubscriptionToken shortcutSelectionSubscriptionToken;
        private MvxSubscriptionToken currentDirectoryChangeSubscriptionToken;


        /// <summary>
        /// ショートカットリスト表示ViewModel
        /// </summary>
        public ShortcutListViewModel ShortcutListViewModel
        {
            get;
            private set;
        }

        /// <summary>
        /// 階層スタック表示ViewModel
        /// </summary>
        public NavigationStackViewModel NavigationStackViewModel
        {
            get;
            private set;
        }

        /// <summary>
        /// ファイルリスト表示ViewModel
        /// </summary>
        public DocumentVisitViewModel DocumentVisitViewModel
        {
            get;
            private set;
        }

        /// <summary>
        /// ファイルプレビュー表示ViewModel
        /// </summary>
        public DocumentPreviewViewModel DocumentPreviewViewModel
        {
            get;
            private set;
        }

        private ElravoMvxCommand openFileDialogCommand;

        /// <summary>
        /// ファイル選択ダイアログを開くコマンド
        /// </summary>
        public ElravoMvxCommand OpenFileDialogCommand
        {
            get
            {
                // The command is created on first access and reused afterwards. Inside it, the
                // trace log write is awaited before the dialog opens.
                return this.openFileDialogCommand
                    ?? ( this.openFileDialogCommand = new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                        OpenFileDialog();
                    }));
            }
        }

        /// <summary>
        /// インスタンスを生成します
        /// </summary>
        /// <param name="shortcutListService">ショートカットリストサービス</param>
        /// <param name="navigationService">ナビゲーションサービス</param>
        /// <param name="fileVisitService">ファイルアクセスサービス</param>
        /// <param name="displayImageService">画像表示データ取得サービス</param>
        /// <param name="fileSelectService">外部ファイル取込サービス</param>
        /// <param name="errorMessageService">エラーメッセージ取得サービス</param>
        public DocumentSelectViewModel(IShortcutListService shortcutListService, INavigationService navigationService, IFileVisitService fileVisitService, IDisplayImageService displayImageService, IExternalFileOpenService fileSelectService, IErrorMessageService errorMessageService)
        {
            // The stack starts with this screen as its only entry, and the navigation service is
            // told this is the current page before the stack view model is built from it.
            var pages = new List<Pages> { Pages.DocumentSelect };
            navigationService.CurrentPage = Pages.DocumentSelect;
            this.NavigationStackViewModel = new NavigationStackViewModel(pages, navigationService);
            // The shortcut list is built for document printing.
            this.ShortcutListViewModel = new ShortcutListViewModel(shortcutListService, PrintSource.Document);
            this.documentFileFilterService = Mvx.Resolve<IDocumentFileFilterService>();
            // This view model is passed in so the file list can refer back to its parent.
            this.DocumentVisitViewModel = new DocumentVisitViewModel(fileVisitService, this.documentFileFilterService, displayImageService, this, shortcutListService);
            this.fileSelectService = fileSelectService;
            this.DocumentPreviewViewModel = new DocumentPreviewViewModel(displayImageService, navigationService);

            // All five subscriptions are registered before InitViewModel, so the handlers are in
            // place when the initial directory and selected file are applied.
            this.fileSelectionSubscriptionToken = Mvx.Resolve<IMvxMessenger>().Subscribe<FileSelectionMessage>(this.FileSelectionHandler);
            this.fileSelectionClearedSubscriptionToken = Mvx.Resolve<IMvxMessenger>().Subscribe<FileSelectionClearedMessage>(this.FileSelectionClearedHandler);
            this.navigateToPrintPreviewViewModelSubscriptionToken = Mvx.Resolve<IMvxMessenger>().Subscribe<NavigateToPrintPreviewViewModelMessage>(this.NavigateToPrintPreviewViewModelHandler);
            this.shortcutSelectionSubscriptionToken = Mvx.Resolve<IMvxMessenger>().Subscribe<ShortcutSelectionMessage>(this.ShortcutSelectionHandler);
            this.currentDirectoryChangeSubscriptionToken = Mvx.Resolve<IMvxMessenger>().Subscribe<CurrentDirectoryChangeMessage>(this.CurrentDirectoryChangeHandler);

            InitViewModel();
        }

        private void ShortcutSelectionHandler(ShortcutSelectionMessage message)
        {
            UpdateCurrentDirectory(message.ShortcutInfo);
        }

        private void CurrentDirectoryChangeHandler(CurrentDirectoryChangeMessage message)
        {
            // Shortcut selection follows the directory's path, so browsing into a shortcut's
            // folder highlights that shortcut.
            UpdateSelectedShortcut(message.Directory.Path);
        }
        private void UpdateSelectedShortcut(string path)
        {
            this.ShortcutListViewModel.UpdateSelectItem(path);
        }

        private void InitViewModel()
        {
            var nds = NavigationDataStore.GetInstance();
            // The saved directory is restored when there is one; otherwise the first shortcut's
            // directory is used.
            this.DocumentVisitViewModel.InitCurrentDirectory(this.GetInitialDirectory());
            // On a first visit the stored file may be null, which leaves nothing selected.
            this.DocumentVisitViewModel.SelectedFile = nds.SelectedDocumentFile;
        }

        private IDirectory GetInitialDirectory()
        {
            var nds = NavigationDataStore.GetInstance();
            if (nds.SelectedDocumentDirectory == null)
            {
                return GetDefaultDirectory();
            }
            return nds.SelectedDocumentDirectory;
        }

        private IDirectory GetDefaultDirectory()
        {
            var shortcutInfoCollection = this.ShortcutListViewModel.ShortcutFolderInfoCollection;
            // With no shortcuts this returns null, and that null is passed to InitCurrentDirectory
            // unchanged.
            if (shortcutInfoCollection.Count > 0)
            {
                return shortcutInfoCollection[0].Directory;
            }
            return null;
        }
        private void UpdateCurrentDirectory(ShortcutInfo info)
        {
            UpdateCurrentDirectory(info.Directory);
        }

        private void UpdateCurrentDirectory(IDirectory directory)
        {
            this.DocumentVisitViewModel.CurrentDirectory = directory;
        }

        private void OpenFileDialog()
        {
            // Copies the handled file types into a new list for the dialog call.
            var target = new List<FileType>(this.documentFileFilterService.GetShouldHandleFiles());
            var selectedFiles = this.fileSelectService.GetSelectFiles(target, false, PrintMode.Document);

            // Only the first chosen file is used. An empty result, such as a cancelled dialog,
            // changes nothing.
            if (selectedFiles.Count > 0)
            {
                // These services are resolved here because the constructor's instances are not
                // kept in fields.
                var displayImageService = Mvx.Resolve<IDisplayImageService>();
                var shortcutListService = Mvx.Resolve<IShortcutListService>();
                var file = new FileDisplayInfo(selectedFiles[0], displayImageService, shortcutListService);
                file.IsSelected = true;
                // The file is marked selected before it is handed over together with its
                // containing directory, which the file select service works out.
                this.DocumentVisitViewModel.SelectFileExternally(this.fileSelectService.GetDirectory(selectedFiles[0]), file);
            }
        }

        private void FileSelectionHandler(FileSelectionMessage message)
        {
            // The preview follows the file named in the message.
            this.DocumentPreviewViewModel.DocumentFile = message.File;
        }

        private void FileSelectionClearedHandler(FileSelectionClearedMessage message)
        {
            // Clearing the preview document empties the preview when the selection is removed.
            this.DocumentPreviewViewModel.DocumentFile = null;
        }

        private void NavigateToPrintPreviewViewModelHandler(NavigateToPrintPreviewViewModelMessage message)
        {
            // Saving here lets InitViewModel restore the same directory and file when this screen
            // is built again.
            var nds = NavigationDataStore.GetInstance();
            nds.SelectedDocumentDirectory = this.DocumentVisitViewModel.CurrentDirectory;
            nds.SelectedDocumentFile = this.DocumentVisitViewModel.SelectedFile;
        }
    }
}
