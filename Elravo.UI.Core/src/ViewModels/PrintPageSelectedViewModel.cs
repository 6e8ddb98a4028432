/*
 * Drives the page where the user picks which rendered preview pages (of a document or of photos)
 * go on to print preview. On view load it registers teardown callbacks with ApplicationService,
 * then takes the item list and print mode from the shared NavigationDataStore. It reads the
 * device's print capability, builds the filtered UI capability and validated default settings, and
 * asks PrintPreviewImageContainer to render. As the container reports new images through
 * PropertyChanged, they are added, already checked, to the store's image collection, which the
 * zoom, select/unselect-all and navigation commands all read. The navigation command writes the
 * checked paths back to the store in their original order before moving to the preview page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MvvmCross;
using MvvmCross.ViewModels;
using System.Threading.Tasks;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.Functions.BaseFunc;

namespace Elravo.UI.Core.ViewModels
{
    public class PrintPageSelectedViewModel : MvxViewModel
    {
        /// <summary>
        /// Built from the current device and its print capability, and handed to
        /// PrintPreviewImageContainer, which renders the preview images with it.
        /// </summary>
        private PrintProvider provider;
        private DeviceInfoCapability deviceInfo;
        private IImageOpenCheckService imageOpenCheckService;
        private IErrorMessageService errorMessageService;
        private ILocalizeService localizeService;
        private IPrintSettingFilteringService printSettingFilteringService;
        private IDefaultSettingService defaultSettingService;
        private INavigationService NavigationService;
        /// <summary>
        /// Once the user zooms in or out this becomes true, and from then on setDefaultColumn no
        /// longer overrides Column when the image count changes.
        /// </summary>
        private bool hasChangedZoomByUser = false;
        /// <summary>
        /// Assigned in OnViewLoadedCommand from the store's photo list or document image list,
        /// depending on the print mode; UpdatePreviewImage checks each of these paths before
        /// rendering.
        /// </summary>
        private List<string> selectedItemPathList;
        private PrintCapability capability;
        /// <summary>
        /// Stays null in photo mode; in document mode it comes from the selected document's path,
        /// and it is passed to the container's Update call.
        /// </summary>
        private FileType? originalFileType;
        private PrintSource currentPrintSouce;
        private PrintProviderParam defaultSetting;
        public NavigationStackViewModel NavigationStackViewModel { get; private set; }
        public PrintPreviewImageContainer PrintPreviewImageContainer { get; private set; }
        public UIPrintCapability UICurrentPrintCapability { get; private set; }
        public UIPrintSetting UICurrentPrintSetting { get; private set; }
        /// <summary>
        /// Process-wide singleton shared with other pages: it holds the print mode, the selected
        /// path lists and the collection of preview images, so that state outlives this view model.
        /// </summary>
        public NavigationDataStore store = NavigationDataStore.GetInstance();
        /// <summary>
        /// Zoom bounds: Column is kept within 1 to 5 by the zoom commands.
        /// </summary>
        private static readonly int maxColumnCount = 5;
        private static readonly int minColumnCount = 1;

        /// <summary>
        /// Set true before the capability is read and false only once a capability is present; on
        /// the error path the method returns while this is still true.
        /// </summary>
        private bool gettingDeviceInformation;
        public bool GettingDeviceInformation 
        {
            get
            {
                return this.gettingDeviceInformation;
            }

            set
            {
                this.gettingDeviceInformation = value;
                RaisePropertyChanged(() => GettingDeviceInformation);
            }
        }
        /// <summary>
        /// Recomputed on every read, so code that changes IsChecked must raise PropertyChanged for
        /// this property itself.
        /// </summary>
        public int SelectedPreviewImageCount {
            get {
                return store.SelectedDocumentImageBaseCollection.Where(e => e.IsChecked).Count();
            }
        }
        
        /// <summary>
        /// Services come from the MvvmCross IoC container. The navigation service is told the
        /// current page is MacDocumentSelect, and a one-entry stack with that page feeds the
        /// NavigationStackViewModel.
        /// </summary>
        public PrintPageSelectedViewModel(INavigationService navigationService) 
        {
            this.localizeService = Mvx.IoCProvider.Resolve<ILocalizeService>();
            this.defaultSettingService = Mvx.IoCProvider.Resolve<IDefaultSettingService>();
            this.errorMessageService = Mvx.IoCProvider.Resolve<IErrorMessageService>();
            this.imageOpenCheckService = Mvx.IoCProvider.Resolve<IImageOpenCheckService>();
            this.printSettingFilteringService = Mvx.IoCProvider.Resolve<IPrintSettingFilteringService>();
            this.deviceInfo = ApplicationService.Instance.CurrentDevice;
            this.provider = new PrintProvider(this.deviceInfo, ApplicationService.Instance.DeviceManager.CurrentDevice.PrintCapability);
            this.NavigationService = navigationService;
            var DocumentSelectStackList = new List<Pages>();
            navigationService.CurrentPage = Pages.MacDocumentSelect;
            DocumentSelectStackList.Add(Pages.MacDocumentSelect);
            // An existing collection is kept rather than replaced, so images and check states from
            // an earlier visit survive; OnViewLoadedCommand relies on this to skip re-rendering.
            if (store.SelectedDocumentImageBaseCollection == null)
            {
                store.SelectedDocumentImageBaseCollection = new System.Collections.ObjectModel.ObservableCollection<PrintImage>();
            }


            this.NavigationStackViewModel = new NavigationStackViewModel(DocumentSelectStackList, navigationService);
            this.PrintPreviewImageContainer = new PrintPreviewImageContainer(this.provider);
            // The handler adds rendered images to the store and refreshes command availability, so
            // it must be attached before any Update call starts rendering.
            this.PrintPreviewImageContainer.PropertyChanged += PrintPreviewImageContainer_PropertyChanged;
        }

        #region View LOAD
        private ElravoMvxCommand viewLoadedCommand;
        public ElravoMvxCommand ViewLoadedCommand {
            get
            {
                // Created on first access and then reused, so the view always binds the same
                // command instance; the other commands follow the same pattern.
                return this.viewLoadedCommand ??
                    (this.viewLoadedCommand = new ElravoMvxCommand(async () =>{
                        await this.OnViewLoadedCommand();
                    }));
            }
        }
        private async Task OnViewLoadedCommand()
        {
            // Callbacks are registered first, so navigating away or closing disposes the container
            // even if loading stops early on the capability error.
            this.AddOnCloseViewProcess();
         
            if (store.PrintMode == PrintMode.Photo)
            {
                this.selectedItemPathList = store.SelectedPhotoItemList;
                this.originalFileType = null;
            }
            else if (store.PrintMode == PrintMode.Document) 
            {
                this.selectedItemPathList = store.SelectedDocumentImageList;
                this.originalFileType = FileTypeManager.GetFileTypeByFilePath(store.SelectedDocumentFile.Entry.Path);
            }
            this.currentPrintSouce = this.GetCurrentPrintSource();
            this.GettingDeviceInformation = true;

            PrintCapability coreCapability = ApplicationService.Instance.DeviceManager.CurrentDevice.PrintCapability;
            // A missing capability shows a device-specific error and ends loading; no settings are
            // built and no preview is rendered.
            if (coreCapability == null)
            {
                var errorCode = ElravoCoreErrorCode.ConnectionDeviceConnectingGetPrintCapabilityParseError;
                this.ShowCapabilityError(errorCode);
                return;
            }
            this.capability = coreCapability;
            this.GettingDeviceInformation = false; 
            // Settings are built and rendering runs only when the store has no preview images yet.
            // When the user comes back with images already in the collection, those images and
            // their check states are reused as they are.
            if (store.SelectedDocumentImageBaseCollection.Count == 0)
            {
                this.UICurrentPrintCapability = this.GetUIPrintCapability(this.capability);
                // The default settings are validated against the filtered capability in
                // GetUIPrintSetting, so UICurrentPrintCapability must be assigned before that
                // call.
                this.defaultSetting = this.defaultSettingService.GetDefaultPrintSettings(this.deviceInfo, this.localizeService, this.currentPrintSouce);
                this.UICurrentPrintSetting = this.GetUIPrintSetting();
                await UpdatePreviewImage();
            }
        }

        /// <summary>
        /// Every path is checked before any rendering begins; the first one that cannot be opened
        /// cancels the container and shows the generic preview error on the main thread, and Update
        /// is not called.
        /// </summary>
        private async Task UpdatePreviewImage()
        {

            foreach (var selectedItemPath in selectedItemPathList)
            {
                if (!this.imageOpenCheckService.CanOpen(selectedItemPath))
                {
                    InvokeOnMainThread(() => {
                        this.PrintPreviewImageContainer.Cancel();
                        this.ShowError(this.errorMessageService.GetErrorInfo(PrintPreviewError.ErrorPrintPreviewOthers));
                    });
                    return;
                }
            }
            await this.PrintPreviewImageContainer.Update(this.capability, UICurrentPrintSetting, originalFileType);
        }
        #endregion

        /// <summary>
        /// Each option list is filtered with the same four inputs: the core capability, the device,
        /// the localizer and the current print source, which separates photo options from document
        /// options.
        /// </summary>
        private UIPrintCapability GetUIPrintCapability(PrintCapability coreCapability)
        {
            return new UIPrintCapability.Builder()
            {
                MediaTypeList = this.printSettingFilteringService.GetMediaTypeList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce),
                MediaSizeList = this.printSettingFilteringService.GetMediaSizeList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce),
                BorderlessList = this.printSettingFilteringService.GetBorderlessList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce),
                LayoutTypeList = this.printSettingFilteringService.GetLayoutTypeList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce),
                DuplexList = this.printSettingFilteringService.GetDuplexList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce),
                PrintColorTypeList = this.printSettingFilteringService.GetPrintColorTypeList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce),
                PrintQualityTypeList = this.printSettingFilteringService.GetPrintQualityTypeList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce),
                ResolutionList = this.printSettingFilteringService.GetResolutionList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce),
                PrintInputTrayList = this.printSettingFilteringService.GetPrintInputTrayList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce),
                PrintOutputBinList = this.printSettingFilteringService.GetPrintOutputBinList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce),
                ScalingList = this.printSettingFilteringService.GetScalingList(coreCapability, this.deviceInfo, this.localizeService, this.currentPrintSouce)
            }.Build();
        }

        /// <summary>
        /// Depends on both defaultSetting and UICurrentPrintCapability being set, which
        /// OnViewLoadedCommand does in that order.
        /// </summary>
        private UIPrintSetting GetUIPrintSetting()
        {
            var printSettingValidator = new PrintSettingValidator(localizeService);
            return printSettingValidator.Validate(this.defaultSetting, this.UICurrentPrintCapability);
        }

        #region Column/ZoomSide
        /// <summary>
        /// The number of thumbnail columns in the preview grid; it starts at 1 until
        /// setDefaultColumn or the user changes it.
        /// </summary>
        private int column = 1;  
        public int Column
        {
            get
            {
                return column;
            }
            // Both zoom commands' CanExecute depends on Column, so every change re-queries them.
            set
            {
                column = value;
                RaisePropertyChanged(() => Column);
                ZoomInCommand.RaiseCanExecuteChanged();
                ZoomOutCommand.RaiseCanExecuteChanged();
            }

        }

        /// <summary>
        /// Zooming in means fewer columns, for example 3 to 2; at 1 column, or while previews are
        /// not operable, the command is disabled.
        /// </summary>
        private ElravoMvxCommand zoomInCommand;
        public ElravoMvxCommand ZoomInCommand {
            get
            {
                return zoomInCommand ??
                    (zoomInCommand = new ElravoMvxCommand(
                        async () =>
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "TraceCommand");
                            if (Column > minColumnCount)
                            {
                                Column--;
                                hasChangedZoomByUser = true;
                            }
                        },
                        () =>
                        {
                            if (this.CanOperatePreviewImages)
                            {
                                return Column > minColumnCount;
                            }
                            return false;
                        }));
            }
        }

        /// <summary>
        /// Zooming out means more columns, for example 3 to 4, up to the limit of 5.
        /// </summary>
        private ElravoMvxCommand zoomOutCommand;
        public ElravoMvxCommand ZoomOutCommand {
            get
            {
                return zoomOutCommand ??
                    (zoomOutCommand = new ElravoMvxCommand(
                        async () =>
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "TraceCommand");
                            if (Column < maxColumnCount)
                            {
                                Column++;
                                hasChangedZoomByUser = true;
                            }
                        },
                        () =>
                        {
                            if (this.CanOperatePreviewImages)
                            {
                                return Column < maxColumnCount;
                            }
                            return false;
                        }));
            }
        }
      
        /// <summary>
        /// With exactly one image the grid uses 1 column; any other count, including 0, gives 3.
        /// This does nothing once the user has zoomed.
        /// </summary>
        public void setDefaultColumn(int imageCount)
        {
            if (!hasChangedZoomByUser)
            {
                if (imageCount == 1)
                {
                    Column = minColumnCount;
                }
                else
                {
                    Column = 3;
                }
            }
        }

        /// <summary>
        /// Toggles one image's check state, then refreshes the selected count, whether navigation
        /// is possible, and both select-all commands, since each depends on the check states.
        /// </summary>
        private ElravoMvxCommand<PrintImage> _selectItemCommand;
        public ElravoMvxCommand<PrintImage> SelectItemCommand
        {
            get
            {
                return this._selectItemCommand ?? (_selectItemCommand = new ElravoMvxCommand<PrintImage>(async (image) =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "TraceCommand");
                    image.IsChecked = !image.IsChecked;
                    await this.RaisePropertyChanged(() => SelectedPreviewImageCount);
                    await this.RaisePropertyChanged(() => CanPreviewNavigation);
                    SelectAllCommand.RaiseCanExecuteChanged();
                    UnselectAllCommand.RaiseCanExecuteChanged();
                }));
            }
        }
        #endregion

        #region  Select/Unselect all
        /// <summary>
        /// Checks every image in the store collection; it is enabled only when previews are
        /// operable and at least one image is still unchecked.
        /// </summary>
        private ElravoMvxCommand selectAllCommand;
        public ElravoMvxCommand SelectAllCommand {
            get
            {
                return this.selectAllCommand ?? (this.selectAllCommand = new ElravoMvxCommand(
                        () =>
                        {
                            foreach (PrintImage image in store.SelectedDocumentImageBaseCollection)
                            {
                                image.IsChecked = true;
                            }
                            RaisePropertyChanged(() => SelectedPreviewImageCount);
                            RaisePropertyChanged(() => CanPreviewNavigation);
                            // Both commands are refreshed after the loop because checking
                            // everything disables SelectAll and enables UnselectAll.
                            SelectAllCommand.RaiseCanExecuteChanged();
                            UnselectAllCommand.RaiseCanExecuteChanged();
                        },
                        () =>
                        {
                            if (!this.CanOperatePreviewImages)
                            {
                                return false;
                            }
                            return (store.SelectedDocumentImageBaseCollection != null
                                    && store.SelectedDocumentImageBaseCollection.Any(e => !e.IsChecked));
                        })
                );
            }
        }
        /// <summary>
        /// Clears every check; it is enabled only when previews are operable and at least one image
        /// is checked.
        /// </summary>
        private ElravoMvxCommand unselectAllCommand;
        public ElravoMvxCommand UnselectAllCommand {
            get
            {
                return this.unselectAllCommand ?? (this.unselectAllCommand = new ElravoMvxCommand(
                        () =>
                        {
                            foreach (PrintImage image in store.SelectedDocumentImageBaseCollection)
                            {
                                image.IsChecked = false;

                            }
                            RaisePropertyChanged(() => SelectedPreviewImageCount);
                            RaisePropertyChanged(() => CanPreviewNavigation);
                            SelectAllCommand.RaiseCanExecuteChanged();
                            UnselectAllCommand.RaiseCanExecuteChanged();
                        },
                        () =>
                        {
                            if (!this.CanOperatePreviewImages)
                            {
                                return false;
                            }
                            return (store.SelectedDocumentImageBaseCollection != null
                                    && store.SelectedDocumentImageBaseCollection.Any(e => e.IsChecked));
                        })
                );
            }
        }
        #endregion

        /// <summary>
        /// Navigation is allowed only when at least one image is checked; see CanPreviewNavigation.
        /// </summary>
        private ElravoMvxCommand navigationCommand;
        public ElravoMvxCommand NavigationCommand {
            get
            {
                return this.navigationCommand ??
                    (this.navigationCommand = new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "TraceCommand");
                        // The checked OriginalImagePath values are sorted by their index in the
                        // existing SelectedDocumentImageList, which is read before the assignment
                        // replaces it, so page order follows that list rather than collection
                        // order. Example: list [a, b, c] and checked images in collection order c,
                        // a give [a, c]. A path not found in the list gets index -1 and sorts
                        // first.
                        store.SelectedDocumentImageList = (from e in store.SelectedDocumentImageBaseCollection
                                                           where e.IsChecked
                                                           select e.OriginalImagePath).ToList()
                                                                   .OrderBy(e => store.SelectedDocumentImageList.FindIndex(
                                                                                                            item => item.Equals(e)))
                                                                   .ToList();


                        this.NavigationService.MoveTo(Pages.PrintPreview);

                    }, () =>
                    {
                        return this.CanPreviewNavigation;
                    }));
            }
        }

        /// <summary>
        /// True only when the collection is non-empty and holds exactly as many images as
        /// SelectedDocumentImageList has paths. While rendering is still partial, the zoom and
        /// select commands stay disabled.
        /// </summary>
        public bool CanOperatePreviewImages 
        {
            get
            {
                return (store.SelectedDocumentImageBaseCollection != null 
                        && store.SelectedDocumentImageBaseCollection.Count > 0
                        && store.SelectedDocumentImageBaseCollection.Count == store.SelectedDocumentImageList.Count);
            }
        }

        /// <summary>
        /// Requires operable previews and at least one checked image; NavigationCommand's
        /// CanExecute returns this value.
        /// </summary>
        public bool CanPreviewNavigation
        {
            get
            {
                if (this.CanOperatePreviewImages)
                {
                    return (store.SelectedDocumentImageBaseCollection.Where(e => e.IsChecked).Count() > 0);
                }
                return false;
            }
        }

        private void PrintPreviewImageContainer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A new image count resets the default column and adds any rendered image not yet in
            // the store, already checked; the Contains check keeps an image from being added
            // twice.
            if (e.PropertyName == "ImageCount")
            {
                setDefaultColumn(this.PrintPreviewImageContainer.ImageCount);
                foreach (PrintImage image in this.PrintPreviewImageContainer.ImageCollection)
                {
                    if (!store.SelectedDocumentImageBaseCollection.Contains(image))
                    {
                        image.IsChecked = true;
                        store.SelectedDocumentImageBaseCollection.Add(image);
                        this.RaisePropertyChanged(() => SelectedPreviewImageCount);
                        this.RaisePropertyChanged(() => CanPreviewNavigation);
                    }
                }
                // Every command's CanExecute depends on the collection count through
                // CanOperatePreviewImages, so all four are refreshed even when no new image was
                // added.
                this.ZoomInCommand.RaiseCanExecuteChanged();
                this.ZoomOutCommand.RaiseCanExecuteChanged();
                this.UnselectAllCommand.RaiseCanExecuteChanged();
                this.SelectAllCommand.RaiseCanExecuteChanged();
                return;
            }
            // When the rendering state changes, commands are refreshed but the collection is left
            // as it is.
            if (e.PropertyName == "PrintPreviewIsUnderCreating")
            {
                this.ZoomInCommand.RaiseCanExecuteChanged();
                this.ZoomOutCommand.RaiseCanExecuteChanged();
                this.UnselectAllCommand.RaiseCanExecuteChanged();
                this.SelectAllCommand.RaiseCanExecuteChanged();
                return;
            }
        }

        /// <summary>
        /// Reads the mode from the singleton store; any mode other than Photo is treated as
        /// Document.
        /// </summary>
        private PrintSource GetCurrentPrintSource()
        {
            if (NavigationDataStore.GetInstance().PrintMode == PrintMode.Photo)
            {
                return PrintSource.Photo;
            }
            return PrintSource.Document;
        }

        /// <summary>
        /// Delegate.Combine appends this instance's handlers to the multicast delegates on
        /// ApplicationService; if none were registered yet, each delegate becomes just this
        /// handler. Navigating back and closing both route to OnCloseView.
        /// </summary>
        private void AddOnCloseViewProcess()
        {
            var appService = ApplicationService.Instance;
            appService.OnNavigateFunction
                = (Action<Pages>)Delegate.Combine(appService.OnNavigateFunction,
                                                  (Action<Pages>)this.OnNavigateView);
            appService.OnNavigateBackFunction
                = (Action)Delegate.Combine(appService.OnNavigateBackFunction, (Action)this.OnCloseView);
            appService.OnCloseFunction
                = (Action)Delegate.Combine(appService.OnCloseFunction, (Action)this.OnCloseView);
        }

        /// <summary>
        /// Delegate.Remove takes out the last matching handler, so each registration made by
        /// AddOnCloseViewProcess is undone by one call here; once it runs, this instance no longer
        /// reacts to later navigation or close events.
        /// </summary>
        private void RemoveOnCloseViewProcess()
        {
            var appService = ApplicationService.Instance;
            appService.OnNavigateFunction
                = (Action<Pages>)Delegate.Remove(appService.OnNavigateFunction,
                                                (Action<Pages>)this.OnNavigateView);
            appService.OnNavigateBackFunction
                = (Action)Delegate.Remove(appService.OnNavigateBackFunction, (Action)this.OnCloseView);
            appService.OnCloseFunction
                = (Action)Delegate.Remove(appService.OnCloseFunction, (Action)this.OnCloseView);
        }

        /// <summary>
        /// Disposes the preview container and then unregisters, so the handlers do not run a second
        /// time for this instance.
        /// </summary>
        private void OnCloseView()
        {
            this.PrintPreviewImageContainer.Dispose();
            this.RemoveOnCloseViewProcess();
        }

        /// <summary>
        /// The target page is not used; any forward navigation tears this view down in the same way
        /// as closing.
        /// </summary>
        private void OnNavigateView(Pages nextPage) {
            this.OnCloseView();
        }

        /// <summary>
        /// The message is chosen from the error code and the current device.
        /// </summary>
        private void ShowCapabilityError(ElravoCoreErrorCode errorCode)
        {
            var errorDialogManger = new ErrorDialogManager();
            errorDialogManger.ShowError(
                this.errorMessageService.GetPrintCapabilityErrorInfo(errorCode, this.deviceInfo)
            );
        }
        /// <summary>
        /// A new ErrorDialogManager is created for each error shown.
        /// </summary>
        private void ShowError(ErrorInfo errorInfo)
        {
            var errorDialogManger = new ErrorDialogManager();
            errorDialogManger.ShowError(errorInfo);
        }
    }
}
