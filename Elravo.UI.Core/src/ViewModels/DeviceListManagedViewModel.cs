/*
 * Builds the device list screen from the device manager: one display object for the current device
 * and a sorted collection of the other devices in the history. The constructor runs Refresh
 * synchronously. Refresh matches the manager's current device against the history by UniqueId,
 * makes the history entry current when one is found, then rebuilds the list. Delete asks for
 * confirmation through the message dialog service, and the confirming button deletes the context,
 * notifies the relay service and rebuilds the list. Display objects call back into this class as
 * their manager.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using System.Collections.ObjectModel;
using Elravo.Common.Log;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// Class manages device list via device manager
    /// </summary>
    public class DeviceListManagedViewModel : MvxViewModel, IMessageDialogListener, DeviceInfoDisplayObject.IDeviceInfoDisplayObjectManager
    {
        public DeviceInfoDisplayObject CurrentDevice { get; private set; }
        public ObservableCollection<DeviceInfoDisplayObject> DeviceList { get; private set; }
        /// <summary>
        /// The services are resolved in field initializers, which run before the constructor body,
        /// so they are ready before Refresh runs.
        /// </summary>
        private IMessageDialogService messageDialogService = Mvx.Resolve<IMessageDialogService>();
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        public DeviceListManagedViewModel()
        {
            Refresh();
        }

        private void Refresh()
        {
            ApplicationService.DeviceMgr manager = ApplicationService.Instance.DeviceManager;
            List<DeviceContext> list = manager.DeviceHistoryList;
            // look for current device in the history
            DeviceContext currentDc = list.FirstOrDefault(d => d.DeviceInfoCapability.UniqueId == manager.CurrentDevice?.DeviceInfoCapability.UniqueId);
            if (currentDc == null)
            {
                // current device is not in the history: keep it as the current one
                CurrentDevice = new DeviceInfoDisplayObject(manager.CurrentDevice, this);
            }
            else
            {
                // set the history entry as the current device context of the device manager
                manager.SetCurrentDeviceContext(currentDc).Wait();
                CurrentDevice = new DeviceInfoDisplayObject(manager.CurrentDevice, this);
            }

            RaisePropertyChanged(() => CurrentDevice);
            // update device list
            UpdateDeviceList(list);
        }

        private void UpdateDeviceList(List<DeviceContext> list = null)
        {
            // A null argument means the history is read again from the manager, as after a
            // deletion.
            if (list == null)
            {
                list = ApplicationService.Instance.DeviceManager.DeviceHistoryList;
            }
            
            // For example, with history A, B, C and current device B, the list holds A and C
            // ordered by ShortDeviceName. A new collection replaces the old one, so the
            // PropertyChanged call below is needed for bindings to pick it up.
            DeviceList = new ObservableCollection<DeviceInfoDisplayObject>(list.Where(d => d.DeviceInfoCapability.UniqueId != CurrentDevice.DeviceInfo?.UniqueId)
                .Select(d => new DeviceInfoDisplayObject(d, this)).OrderBy(d => d.ShortDeviceName).ToList());

            RaisePropertyChanged(() => DeviceList);
        }

        /// <summary>
        /// Nothing awaits this async void method, so any exception from the update dialog is caught
        /// and logged here.
        /// </summary>
        public async void OnUpdate(DeviceInfoDisplayObject obj)
        {
            try
            {
                bool result = await Mvx.Resolve<IFirmwareUpdateDialogService>().UpdateAsync(obj, false);
            }
            catch (Exception e)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "Unhandled exception in DeviceListManagedViewModel.OnUpdate", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e));
            }
        }

        public void OnDelete(DeviceInfoDisplayObject obj)
        {
            // This button, titled with the delete string, carries the deletion as its async
            // action. It deletes the stored context, passes the UniqueId to the relay service, and
            // then rebuilds the list from the history.
            var doNotDelete = new MessageDialogButton
            {
                Title = displayStringService.GetString("APP_DELETE_FUNCTION"),
                PressedActionAsync =
                    async () =>
                    {
                        await ApplicationService.Instance.DeviceManager.DeleteDeviceContextAsync(obj.DeviceContext);

                        // Notify any other operation that may depend on it
                        Mvx.Resolve<IOperationRelayService>().OnDeviceDeleted(obj.DeviceInfo.UniqueId);

                        // Force to refresh the view
                        this.UpdateDeviceList();
                    }
            };

            // The second button has only the cancel title and no action.
            var delete = new MessageDialogButton { Title = displayStringService.GetString("APP_CANCEL_FUNCTION") };

            var buttons = new List<MessageDialogButton> { doNotDelete, delete };

            var spamInfo = string.Format(displayStringService.GetString("INF_DEVICESLIST_DELETE_WITHOUT_NOTIFICATION_MESSAGE_2"),
                displayStringService.GetString("DEV_ADD"));

            // Passing this as the listener routes the selected button back to
            // MessageDialogButtonSelected.
            this.messageDialogService.Show(this, MessageDialogType.UX1,
                displayStringService.GetString("INF_DEVICESLIST_DELETE_TITLE"),
                string.Format("{0}\n{1}", displayStringService.GetString("INF_DEVICESLIST_DELETE_WITHOUT_NOTIFICATION_MESSAGE_1"), spamInfo),
                buttons);
        }

        /// <summary>
        /// Runs the button's synchronous PressedAction when it is set, then always dismisses the
        /// dialog.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            button.PressedAction?.Invoke();

            dialogService.Dismiss();
        }

        #region IDeviceInfoDisplayObjectManager
        public void OnSet(DeviceInfoDisplayObject deviceInfoDisplayObject)
        {
           
        }

        public void OnEdit(DeviceInfoDisplayObject deviceInfoDisplayObject)
        {
            
        }

        public void OnRelease(DeviceInfoDisplayObject deviceInfoDisplayObject)
        {
            
        }

        public bool CanSet(DeviceInfoDisplayObject deviceInfoDisplayObject)
        {
            // Always returns false, so display objects are never allowed to set a device from this
            // list.
            return false;
        }
        #endregion
    }
}
