/*
 * Backs a popup that shows one offering (title, printer, content, URL) and closes itself ten
 * seconds after it starts its timer, unless the pointer rests on it. The view's loaded command
 * starts the timer, mouse enter pauses it and mouse leave resumes it; when it ticks, the popup
 * closes through the inherited close command. Clicking the item either opens the offering URL in a
 * browser, or writes induce parameters to a file and asks the relay service to show the main
 * screen, with the success report coming back through OnOfferingOpenSuccess. Both paths mark the
 * offering read and close the offering popup.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

using Microsoft.Win32;

using Elravo.Functions.Device;
using Elravo.Notifier.Services;
using Elravo.Notifier.Wpf.Service;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using RONCLog = Elravo.Common.Log;

using System.Windows.Threading;
using Elravo.UI.Core.ViewModels;
using System.Windows;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core;
using Elravo.Common.Log;
using MvvmCross.Platform;

namespace Elravo.Notifier.Wpf
{
    internal class OfferingNotifyViewModel : PopUpActionItemViewModel, INotifyPropertyChanged
    {
        private OpenDetailCommand _detailButtonCommand;
        private ElravoMvxCommand itemClickedCommand;
        /// <summary>
        /// Replaced by the constructor argument; the display properties read through it, so they
        /// always reflect the offering passed in.
        /// </summary>
        private Offering offering = new Offering();
        private DispatcherTimer _popupTimer;
        /// <summary>
        /// Empty until a caller sets it; used to look up the device status and passed along with
        /// induce parameters and click reports.
        /// </summary>
        public string DeviceUniqueId { get; set; } = string.Empty;
        public string Title
        {
            get
            {
                return this.offering.Title;
            }
        }
        public string Printer
        {
            get
            {
                return this.offering.Printer;
            }
        }
        public string Content
        {
            get
            {
                return this.offering.Content;
            }
        }
        public string AccessUrl
        {
            get
            {
                return this.offering.AccessUrl;
            }
        }
        public ICommand DetailButtonCommand
        {
            get
            {
                // Created on first read and then reused for every later read.
                if (this._detailButtonCommand == null)
                {
                    this._detailButtonCommand = new OpenDetailCommand();
                }
                return this._detailButtonCommand;
            }
        }
        public ElravoMvxCommand ItemClickedCommand
        {
            get
            {
                // Created once on first read; each execution runs DoItemClickedCommand.
                return this.itemClickedCommand ?? (this.itemClickedCommand = new ElravoMvxCommand(this.DoItemClickedCommand));
            }
        }
        /// <summary>
        /// Field initializers run as part of construction, so IWebBrowserService must already be
        /// registered with Mvx before any instance is created.
        /// </summary>
        IWebBrowserService webBrowserService = Mvx.Resolve<IWebBrowserService>();
        public OfferingNotifyViewModel(IPopupItemActionRepeater actionRepeater, Offering offering) : base(actionRepeater)
        {
            this.offering = offering;

            // Created stopped; nothing counts down until ViewLoadedCommand starts it.
            _popupTimer = new DispatcherTimer();
            _popupTimer.Interval = TimeSpan.FromSeconds(10);
            _popupTimer.Tick += (s, e) =>
            {
                if (_popupTimer != null)
                {
                    if (_popupTimer.IsEnabled)
                    {
                        // Stopping and clearing the timer before closing makes this run once, and
                        // the mouse and loaded commands, which skip a null timer, can no longer
                        // restart it.
                        _popupTimer.Stop();
                        _popupTimer = null;
                        this.ItemCloseCommand.Execute(null);
                        LogOutput.LogWriteAsync(LogOutput.Event.Debug, "Offering Popup Close", 2);
                    }
                }
            };
        }
        private void DoItemClickedCommand()
        {
            var parentWindow = Application.Current as App;

            var notifyBalloonViewModel = (parentWindow.notifyBalloon as FrameworkElement).DataContext as NotifyBalloonViewModel;
            // Every behavior other than OpenURL takes the induce path.
            if (offering.BehaviorWhenClicked != BehaviorWhenInduce.OpenURL)
            {
                // Null when the device manager has no recent entry for this device id; the
                // nullable status is passed on as is.
                DeviceStatus? ds = parentWindow.deviceStatusManager.GetRecentDeviceAndStatus(DeviceUniqueId)?.Status;
                InduceParam param = new InduceParam(offering.Id, DeviceUniqueId, OfferingLogInformation.PopupScreen, (int)offering.BehaviorWhenClicked, ds, offering.IntentId);
                Mvx.Resolve<IInduceService>().WriteInduceParamToFile(param);

                OperationRelayService service = (Application.Current as App)?.operationRelayService;
                // Registers the callback so that a later success report for this offering id
                // reaches OnOfferingOpenSuccess.
                service?.SetActionOnOfferingInduceSuccessChanged(OnOfferingOpenSuccess);
                service?.Show(CommandLineOptions.ScreenIDs.MainLcd);
            }
            else
            {
                webBrowserService.Open(AccessUrl);
                // The message is reported as opened only once and only for the user's own
                // messages; the read flag is set afterwards in every case, so a second click skips
                // the report.
                if (!offering.IsAlreadyRead && offering.IsMyMessage)
                {
                    Mvx.Resolve<IOfferingCapabilityRequestService>().OpenMessageAsync(offering.MessageId);
                }
                offering.IsAlreadyRead = true;
                parentWindow.offeringUpdateService.PopupOfferingClick(offering, DeviceUniqueId);
            }
            // Runs on both paths, so a click always closes the offering popup when the balloon's
            // view model is found.
            if (notifyBalloonViewModel != null)
            {
                notifyBalloonViewModel.CloseOfferingPopUp();
            }
        }
        private void OnOfferingOpenSuccess(string id)
        {
            // The relay callback can report a different offering; a mismatched id is logged and
            // changes nothing here.
            if (!id.Equals(offering.Id))
            {
                RONCLog.LogOutput.LogWriteAsync(LogOutput.Event.Information, "OnOfferingOpenSuccess:Offring not Found On Popup", 1)
                    .ConfigureAwait(false);
                return;
            }
            var parentWindow = Application.Current as App;

            if (!offering.IsAlreadyRead && offering.IsMyMessage)
            {
                Mvx.Resolve<IOfferingCapabilityRequestService>().OpenMessageAsync(offering.MessageId);
            }
            offering.IsAlreadyRead = true;
            parentWindow?.offeringUpdateService?.PopupOfferingClick(offering, DeviceUniqueId);
        }

        public bool IsAlreadyRead
        {
            get { return offering.IsAlreadyRead; }
        }

        public ICommand MouseEnterCommand => new Prism.Commands.DelegateCommand(() =>
        {
            // Pauses the auto-close countdown while the pointer is over the popup.
            if (_popupTimer is not null && _popupTimer.IsEnabled)
            {
                _popupTimer.Stop();
                LogOutput.LogWriteAsync(LogOutput.Event.Debug, "OfferingNotificationTimer stopped by MouseEnter.", 2);
            }
        });

        public ICommand MouseLeaveCommand => new Prism.Commands.DelegateCommand(() =>
        {
            // Resumes the countdown when the pointer leaves; after the popup has timed out the
            // timer is null, so nothing happens.
            if (_popupTimer is not null && !_popupTimer.IsEnabled)
            {
                _popupTimer.Start();
                LogOutput.LogWriteAsync(LogOutput.Event.Debug, "OfferingNotificationTimer restarted by MouseLeave.", 2);
            }
        });

        public ICommand ViewLoadedCommand => new Prism.Commands.DelegateCommand(() =>
        {
            // Starts the countdown when the view loads; a later call while it runs does nothing.
            if (_popupTimer is not null && !_popupTimer.IsEnabled)
            {
                _popupTimer.Start();
            }
        });

        /// <summary>
        /// Always executable, so CanExecuteChanged keeps no handlers; Execute shows the operation
        /// guidance screen and does nothing when the app or its relay service is absent.
        /// </summary>
        public class OpenDetailCommand : ICommand
        {
            public event EventHandler? CanExecuteChanged
            {
                add { }
                remove { }
            }

            public bool CanExecute(object? parameter)
            {
                return true;
            }

            public void Execute(object? parameter)
            {
                OperationRelayService service = (Application.Current as App)?.operationRelayService;
                service?.Show(CommandLineOptions.ScreenIDs.OperationGuidance);
            }
        }
    }
}
