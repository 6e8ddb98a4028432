/*
 * Searches for devices over LAN and USB, then shows a dialog listing what was found. SearchDevice
 * starts one searcher per connection type and shows a circle indicator. Meanwhile, a background
 * task waits, stops both searchers and dismisses the indicator. SearchDevice then builds one
 * DeviceSearchResult per connection type from the last results the search callbacks stored in
 * fields, and Show passes these into the dialog's SelectDeviceViewModel.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Functions.Device;
using Elravo.Functions.BaseFunc;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Utils;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// SelectDevice dialog service.
    /// </summary>
    public class SelectDeviceDialogService : ElravoDialogServiceBase, ISelectDeviceDialogService
    {
        /// <summary>
        /// The time to sleep.
        /// </summary>
        private static readonly int sleepTime = 10000;

        /// <summary>
        /// The listener.
        /// </summary>
        private ISelectDeviceDialogListener listener;

        /// <summary>
        /// The net enum result.
        /// </summary>
        private EnumerateDeviceResult netEnumResult;

        /// <summary>
        /// The USB enum result.
        /// </summary>
        private EnumerateDeviceResult usbEnumResult;

        /// <summary>
        /// Show the dialog with the specified listener.
        /// </summary>
        /// <param name="listener">Listener.</param>
        public void Show(ISelectDeviceDialogListener listener)
        {
            this.listener = listener;
            var deviceSearchResult = this.SearchDevice();
            this.ShowSelectDeviceView(deviceSearchResult);
        }

        /// <summary>
        /// Gets the listener.
        /// </summary>
        /// <returns>The listener.</returns>
        public ISelectDeviceDialogListener GetListener()
        {
            return this.listener;
        }

        /// <summary>
        /// Searchs the device.
        /// </summary>
        /// <returns>The device.</returns>
        public IEnumerable<DeviceSearchResult> SearchDevice()
        {
            // Both searchers are disposed when this block ends, after the indicator's Show call
            // returns; the results read afterwards are whatever the callbacks stored before then.
            using (var netSearcher = new DeviceSearcher())
            using (var usbSearcher = new DeviceSearcher())
            {
                this.EnumerateDevice(ConnectionType.MEDIA_LAN, netSearcher, (result) =>
                {
                    this.netEnumResult = result;
                });

                this.EnumerateDevice(ConnectionType.MEDIA_USB, usbSearcher, (result) =>
                {
                    this.usbEnumResult = result;
                });

                var service = Mvx.Resolve<ICircleIndicatorDialogService>();
                // Runs off the main thread so the wait does not block it. After sleepTime, 10000
                // ms or ten seconds, both searches are stopped and the indicator is dismissed. The
                // dismissal is sent back to the main thread because it changes the UI.
                System.Threading.Tasks.Task.Run(() =>
                {
                    System.Threading.Thread.Sleep(sleepTime);
                    netSearcher.Stop();
                    usbSearcher.Stop();
                    this.InvokeOnMainThread(new Action(() =>
                    {
                        service.Dismiss();
                    }));
                });
                // Called after the timer task has started, so the countdown runs while the
                // indicator is being shown.
                service.Show(Strings.DEV_SEARCHING_DEVICE_MESSAGE);
            }
            // The LAN result carries the device list only when no error was recorded; otherwise it
            // carries the error instead of the list.
            var netDeviceSearchResult = (this.netEnumResult.DeviceSearchError == DeviceSearchError.NONE) ? new DeviceSearchResult(ConnectionType.MEDIA_LAN, this.netEnumResult.EnumerateDeviceList) : new DeviceSearchResult(ConnectionType.MEDIA_LAN, this.netEnumResult.DeviceSearchError);
            // The USB result always carries the device list, and no error recorded for the USB
            // search is passed on.
            var usbDeviceSearchResult = new DeviceSearchResult(ConnectionType.MEDIA_USB, this.usbEnumResult.EnumerateDeviceList);

            // The list holds exactly two entries, LAN first and USB second.
            var result = new List<DeviceSearchResult>();
            result.Add(netDeviceSearchResult);
            result.Add(usbDeviceSearchResult);
            return result;
        }

        /// <summary>
        /// Search of Enumerate Device.
        /// </summary>
        private void EnumerateDevice(ConnectionType connectionType, DeviceSearcher deviceSearcher, Action<EnumerateDeviceResult> setResult)
        {
            // Both callbacks capture error and deviceList, so these locals build up the state of
            // this one search; once error becomes DETECT_FAILED it is never set back to NONE.
            var error = DeviceSearchError.NONE;
            var deviceList = new List<DeviceInfoCapability>();
            var condition = DiscoverCondition.CreateBuilder().AddInterface(connectionType).Build();
            deviceSearcher.Start(condition, (statusCallbackResult) =>
            {
                // A status callback whose error minor code is PROTOCOL_NOT_SUPPORTED marks the
                // search as failed; the current list and error are reported in either case.
                if (statusCallbackResult.ErrorInfo.ElravoCoreErrorCode.GetMinorCode() == MinorCode.PROTOCOL_NOT_SUPPORTED)
                {
                    error = DeviceSearchError.DETECT_FAILED;
                }

                setResult.Invoke(new EnumerateDeviceResult(deviceList, error));
            }, (searchCallbackResult) =>
            {
                switch (searchCallbackResult.State)
                {
                    case SearchCallbackResult.SearchState.SEARCH_DONE:
                        var discoverResult = searchCallbackResult.DeviceInfoCapability;
                        // Devices reported on another interface are dropped, so a LAN search lists
                        // only LAN devices.
                        if (discoverResult.ConnectionInfo.Interface == connectionType)
                        {
                            deviceList.Add(discoverResult);
                        }
                        break;
                    case SearchCallbackResult.SearchState.SOCKET_IO_EXCEPTION:
                    case SearchCallbackResult.SearchState.ARGUMENT_EXCEPTION:
                        error = DeviceSearchError.DETECT_FAILED;
                        break;
                }
                // Every search callback publishes a new EnumerateDeviceResult, overwriting the
                // stored field. Each result wraps the same deviceList instance, so devices added
                // later also show up through earlier results.
                setResult.Invoke(new EnumerateDeviceResult(deviceList, error));
            });
        }

        /// <summary>
        /// Show SelectDeviceView dialog.
        /// </summary>
        private void ShowSelectDeviceView(IEnumerable<DeviceSearchResult> deviceSearchResult)
        {
            // The view is created through MvvmCross's view creator with a default request for
            // SelectDeviceViewModel. It is then assigned a view model built from this service and
            // the search results.
            var request = MvxViewModelRequest.GetDefaultRequest(typeof(SelectDeviceViewModel));
            var result = Mvx.Resolve<MvvmCross.Mac.Views.IMvxMacViewCreator>();
            var viewController = result.CreateView(request);

            //--- create view controller
            var selectDeviceViewController = viewController as SelectDeviceViewController;
            selectDeviceViewController.ViewModel = new SelectDeviceViewModel(this, deviceSearchResult);

            //--- create SelectDeviceDialogController
            var dialog = new SelectDeviceDialogController(selectDeviceViewController, selectDeviceViewController.ViewModel.Title);
            base.Show(dialog.Window, true);
        }
    }

    /// <summary>
    /// EnumerateDevice Result.
    /// </summary>
    public class EnumerateDeviceResult
    {
        /// <summary>
        /// Set only through the constructor, so a result's list reference and error cannot change
        /// after it is created.
        /// </summary>
        public IEnumerable<DeviceInfoCapability> EnumerateDeviceList { get; private set; }

        public DeviceSearchError DeviceSearchError { get; private set; }

        public EnumerateDeviceResult(IEnumerable<DeviceInfoCapability> enumerateDeviceList, DeviceSearchError deviceSearchError)
        {
            this.EnumerateDeviceList = enumerateDeviceList;
            this.DeviceSearchError = deviceSearchError;
        }
    }
}
