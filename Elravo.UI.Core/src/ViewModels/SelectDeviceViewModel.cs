/*
 * Drives a device-selection dialog that runs a network search and a USB search side by side
 * through two child result view models. SearchCommand and a change in the network discovery
 * condition both stop the two searches, then ask the dialog service to start a new search with its
 * progress indicator. The selected connection starts on IPv4 network and is switched to USB at
 * most once, by UpdateUnderSelectedConnectionTypeIfNeeded, when USB devices have been found.
 * Closing through the close button resets the setup log to a failed state with no interface and
 * uploads it if needed.
 */
using System;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using Elravo.Common.Descriptor.Element;
using Elravo.Common;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Elravo.Common.Error;

namespace Elravo.UI.Core.ViewModels
{
    public class SelectDeviceViewModel : MvxViewModel
    {
        #region Services
        private ISelectDeviceDialogService service;
        private SearchDeviceFilteringService searchDeviceFilteringService;
        #endregion

        #region Properties
        public ConnectionTypeDisplayObject NetworkConnectionType { get; private set; }

        public ConnectionTypeDisplayObject UsbConnectionType { get; private set; }

        public NetworkDeviceSearchResultViewModel NetworkDeviceSearchResultViewModel { get; private set; }
        public UsbDeviceSearchResultViewModel UsbDeviceSearchResultViewModel { get; private set; }

        private string title;
        /// <summary>
        /// Raises PropertyChanged only when the value actually changes, so assigning the same title
        /// twice notifies once.
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }

        private ConnectionType underSelectedConnectionType;
        /// <summary>
        /// Uses the same change-only notification as Title. The constructor sets it to
        /// IPV4_NETWORK, and UpdateUnderSelectedConnectionTypeIfNeeded may switch it to USB.
        /// </summary>
        public ConnectionType UnderSelectedConnectionType
        {
            get
            {
                return this.underSelectedConnectionType;
            }
            set
            {
                if (this.underSelectedConnectionType != value)
                {
                    this.underSelectedConnectionType = value;
                    RaisePropertyChanged(() => this.UnderSelectedConnectionType);
                }
            }
        }

        ElravoMvxCommand searchCommand;
        public ElravoMvxCommand SearchCommand
        {
            get
            {
                return
                    this.searchCommand ?? (this.searchCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace).ConfigureAwait(false);
                        // Both child searches are stopped before the service starts a new one.
                        StopSearch();
                        this.service.StartSearchAndShowIndicator(this);
                    }
                    , () => true));
            }
        }

        ElravoMvxCommand closedByCloseButtonCommand;
        public ElravoMvxCommand ClosedByCloseButtonCommand
        {
            get
            {
                return
                    this.closedByCloseButtonCommand ?? (this.closedByCloseButtonCommand = new ElravoMvxCommand(
                    async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace).ConfigureAwait(false);

                        // Clear Setup log
                        SetupLogInformation.Instance.Clear();
                        // These fields are set after Clear so that Clear does not wipe them. The
                        // session is recorded as a failed connection with no setup method before
                        // the upload check runs.
                        SetupLogInformation.Instance.DeviceInterface = SetupMethod.None;
                        SetupLogInformation.Instance.Connection = ConnectionResult.Failed;
                        SetupLogInformation.Instance.UploadDeviceLogIfNeeded();
                    }
                    , () => true));
            }
        }
        #endregion

        public void StopSearch()
        {
            this.NetworkDeviceSearchResultViewModel.StopSearch();
            this.UsbDeviceSearchResultViewModel.StopSearch();
        }


        private bool isAfterFirstSearch;

        /// <summary>
        /// The lock lets only the first caller pass, and every later call, from any thread, returns
        /// at once. The USB count is checked only on that first call. If no USB device has been
        /// found by then, the selection stays on network for the rest of the dialog's life.
        /// </summary>
        public void UpdateUnderSelectedConnectionTypeIfNeeded()
        {
            lock( this )
            {
                if( isAfterFirstSearch )
                {
                    return;
                }

                this.isAfterFirstSearch = true;
            }

            // USB検索のタイミングにて１回のみ、USB検出の場合は、テーブルの位置を変更
            // （Fix to USB only)
            if( UsbDeviceSearchResultViewModel.FoundDevicePool.Count > 0 )
            {
                this.UnderSelectedConnectionType = ConnectionType.USB;
            }
        }

        #region Constructor
        public SelectDeviceViewModel(ISelectDeviceDialogService service)
        {
            this.service = service;

            var displayStringService = Mvx.Resolve<IDisplayStringService>();

            //Judge Search Device
            this.searchDeviceFilteringService = new SearchDeviceFilteringService();

            this.NetworkDeviceSearchResultViewModel = new NetworkDeviceSearchResultViewModel(service);
            this.UsbDeviceSearchResultViewModel = new UsbDeviceSearchResultViewModel(service);
            // This subscription lets a change in the network discovery condition restart both
            // searches; the finalizer removes the handler.
            this.NetworkDeviceSearchResultViewModel.DiscoverConditionChanged += this.NetworkDeviceSearchResultViewModel_DiscoverConditionChanged;

            this.NetworkConnectionType = new ConnectionTypeDisplayObject(displayStringService.GetString("DEV_SELECT_DEVICE_NETWORK_FUNCTION"), null);
            this.UsbConnectionType = new ConnectionTypeDisplayObject(displayStringService.GetString("DEV_SELECT_DEVICE_USB_FUNCTION"), null);

            // Resets the one-shot flag and starts on the network connection before any search
            // runs.
            this.isAfterFirstSearch = false;
            this.UnderSelectedConnectionType = ConnectionType.IPV4_NETWORK;
            
            this.Title = displayStringService.GetString("DEV_SELECT_DEVICE_WINDOWTITLE");
        }
        #endregion

        #region Destructor
        ~SelectDeviceViewModel()
        {
            this.NetworkDeviceSearchResultViewModel.DiscoverConditionChanged -= this.NetworkDeviceSearchResultViewModel_DiscoverConditionChanged;
        }
        #endregion

        #region EventHandler
        /// <summary>
        /// Performs the same stop-then-restart sequence as SearchCommand, but without the trace log
        /// entry.
        /// </summary>
        private void NetworkDeviceSearchResultViewModel_DiscoverConditionChanged(object sender, EventArgs e)
        {
            this.StopSearch();
            this.service.StartSearchAndShowIndicator(this);
        }
        #endregion
    }
}
