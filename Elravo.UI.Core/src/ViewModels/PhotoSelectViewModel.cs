/*
 * Runs the photo selection page. It builds child view models for shortcuts, directory browsing,
 * the navigation stack and the pool of selected photos, and keeps them in step through messenger
 * messages. On construction it restores the last directory and pool from the shared
 * NavigationDataStore, dropping pooled files that can no longer be opened. Choosing a shortcut
 * moves the browsed directory, and a directory change highlights the matching shortcut. The
 * open-file command adds externally chosen files to the pool on a background task, handing each
 * addition to the main thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels {
    public class PhotoSelectViewModel : MvxViewModel {
        private IPhotoFileFilterService photoFileFilterService;
        private IExternalFileOpenService fileSelectService;
        private IImageOpenCheckService imageOpenCheckService;

        public ShortcutListViewModel ShortcutListViewModel { get; private set; }
        public FileVisitViewModel FileVisitViewModel { get; private set; }
        public NavigationStackViewModel NavigationStackViewModel { get; private set; }
        public SelectPhotoPoolViewModel SelectPhotoPoolViewModel { get; private set; }

        private MvxSubscriptionToken shortcutSelectionSubscriptionToken;
        private MvxSubscriptionToken currentDirectoryChangeSubscriptionToken;

        /// <summary>
        /// The order matters here. ShortcutListViewModel must exist before InitViewModel runs,
        /// because GetDefaultDirectory reads its shortcut collection. The messenger subscriptions
        /// are kept in fields because MvvmCross subscriptions stay alive only as long as their
        /// tokens are referenced.
        /// </summary>
        public PhotoSelectViewModel(IShortcutListService shortcutListService, IFileVisitService fileVisitService,
            IDisplayImageService displayImageService, INavigationService navigationService, IExternalFileOpenService fileSelectService, IErrorMessageService errorMessageService) {
            var pages = new List<Pages>() { Pages.PhotoSelect };
            navigationService.CurrentPage = Pages.PhotoSelect;
            NavigationStackViewModel = new NavigationStackViewModel(pages, navigationService);

            ShortcutListViewModel = new ShortcutListViewModel(shortcutListService, PrintSource.Photo);
            photoFileFilterService = Mvx.Resolve<IPhotoFileFilterService>();
            FileVisitViewModel = new FileVisitViewModel(fileVisitService, photoFileFilterService, displayImageService,
                this, shortcutListService);
            SelectPhotoPoolViewModel = new SelectPhotoPoolViewModel(this, navigationService);
            imageOpenCheckService = Mvx.Resolve<IImageOpenCheckService>();
            this.fileSelectService = fileSelectService;
            //Subscribe
            shortcutSelectionSubscriptionToken = Mvx.Resolve<IMvxMessenger>().Subscribe<ShortcutSelectionMessage>(ShortcutSelectionHandler);
            currentDirectoryChangeSubscriptionToken = Mvx.Resolve<IMvxMessenger>().Subscribe<CurrentDirectoryChangeMessage>(CurrentDirectoryChangeHandler);

            InitViewModel();

        }


        /// <summary>
        /// Prefers the directory saved in NavigationDataStore and falls back to the first shortcut.
        /// The result is null when nothing is saved and no shortcuts exist.
        /// </summary>
        private IDirectory GetInitialDirectory() {
            var navigationDataStore = NavigationDataStore.GetInstance();
            if (navigationDataStore.SelectedPhotoDirectory == null) {
                return GetDefaultDirectory();
            }
            return navigationDataStore.SelectedPhotoDirectory;
        }

        /// <summary>
        /// Reacts to a shortcut being picked by moving the browsed directory to that shortcut's
        /// directory.
        /// </summary>
        private void ShortcutSelectionHandler(ShortcutSelectionMessage message) {
            UpdateCurrentDirectory(message.ShortcutInfo);
        }

        /// <summary>
        /// Reacts to the browsed directory changing by selecting the shortcut whose path matches,
        /// so the two lists stay consistent.
        /// </summary>
        private void CurrentDirectoryChangeHandler(CurrentDirectoryChangeMessage message) {
            UpdateSelectedShortcut(message.Directory.Path);

        }

        private void UpdateSelectedShortcut(string path) {
            ShortcutListViewModel.UpdateSelectItem(path);

        }


        private ElravoMvxCommand openFileDialogCommand = null;
        public ElravoMvxCommand OpenFileDialogCommand {
            get {
                // The command is created on first access and then reused. The trace log is written
                // before the dialog opens.
                return openFileDialogCommand ?? (openFileDialogCommand = new ElravoMvxCommand(async () => {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace).ConfigureAwait(false);
                    await OpenFileDialog().ConfigureAwait(false);
                }));
            }
        }


        private void InitViewModel()
        {
            var navigationDataStore = NavigationDataStore.GetInstance();
            FileVisitViewModel.InitCurrentDirectory(GetInitialDirectory());
            // The pool is restored only when the saved collection has at least one item. The
            // current directory items are refreshed after the pool is replaced.
            if (navigationDataStore.PoolItemCollection != null && navigationDataStore.PoolItemCollection.Count > 0)
            {
                SelectPhotoPoolViewModel.PoolItemCollection = RemoveFileCanNotBeOpened(navigationDataStore.PoolItemCollection);
                SelectPhotoPoolViewModel.UpdatePooledFileDescription();
                FileVisitViewModel.UpdateCurrentDirectoryItems();
            }

        }


        /// <summary>
        /// Builds a new collection instead of editing the stored one. For example, three saved
        /// items where one path fails CanOpen give a new two-item collection.
        /// </summary>
        private ObservableCollection<FileDisplayInfo> RemoveFileCanNotBeOpened(ObservableCollection<FileDisplayInfo> itemCollection)
        {
            var imageOpenCheckService = Mvx.Resolve<IImageOpenCheckService>();
            return new ObservableCollection<FileDisplayInfo>(
                itemCollection.Where(e => imageOpenCheckService.CanOpen(e.Entry.Path)));
        }

        /// <summary>
        /// Adds the files chosen in the external dialog to the pool and shows their folder. An
        /// empty selection changes nothing.
        /// </summary>
        private async Task OpenFileDialog() {
            var fileList = fileSelectService.GetSelectFiles(new List<FileType>(photoFileFilterService.GetShouldHandleFiles()),
                                                              true, PrintMode.Photo);
            if (fileList.Count > 0)
            {
                // The loading flag set here is cleared only in the final main-thread callback
                // below, after every file has been handled.
                FileVisitViewModel.ImageIsUnderLoading = true;
                // The browsed directory is taken from the first selected file only.
                var directory = fileSelectService.GetDirectory(fileList[0]);
                FileVisitViewModel.CurrentDirectory = directory;
                await Task.Run(() => {


                    foreach (var file in fileList)
                    {
                        var displayImageService = Mvx.Resolve<IDisplayImageService>();
                        var shortcutListService = Mvx.Resolve<IShortcutListService>();
                        var fileDisplayInfo = new FileDisplayInfo(file, displayImageService, shortcutListService);
                        fileDisplayInfo.IsSelected = true;

                        // Checking Contains first skips duplicates and unopenable files without
                        // queuing work on the main thread. Duplicates are judged by
                        // FileDisplayInfo equality.
                        if (!SelectPhotoPoolViewModel.PoolItemCollection.Contains(fileDisplayInfo) && imageOpenCheckService.CanOpen(file.Path)) {

                            InvokeOnMainThread(() => {
                                // Contains is checked again on the main thread because the pool
                                // may have changed between the background check and this callback.
                                if (!SelectPhotoPoolViewModel.PoolItemCollection.Contains(fileDisplayInfo))
                                {

                                    SelectPhotoPoolViewModel.PoolItemCollection.Add(fileDisplayInfo);
                                    SelectPhotoPoolViewModel.UpdatePooledFileDescription();
                                }
                            });
                        }

                    }
                    InvokeOnMainThread(() => {
                        // The directory listing is refreshed only if the user has not browsed
                        // elsewhere while the files were being added.
                        if (directory.Path.Equals(FileVisitViewModel.CurrentDirectory.Path))
                        {
                            FileVisitViewModel.UpdateCurrentDirectoryItems();
                        }

                        FileVisitViewModel.ImageIsUnderLoading = false;
                    });

                });
            }

        }



        /// <summary>
        /// Returns the first shortcut's directory, or null when the shortcut list is empty.
        /// </summary>
        private IDirectory GetDefaultDirectory() {
            var shortcutInfoCollection = ShortcutListViewModel.ShortcutFolderInfoCollection;
            if (shortcutInfoCollection.Count > 0) {
                return shortcutInfoCollection[0].Directory;
            }
            return null;

        }


        /// <summary>
        /// Unwraps the shortcut to its directory and sets it as the current directory, which lets
        /// FileVisitViewModel react to the change.
        /// </summary>
        private void UpdateCurrentDirectory(ShortcutInfo info) {
            UpdateCurrentDirectory(info.Directory);

        }

        private void UpdateCurrentDirectory(IDirectory directory) {
            FileVisitViewModel.CurrentDirectory = directory;

        }


    }

}
