/*
 * Keeps the collection of scan notification popups shown in the balloon window, one per scan ID,
 * and reacts to both incoming scan states and user actions on the popups. Scan states arrive from
 * NotifyEventManager on a worker thread and are marshalled to the UI dispatcher. There the
 * matching popup is found or created, and its content is replaced by a new scan or error view
 * model. User actions come back through IPopupItemActionListener: closing removes a popup, and
 * removing the last one shuts the application down, while cancel requests and folder failures go
 * out over named pipes.
 */
using Elravo.Notifier.Wpf.ViewModel.Util;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Elravo.UI.Shared.Wpf;

namespace Elravo.Notifier.Wpf
{
    public class NotifyBalloonViewModel : ViewModelBase, IPopupItemActionListener
    {
        public ObservableCollection<PopUpItemViewModel> PopUpItems { get; private set; }

        /// <summary>
        /// NotifyEventManager.Initialize must run before this constructor, because Instance is
        /// dereferenced here to subscribe.
        /// </summary>
        public NotifyBalloonViewModel(Dispatcher viewDispatcher) : base(viewDispatcher)
        {
            PopUpItems = new ObservableCollection<PopUpItemViewModel>();
            NotifyEventManager.Instance.PushScanStateNotified += PushScanStateNotifiedHandler;
        }

        private void PushScanStateNotifiedHandler(object sender, NotifyEventManager.PushScanStateNotifiedEventArgs e)
        {
            // The event is raised on a thread-pool thread, so all access to PopUpItems and the
            // popups is queued onto the view's dispatcher.
            BeginInvokeOnMainThread(() =>
            {
                string id = e.State.ID;
                PopUpItemViewModel popUpItem = GetPopUpItemViewModel(id);
                // The first state for an ID creates its popup; later states for the same ID update
                // that popup in place.
                if (popUpItem == null)
                {
                    popUpItem = new PopUpItemViewModel(CurrentDispatcher, id);
                    popUpItem.SetPopupItemActionListener(this);
                    PopUpItems.Add(popUpItem);
                }

                // Each state builds a fresh content view model and assigns it, and the popup's
                // setter disposes the previous one if it is disposable.
                switch (e.State.State)
                {
                    case PushScanState.StateType.Wait:
                        {
                            ScanNotifyViewModel notification = new ScanNotifyViewModel(popUpItem);
                            notification.IsComplete = false;
                            notification.Message = e.State.MessageTitle;
                            notification.ModelName = e.State.ModelName;
                            notification.SubMessage = e.State.MessageBody;
                            popUpItem.ContentViewModel = notification;
                            break;
                        }

                    case PushScanState.StateType.InProgress:
                        {
                            ScanNotifyViewModel notification = new ScanNotifyViewModel(popUpItem);
                            notification.IsComplete = false;
                            notification.Message = e.State.MessageTitle;
                            notification.ModelName = e.State.ModelName;
                            // Events other than Other show a page counter instead of the body; for
                            // example, a PageCount of 3 fills the SCN_PAGE_NUMBER_MESSAGE format's
                            // placeholder with "3".
                            if (e.State.Event == PushScanState.EventType.Other)
                            {
                                notification.SubMessage = e.State.MessageBody;
                            }
                            else
                            {
                                notification.SubMessage = String.Format(DisplayStringManager.GetString("SCN_PAGE_NUMBER_MESSAGE"), e.State.PageCount.ToString());
                            }
                            popUpItem.ContentViewModel = notification;
                            break;
                        }

                    case PushScanState.StateType.Completed:
                        {
                            ScanNotifyViewModel notification = new ScanNotifyViewModel(popUpItem);
                            notification.IsComplete = true;
                            notification.Message = e.State.MessageTitle;
                            notification.ModelName = e.State.ModelName;
                            notification.SubMessage = e.State.MessageBody;
                            // Only the completed state carries the output folder and event type
                            // into the view.
                            notification.DataStorePath = e.State.OutputDirectoryPath;
                            notification.EventType = e.State.Event;
                            popUpItem.ContentViewModel = notification;
                            break;
                        }

                    case PushScanState.StateType.Error:
                        {
                            ErrorNotifyViewModel notification = new ErrorNotifyViewModel(popUpItem);
                            notification.Message = e.State.MessageTitle;
                            notification.ModelName = e.State.ModelName;
                            notification.SubMessage = e.State.MessageBody;
                            popUpItem.ContentViewModel = notification;
                            break;
                        }
                }
            });

        }

        /// <summary>
        /// Linear search by ID; returns null when no popup has that ID.
        /// </summary>
        private PopUpItemViewModel GetPopUpItemViewModel(string popupItemID)
        {
            foreach (PopUpItemViewModel item in PopUpItems)
            {
                if (item.PopupItemID.Equals(popupItemID))
                {
                    return item;
                }
            }
            return null;
        }

        private void ClosePopUpItem(PopUpItemViewModel item)
        {
            PopUpItems.Remove(item);
            // Closing the last popup ends the whole application, so the process lives only while
            // at least one notification is open.
            if (PopUpItems.Count <= 0)
            {
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Called through PopUpItemViewModel.RelayPopupItemAction with the ID of the popup that
        /// raised the action; actions for IDs no longer in the list are ignored.
        /// </summary>
        public void ListenPopupItemAction(PopupItemAction action, string popupID)
        {
            PopUpItemViewModel item = GetPopUpItemViewModel(popupID);
            if (item != null)
            {
                switch (action.ActionType)
                {
                    case PopupItemAction.ItemAction.ClosePopupItem:
                        ClosePopUpItem(item);
                        break;
                    case PopupItemAction.ItemAction.CancelScan:
                        // The cancel request is serialized and written to a named pipe on a pool
                        // thread, so the UI thread does not block while connecting.
                        Task.Run(async () =>
                        {
                            PushScanCommand cmdObj = new PushScanCommand();
                            cmdObj.Command = PushScanCommand.CommandType.CancelScan;
                            cmdObj.ID = popupID;
                            SHCNamedPipeDataObject dataObject = new SHCNamedPipeDataObject();
                            dataObject.DataType = (int)(SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanRequest);
                            dataObject.Data = PushScanCommand.Serialize(cmdObj);
                            SHCNamedPipeClient client = new SHCNamedPipeClient("iPSReceiveRequestCommandPipe");
                            await client.SendDataObject(dataObject);
                        });
                        break;
                    case PopupItemAction.ItemAction.Timeout:
                        // A timeout is handed to ErrorRequestManager with the popup ID; the popup
                        // itself stays open here.
                        ErrorRequestManager.RequestSHCError(popupID);
                        break;
                    case PopupItemAction.ItemAction.OpenFolder:
                        string dirPath = action.Parameter as string;
                        // The folder is opened and the popup closed only when the action parameter
                        // is a string naming an existing directory.
                        if (dirPath != null && Directory.Exists(dirPath))
                        {
                            Process.Start(dirPath);
                            ClosePopUpItem(item);
                        }
                        else
                        {
                            // Otherwise an Error state with the popup's own ID is posted to the
                            // notify pipe; if it comes back through PushScanStateNotified, that ID
                            // makes the handler turn this popup into an error view instead of
                            // adding a new one.
                            Task.Run(async () =>
                            {
                                PushScanState state = new PushScanState();
                                state.ID = item.PopupItemID;
                                state.MessageTitle = DisplayStringManager.GetString("SCN_FOLDER_OPEN_ERROR_TITLE");
                                state.MessageBody = DisplayStringManager.GetString("SCN_FOLDER_OPEN_ERROR_MESSAGE");
                                state.State = PushScanState.StateType.Error;
                                SHCNamedPipeDataObject dataObject = new SHCNamedPipeDataObject();
                                dataObject.DataType = (int)(SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanEventNotify);
                                dataObject.Data = PushScanState.Serialize(state);
                                SHCNamedPipeClient client = new SHCNamedPipeClient("iPSNotifyEventPipe");
                                await client.SendDataObject(dataObject);
                            });
                        }
                        break;
                }
            }
        }
    }
}
