/*
 * Drives the print preview screen: it reads the selection left in the shared navigation data
 * store, builds the back-navigation flow, and wires one print provider into both the preview image
 * container and the print settings view model. The constructor counts the selected photos, takes
 * the document file name, and picks the page flow from the print mode. It then subscribes to the
 * container's property changes, so each new image count can pick a default column count and
 * re-evaluate both zoom commands. Init must be called to hook the application's navigate, back and
 * close events. Any of those events disposes the container and unhooks all three handlers.
 */
using System;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.BaseFunc;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using System.Collections.Generic;
using System.ComponentModel;
using Elravo.Common.Descriptor.Device;
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// printpreview画面のviewmodel
    /// </summary>
    public class PrintPreviewViewModel : MvxViewModel
    {
        public NavigationStackViewModel NavigationStackViewModel { get; private set; }

        public PrintSettingsViewModel PrintSettingsViewModel { get; private set; }

        public PrintPreviewImageContainer PrintPreviewImageContainer { get; private set; }

        public int SelectedPhotoCount { get; private set; }

        private DeviceInfoCapability deviceInfo { get; set; }

        /// <summary>
        /// 印刷処理オブジェクト
        /// </summary>
        private PrintProvider provider;

        #region 列数付近
        /// <summary>
        /// Column count is kept within 1 to 5 by the zoom commands' guards and can-execute checks;
        /// the 5 is only reached through ZoomOutCommand.
        /// </summary>
        private static readonly int maxColumnCount = 5;
        private static readonly int minColumnCount = 1;
        /// <summary>
        /// ユーザーがズームを操作したらtrue
        /// </summary>
        private bool hasChangedZoomByUser = false;

        /// <summary>
        /// Starts at 1 until the first ImageCount change lets setDefaultColumn choose a value.
        /// </summary>
        private int column = 1;

        /// <summary>
        /// 列数
        /// </summary>
        public int Column
        {
            get
            {
                return this.column;
            }

            set
            {
                // The setter applies any value unchecked; the range is enforced by the commands
                // and setDefaultColumn. Raising CanExecuteChanged here refreshes the buttons at
                // the limits, e.g. moving from 4 to 5 disables zoom out.
                this.column = value;
                RaisePropertyChanged(() => Column);
                ZoomInCommand.RaiseCanExecuteChanged();
                ZoomOutCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Propeties
        public bool IsPhotoMode { get; set; }
        public string SelectedDocumentFileName { get; set; }
        #endregion

        #region Commands
        private ElravoMvxCommand zoomInCommand;

        public ElravoMvxCommand ZoomInCommand
        {
            get
            {
                // Created lazily on first access. It can run only while no preview is being
                // created and at least one image exists, and then only if Column is above the
                // minimum.
                return zoomInCommand ?? (zoomInCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                        // Zooming in means fewer columns, e.g. 3 becomes 2. At 1 the command does
                        // nothing.
                        if (this.Column > minColumnCount)
                        {
                            this.Column--;
                            // Once set, this flag stops later ImageCount changes from overriding
                            // the user's chosen column count.
                            hasChangedZoomByUser = true;
                        }
                    }, //処理
                    () => (PrintPreviewImageContainer.PrintPreviewIsUnderCreating == false && PrintPreviewImageContainer.ImageCount >= 1) ? this.Column > minColumnCount : false //実行できるか判定
                    ));
            }
        }


        private ElravoMvxCommand zoomOutCommand;

        public ElravoMvxCommand ZoomOutCommand
        {
            get
            {
                return zoomOutCommand ?? (zoomOutCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                        // Zooming out adds a column, e.g. 3 becomes 4. At 5 the command does
                        // nothing.
                        if (this.Column < maxColumnCount)
                        {
                            this.Column++;
                            hasChangedZoomByUser = true; ;
                        }
                    }, //処理
                    () => (PrintPreviewImageContainer.PrintPreviewIsUnderCreating == false && PrintPreviewImageContainer.ImageCount >= 1) ? this.Column < maxColumnCount : false
                    ));
            }
        }
        #endregion

        #region Constructors
        public PrintPreviewViewModel(INavigationService navigationService, ISettingStoreService settingStoreService)
        {

            deviceInfo = ApplicationService.Instance.CurrentDevice;
            // One provider, built from the current device and its print capability, is handed to
            // both the container and the settings view model, so both act on the same print state.
            provider = new PrintProvider(deviceInfo, ApplicationService.Instance.DeviceManager.CurrentDevice.PrintCapability);

            navigationService.CurrentPage = Pages.PrintPreview;

            var dataStore = NavigationDataStore.GetInstance();

            //選択された写真の到着
            if (dataStore.SelectedPhotoItemList != null)
            {
                // The count falls back to 0 when no photo list was stored.
                SelectedPhotoCount = dataStore.SelectedPhotoItemList.Count;
            }
            else
            {
                SelectedPhotoCount = 0;
            }

            // Photo mode yields PhotoSelect then PrintPreview, and document mode yields
            // DocumentSelect then PrintPreview. Any other mode leaves the flow empty.
            List<Pages> printFlow = new List<Pages>();

            IsPhotoMode = false;

            if (dataStore.SelectedDocumentFile != null)
            {
                SelectedDocumentFileName = dataStore.SelectedDocumentFile.Name;
            }
            else
            {
                // Empty rather than null, so bindings always receive a string.
                SelectedDocumentFileName = string.Empty;
            }

            switch (dataStore.PrintMode)
            {
                case PrintMode.Photo:
                    printFlow.Add(Pages.PhotoSelect);
                    printFlow.Add(Pages.PrintPreview);
                    IsPhotoMode = true;
                    break;
                case PrintMode.Document:
                    printFlow.Add(Pages.DocumentSelect);
                    printFlow.Add(Pages.PrintPreview);
                    break;
                default:
                    break;
            }

            this.NavigationStackViewModel = new NavigationStackViewModel(printFlow, navigationService);

            // The container has to exist before the settings view model, which receives it, and
            // before the handler is attached.
            PrintPreviewImageContainer = new PrintPreviewImageContainer(provider);
            this.PrintSettingsViewModel = new PrintSettingsViewModel(provider, deviceInfo, PrintPreviewImageContainer);
            PrintPreviewImageContainer.PropertyChanged += PrintPreviewImageContainer_PropertyChanged;
        }

        private void PrintPreviewImageContainer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Matched by a literal name here but by nameof below; either check only fires if the
            // container raises exactly that name.
            if (e.PropertyName == "ImageCount")
            {
                // ImageCount is part of both can-execute checks, so the commands are refreshed
                // after the default column is applied.
                setDefaultColumn(PrintPreviewImageContainer.ImageCount);
                ZoomInCommand.RaiseCanExecuteChanged();
                ZoomOutCommand.RaiseCanExecuteChanged();
            }

            if (e.PropertyName == nameof(PrintPreviewImageContainer.PrintPreviewIsUnderCreating))
            {
                ZoomInCommand.RaiseCanExecuteChanged();
                ZoomOutCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        public void Init(object parameter)
        {
            // Registration happens here rather than in the constructor; the handlers remove
            // themselves on the first close or navigation.
            AddOnCloseViewProcess();
        }

        /// <summary>
        /// 戻るとき、閉じるとき進むときに実行するActionの設定
        /// </summary>
        private void AddOnCloseViewProcess()
        {
            var instance = ApplicationService.Instance;
            // Forward navigation goes through OnNavigateView, which ignores the target page and
            // performs the same cleanup.
            instance.OnNavigateFunction += OnNavigateView;
            instance.OnNavigateBackFunction += OnCloseView;
            instance.OnCloseFunction += OnCloseView;
        }
        /// <summary>
        /// 戻るとき、閉じるとき進むときに実行するActionの削除
        /// </summary>
        private void RemoveOnCloseViewProcess()
        {
            var instance = ApplicationService.Instance;
            instance.OnNavigateFunction -= OnNavigateView;
            instance.OnNavigateBackFunction -= OnCloseView;
            instance.OnCloseFunction -= OnCloseView;
        }
        /// <summary>
        /// このビューが非表示になる前の処理
        /// 
        /// 必ず書かなきゃいけない
        /// OnNavigateBackかCloseFunctionに対して
        /// OnNavigateFunctionに書くときはこのナビゲーションの戻る先も選択肢に入っている前提で書く
        /// </summary>
        private void OnCloseView()
        {
            // Disposing first and then unhooking keeps later navigate or close events from
            // reaching this instance again.
            PrintPreviewImageContainer.Dispose();

            RemoveOnCloseViewProcess();
        }

        private void OnNavigateView(Pages nextPage)
        {
            OnCloseView();
        }

        /// <summary>
        /// 列数を用紙に着たときにデフォルトで設定
        /// </summary>
        private void setDefaultColumn(int imageCount)
        {
            // This applies only while the user hasn't zoomed. For example, an ImageCount of 1
            // gives 1 column, while 4, or even 0, gives 3.
            if (hasChangedZoomByUser == false)
            {
                if (imageCount == 1)
                {
                    this.Column = minColumnCount;
                }
                else
                {
                    this.Column = 3;
                }
            }
        }
    }
}
