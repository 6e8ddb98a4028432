/*
 * Backs a dialog telling the user that a printer driver must be set up for a device. The
 * constructor resolves its services through Mvx and looks up display strings: the title comes from
 * the caller's ID, and the heading and message use fixed keys. It also wraps the device info in a
 * display object and loads an icon path. The close command logs a trace and then dismisses the
 * dialog through the service passed in. ShowMessage asks the device table whether the device's
 * model supports monitoring.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System;

namespace Elravo.UI.Core.ViewModels
{
    public class PrinterDriverRequiredDialogViewModel : MvxViewModel
    {
        #region Commands
        private ElravoMvxCommand closeCommand;
        /// <summary>
        /// Created lazily on first access; logging is awaited before the dialog is dismissed.
        /// </summary>
        public ElravoMvxCommand CloseCommand => closeCommand ?? (closeCommand = new ElravoMvxCommand(async ()
        =>
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
            CloseSelected();
        }));
        #endregion

        #region Properties , Services
        private IDisplayStringService _displayStringService;
        private IPrinterDriverRequiredDialogService _printerDriverRequiredDialogService;

        /// <summary>
        /// 表示するダイアログのタイトル
        /// 新規追加時と機種変時で表示するダイアログを切り替える
        /// </summary>
        public string Title { get; set; }

        public string SetupDriverTitle { get; set; }

        public string SetupDriverMessage { get; set; }

        public string DeviceIconPath { get; set; }

        public DeviceInfoDisplayObject CurrentDevice { get; private set; }

        public bool ShowMessage
        {
            get
            {
                // Evaluated on every read, not cached. It depends on CurrentDevice, which the
                // constructor sets.
                return deviceTableService.SupportsMonitoring(CurrentDevice.DeviceInfo.ModelName);
            }
        }

        private IDeviceTableService deviceTableService;
        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// 表示するデバイス情報と表示ダイアログの種類(タイトルID)をセットする
        /// </summary>
        public PrinterDriverRequiredDialogViewModel(DeviceInfoCapability deviceInfoCapability, IPrinterDriverRequiredDialogService dialogService, string titleID)
        {
            _printerDriverRequiredDialogService = dialogService;
            _displayStringService = Mvx.Resolve<IDisplayStringService>();
            deviceTableService = Mvx.Resolve<IDeviceTableService>();

            // The caller's titleID selects the title, so one dialog can serve different cases. The
            // other two strings use fixed keys.
            this.Title = _displayStringService.GetString(titleID);
            this.SetupDriverTitle = _displayStringService.GetString("DEV_SETUP_DRIVER_TITLE");
            this.SetupDriverMessage = _displayStringService.GetString("DEV_ADDED_NEED_DRIVER");
            // The display object is built with the display-name service, and the device info is
            // assigned afterwards.
            this.CurrentDevice = new DeviceInfoDisplayObject(Mvx.Resolve<IDisplayNameService>());
            this.CurrentDevice.DeviceInfo = deviceInfoCapability;
            DeviceIconPath = GetDeviceIconPath(deviceInfoCapability);
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// 閉じるボタンを押した時の処理
        /// </summary>
        private void CloseSelected()
        {
            _printerDriverRequiredDialogService.Dismiss();
        }

        /// <summary>
        /// デバイスアイコンのパスを取得する
        /// </summary>
        private string GetDeviceIconPath(DeviceInfoCapability deviceInfoCapability)
        {
            string iconPath = LoadCurrentDeviceIcon();
            // A null result from the store becomes an empty string, so bindings never receive
            // null.
            if (iconPath != null)
            {
                return iconPath;
            }
            return string.Empty;
        }

        private string LoadCurrentDeviceIcon()
        {
            var Storage = Mvx.Resolve<IDataStoreService>();
            var fileService = Mvx.Resolve<IFileService>();
            // A fresh settings store is built on each call from the resolved data store and file
            // services, and the stored current-device icon is read from it.
            SettingStoreService store = new SettingStoreService(Storage, fileService);
            return store.LoadCurrentDeviceIcon();
        }
        #endregion
    }
}
