/*
 * Opens one modal dialog per scan action, each backed by a view model that receives this service,
 * the scanned data and a FileActionSettingContainer. Show records the listener and action, and
 * then a switch picks the matching dialog method. Each method looks up the current device's stored
 * setting of the matching file action type, falls back to a default container in Scan mode,
 * creates the view and blocks in ShowDialog. The view models can call back through GetListener and
 * Dismiss while the dialog is open. Private helpers show errors through a shared
 * ErrorDialogManager and read or write a SideMenuSetting protocol buffer file through
 * IFileService.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Google.ProtocolBuffers;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// Opens the modal dialog for one scan action, building its settings from the current device's
    /// stored file action settings.
    /// </summary>
    public class ScanActionDialogService : IScanActionDialogService
    {
        /// <summary>
        /// Replaced by each Show and never cleared, so GetListener keeps returning the last
        /// listener after its dialog has closed.
        /// </summary>
        IScanActionDialogListener listener;
        /// <summary>
        /// The window created by the latest dialog method; it stays set after the window closes.
        /// </summary>
        Window dialog;
        /// <summary>
        /// Holds the action from the latest Show, even one the switch does not handle.
        /// </summary>
        private ScanAction _scanAction;

        private IDataStoreService _dataStoreService;
        private IDisplayStringService _displayStringService;
        private IErrorMessageService _errorMessageService;
        /// <summary>
        /// Stays null after construction; the error helpers create it on first use.
        /// </summary>
        private ErrorDialogManager _errorDialogManager;
        private IFileService _fileService;
        private ISupportFileTypeFilterService _filterService;
        private IImageConverterService _imageConverterService;

        /// <summary>
        /// Every service is resolved once here, so the Mvx container must already hold these
        /// registrations when this service is constructed.
        /// </summary>
        public ScanActionDialogService()
        {
            _dataStoreService = Mvx.Resolve<IDataStoreService>();
            _displayStringService = Mvx.Resolve<IDisplayStringService>();
            _errorMessageService = Mvx.Resolve<IErrorMessageService>();
            _fileService = Mvx.Resolve<IFileService>();
            _filterService = Mvx.Resolve<ISupportFileTypeFilterService>();
            // The image converter is resolved from the RDI container rather than from Mvx.
            _imageConverterService = Elravo.Common.DI.RDI.Resolve<IImageConverterService>();
        }

        /// <summary>
        /// Blocks until the opened dialog closes; an action not in the switch opens nothing but
        /// still replaces the listener and stored action.
        /// </summary>
        public void Show(IScanActionDialogListener listener, ScanAction scanAction, ScannedData scannedData)
        {
            this.listener = listener;
            _scanAction = scanAction;
            switch (_scanAction)
            {
                case UI.Core.ValueObjects.ScanAction.LocalSave:
                    ShowLocalSaveDialog(scannedData);
                    break;
                case UI.Core.ValueObjects.ScanAction.ScanToApp:
                    ShowScanToAppDialog(scannedData);
                    break;
                case UI.Core.ValueObjects.ScanAction.AttachToEmail:
                    ShowAttachToEmailDialog(scannedData);
                    break;
                case UI.Core.ValueObjects.ScanAction.SaveToCloud:
                    ShowSaveToCloudDialog(scannedData);
                    break;
                case UI.Core.ValueObjects.ScanAction.SaveToSharePoint:
                    ShowSaveToSharePointDialog(scannedData);
                    break;
            }
        }

        /// <summary>
        /// The closed window stays referenced, so a later Dismiss calls Close on it again.
        /// </summary>
        public void Dismiss()
        {
            if (this.dialog != null)
            {
                this.dialog.Close();
            }
        }

        public IScanActionDialogListener GetListener()
        {
            return this.listener;
        }

        private void ShowLocalSaveDialog(ScannedData scannedData)
        {
            // CurrentDevice must be non-null here, because only ScanActionSetting is null-checked
            // in the lookup below.
            var scanActionSetting = ApplicationService.Instance.DeviceManager.CurrentDevice.ScanActionSetting;
            // The first stored entry of the matching type wins; a device with no scan action
            // setting, or with no entry of that type, gets the default setting instead.
            var rawSetting = scanActionSetting?.FileActionSettingsList.FirstOrDefault(e => e.FileActionType == FileActionSetting.Types.FileActionType.LocalSave);
            // Example: a stored list with one ScanToEmail entry and one LocalSave entry yields a
            // container that wraps the LocalSave entry, while an empty list yields the default
            // container.
            var setting = rawSetting == null
                ? FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.LocalSave, Elravo.UI.Core.Services.ScanMode.Scan)
                : new FileActionSettingContainer(rawSetting, Elravo.UI.Core.Services.ScanMode.Scan);

            // The view model gets this service, so it can reach the listener and Dismiss while
            // ShowDialog below blocks.
            var vm = new ScanSaveDialogViewModel(this, scannedData, setting);
            // This window sets no WindowStartupLocation here, unlike the app, cloud and SharePoint
            // dialogs, so its start position is left to the view.
            this.dialog = new ScanSaveDialogView()
            {
                DataContext = vm,
                Owner = Application.Current.MainWindow,
                ShowInTaskbar = false,
            };

            this.dialog.ShowDialog();
        }

        private void ShowScanToAppDialog(ScannedData scannedData)
        {
            // Same lookup as local save, keyed on ScanToApp; every dialog here uses Scan mode.
            var scanActionSetting = ApplicationService.Instance.DeviceManager.CurrentDevice.ScanActionSetting;
            var rawSetting = scanActionSetting?.FileActionSettingsList.FirstOrDefault(e => e.FileActionType == FileActionSetting.Types.FileActionType.ScanToApp);
            var setting = rawSetting == null
                ? FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.ScanToApp, Elravo.UI.Core.Services.ScanMode.Scan)
                : new FileActionSettingContainer(rawSetting, Elravo.UI.Core.Services.ScanMode.Scan);
            // Apart from the view model and view types, this follows the same steps as the local
            // save dialog.
            var vm = new ScanToAppDialogViewModel(this, scannedData, setting);
            this.dialog = new ScanToAppDialogView()
            {
                DataContext = vm,
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false,
            };

            this.dialog.ShowDialog();
        }

        private void ShowAttachToEmailDialog(ScannedData scannedData)
        {
            var scanActionSetting = ApplicationService.Instance.DeviceManager.CurrentDevice.ScanActionSetting;
            // The AttachToEmail action maps to the ScanToEmail file action type.
            var rawSetting = scanActionSetting?.FileActionSettingsList.FirstOrDefault(e => e.FileActionType == FileActionSetting.Types.FileActionType.ScanToEmail);
            var setting = rawSetting == null
                ? FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.ScanToEmail, Elravo.UI.Core.Services.ScanMode.Scan)
                : new FileActionSettingContainer(rawSetting, Elravo.UI.Core.Services.ScanMode.Scan);
            var vm = new ScanToEmailDialogViewModel(this, scannedData, setting);
            // Like the local save window, this one is not set to CenterOwner here.
            this.dialog = new ScanToEmailDialogView()
            {
                DataContext = vm,
                Owner = Application.Current.MainWindow,
                ShowInTaskbar = false,
            };

            this.dialog.ShowDialog();
        }

        private void ShowSaveToCloudDialog(ScannedData scannedData)
        {
            var scanActionSetting = ApplicationService.Instance.DeviceManager.CurrentDevice.ScanActionSetting;
            // SAVE_TO_CLOUD is the file action type that the cloud dialog looks up and uses for
            // its default.
            var rawSetting = scanActionSetting?.FileActionSettingsList.FirstOrDefault(e => e.FileActionType == FileActionSetting.Types.FileActionType.SAVE_TO_CLOUD);
            var setting = rawSetting == null
                ? FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.SAVE_TO_CLOUD, Elravo.UI.Core.Services.ScanMode.Scan)
                : new FileActionSettingContainer(rawSetting, Elravo.UI.Core.Services.ScanMode.Scan);
            var vm = new ScanToCloudDialogViewModel(this, scannedData, setting);
            this.dialog = new ScanToCloudDialogView()
            {
                DataContext = vm,
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false,
            };

            this.dialog.ShowDialog();
        }

        private void ShowSaveToSharePointDialog(ScannedData scannedData)
        {
            var scanActionSetting = ApplicationService.Instance.DeviceManager.CurrentDevice.ScanActionSetting;
            var rawSetting = scanActionSetting?.FileActionSettingsList.FirstOrDefault(e => e.FileActionType == FileActionSetting.Types.FileActionType.SaveToSharePoint);
            var setting = rawSetting == null
                ? FileActionSettingContainer.CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType.SaveToSharePoint, Elravo.UI.Core.Services.ScanMode.Scan)
                : new FileActionSettingContainer(rawSetting, Elravo.UI.Core.Services.ScanMode.Scan);
            // The SharePoint view model receives the same three arguments as the other dialog view
            // models.
            var vm = new ScanToSharePointDialogViewModel(this, scannedData, setting);
            this.dialog = new ScanToSharePointDialogView()
            {
                DataContext = vm,
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false,
            };

            this.dialog.ShowDialog();
        }

        /// <summary>
        /// The reused manager shows whatever info the error message service builds for this
        /// FileSystemError.
        /// </summary>
        private void ShowSaveFileToLocalError(FileSystemError error)
        {
            // Created lazily and then reused for later errors from this service.
            _errorDialogManager = _errorDialogManager ?? new ErrorDialogManager();
            _errorDialogManager.ShowError(_errorMessageService.GetSaveFileToLocalErrorInfo(error), null);
        }

        private void ShowFailedToLaunchAppError()
        {
            _errorDialogManager = _errorDialogManager ?? new ErrorDialogManager();
            // The title and message text are looked up by key from the display string service.
            var title = _displayStringService.GetString("SCN_LAUNCH_OTHER_APP_TITLE");
            var message = _displayStringService.GetString("SCN_LAUNCH_OTHER_APP_MESSAGE");
            _errorDialogManager.ShowError(title, message, null);
        }

        /// <summary>
        /// Writes the protocol buffer message to a stream opened with CREATE_NEW; what happens when
        /// the file exists depends on the file service.
        /// </summary>
        private static void SaveSideMenuSetting(string path, SideMenuSetting setting, IFileService fileService)
        {
            // The using block disposes the stream even if WriteTo throws.
            using (Stream fileStream = fileService.GetFileStream(path, FileOpenMode.CreateNew))
            {
                // WriteTo writes the message in protocol buffer binary form, and Flush pushes any
                // buffered bytes before the stream is disposed.
                setting.WriteTo(fileStream);
                fileStream.Flush();
            }
        }

        /// <summary>
        /// Returns null when the file is missing; the whole file is buffered before parsing because
        /// MergeFrom here takes a byte array.
        /// </summary>
        private static SideMenuSetting LoadSideMenuSetting(string path, IFileService fileService)
        {
            if (fileService.FileExists(path))
            {
                using (Stream fileStream = fileService.GetFileStream(path, FileOpenMode.READ))
                using (MemoryStream ms = new MemoryStream())
                {
                    // Example: a 120-byte file is copied into ms, and ms.ToArray then hands a
                    // 120-byte array to the builder.
                    fileStream.CopyTo(ms);
                    var builder = SideMenuSetting.CreateBuilder();
                    builder.MergeFrom(ms.ToArray());
                    // Data that does not parse makes MergeFrom throw instead of returning null, so
                    // null here means only that the file was missing.
                    return builder.Build();
                }
            }
            return null;
        }
    }
}
