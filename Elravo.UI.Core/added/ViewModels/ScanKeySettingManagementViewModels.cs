// Written from its callers (the Mac ScanKeySettingManagementViewController and its ScanKeySettingCurrentDevice,
// ScanKeySettingOtherDevice and ScanKeySettingEmpty view controllers; InformationViewModel creates the page): the scan
// key settings page of the information screen, with the current device and the other devices whose scan keys are set.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>The scan key settings page of the information screen.</summary>
    public class ScanKeySettingManagementViewModel : MvxViewModel
    {
        public ScanKeySettingManagementViewModel()
        {
            ApplicationService.DeviceMgr manager = ApplicationService.Instance.DeviceManager;
            DeviceContext current = manager.CurrentDevice;
            List<DeviceContext> others = (manager.DeviceHistoryList ?? new List<DeviceContext>())
                .Where(d => d.PushScanSettingInfo?.IsSetPushScan == true
                            && d.DeviceInfoCapability.UniqueId != current?.DeviceInfoCapability.UniqueId)
                .ToList();

            this.IsCurrentDeviceGridShow = current != null;
            this.ScanKeySettingCurrentDeviceViewModel = new ScanKeySettingCurrentDeviceViewModel(current);
            this.ScanKeySettingHistoryView = current == null && others.Count == 0
                ? new ScanKeySettingEmptyViewModel()
                : new ScanKeySettingOtherDeviceViewModel(others);
        }

        /// <summary>The current device's grid shows when a device is selected.</summary>
        public bool IsCurrentDeviceGridShow { get; }

        public ScanKeySettingCurrentDeviceViewModel ScanKeySettingCurrentDeviceViewModel { get; }

        /// <summary>The other devices' list, or the notice that no device has its scan keys set.</summary>
        public MvxViewModel ScanKeySettingHistoryView { get; }

        /// <summary>Opens the device's scan key setting dialog; its end announces the new state.</summary>
        internal static void ShowScanKeySetting(DeviceContext context, Action settingFinished)
        {
            IScanKeySettingDialogService service = Mvx.Resolve<IScanKeySettingDialogService>();
            EventHandler handler = null;
            handler = (sender, e) =>
            {
                service.OnSettingFinished -= handler;
                settingFinished();
            };
            service.OnSettingFinished += handler;
            service.Show(context);
        }
    }

    /// <summary>The current device: its scan keys are set up or released here.</summary>
    public class ScanKeySettingCurrentDeviceViewModel : MvxViewModel
    {
        public ScanKeySettingCurrentDeviceViewModel(DeviceContext deviceContext)
        {
            this.DeviceContext = deviceContext;
            this.ScanKeySettingDeviceDisplayObject = new ScanKeySettingDeviceDisplayObject(deviceContext);
            this.ScanKeySettingCommand = new ElravoMvxCommand(
                () => ScanKeySettingManagementViewModel.ShowScanKeySetting(this.DeviceContext, () => RaisePropertyChanged(() => IsSetPushScan)),
                () => this.DeviceContext?.PushScanSupported == true);
            this.DeleteSettingCommand = new ElravoMvxCommand(async () =>
            {
                await new ScanKeyDialogFunction(this.DeviceContext, IntPtr.Zero).Unregister();
                RaisePropertyChanged(() => IsSetPushScan);
            });
        }

        public DeviceContext DeviceContext { get; }

        public ScanKeySettingDeviceDisplayObject ScanKeySettingDeviceDisplayObject { get; }

        public bool IsSetPushScan => this.DeviceContext?.PushScanSettingInfo?.IsSetPushScan == true;

        public ElravoMvxCommand ScanKeySettingCommand { get; }

        public ElravoMvxCommand DeleteSettingCommand { get; }
    }

    /// <summary>The other devices whose scan keys are set: each can be edited or released.</summary>
    public class ScanKeySettingOtherDeviceViewModel : MvxViewModel
    {
        private readonly Dictionary<ScanKeySettingDeviceDisplayObject, DeviceContext> contexts;

        public ScanKeySettingOtherDeviceViewModel(IEnumerable<DeviceContext> deviceContexts)
        {
            this.contexts = deviceContexts.ToDictionary(d => new ScanKeySettingDeviceDisplayObject(d));
            this.DeviceCollection = new ObservableCollection<ScanKeySettingDeviceDisplayObject>(this.contexts.Keys);
            this.ScanKeySettingCommand = new ElravoMvxCommand<ScanKeySettingDeviceDisplayObject>(
                item => ScanKeySettingManagementViewModel.ShowScanKeySetting(this.contexts[item], this.RemoveReleased));
            this.DeleteSettingCommand = new ElravoMvxCommand<ScanKeySettingDeviceDisplayObject>(async item =>
            {
                await new ScanKeyDialogFunction(this.contexts[item], IntPtr.Zero).Unregister();
                this.RemoveReleased();
            });
        }

        public ObservableCollection<ScanKeySettingDeviceDisplayObject> DeviceCollection { get; private set; }

        public ElravoMvxCommand<ScanKeySettingDeviceDisplayObject> ScanKeySettingCommand { get; }

        public ElravoMvxCommand<ScanKeySettingDeviceDisplayObject> DeleteSettingCommand { get; }

        /// <summary>A device whose scan keys are no longer set leaves the list.</summary>
        private void RemoveReleased()
        {
            this.DeviceCollection = new ObservableCollection<ScanKeySettingDeviceDisplayObject>(
                this.DeviceCollection.Where(item => this.contexts[item].PushScanSettingInfo?.IsSetPushScan == true));
            RaisePropertyChanged(() => DeviceCollection);
        }
    }

    /// <summary>Shown when no device has its scan keys set.</summary>
    public class ScanKeySettingEmptyViewModel : MvxViewModel
    {
    }
}
