/*
 * Sets up network device discovery over IPv4 and lets the user supply addresses to search through
 * an option dialog. Opening the dialog stops the running search. When the user confirms, the
 * addresses are stored and DiscoverConditionChanged is raised; a cancel only dismisses the dialog.
 * The next read of DiscoverCondition adds the stored addresses to the built condition and then
 * drops them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;

namespace Elravo.UI.Core.ViewModels
{
    public class NetworkDeviceSearchResultViewModel : DeviceSearchResultViewModelBase, INetworkSearchOptionSettingDialogListener
    {
        private INetworkSearchOptionSettingDialogService networkSearchOptionSettingDialogService =
            Mvx.Resolve<INetworkSearchOptionSettingDialogService>();
        private List<string> _optionAddressListForSearch = new List<string>();

        public event EventHandler DiscoverConditionChanged;

        public NetworkDeviceSearchResultViewModel(ISelectDeviceDialogService selectDeviceDialogService) : base(selectDeviceDialogService)
        {
        }

        public bool OptionSettingAvailability => true;

        private ElravoMvxCommand openOptionSettingCommand;

        public ElravoMvxCommand OpenOptionSettingCommand => openOptionSettingCommand
            ?? (openOptionSettingCommand = new ElravoMvxCommand(() => {
                    StopSearch();
                    networkSearchOptionSettingDialogService.Show(this);
                }));

        protected override ConnectionType ConnectionType => ConnectionType.IPV4_NETWORK;

        protected override DiscoverCondition DiscoverCondition
        {
            get
            {
                var builder = DiscoverCondition.CreateBuilder();
                builder.AddInterface(ConnectionType);
                // The stored addresses are used once: clearing them here means a later read,
                // without a new confirmation, builds a condition with the interface only. Only the
                // first address is logged, and the log write is waited on synchronously.
                if (_optionAddressListForSearch.Any())
                {
                    builder.AddRangeSearchAddresses(_optionAddressListForSearch);
                    LogOutput.LogWriteAsync(LogOutput.Event.Debug, $"Option for search : [{_optionAddressListForSearch.First()}]").Wait();
                    _optionAddressListForSearch.Clear();
                }
                return builder.Build();
            }
        }

        public void OptionSettingFinished(INetworkSearchOptionSettingDialogService service, IEnumerable<string> addressList)
        {
            service.Dismiss();
            // Copies the addresses, so later changes to the caller's sequence do not affect the
            // next search.
            _optionAddressListForSearch = new List<string>(addressList);
            DiscoverConditionChanged?.Invoke(this, new EventArgs());
        }

        public void OptionSettingCanceled(INetworkSearchOptionSettingDialogService service)
        {
            service.Dismiss();
        }
    }
}
