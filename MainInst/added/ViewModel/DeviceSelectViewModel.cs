// The device page's view model (missing from 027), written from its callers: MainWindowViewModel.CreatePages creates it,
// RunSoftwareInstallViewModel installs for UISelectParameter.DeviceInfo, and SearchDevice and SearchIPAddressViewModel do the searching.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MainInst.Command;
using MainInst.Common;
using MainInst.SearchDeviceLibrary;

namespace MainInst.ViewModel
{
    /// <summary>
    /// Lists the devices of the chosen model found on the chosen connection; Next needs one of them selected.
    /// </summary>
    class DeviceSelectViewModel : BasePageViewModel
    {
        public ObservableCollection<DeviceInfo> Devices { get; private set; }

        private DeviceInfo selectedDevice;
        public DeviceInfo SelectedDevice
        {
            get { return selectedDevice; }
            set
            {
                selectedDevice = value;
                RaisePropertyChange("SelectedDevice");
            }
        }

        /// <summary>
        /// The dialog that takes one address to search (network connections).
        /// </summary>
        public SearchIPAddressViewModel SearchIPAddress { get; private set; }

        private DelegateCommand ipSearchCommand;
        public DelegateCommand IPSearchCommand
        {
            get
            {
                return ipSearchCommand ?? (ipSearchCommand = new DelegateCommand(SearchByIPAddress,
                    () => MainWindowViewModel.UiSelectParameter.ConnectType != (int)ConnectType.USB && SearchIPAddress.IPSearchDialog != null));
            }
        }

        public DeviceSelectViewModel(StepViewModel step)
            : base(step)
        {
            Devices = new ObservableCollection<DeviceInfo>();
            SearchIPAddress = new SearchIPAddressViewModel();
        }

        public override void InitPage()
        {
            ShowDevices(SearchDevice.GetConnectedDevice(MainWindowViewModel.UiSelectParameter.SelModelInfo,
                                                        (ConnectType)MainWindowViewModel.UiSelectParameter.ConnectType));
        }

        private void SearchByIPAddress()
        {
            if (SearchIPAddress.IPSearchDialog() == true)
            {
                ShowDevices(SearchDevice.SearchSpecifiedNetworkDevice(MainWindowViewModel.UiSelectParameter.SelModelInfo, SearchIPAddress.IPAddress,
                                                                      (ConnectType)MainWindowViewModel.UiSelectParameter.ConnectType));
            }
        }

        private void ShowDevices(List<DeviceInfo> devices)
        {
            Devices.Clear();
            foreach (DeviceInfo device in devices)
            {
                Devices.Add(device);
            }
            SelectedDevice = Devices.Count == 1 ? Devices[0] : null;
        }

        public override void ExitPage()
        {
            MainWindowViewModel.UiSelectParameter.DeviceInfo = SelectedDevice;
        }

        public override bool CanMoveNext()
        {
            return SelectedDevice != null;
        }
    }
}
