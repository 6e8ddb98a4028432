/*
 * Builds the data for a dialog that shows a chosen device: localized texts, the device's supported
 * functions, which of those the current device context can actually perform, an icon path and an
 * optional message. The constructor does all the work in a fixed order. It resolves services,
 * wraps the capability in CurrentDevice, computes the supported list and derives the available
 * list from the device manager's current device. It then turns the available list into display
 * names, loads the icon, and calls ShowMessage last, which picks SelectDeviceMessage and sets
 * IsShowMessage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.Functions;
using Elravo.Common;
using Elravo.Common.DI;
using System.Windows;
using System.Windows.Controls;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.Common.Descriptor.Device;
using System.Text;

namespace Elravo.UI.Core.ViewModels
{
    public class SelectDeviceInformationDialogViewModel : MvxViewModel
    {
        #region Services
        private ISelectDeviceInformationDialogService selectDeviceInformationDialogService;
        private IDisplayStringService displayStringService;
        private IEnumerable<Function> supportedFunctionList;
        private IEnumerable<Function> availableFunctionList;
        private IDeviceTableService deviceTableService;
        #endregion

        #region Properties

        public string Title { get; set; }

        public string SelectMessage { get; set; }

        public string CapabillityMessage { get; set; }

        public string SetupDriverMessage { get; set; }

        public string SelectDeviceMessage { get; set; }

        public DeviceInfoDisplayObject CurrentDevice { get; private set; }

        public string DeviceIconPath { get; set; }

        public ObservableCollection<string> FunctionCollection { get; set; }

        ElravoMvxCommand closeCommand;
        public ElravoMvxCommand CloseCommand
        {
            get
            {
                return closeCommand ??
                  (closeCommand = new ElravoMvxCommand(async () =>
                  {
                      // ConfigureAwait(false) means the dismiss call after this await may run off
                      // the captured UI context.
                      await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace).ConfigureAwait(false);

                      this.CloseSelected();

                      return;
                  }));
            }
        }

        /// <summary>
        /// True when the device lists Print as supported but the current device context has no
        /// print capability. For example, supported {Print, Scan} with available {Scan} gives true,
        /// while supported {Scan} gives false whatever is available. Because availableFunctionList
        /// is a lazy iterator, each read queries the device manager again.
        /// </summary>
        public bool ShouldSetupDriver
        {
            get
            {
                var shouldSetupDriver =
                    supportedFunctionList.Contains(Function.Print) &&
                    (!availableFunctionList.Contains(Function.Print));

                return shouldSetupDriver;
            }
        }

        private bool isShowMessage;
        public bool IsShowMessage
        {
            get { return isShowMessage; }
        }
        #endregion

        #region Constructor
        public SelectDeviceInformationDialogViewModel(DeviceInfoCapability deviceInfoCapability, ISelectDeviceInformationDialogService selectDeviceInformationDialogService)
        {
            this.selectDeviceInformationDialogService = selectDeviceInformationDialogService;
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();
            this.deviceTableService = Mvx.Resolve<IDeviceTableService>();
            this.Title = displayStringService.GetString("DEV_SELECT_DEVICE_WINDOWTITLE");
            this.SelectMessage = displayStringService.GetString("DEV_DEVICE_SELECTED_MESSAGE");
            this.CapabillityMessage = displayStringService.GetString("DEV_DEVICE_CAPABILITY_MESSAGE");
            this.SetupDriverMessage = displayStringService.GetString("DEV_ADDED_NEED_DRIVER");
            this.CurrentDevice = new DeviceInfoDisplayObject(Mvx.Resolve<IDisplayNameService>());
            // DeviceInfo must be set before the function lists are enumerated and before
            // ShowMessage runs, since both read CurrentDevice.DeviceInfo.
            this.CurrentDevice.DeviceInfo = deviceInfoCapability;
            var routeInformation = deviceInfoCapability.ConnectionInfo;
            supportedFunctionList = GetSupportedFunctionList(deviceInfoCapability);
            // This only creates a deferred iterator. Nothing is read from the device manager until
            // it is enumerated on the next line or by ShouldSetupDriver.
            availableFunctionList = GetAvailableFunctionList(supportedFunctionList);
            FunctionCollection = GetDisplayFunctionCollection(availableFunctionList);
            DeviceIconPath = GetDeviceIconPath(deviceInfoCapability);
            this.SelectDeviceMessage = "aaa";
            // This must run last, because ShowMessage reads CurrentDevice and both function lists
            // and overwrites SelectDeviceMessage.
            isShowMessage = ShowMessage();
        }
        #endregion
        #region Methods
        private IEnumerable<Function> GetSupportedFunctionList(DeviceInfoCapability deviceInfoCapability)
        {
            return Mvx.Resolve<IFunctionListService>().GetFunctionList(deviceInfoCapability);
        }

        /// <summary>
        /// Yields Print, then Scan, then Copy, each only when the matching capability exists on the
        /// current device context; Copy also requires the shown device to list CopyMono. With no
        /// current device context the result is empty, so ShouldSetupDriver is true for any device
        /// that supports Print.
        /// </summary>
        private IEnumerable<Function> GetAvailableFunctionList(IEnumerable<Function> functions)
        {
            DeviceContext deviceContext = ApplicationService.Instance.DeviceManager.CurrentDevice;

            if (deviceContext != null)
            {
                if (deviceContext.PrintCapability != null)
                {
                    yield return Function.Print;
                }

                if (deviceContext.ScanCapability != null)
                {
                    yield return Function.Scan;
                }

                if (deviceContext.CopyCapability != null && this.CurrentDevice.DeviceInfo.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.CopyMono))
                {
                    yield return Function.Copy;
                }
            }
        }

        /// <summary>
        /// Maps each available function to its display name and keeps their order. The collection
        /// is a snapshot taken at construction and does not follow later changes to the device
        /// context.
        /// </summary>
        private ObservableCollection<string> GetDisplayFunctionCollection(IEnumerable<Function> functionList)
        {
            var functionDisplayService = Mvx.Resolve<IFunctionDisplayService>();

            ObservableCollection<string> displayFunctionNames =
                    new ObservableCollection<string>(
                    functionList
                    .Select(e => functionDisplayService.GetDisplayName(e)));

            return displayFunctionNames;
        }

        private void CloseSelected()
        {
            this.selectDeviceInformationDialogService.Dismiss();
        }

        /// <summary>
        /// Returns the stored current-device icon path, or an empty string when the setting store
        /// returns null, so the bound property is never null.
        /// </summary>
        private string GetDeviceIconPath(DeviceInfoCapability deviceInfoCapability)
        {
            var currentDeviceIcon = LoadCurrentDeviceIcon();
            if (currentDeviceIcon != null)
            {
                return currentDeviceIcon;
            }

            return string.Empty;
        }

        private string LoadCurrentDeviceIcon()
        {
            var dataStoreService = Mvx.Resolve<IDataStoreService>();
            var fileService = Mvx.Resolve<IFileService>();
            var settingStore = new SettingStoreService(dataStoreService, fileService);
            return settingStore.LoadCurrentDeviceIcon();
        }

        /// <summary>
        /// Checks three cases in priority order and stops at the first match. A device already
        /// registered for status monitoring gets the monitor message. Otherwise, a model the device
        /// table marks as monitorable gets the driver-needed message. Otherwise, a non-camera
        /// device that needs a print driver gets the setup-driver message. When none applies it
        /// returns false and leaves SelectDeviceMessage as it was.
        /// </summary>
        public bool ShowMessage()
        {
            if (RDI.Resolve<IStatusMonitorImportService>().IsRegistered(this.CurrentDevice.DeviceInfo))
            {
                this.SelectDeviceMessage = displayStringService.GetString("DEV_ADDED_MONITOR");

                return true;
            }

            else if (deviceTableService.SupportsMonitoring(this.CurrentDevice.DeviceInfo.ModelName))
            {
                var isShowDriverSetupText = ShouldSetupDriver;
                this.SelectDeviceMessage = displayStringService.GetString("DEV_ADDED_NEED_DRIVER");

                return true;
            }
            else if (ShouldSetupDriver && (CurrentDevice.DeviceInfo.Category != DeviceInfoCapability.Types.DeviceCategory.Camera))
            {
                this.SelectDeviceMessage = displayStringService.GetString("DEV_SETUP_DRIVER_MESSAGE");

                return true;
            }
            return false;
        }
        #endregion
    }
}
