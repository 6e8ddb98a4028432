/*
 * Base view model that ties a view's lifetime to polling of device status on the shared
 * ApplicationService. ViewLoadedCommand runs Init, which hooks the navigate, navigate-back and
 * close events. Any of those events runs OnCloseView, which stops polling and unhooks all three
 * handlers. Subclasses call StartPollingDeviceStatusIfNeeded, receive results through
 * NotifyDeviceStatusUpdated, and can read IsPolling and CurrentDeviceStatus.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Device;
using DeviceStatusService = Elravo.UI.Core.Services.DeviceStatusService;

namespace Elravo.UI.Core.ViewModels
{
    public abstract class DeviceStatusPollingViewModelBase : MvxViewModel, DeviceStatusService.IDeviceStatusUpdateListener
    {
        /// <summary>
        /// Set only when this instance subscribed, so StopPollingDeviceStatus does nothing for a
        /// view model that never started polling.
        /// </summary>
        private bool _isDeviceStatusPollingRunning;
        private ElravoMvxCommand _viewLoadedCommand;

        public abstract void NotifyDeviceStatusUpdated(ElravoCoreErrorCode errorCode);

        public virtual ElravoMvxCommand ViewLoadedCommand
        {
            get
            {
                // Created on first read and reused, so the binding always gets the same command
                // instance.
                return _viewLoadedCommand ?? (_viewLoadedCommand = new ElravoMvxCommand(() => { Init(); }));
            }
        }

        public DeviceStatusDisplayObject DeviceStatusDisplayObject { get; private set; }

        /// <summary>
        /// Null when the shared service has no status yet; otherwise the status converted to its
        /// type.
        /// </summary>
        protected DeviceStatusType? CurrentDeviceStatus
        {
            get
            {
                if (ApplicationService.Instance.DeviceStatusService.DeviceStatus != null)
                {
                    return DeviceStatusService.GetDeviceStatusType(ApplicationService.Instance.DeviceStatusService.DeviceStatus);
                }
                return null;
            }
        }

        protected bool IsPolling => _isDeviceStatusPollingRunning;

        protected DeviceStatusPollingViewModelBase()
        {
            DeviceStatusDisplayObject = new DeviceStatusDisplayObject();
            DeviceStatusDisplayObject.InitCurrentDevice();
        }

        protected void StartPollingDeviceStatusIfNeeded(DeviceInfoCapability deviceInfo, Action<DeviceInfoCapability> deviceUpdatedAction)
        {
            // Polling starts only for devices the application service accepts; otherwise nothing
            // changes and IsPolling stays false.
            if (ApplicationService.Instance.ShouldGetDeviceStatus(deviceInfo))
            {
                ApplicationService.Instance.DeviceStatusService.Subscribe(this);
                // The action is stored on the shared service, so it replaces any action set
                // earlier by another caller.
                ApplicationService.Instance.DeviceStatusService.DeviceUpdatedAction = deviceUpdatedAction;
                // Refreshes the display object right away rather than waiting for the first status
                // update.
                DeviceStatusDisplayObject.Update();
                _isDeviceStatusPollingRunning = true;
            }
        }

        protected void StopPollingDeviceStatus()
        {
            if (_isDeviceStatusPollingRunning)
            {
                // The action is cleared before unsubscribing.
                ApplicationService.Instance.DeviceStatusService.DeviceUpdatedAction = null;
                ApplicationService.Instance.DeviceStatusService.Unsubscribe(this);
                _isDeviceStatusPollingRunning = false;
            }
        }

        public void Init()
        {
            // Each handler is removed again in OnCloseView, so one close or navigation detaches
            // the view model.
            ApplicationService.Instance.OnNavigateFunction += OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction += OnCloseView;
            ApplicationService.Instance.OnCloseFunction += OnCloseView;
        }

        private void OnCloseView()
        {
            StopPollingDeviceStatus();
            ApplicationService.Instance.OnNavigateFunction -= OnNavigateView;
            ApplicationService.Instance.OnNavigateBackFunction -= OnCloseView;
            ApplicationService.Instance.OnCloseFunction -= OnCloseView;
        }

        /// <summary>
        /// The destination is ignored; any forward navigation is handled like closing the view.
        /// </summary>
        private void OnNavigateView(Pages desination)
        {
            OnCloseView();
        }
    }
}
