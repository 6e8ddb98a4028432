/*
 * Keeps the list of notification popups and turns incoming push-scan states, information requests
 * and popup actions into changes to that list. Scan states arrive through NotifyEventManager, are
 * queued onto the view's dispatcher and are matched to popups by ID, so the successive states of
 * one scan replace the content of one PopUpItemViewModel instead of adding popups. Each popup is
 * created with this instance as its action listener, so close, cancel, timeout and open-folder
 * requests come back through ListenPopupItemAction. Cancel requests and folder-open failures go
 * out over named pipes on background tasks.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Elravo.UI.Shared.Wpf;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// スキャン通知ビュー
    /// </summary>
    public class NotifyBalloonViewModel : ViewModelBase, IPopupItemActionListener
    {
        /// <summary>
        /// Starts false, so the constructor's initial assignment only filters when the saved
        /// setting is true.
        /// </summary>
        private bool _shouldShowErrorOnly;

        /// <summary>
        /// エラーの通知のみ表示にするかどうかを取得、設定する
        /// </summary>
        public bool ShouldShowErrorOnly
        {
            get
            {
                return _shouldShowErrorOnly;
            }
            set
            {
                // Only a real change acts. Turning the mode on removes every popup whose content
                // is not an ErrorNotifyViewModel, including popups whose content is still null;
                // turning it off restores nothing.
                if (_shouldShowErrorOnly != value)
                {
                    _shouldShowErrorOnly = value;
                    if (_shouldShowErrorOnly)
                    {
                        // ToList takes a snapshot first, since removing from an
                        // ObservableCollection while enumerating it throws
                        // InvalidOperationException.
                        foreach (var notify in PopUpItems.Where(x => ((x.ContentViewModel is ErrorNotifyViewModel) == false)).ToList())
                        {
                            PopUpItems.Remove(notify);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通知アイテム一覧を取得する。
        /// </summary>
        public ObservableCollection<PopUpItemViewModel> PopUpItems { get; private set; }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="viewDispatcher">ビューのディスパッチャ</param>
        public NotifyBalloonViewModel(Dispatcher viewDispatcher)
            : base(viewDispatcher)
        {
            // Created before the event subscription and the initial mode assignment below, both of
            // which touch this collection.
            PopUpItems = new ObservableCollection<PopUpItemViewModel>();

            // 通知イベント取得時のイベントハンドラを登録する。
            NotifyEventManager.Instance.PushScanStateNotified += PushScanStateNotifiedHandler;

            // Only when the running application is App is a setting subscription made; otherwise
            // the mode stays false.
            if (Application.Current is App app)
            {
                // Every PropertyChanged from the setting service inverts the flag, whichever
                // property the event names; the setting value itself is not read here.
                app.NotifierSettingService.PropertyChanged += (s, e) =>
                {
                    ShouldShowErrorOnly = !ShouldShowErrorOnly;
                };
            }

            // Reads the saved setting once, falling back to false when Application.Current is not
            // an App; the collection is still empty, so setting true removes nothing here.
            ShouldShowErrorOnly = (Application.Current as App)?.NotifierSettingService.NotifierSetting.ShouldShowErrorOnly ?? false;
        }

        /// <summary>
        /// Informationポップアップを作成する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="subMessage">サブメッセージ</param>
        public void CreateInformationPopup(string message, string subMessage)
        {
            // A fresh GUID in "N" format (32 hex digits, no hyphens) matches no existing
            // PopupItemID, so each call adds a new popup rather than reusing one.
            var popupItemViewModel = CreatePopUpItemViewModel(Guid.NewGuid().ToString("N"));
            var contentViewModel = new InformationNotifyViewModel(popupItemViewModel)
            {
                Title = DisplayStringManager.GetString("APP_INFORMATION_TITLE"),
                Message = message,
                SubMessage = subMessage,
            };

            // The item is already in PopUpItems, with no content, until this assignment runs.
            popupItemViewModel.ContentViewModel = contentViewModel;
        }

        /// <summary>
        /// スキャン状態が通知されイベントを処理するハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">スキャン状態が通知された時のイベント引数</param>
        private void PushScanStateNotifiedHandler(object sender, NotifyEventManager.PushScanStateNotifiedEventArgs e)
        {
            // PopUpItems is bound to the view, so all changes run on the view dispatcher;
            // BeginInvoke returns at once, and queued states run in the order they were queued.
            BeginInvokeOnMainThread(() =>
            {
                // The mode is read when the queued delegate runs, not when the event was raised.
                if (ShouldShowErrorOnly)
                {
                    switch (e.State.State)
                    {
                        // In error-only mode only Error states reach CreatePopUpItemViewModel;
                        // Wait, InProgress and Completed add nothing and leave any popup for that
                        // ID unchanged.
                        case PushScanState.StateType.Error:
                            // Reuses the popup for this scan ID if one exists, so a repeated error
                            // for the same ID replaces the earlier one in place.
                            var errorNotifyViewModel = CreatePopUpItemViewModel(e.State.ID);
                            var errorNotifyContentViewModel = new ErrorNotifyViewModel(errorNotifyViewModel);
                            errorNotifyContentViewModel.Message = e.State.MessageTitle;
                            errorNotifyContentViewModel.ModelName = e.State.ModelName;
                            errorNotifyContentViewModel.SubMessage = e.State.MessageBody;
                            errorNotifyViewModel.ContentViewModel = errorNotifyContentViewModel;
                            break;
                    }
                }
                else
                {
                    // Created before the switch, so an item for the ID is added even for an
                    // unrecognised state, which falls to default with its content left as it was.
                    var popupItemViewModel = CreatePopUpItemViewModel(e.State.ID);
                    switch (e.State.State)
                    {
                        case PushScanState.StateType.Wait:
                            // Wait and InProgress both build a ScanNotifyViewModel with IsComplete
                            // false; they differ only in how SubMessage is filled.
                            var waitPopupItem = new ScanNotifyViewModel(popupItemViewModel);
                            waitPopupItem.IsComplete = false;
                            waitPopupItem.Message = e.State.MessageTitle;
                            waitPopupItem.ModelName = e.State.ModelName;
                            waitPopupItem.SubMessage = e.State.MessageBody;
                            popupItemViewModel.ContentViewModel = waitPopupItem;
                            break;
                        case PushScanState.StateType.InProgress:
                            var inprogressNotifyViewModel = new ScanNotifyViewModel(popupItemViewModel);
                            inprogressNotifyViewModel.IsComplete = false;
                            inprogressNotifyViewModel.Message = e.State.MessageTitle;
                            inprogressNotifyViewModel.ModelName = e.State.ModelName;

                            // Other events show the sender's MessageBody; every other event type
                            // shows a page count instead, e.g. PageCount 3 is passed as the string
                            // "3" into the localized SCN_PAGE_NUMBER_MESSAGE format.
                            if (e.State.Event == PushScanState.EventType.Other)
                            {
                                inprogressNotifyViewModel.SubMessage = e.State.MessageBody;
                            }
                            else
                            {
                                inprogressNotifyViewModel.SubMessage =
                                    string.Format(DisplayStringManager.GetString("SCN_PAGE_NUMBER_MESSAGE"), e.State.PageCount.ToString());
                            }
                            popupItemViewModel.ContentViewModel = inprogressNotifyViewModel;
                            break;
                        case PushScanState.StateType.Completed:
                            // Only the completed state copies OutputDirectoryPath and Event into
                            // the content.
                            ScanNotifyViewModel completeNotifyViewModel = new ScanNotifyViewModel(popupItemViewModel);
                            completeNotifyViewModel.IsComplete = true;
                            completeNotifyViewModel.Message = e.State.MessageTitle;
                            completeNotifyViewModel.ModelName = e.State.ModelName;
                            completeNotifyViewModel.SubMessage = e.State.MessageBody;
                            completeNotifyViewModel.DataStorePath = e.State.OutputDirectoryPath;
                            completeNotifyViewModel.EventType = e.State.Event;
                            popupItemViewModel.ContentViewModel = completeNotifyViewModel;
                            break;
                        case PushScanState.StateType.Error:
                            // Same error content as in error-only mode, but here it replaces
                            // whatever Wait, InProgress or Completed content this scan's popup
                            // held.
                            var errorNotifyViewModel = new ErrorNotifyViewModel(popupItemViewModel);
                            errorNotifyViewModel.Message = e.State.MessageTitle;
                            errorNotifyViewModel.ModelName = e.State.ModelName;
                            errorNotifyViewModel.SubMessage = e.State.MessageBody;
                            popupItemViewModel.ContentViewModel = errorNotifyViewModel;
                            break;
                        default:
                            break;
                    }
                }
            });
        }

        /// <summary>
        /// Popupを作成する
        /// </summary>
        /// <param name="popupItemID">popupItemId</param>
        /// <returns>Popup通知View</returns>
        private PopUpItemViewModel CreatePopUpItemViewModel(string popupItemID)
        {
            // PopUpItems is only ever added to below and only on a miss, so no two items share an
            // ID.
            PopUpItemViewModel popupItemViewModel = GetPopUpItemViewModel(popupItemID);

            if (popupItemViewModel == null)
            {
                popupItemViewModel = new PopUpItemViewModel(CurrentDispatcher, popupItemID);
                // Registers this instance so the item's actions reach ListenPopupItemAction.
                popupItemViewModel.SetPopupItemActionListener(this);
                PopUpItems.Add(popupItemViewModel);
            }

            return popupItemViewModel;
        }

        /// <summary>
        /// 通知アイテムを取得する
        /// </summary>
        /// <param name="popupItemID">通知アイテム</param>
        /// <returns>取得した popup View</returns>
        private PopUpItemViewModel GetPopUpItemViewModel(string popupItemID)
        {
            foreach (var popup in this.PopUpItems)
            {
                // Ordinal, case-sensitive match; the first match is returned, and null when none
                // matches.
                if (popup.PopupItemID.Equals(popupItemID))
                {
                    return popup;
                }
            }
            return null;
        }

        /// <summary>
        /// 通知をクローズする
        /// </summary>
        /// <param name="item">クローズする通知アイテム</param>
        private void ClosePopUpItem(PopUpItemViewModel item)
        {
            // Removing an item that is already gone leaves the collection unchanged.
            this.PopUpItems.Remove(item);
        }

        /// <summary>
        /// PopUpItemによるアクションを受け取る
        /// </summary>
        /// <param name="action">要求アクション</param>
        /// <param name="popupID">PopUpアイテムID</param>
        public void ListenPopupItemAction(PopupItemAction action, string popupID)
        {
            // An action from a popup no longer in the list, for example one just closed, is
            // ignored.
            var clickedPopUpItem = this.GetPopUpItemViewModel(popupID);
            if (clickedPopUpItem == null)
            {
                return;
            }

            switch (action.ActionType)
            {
                case PopupItemAction.ItemAction.ClosePopupItem:
                    ClosePopUpItem(clickedPopUpItem);
                    break;
                // Cancelling leaves the popup in place and only sends a request; the send runs on
                // a thread-pool task so the pipe connect, which may wait up to 30000 ms, does not
                // block the caller.
                case PopupItemAction.ItemAction.CancelScan:
                    // スキャン中止要求を通知する
                    System.Threading.Tasks.Task.Run(async () =>
                    {
                        // The popup ID doubles as the scan ID, since scan popups are keyed by
                        // PushScanState.ID.
                        var command = new PushScanCommand
                        {
                            Command = PushScanCommand.CommandType.CancelScan,
                            ID = popupID,
                        };
                        var dataObject = new SHCNamedPipeDataObject
                        {
                            DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanRequest,
                            Data = PushScanCommand.Serialize(command),
                        };
                        var shcClient = new SHCNamedPipeClient("iPSReceiveRequestCommandPipe_ZX", ".", 30000);
                        await shcClient.SendDataObject(dataObject);
                    });
                    break;
                case PopupItemAction.ItemAction.Timeout:
                    // Only the popup ID is passed on; the popup stays in the list.
                    Elravo.Notifier.Wpf.ViewModel.Util.ErrorRequestManager.RequestSHCError(popupID);
                    break;
                case PopupItemAction.ItemAction.OpenFolder:
                    // The parameter must be a string naming an existing directory; null, a
                    // non-string or a missing folder takes the error path.
                    var folderPath = action.Parameter as string;
                    if (folderPath != null && System.IO.Directory.Exists(folderPath))
                    {
                        System.Diagnostics.Process.Start(folderPath);
                        // The popup closes only after the folder was started; on the error path it
                        // stays open.
                        ClosePopUpItem(clickedPopUpItem);
                    }
                    else

                    {
                        // Instead of changing the popup directly, an Error state with this popup's
                        // ID and localized folder-open texts is sent in the background; if it
                        // comes back as a scan state notification, CreatePopUpItemViewModel finds
                        // this same item and replaces its content with an error.
                        System.Threading.Tasks.Task.Run(async () =>
                        {
                            var state = new PushScanState()
                            {
                                ID = clickedPopUpItem.PopupItemID,
                                MessageTitle = DisplayStringManager.GetString("SCN_FOLDER_OPEN_ERROR_TITLE"),
                                MessageBody = DisplayStringManager.GetString("SCN_FOLDER_OPEN_ERROR_MESSAGE"),
                                State = PushScanState.StateType.Error,
                            };

                            var dataObject = new SHCNamedPipeDataObject
                            {
                                DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanEventNotify,
                                Data = PushScanState.Serialize(state),
                            };

                            // A different pipe from the cancel request's, with the same local
                            // server and 30000 ms connect timeout.
                            var namedPipeClient = new SHCNamedPipeClient("iPSNotifyEventPipe_ZX", ".", 30000);
                            await namedPipeClient.SendDataObject(dataObject);
                        });
                    }

                    break;
            }
        }
    }
}
