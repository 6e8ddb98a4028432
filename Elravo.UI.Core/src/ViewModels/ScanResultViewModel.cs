/*
 * Drives a grid of scanned pages. It zooms the grid between 1 and 5 columns, rotates, selects and
 * deletes pages, and runs further scans that either append pages (AddScanExecute, DoAddScan) or
 * insert them before a chosen page (InsertScanExecute). Each scan runs the device scan function on
 * a pool task. Its callbacks collect the pages and, in two-in-one or non-automatic continuous
 * mode, block on the UIReturn event until NextScanTwoinoneSelected or FinishTwoinoneSelected
 * answers. The final error code is handled on the main thread, which updates the navigation
 * store's image list and ScanResults or shows error and authentication dialogs. The userCanceled
 * flag silences error dialogs after a cancel.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions.BaseFunc;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

namespace Elravo.UI.Core.ViewModels
{
    public class ScanResultViewModel : MvxViewModel, IMessageDialogListener , IProgressDialogListener
    {
        /// <summary>
        /// Set to true by the zoom commands. Once it is true, setDefaultColumn stops choosing a
        /// column count when the view loads. Scan completion still switches a one-column grid to
        /// three columns regardless of this flag.
        /// </summary>
        private bool hasChangedZoomByUser = false;
        private ElravoMvxCommand addScanCommand;
        private IDisplayStringService displayStringService;
        /// <summary>
        /// Shared by the dialogs, the background scan task and the error helpers. It is reset to
        /// false each time a confirmation dialog is prepared. The insert and delete cancel buttons
        /// set it to true, and so do CancelSelected and FinishSelected. While it is true,
        /// ShowScanError and ShowCapabilityError return without showing anything.
        /// </summary>
        private bool userCanceled = false;
        /// <summary>
        /// Only used to format the remaining wait time that continuous scanning reports through the
        /// onUpdateRemainingWaitTime callback.
        /// </summary>
        private ContinuousScanningService continuousScanningService;
        /// <summary>
        /// Filled lazily by GetDeviceContext. Once it holds a non-null value, that value is reused,
        /// because nothing else in this class assigns it.
        /// </summary>
        private DeviceContext deviceContext;
        /// <summary>
        /// Resolved in the constructor. It is used to invert black-and-white page images in place,
        /// right after each page arrives.
        /// </summary>
        private IBitmapService bitmapService;
        private ElravoMvxCommand gotFocusCommand;

        /// <summary>
        /// Resolved while the field initialisers run, so IMessageDialogService must already be
        /// registered in the MvvmCross container when this view model is constructed. The same
        /// applies to the other services resolved in field initialisers here.
        /// </summary>
        private IMessageDialogService messageDialogService =
            Mvx.Resolve<IMessageDialogService>();

        private IProgressDialogService progressDialogService =
            Mvx.Resolve<IProgressDialogService>();

        /// <summary>
        /// Used by ShowCapabilityError. The static ShowScanError overload creates its own
        /// ErrorDialogManager on every call instead.
        /// </summary>
        private ErrorDialogManager errorDialogManager = new ErrorDialogManager();

        private IErrorMessageService errorMessageService =
            Mvx.Resolve<IErrorMessageService>();

        /// <summary>
        /// Backing field for ZoomInCommand, created on first access of the property.
        /// </summary>
        private ElravoMvxCommand zoomInCommand;

        /// <summary>
        /// スキャンした画像を回転左（縦）コマンドです。
        /// </summary>
        private ElravoMvxCommand<ScanImage> rotateLeftCommand;

        /// <summary>
        /// スキャンした画像を回転右（横）コマンドです。
        /// </summary>
        private ElravoMvxCommand<ScanImage> rotateRightCommand;

        /// <summary>
        /// スキャンした画像を前へ挿入コマンドです。
        /// </summary>
        private ElravoMvxCommand<ScanImage> insertForwardCommand;

        /// <summary>
        /// スキャンした画像を削除コマンドです。
        /// </summary>
        private ElravoMvxCommand<ScanImage> deleteCommand;

        /// <summary>
        /// Cached by GetScanFunction. The same instance is used to start scans and, from
        /// CancelSelected and FinishSelected, to cancel them.
        /// </summary>
        private ScanFunction scanFunction;

        /// <summary>
        /// Number of grid columns. The zoom commands keep it between minColumnCount and
        /// maxColumnCount; setDefaultColumn and scan completion also assign 1 or 3.
        /// </summary>
        private int column = 1;

        /// <summary>
        /// Upper bound for ZoomOutCommand. Together with minColumnCount below, it fixes the grid at
        /// one to five columns.
        /// </summary>
        private static readonly int maxColumnCount = 5;
        private static readonly int minColumnCount = 1;

        private ElravoMvxCommand zoomOutCommand;

        private ElravoMvxCommand viewLoadedCommand;

        /// <summary>
        /// Grid collection of the pages shown. The constructor subscribes to its
        /// SelectionStateChanged and CollectionChanged events, and the scan paths add, insert and
        /// remove items in it on the main thread.
        /// </summary>
        public ScanResultsObject ScanResults { get; set; }

        /// <summary>
        /// -1 means nothing is selected. GotFocusCommand moves it to the first item when the grid
        /// is focused and has items.
        /// </summary>
        public int SelectedIndex { get; set; } = -1;

        /// <summary>
        /// スキャンした画像表示列数プロパティです。
        /// </summary>
        public int Column
        {
            // Plain read of the backing field; the zoom commands' CanExecute checks read it
            // through here.
            get
            {
                return column;
            }

            // There is no range check here. Callers keep the value valid, and the zoom commands
            // bound it to 1 through 5.
            set
            {
                column = value;
                // Zoom in and zoom out are enabled depending on Column, so both commands must
                // re-evaluate CanExecute after every change. Otherwise a button could stay enabled
                // at a limit, or stay disabled after leaving one.
                RaisePropertyChanged(() => Column);
                ZoomInCommand.RaiseCanExecuteChanged();
                ZoomOutCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Static, so every instance and the workflow helper share it. Each scan run overwrites it
        /// with the number of blank pages from that run alone, and the discarded-blank-pages dialog
        /// displays whatever value it holds at that moment.
        /// </summary>
        internal static int BlankPageCount;

        /// <summary>
        /// Hand-off between the blocked scan task and the UI. The popup methods call WaitOne on the
        /// scan task's thread, and NextScanTwoinoneSelected or FinishTwoinoneSelected calls Set.
        /// Because it auto-resets, each Set releases one wait and then arms the event for the next
        /// prompt.
        /// </summary>
        private readonly AutoResetEvent UIReturn = new AutoResetEvent(false);

        internal static bool IsAllowedToContinue = true;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="resultsObj">スキャン結果</param>
        public ScanResultViewModel(ScanResultsObject resultsObj)
        {
            // The collection is kept as given. The two subscriptions below make any change to its
            // items or selection refresh the command states and SelectedScanImages.
            ScanResults = resultsObj;
            ScanResults.SelectionStateChanged += ScanResultsObject_SelectionStateChanged;
            ScanResults.CollectionChanged += ScanResultsObject_CollectionChanged;
            continuousScanningService = new ContinuousScanningService();
            bitmapService = Mvx.Resolve<IBitmapService>();
            // Starts with the split option's delete entry hidden. The delete path and the insert
            // paths set this flag to true once pages have been removed or inserted.
            NavigationDataStore.GetInstance().ShouldDeleteSplitOption = false;
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~ScanResultViewModel()
        {
            // Runs when the garbage collector finalizes the object. It detaches the handlers from
            // the collection that was passed in and clears ShouldDeleteSplitOption again.
            ScanResults.SelectionStateChanged -= ScanResultsObject_SelectionStateChanged;
            ScanResults.CollectionChanged -= ScanResultsObject_CollectionChanged;
            NavigationDataStore.GetInstance().ShouldDeleteSplitOption = false;
        }

        private void ScanResultsObject_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove or insert in ScanResults ends up in NotifyScanResultsChanged.
            NotifyScanResultsChanged();
        }

        private void ScanResultsObject_SelectionStateChanged(object sender, EventArgs e)
        {
            // Checking or unchecking items changes SelectionsCount, which drives SelectAll,
            // UnselectAll and SelectedScanImages.
            NotifyScanResultsChanged();
        }

        /// <summary>
        /// スキャン結果の変更を通知します。
        /// </summary>
        private void NotifyScanResultsChanged()
        {
            // SelectAll is enabled while not every item is selected, and UnselectAll while at
            // least one is. Both therefore depend on the item count and the selection count that
            // just changed.
            SelectAllCommand.RaiseCanExecuteChanged();
            UnselectAllCommand.RaiseCanExecuteChanged();

            // Makes the view read SelectedScanImages again, which returns
            // ScanResults.SelectionsCount.
            RaisePropertyChanged(() => SelectedScanImages);

            // もし、ScanResultsが変わっている場合
            // （特に空の状況でイメージが追加されている場合）
            ZoomInCommand.RaiseCanExecuteChanged();
            ZoomOutCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// ズームイン コマンドです。
        /// </summary>
        public ElravoMvxCommand ZoomInCommand
        {
            get
            {
                // Zooming in means fewer columns, so larger images. For example, Column 3 becomes
                // 2. The body repeats the bound check because Execute can run without CanExecute
                // having been consulted. hasChangedZoomByUser then stops setDefaultColumn from
                // overriding the choice.
                return zoomInCommand ??
                    (zoomInCommand = new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Else, "TraceCommand", LogOutput.TypeMethodTrace);
                        if (this.Column > minColumnCount)
                        {
                            this.Column--;
                            hasChangedZoomByUser = true;
                        }
                    },
                    () => { return (ScanResults.Count != 0) && (Column > minColumnCount); }));
            }
        }

        /// <summary>
        /// スキャン追加コマンドです。
        /// </summary>
        public ElravoMvxCommand AddScanCommand
        {
            get
            {
                // Always executable. It only opens the confirmation dialog through AddScanExecute;
                // the scan itself starts from that dialog's button.
                return addScanCommand ?? (addScanCommand =
                    new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Else, "TraceCommand", LogOutput.TypeMethodTrace);
                        AddScanExecute();
                    },
                    () => { return true; }));
            }
        }

        /// <summary>
        /// スキャンした画像を回転左（縦）コマンドです。
        /// </summary>
        public ElravoMvxCommand<ScanImage> RotateLeftCommand
        {
            get
            {
                // Subtracts 90 from the page's Angle without wrapping it. Starting at 0, two
                // presses give -90 and then -180. Any normalisation is left to ScanImage or the
                // view.
                return rotateLeftCommand ?? (rotateLeftCommand =
                    new ElravoMvxCommand<ScanImage>(
                       async (scanImage) =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Else, "TraceCommand", LogOutput.TypeMethodTrace);
                        //回転処理を実装
                        scanImage.Angle -= 90;
                    },
                    (scanImage) =>
                    {
                        return true;
                    }));
            }
        }

        /// <summary>
        /// スキャンした画像を回転右（横）コマンドです。
        /// </summary>
        public ElravoMvxCommand<ScanImage> RotateRightCommand
        {
            get
            {
                // Mirror of RotateLeftCommand: adds 90 per press, so 0 becomes 90 and then 180,
                // again without wrapping.
                return rotateRightCommand ?? (rotateRightCommand =
                    new ElravoMvxCommand<ScanImage>(
                       async (scanImage) =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Else, "TraceCommand", LogOutput.TypeMethodTrace);
                        //回転処理を実装
                        scanImage.Angle += 90;
                    },
                    (scanImage) =>
                    {
                        return true;
                    }));
            }
        }

        /// <summary>
        /// スキャンした画像を前へ挿入コマンドです。
        /// </summary>
        public ElravoMvxCommand<ScanImage> InsertForwardCommand
        {
            get
            {
                // The command receives the page before which new pages go. InsertScanExecute runs
                // on the main thread because it opens the confirmation dialog.
                return insertForwardCommand ?? (insertForwardCommand =
                    new ElravoMvxCommand<ScanImage>(
                       async (scanImage) =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Else, "TraceCommand", LogOutput.TypeMethodTrace);
                        InvokeOnMainThread(() =>
                        {
                            //実行処理を実装
                            InsertScanExecute(scanImage);
                        });
                    },
                    (scanImage) =>
                    {
                        return true;
                    }));
            }
        }

        /// <summary>
        /// スキャンした画像を削除コマンドです。
        /// </summary>
        public ElravoMvxCommand<ScanImage> DeleteCommand
        {
            get
            {
                // Runs DeletePageExecute on the main thread. That method only shows a confirmation
                // dialog; the removal happens in the dialog's delete button.
                return deleteCommand ?? (deleteCommand =
                    new ElravoMvxCommand<ScanImage>(
                       async (scanImage) =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Else, "TraceCommand", LogOutput.TypeMethodTrace);
                        InvokeOnMainThread(() =>
                        {
                            //削除処理を実装
                            DeletePageExecute(scanImage);
                        });
                    },
                    (dummy) =>
                    {
                        return true;
                    }));
            }
        }

        /// <summary>
        /// Caches the scan function of the current device context. While the lookup yields null,
        /// the next call tries again, because the null-coalescing assignment only keeps non-null
        /// values.
        /// </summary>
        private ScanFunction GetScanFunction()
        {
            return scanFunction = scanFunction ?? GetDeviceContext().GetScanFunction();
        }

        private DeviceContext GetDeviceContext()
        {
            // Takes the device manager's current device on the first call that finds one, and
            // keeps returning it afterwards.
            return deviceContext = deviceContext ?? ApplicationService.Instance.DeviceManager.CurrentDevice;
        }

        private void DeletePageExecute(ScanImage scanImage)
        {
            // The first button performs the deletion and the second only records the cancel.
            // MessageDialogButtonSelected dismisses the dialog and then invokes the chosen
            // button's PressedAction.
            List<MessageDialogButton> buttons = new List<MessageDialogButton>
            {
                new MessageDialogButton() {
                    Title = GetStringFromResource("APP_DELETE_FUNCTION"),
                    NeedsAdminRights = false,
                    Type = MessageDialogButtonType.Normal,
                    PressedAction = () =>
                    {
                        // リストの中の「削除対象のイメージ」から SplitOptionの削除フラグを変更する
                        List<ScanImage> navi = NavigationDataStore.GetInstance().ScanImageCollection;
                        // The page is looked up in the navigation list first. If it is not found
                        // there (negative index), the whole delete is skipped and the grid stays
                        // unchanged.
                        int index = navi.GetTargetIndex(scanImage);
                        if (index < 0)
                        {
                            return;
                        }

                        // The navigation list keeps the page and only flags it as deleted, while
                        // the grid removes it. The two lists therefore differ in length after a
                        // delete.
                        navi.ElementAt(index).IsDeletedPage = true;
                        ScanResults.Remove(scanImage);

                        // 削除された分をエレメント番号に反映する
                        for (int i = 0; i < ScanResults.Count; i++)
                        {
                            ScanResults.ElementAt(i).ElementNumber = i + 1;
                        }

                        // Refreshes the commands and the selection count, since the removed page
                        // may have been selected or may have been the last item.
                        NotifyScanResultsChanged();

                        // イメージの削除が行われたため、SplitOptionの削除オプションを表示させる
                        NavigationDataStore.GetInstance().ShouldDeleteSplitOption = true;
                    }
                },
                new MessageDialogButton() {
                    Title = GetStringFromResource("APP_CANCEL_FUNCTION"),
                    PressedAction = () =>
                    {
                        // Recorded so that a scan error that is still pending is not shown after
                        // the user declined.
                        userCanceled = true;
                    }
                }
            };

            // Cleared before the dialog opens, so a cancel from an earlier dialog does not
            // suppress errors for this one.
            userCanceled = false;

            messageDialogService.Show(this,
                    MessageDialogType.Warning,
                    GetStringFromResource("SCN_DELETE_IMAGE_TITLE"),
                    GetStringFromResource("SCN_DELETE_IMAGE_MESSAGE"), buttons);
        }

        /// <summary>
        /// secureScanLockFlag is true only on the retry after user authentication. In that case the
        /// confirmation dialog is skipped and the scan button's action runs directly.
        /// </summary>
        private void InsertScanExecute(ScanImage targetImage, bool secureScanLockFlag = false)
        {
            // Local copy captured by the closures below. The authentication retry sets it to true
            // before calling this method again.
            bool secureScanLock = secureScanLockFlag;

            List<MessageDialogButton> buttons = new List<MessageDialogButton>
            {
                new MessageDialogButton() {
                    Title = GetStringFromResource("SCN_SCAN_FUNCTION"),
                    NeedsAdminRights = false,
                    Type = MessageDialogButtonType.Execution,
                    PressedAction = () =>
                    {
                        DeviceContext devContext = GetDeviceContext();
                        ScanFunction scanFunc = GetScanFunction();
                        ScanParam scanParam = ApplicationService.Instance.DeviceManager.
                            CurrentDevice.ScanParam;
                        // Remembered before the scan starts. The blank-page notice after the
                        // progress dialog opens is only shown if the grid has grown beyond this
                        // count.
                        int initialScanResultsCount = ScanResults?.Count ?? 0;

                        // Without a device context, scan function or scan parameters, nothing is
                        // started and the device-not-connected error is shown.
                        if (devContext == null || scanFunc == null || scanParam == null)
                        {
                            ShowScanError(ElravoCoreErrorCode.RODEMCORE_E_ACTOR_DEVICE_UNCONNECTED);
                            return;
                        }

                        // Local error code shared by every callback. onStatusChange and the
                        // Execute result write it, and the waiting-user callbacks and the final
                        // switch read it.
                        ElravoCoreErrorCode elravoErrorCode = ElravoCoreErrorCode.RODEMCORE_OK;

                        // Statuses other than Finished overwrite the shared code, so after several
                        // reports the latest one is what the waiting-user callbacks see.
                        Action<BaseFuncStatus> onStatusChange = status =>
                        {
                            if (status.State != BaseFuncState.Finished)
                            {
                                elravoErrorCode = status.ErrorInfo.ElravoCoreErrorCode;
                            }
                        };

                        // The scan runs on a pool task, so the progress dialog below is shown
                        // without waiting for the device. Every dialog or grid change made from
                        // inside the task is sent back with InvokeOnMainThread.
                        Task.Run(
                            async () =>
                            {

                                // The device must report ready before Execute is called. A failed
                                // or missing result ends the task with a capability error.
                                var readyResult = await scanFunc.WaitForReadyAsync();

                                if (readyResult == null || !readyResult.Succeed)
                                {
                                    // A null result carries no error info, so it is treated as
                                    // device-not-connected.
                                    ElravoCoreErrorCode capErrorCode = readyResult?.ErrorInfo.ElravoCoreErrorCode ?? ElravoCoreErrorCode.RODEMCORE_E_ACTOR_DEVICE_UNCONNECTED;
                                    InvokeOnMainThread(() =>
                                    {
                                        ShowCapabilityError(capErrorCode);
                                        // Closes the progress dialog that was opened right after
                                        // the task started.
                                        progressDialogService.Dismiss();
                                    });
                                    return;
                                }

                                // Catches a cancel made while waiting for the device. Execute is
                                // never started, so closing the progress dialog is all that is
                                // left to do.
                                if (userCanceled)
                                {
                                    // 処理本来キックしていていないため単にProgressDialogを非表示
                                    InvokeOnMainThread(() =>
                                    {
                                        progressDialogService.Dismiss();
                                    });
                                    return;
                                }

                                // scannedImage receives every page, blank pages included, and
                                // later goes into the navigation list. blankPageIndices keeps the
                                // page indices that were reported blank.
                                List<ScanImage> scannedImage = new List<ScanImage>();
                                List<int> blankPageIndices = new List<int>();
                                // Filled by onUpdateByWaitingUser. Its count later decides whether
                                // an all-blank warning belongs to two-in-one scanning.
                                List<int> twoInOneBlankPageIndices = new List<int>();
                                ScanResult scanResult;

                                // Starts this run from OK, so only the statuses reported by this
                                // Execute call affect the switches below.
                                elravoErrorCode = ElravoCoreErrorCode.RODEMCORE_OK;

                                // Both flags become true the first time the wait-next-action
                                // status is seen. A later NEXT_SCAN_PAGE status then also prompts
                                // the user instead of ending the scan.
                                bool shouldDisplay2in1NextScanDailog = false;
                                bool shouldDisplayManualContinousScanDialog = false;

                                // Called once per scanned page on the scan side. It records blank
                                // pages, optionally inverts the image, and adds a ScanImage to
                                // scannedImage.
                                Action<ScanCallbackResult> onPageScanned = progress =>
                                {
                                    if (progress.IsBlankPage)
                                    {
                                        blankPageIndices.Add(progress.PageIndex);
                                    }
                                    // Duplex scans count as having a back side, except for plastic
                                    // cards and two-in-one scans, which are always recorded as
                                    // single-sided here.
                                    bool current_IncludesBackSide = (scanParam.Duplex != Duplex.SIMPLEX);

                                    if (scanParam.ScanAdvancedSettings.PlasticCardFlag ||
                                        scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag)
                                    {
                                        current_IncludesBackSide = false;
                                    }

                                    // The inversion only happens for non-blank pages when both
                                    // black-and-white colour and the inversion setting are
                                    // selected. The image file is rewritten by the bitmap service
                                    // before the page is recorded.
                                    if (!progress.IsBlankPage &&
                                        scanParam.ScanColorType == ScanColorType.COLORTYPE_BLACK_AND_WHITE &&
                                        scanParam.ScanAdvancedSettings.BlackWhiteInversion)
                                    {
                                        bool result = bitmapService.InvertBlackAndWhite(progress.ImagePath);
                                    }

                                    // The index treats PageIndex as 1-based after the existing
                                    // grid items. With 4 items in the grid, pages 1 and 2 get
                                    // indices 4 and 5. The user-authentication capability decides
                                    // the barcode-utility flag.
                                    scannedImage.Add(new ScanImage(path: progress.ImagePath, index: ScanResults.Count + progress.PageIndex - 1, isBlankPage: progress.IsBlankPage, isScannedDuplex: current_IncludesBackSide, isScannedWithBarcodeUtilitySupportedDevice: scanFunc.ScanCapability?.AdvancedFunctionsList.Contains(ScanAdvancedFunction.USER_AUTHENTICATION) ?? false, scannedDeviceInfo: devContext?.DeviceInfoCapability, colorDepth: progress.ImageColorDepth, metadataResult: null));

                                    // Rest pages of a two-in-one scan do not update the progress
                                    // dialog. In two-in-one mode only the scan mode is reset and
                                    // the sub-message is left as it is.
                                    if (!progress.IsTwoinoneRestPage)
                                    {
                                        InvokeOnMainThread(() =>
                                        {
                                            ProgressDialogServiceExt.SetNormalScanMode(progressDialogService);
                                            if (!scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag)
                                            {
                                                // progress.Count is the page number shown. The
                                                // message also adds the current grid size to give a
                                                // total.
                                                String message = GetAddScanProgressMessage(progress.Count);
                                                progressDialogService.UpdateSubMessage(message);
                                            }
                                        });
                                    }
                                };

                                // Progress 0 marks the start of a new page. The sub-message then
                                // shows the number of the page about to arrive, which is
                                // scannedImage.Count + 1.
                                Action<ScanCallbackPageProgress> onUpdateProgressFollowPage = scanProgress =>
                                {
                                    if (scanProgress.Progress == 0)
                                    {
                                        InvokeOnMainThread(() =>
                                        {
                                            ProgressDialogServiceExt.SetNormalScanMode(progressDialogService);
                                            progressDialogService.UpdateSubMessage(GetAddScanProgressMessage(scannedImage.Count + 1));
                                        });
                                    }
                                };

                                // Its boolean result goes back to the scan function: true
                                // continues with another sheet, false ends the scan. A merge error
                                // ends it at once, before the blank indices are recorded.
                                Func<int, bool, List<int>, bool> onUpdateByWaitingUser = (count, isMergeError, bi) =>
                                {
                                    if (isMergeError)
                                    {
                                        return false;
                                    }

                                    twoInOneBlankPageIndices.AddRange(bi);

                                    // elravoErrorCode is shared with onStatusChange, which rewrites
                                    // it on every non-finished status during Execute. This switch
                                    // therefore acts on the latest status the scan function
                                    // reported.
                                    switch (elravoErrorCode)
                                    {
                                        // An error status first shows the next-page error. The
                                        // user is asked again only if a wait-next-action status
                                        // came earlier. Without one, false ends the scan.
                                        case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE:
                                            InvokeOnMainThread(() =>
                                            {
                                                ShowScanError(ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE);
                                            });
                                            return shouldDisplay2in1NextScanDailog ? DisplayNextScanImageSelectionPopup(scannedImage) : false;
                                        // The first wait-next-action status arms the flag and
                                        // blocks this thread in the two-in-one popup until the
                                        // user answers.
                                        case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION:
                                            shouldDisplay2in1NextScanDailog = true;
                                            return DisplayNextScanImageSelectionPopup(scannedImage);
                                        default:
                                            return false;
                                    }
                                };

                                // Same decision as onUpdateByWaitingUser, for continuous scanning
                                // with a non-automatic resume. The blank indices it receives are
                                // not recorded, and the prompt is the manual continuous popup.
                                Func<List<int>, bool> onUpdateByWaitingUserForContinuous = bi =>
                                {
                                    switch (elravoErrorCode)
                                    {
                                        case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE:
                                            InvokeOnMainThread(() =>
                                            {
                                                ShowScanError(ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE);
                                            });
                                            return shouldDisplayManualContinousScanDialog ? DisplayManualContinuousScanImageSelectionPopup(scannedImage) : false;
                                        case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION:
                                            shouldDisplayManualContinousScanDialog = true;
                                            return DisplayManualContinuousScanImageSelectionPopup(scannedImage);
                                        default:
                                            return false;
                                    }
                                };

                                // Switches the progress dialog to continuous mode and shows the
                                // remaining wait time, formatted by continuousScanningService,
                                // under the continuous scanning text.
                                Action<ushort> onUpdateRemainingWaitTime = remainingWaitTime =>
                                {
                                    InvokeOnMainThread(() =>
                                    {
                                        ProgressDialogServiceExt.SetContinuousScanMode(progressDialogService);
                                        progressDialogService.UpdateMessage(displayStringService.GetString("SCN_CONTINUOUS_SCANNING_MESSAGE"));
                                        progressDialogService.UpdateSubMessage(
                                            displayStringService.GetString("SCN_CONTINUOUS_SCANNING_SUBMESSAGE") +
                                            "\n" + displayStringService.GetString("SCN_CONTINUOUS_SCANNING_TIMEREMAINING") +
                                            " " + continuousScanningService.GetRemainingTimeForDisplay(
                                                remainingWaitTime,
                                                displayStringService));
                                    });
                                };

                                // 最初のスキャン前にプログレスを変更し、ファンクションが終わった際には結果を表示する。

                                scanResult = await scanFunc.Execute(scanParam, onStatusChange, onPageScanned,
                                             onUpdateRemainingWaitTime, ScanResults?.Count ?? 0,
                                             onUpdateProgressFollowPage, onUpdateByWaitingUser,
                                             onUpdateByWaitingUserForContinuous);

                                // Overwritten with the count from this run only. The notices shown
                                // later display this static value.
                                BlankPageCount = blankPageIndices.Count;

                                // Tells subscribers that pages were scanned while the session may
                                // still continue. It is sent from the pool task, and only when the
                                // result lists at least one image path.
                                switch (scanResult.ErrorInfo.ElravoCoreErrorCode)
                                {
                                    case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION:
                                    case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_TWOINONE:
                                        if (scanResult.ImagePathList != null && scanResult.ImagePathList.Count > 0)
                                        {
                                            Mvx.Resolve<IMvxMessenger>().Publish(new ScanActedMessage
                                                (this, ScanActedMessage.EventKind.AddScanned));
                                        }
                                        break;
                                    default:
                                        break;
                                }

                                // The final result code replaces whatever the status callbacks
                                // left behind, and the main-thread switch below acts on it.
                                elravoErrorCode = scanResult.ErrorInfo.ElravoCoreErrorCode;

                                // Pauses this pool task for the wait-next-action result before the
                                // result is handed to the main thread.
                                WaitIfNeeded(elravoErrorCode);

                                // ナビゲーションリストと表示グリッドにスキャンしたイメージを挿入する
                                Func<bool> insertScannedImages = () =>
                                {
                                    // Shared by the error branches. It returns false and changes
                                    // nothing when the target page is no longer in the navigation
                                    // list.
                                    List<ScanImage> naviList = NavigationDataStore.GetInstance().ScanImageCollection;
                                    int naviIndex = naviList.GetTargetIndex(targetImage);
                                    if (naviIndex < 0)
                                    {
                                        return false;
                                    }

                                    // The navigation list receives every scanned page, blank ones
                                    // included, in front of the target. All of its items are then
                                    // renumbered from 1.
                                    naviList.InsertRange(naviIndex, scannedImage);

                                    for (int i = 0; i < naviList.Count; i++)
                                    {
                                        naviList.ElementAt(i).ElementNumber = i + 1;
                                    }

                                    // The counter advances once per path as the filter runs, so
                                    // path n is dropped when n is a blank index. For example,
                                    // paths a, b, c with blank index 2 leave a and c. The list is
                                    // materialised at once, so the counter runs exactly once per
                                    // path.
                                    int pageIndex = 1;
                                    List<String> notBlankImagePaths = new List<String>(
                                                                      scanResult.ImagePathList.Where(img =>
                                                                      !blankPageIndices.Contains(pageIndex++)));

                                    if (notBlankImagePaths.Count > 0)
                                    {
                                        int currentCount = ScanResults.Count;
                                        // The grid position is the target's ElementNumber as it
                                        // stands after the renumbering above, minus one for the
                                        // 0-based Insert. Advancing the position keeps the new
                                        // pages in scan order.
                                        int insertPosition = targetImage.ElementNumber - 1;

                                        foreach (var path in notBlankImagePaths.Select((e, i) => new { Value = e, Index = i }))
                                        {
                                            // New grid items are not marked blank or duplex. Their
                                            // index continues from the grid count before
                                            // insertion, for example 4, 5 and so on.
                                            ScanResults.Insert(insertPosition, new ScanImage(path.Value, currentCount + path.Index, false, false,
                                                     scanFunc.ScanCapability?.AdvancedFunctionsList.Contains(ScanAdvancedFunction.USER_AUTHENTICATION) ?? false,
                                                     devContext?.DeviceInfoCapability, 24));
                                            insertPosition++;
                                        }

                                        // The grid is renumbered separately from the navigation
                                        // list, because blank pages exist only in the navigation
                                        // list.
                                        for (int i = 0; i < ScanResults.Count; i++)
                                        {
                                            ScanResults.ElementAt(i).ElementNumber = i + 1;
                                        }

                                        NotifyScanResultsChanged();
                                        Mvx.Resolve<IMvxMessenger>().Publish(new ScanActedMessage
                                            (this, ScanActedMessage.EventKind.AddScanCompleted));

                                        // A one-column grid switches to three columns once it
                                        // holds several pages, even if the user chose one column.
                                        if (Column == 1)
                                        {
                                            Column = 3;
                                        }
                                        NavigationDataStore.GetInstance().ShouldDeleteSplitOption = true;
                                    }
                                    // Also returns true when every page was blank. In that case
                                    // only the navigation list changed.
                                    return true;
                                };

                                // Shows the error for the final code. In two-in-one mode, or
                                // continuous mode with a non-automatic resume, the pages scanned
                                // before the error are kept in both lists. The insert result is
                                // not checked here.
                                Action showScanErrorAndInsertImages = () =>
                                {
                                    ShowScanError(elravoErrorCode);
                                    if (scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
                                    {
                                        if (scanResult.ImagePathList.Count > 0)
                                        {
                                            insertScannedImages();
                                        }
                                    }
                                };

                                // The rest runs on the main thread, because it touches dialogs and
                                // the bound ScanResults collection.
                                InvokeOnMainThread(() =>
                                {
                                    progressDialogService.Dismiss();

                                    switch (elravoErrorCode)
                                    {
                                        // Both codes mean the session stopped at a point where the
                                        // pages scanned so far are kept. The body does the same
                                        // work as insertScannedImages, and adds an all-blank
                                        // warning when no page survives the filter.
                                        case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_TWOINONE:
                                        case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION:
                                            List<int> index;

                                            // リストの中の「現在の位置」からエレメント番号を取得
                                            List<ScanImage> navi = NavigationDataStore.GetInstance().ScanImageCollection;
                                            int targetIndex = navi.GetTargetIndex(targetImage);
                                            if (targetIndex < 0)
                                            {
                                                // Returning here leaves the whole main-thread block,
                                                // so the error-log upload at its end is skipped as
                                                // well.
                                                return;
                                            }

                                            // ナビゲーションリストにスキャンしたイメージを挿入する
                                            navi.InsertRange(targetIndex, scannedImage);

                                            // グリッドのElement番号更新 挿入分を考録したリスト(開始地点はナビゲーションのイメージリスト)を利用し更新
                                            for (int i = 0; i < navi.Count; i++)
                                            {
                                                navi.ElementAt(i).ElementNumber = i + 1;
                                            }

                                            // Same 1-based counter filter as in
                                            // insertScannedImages: it drops the paths whose
                                            // position is listed as blank.
                                            int imageIndexNoneBlank = 1;

                                            // リストの中の「追加する画像」からエレメント番号を取得
                                            List<String> elementNumberNotBlank = new List<String>(
                                                                                 scanResult.ImagePathList.Where(img =>
                                                                                 !blankPageIndices.Contains(imageIndexNoneBlank++)));

                                            // 追加する画像が１つ以上ある場合とない場合の分岐
                                            if (elementNumberNotBlank.Count > 0)
                                            {
                                                int currentCount = ScanResults.Count;
                                                int tmpElementNumber = targetImage.ElementNumber - 1;

                                                // With 4 grid items and 2 kept paths, the range is 4
                                                // and 5. Subtracting currentCount turns these into
                                                // path positions 0 and 1, while the raw value
                                                // becomes each ScanImage's index.
                                                index = Enumerable.Range(0 + currentCount, elementNumberNotBlank.Count).ToList();
                                                foreach (int i in index)
                                                {
                                                    ScanImage results = new ScanImage(elementNumberNotBlank.ElementAt(i - currentCount), i, false, false,
                                                             scanFunc.ScanCapability?.AdvancedFunctionsList.Contains(ScanAdvancedFunction.USER_AUTHENTICATION) ?? false,
                                                             devContext?.DeviceInfoCapability, 24);

                                                    // Inserts in front of the target's position, moving
                                                    // one slot further for each page so the scan order
                                                    // is kept.
                                                    ScanResults.Insert(tmpElementNumber, results);
                                                    tmpElementNumber++;
                                                }

                                                // Element番号更新
                                                for (int i = 0; i < ScanResults.Count; i++)
                                                {
                                                    ScanResults.ElementAt(i).ElementNumber = i + 1;
                                                }

                                                NotifyScanResultsChanged();
                                                Mvx.Resolve<IMvxMessenger>().Publish(new ScanActedMessage
                                                    (this, ScanActedMessage.EventKind.AddScanCompleted));

                                                if (Column == 1)
                                                {
                                                    Column = 3;
                                                }
                                                // イメージの挿入が行われたため、SplitOptionの削除オプションを表示させる
                                                NavigationDataStore.GetInstance().ShouldDeleteSplitOption = true;
                                            }
                                            else
                                            {
                                                // Every page was blank, so nothing is added to the
                                                // grid and only the all-blank warning is shown.
                                                ShowScanError(ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_PAGE);
                                            }
                                            break;

                                        // A next-page error as the final result. In two-in-one or
                                        // non-automatic continuous mode the pages scanned so far
                                        // are still inserted; in other modes only the error is
                                        // shown.
                                        case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE:
                                            if (scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
                                            {
                                                // リストの中の「現在の位置」からエレメント番号を取得
                                                List<ScanImage> navi2in1 = NavigationDataStore.GetInstance().ScanImageCollection;
                                                int targetIndex2in1 = navi2in1.GetTargetIndex(targetImage);
                                                if (targetIndex2in1 < 0)
                                                {
                                                    return;
                                                }

                                                // ナビゲーションリストにスキャンしたイメージを挿入する
                                                navi2in1.InsertRange(targetIndex2in1, scannedImage);

                                                // グリッド用Element番号更新 挿入分を考録したリスト(開始地点はナビゲーションのイメージリスト)を利用し更新
                                                for (int i = 0; i < navi2in1.Count; i++)
                                                {
                                                    navi2in1.ElementAt(i).ElementNumber = i + 1;
                                                }

                                                // These variables were declared in the previous
                                                // case. Switch sections share one scope in C#, so
                                                // they are reused here after being reassigned.
                                                imageIndexNoneBlank = 1;

                                                // リストの中の「追加する画像」からエレメント番号を取得
                                                elementNumberNotBlank = new List<String>(
                                                                                     scanResult.ImagePathList.Where(img =>
                                                                                     !blankPageIndices.Contains(imageIndexNoneBlank++)));

                                                // 追加する画像が１つ以上ある場合とない場合の分岐
                                                if (elementNumberNotBlank.Count > 0)
                                                {
                                                    int currentCount = ScanResults.Count;
                                                    int tmpElementNumber = targetImage.ElementNumber - 1;

                                                    index = Enumerable.Range(0 + currentCount, elementNumberNotBlank.Count).ToList();
                                                    foreach (int i in index)
                                                    {
                                                        ScanImage results = new ScanImage(elementNumberNotBlank.ElementAt(i - currentCount), i, false, false,
                                                                 scanFunc.ScanCapability?.AdvancedFunctionsList.Contains(ScanAdvancedFunction.USER_AUTHENTICATION) ?? false,
                                                                 devContext?.DeviceInfoCapability, 24);

                                                        ScanResults.Insert(tmpElementNumber, results);
                                                        tmpElementNumber++;
                                                    }

                                                    // 表示グリッド用Element番号更新
                                                    for (int i = 0; i < ScanResults.Count; i++)
                                                    {
                                                        ScanResults.ElementAt(i).ElementNumber = i + 1;
                                                    }

                                                    NotifyScanResultsChanged();
                                                    Mvx.Resolve<IMvxMessenger>().Publish(new ScanActedMessage
                                                        (this, ScanActedMessage.EventKind.AddScanCompleted));

                                                    if (Column == 1)
                                                    {
                                                        Column = 3;
                                                    }
                                                    // イメージの挿入が行われたため、SplitOptionの削除オプションを表示させる
                                                    NavigationDataStore.GetInstance().ShouldDeleteSplitOption = true;
                                                }
                                                else
                                                {
                                                    // Blank pages reported by the two-in-one callback
                                                    // trigger the all-blank warning only once the scan
                                                    // has returned to IDLE. Otherwise the branch ends
                                                    // silently.
                                                    if (twoInOneBlankPageIndices.Count > 0)
                                                    {
                                                        if (scanResult.State != BaseFuncState.IDLE)
                                                        {
                                                            break;
                                                        }
                                                        ShowScanError(ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_PAGE);
                                                    }
                                                    else
                                                    {
                                                        // With no two-in-one blank indices, the warning
                                                        // depends on whether any page was reported blank.
                                                        // With none at all, nothing is shown.
                                                        if (blankPageIndices.Count > 0)
                                                        {
                                                            ShowScanError(ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_PAGE);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                ShowScanError(elravoErrorCode);
                                            }
                                            break;

                                        // All three authentication errors take the same path. A
                                        // device without authentication support gets a plain error
                                        // dialog, and the pages are kept in the modes that allow
                                        // it.
                                        case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_REQUIRED:
                                        case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_FAILED:
                                        case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_LOCKED:
                                            if (!ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability.UserAuthenticationSupport)
                                            {
                                                showScanErrorAndInsertImages();
                                                break;
                                            }

                                            IUserAuthenticationDialogService userAuthenticationDialogService =
                                                Mvx.Resolve<IUserAuthenticationDialogService>();
                                            // The progress dialog is dismissed again before the
                                            // authentication dialog, even though the block already
                                            // did so at its start.
                                            progressDialogService.Dismiss();

                                            // If pages were already scanned in a mode that keeps
                                            // them, the error is shown and those pages are
                                            // inserted. No authentication retry is offered then.
                                            if ((scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
                                                && scannedImage.Count > 0)
                                            {
                                                ShowScanError(elravoErrorCode);
                                                if (!insertScannedImages())
                                                {
                                                    // The target page is gone from the navigation list.
                                                    // Returning skips the error-log upload at the end of
                                                    // this block.
                                                    return;
                                                }
                                                break;
                                            }

                                            // After successful authentication, the callback runs
                                            // InsertScanExecute again with the lock flag set. The
                                            // confirmation dialog is skipped and the same target
                                            // page is scanned before.
                                            userAuthenticationDialogService.Show(ApplicationService.Instance.DeviceManager.CurrentDevice, elravoErrorCode, () =>
                                            {
                                                secureScanLock = true;
                                                InsertScanExecute(targetImage, secureScanLock);
                                            });
                                            break;

                                        // Invalid credentials: the temporary and the stored
                                        // authentication info are both cleared on devices that
                                        // support authentication, so the next attempt does not
                                        // reuse them.
                                        case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_INFO_INVALID:
                                            if (ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability.UserAuthenticationSupport)
                                            {
                                                UserAuthenticationInfoUtil.ClearTemporaryUserAuthenticationInfo();
                                                UserAuthenticationInfoUtil.ClearUserAuthenticationInfo();
                                            }
                                            showScanErrorAndInsertImages();
                                            break;

                                        // Every other code, including a successful finish, goes
                                        // through showScanErrorAndInsertImages. Pages are then
                                        // inserted only in two-in-one or non-automatic continuous
                                        // mode.
                                        default:
                                            showScanErrorAndInsertImages();
                                            break;
                                    }
                                    // Runs after every branch that does not return early, with the
                                    // final code and the application's current device.
                                    ErrorLogInformation.UploadErrorLogIfNeeded(ApplicationService.Instance.CurrentDevice, elravoErrorCode);
                                });
                            });

                        // Opened right after the scan task is started. This view model is the
                        // listener, and it implements IProgressDialogListener for the cancel,
                        // finish and two-in-one buttons.
                        progressDialogService.Show(this,
                            displayStringService.GetString("SCN_SCANNING_WINDOWTITLE"),
                            displayStringService.GetString("APP_CANCEL_FUNCTION"),
                            displayStringService.GetString("SCN_SCANNING_MESSAGE"),
                            GetAddScanProgressMessage(1), true,
                            displayStringService.GetString("APP_FINISH_FUNCTION"),
                            displayStringService.GetString("CPY_CONTINUE_FUNCTION"),
                            displayStringService.GetString("APP_FINISH_FUNCTION"));

                        // This condition is checked as soon as the scan task has been started,
                        // while the task still runs in the background. At that moment
                        // elravoErrorCode holds whatever the closures have written so far.
                        if (elravoErrorCode == ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION ||
                            (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
                        {
                            if (ScanResults.Count > initialScanResultsCount)
                            {
                                // The notice is posted back to the main thread from a pool task
                                // instead of being shown inline.
                                Task.Run(() => InvokeOnMainThread(() => ShowDiscardedBlankPagesCountIfNeeded(this, scanParam.ScanAdvancedSettings)));
                            }
                        }
                    }
                },
                new MessageDialogButton() {
                    Title = GetStringFromResource("APP_CANCEL_FUNCTION"),
                    PressedAction = () =>
                    {
                        // Declining the insert keeps any pending scan error from showing.
                        userCanceled = true;
                    }
                }
            };

            // Reset before each confirmation, so a cancel from an earlier dialog does not silence
            // this run.
            userCanceled = false;

            if (!secureScanLock)
            {
                messageDialogService.Show(this,
                            MessageDialogType.Question,
                            displayStringService.GetString("SCN_ADD_SCAN_WINDOWTITLE"),
                            displayStringService.GetString("SCN_ADD_SCAN_MESSAGE"), buttons);
            }
            else
            {
                // Authentication retry: runs the scan button's action directly, without asking the
                // user again.
                buttons[0].PressedAction();
            }
        }

        /// <summary>
        /// スキャン追加を実行します。
        /// </summary>
        private void DoAddScan(bool secureScanLock = false)
        {
            // Same flow as the insert scan action, except that the new pages are appended to the
            // end of both lists instead of going in front of a target page.
            DeviceContext devContext = GetDeviceContext();
            ScanFunction scanFunc = GetScanFunction();
            ScanParam scanParam = ApplicationService.Instance.DeviceManager.
                CurrentDevice.ScanParam;
            // Compared after the progress dialog opens, to decide whether the blank-page notice is
            // posted.
            int initialScanResultsCount = ScanResults?.Count ?? 0;

            if (devContext == null || scanFunc == null || scanParam == null)
            {
                ShowScanError(ElravoCoreErrorCode.RODEMCORE_E_ACTOR_DEVICE_UNCONNECTED);
                return;
            }

            // Shared by the status callback, the waiting-user callbacks and the final main-thread
            // switch, as in the insert path.
            ElravoCoreErrorCode elravoErrorCode = ElravoCoreErrorCode.RODEMCORE_OK;

            // Keeps the code of the latest non-finished status, so the waiting-user callbacks
            // react to what the device reported last.
            Action<BaseFuncStatus> onStatusChange = status =>
            {
                if (status.State != BaseFuncState.Finished)
                {
                    elravoErrorCode = status.ErrorInfo.ElravoCoreErrorCode;
                }
            };

            // Defined outside the task, but it only runs when the scan function reports a
            // remaining wait time. It then shows the continuous-mode text and the formatted time.
            Action<ushort> onUpdateRemainingWaitTime = remainingWaitTime =>
            {
                InvokeOnMainThread(() =>
                {
                    ProgressDialogServiceExt.SetContinuousScanMode(progressDialogService);
                    progressDialogService.UpdateMessage(displayStringService.GetString("SCN_CONTINUOUS_SCANNING_MESSAGE"));
                    progressDialogService.UpdateSubMessage(
                        displayStringService.GetString("SCN_CONTINUOUS_SCANNING_SUBMESSAGE") +
                        "\n" + displayStringService.GetString("SCN_CONTINUOUS_SCANNING_TIMEREMAINING") +
                        " " + continuousScanningService.GetRemainingTimeForDisplay(
                            remainingWaitTime,
                            displayStringService));
                });
            };

            // The device work runs on a pool task. Dialog and grid changes made from it are sent
            // back with InvokeOnMainThread.
            Task.Run(
                async () =>
                {

                    // Execute only starts once the device reports ready. A null result is reported
                    // as device-not-connected.
                    var readyResult = await scanFunc.WaitForReadyAsync();

                    if (readyResult == null || !readyResult.Succeed)
                    {
                        ElravoCoreErrorCode capErrorCode = readyResult?.ErrorInfo.ElravoCoreErrorCode ?? ElravoCoreErrorCode.RODEMCORE_E_ACTOR_DEVICE_UNCONNECTED;
                        InvokeOnMainThread(() =>
                        {
                            ShowCapabilityError(capErrorCode);
                            progressDialogService.Dismiss();
                        });
                        return;
                    }

                    // A cancel during the ready wait ends the run before any page is scanned.
                    if (userCanceled)
                    {
                        // 処理本来キックしていていないため単にProgressDialogを非表示
                        InvokeOnMainThread(() =>
                        {
                            progressDialogService.Dismiss();
                        });
                        return;
                    }

                    // scannedImage keeps every page for the navigation list, and blankPageIndices
                    // the page indices reported blank for the path filter.
                    List<ScanImage> scannedImage = new List<ScanImage>();
                    List<int> blankPageIndices = new List<int>();
                    List<int> twoInOneBlankPageIndices = new List<int>();
                    ScanResult scanResult;

                    // Clears any code left from before, so only statuses from this Execute call
                    // matter.
                    elravoErrorCode = ElravoCoreErrorCode.RODEMCORE_OK;

                    bool shouldDisplay2in1NextScanDailog = false;
                    bool shouldDisplayManualContinousScanDialog = false;

                    // Per-page callback: records blank pages, inverts black-and-white images when
                    // configured, and appends a ScanImage whose index continues after the current
                    // grid count.
                    Action<ScanCallbackResult> onPageScanned = progress =>
                    {
                        if (progress.IsBlankPage)
                        {
                            blankPageIndices.Add(progress.PageIndex);
                        }
                        // Plastic-card and two-in-one scans are recorded as single-sided even when
                        // the duplex setting is on.
                        bool current_IncludesBackSide = (scanParam.Duplex != Duplex.SIMPLEX);

                        if (scanParam.ScanAdvancedSettings.PlasticCardFlag ||
                            scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag)
                        {
                            current_IncludesBackSide = false;
                        }

                        if (!progress.IsBlankPage &&
                            scanParam.ScanColorType == ScanColorType.COLORTYPE_BLACK_AND_WHITE &&
                            scanParam.ScanAdvancedSettings.BlackWhiteInversion)
                        {
                            bool result = bitmapService.InvertBlackAndWhite(progress.ImagePath);
                        }

                        // With 4 grid items, page 1 gets index 4. PageIndex is treated as 1-based
                        // here, as in the blank-path filter.
                        scannedImage.Add(new ScanImage(path: progress.ImagePath, index: ScanResults.Count + progress.PageIndex - 1, isBlankPage: progress.IsBlankPage, isScannedDuplex: current_IncludesBackSide, isScannedWithBarcodeUtilitySupportedDevice: scanFunc.ScanCapability?.AdvancedFunctionsList.Contains(ScanAdvancedFunction.USER_AUTHENTICATION) ?? false, scannedDeviceInfo: devContext?.DeviceInfoCapability, colorDepth: progress.ImageColorDepth, metadataResult: null));

                        if (!progress.IsTwoinoneRestPage)
                        {

                            InvokeOnMainThread(() =>
                            {
                                ProgressDialogServiceExt.SetNormalScanMode(progressDialogService);
                                if (!scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag)
                                {
                                    String message = GetAddScanProgressMessage(progress.Count);
                                    progressDialogService.UpdateSubMessage(message);
                                }
                            });
                        }
                    };

                    // At the start of each new page, shows the number of that page
                    // (scannedImage.Count + 1) plus the running total.
                    Action<ScanCallbackPageProgress> onUpdateProgressFollowPage = scanProgress =>
                    {
                        if (scanProgress.Progress == 0)
                        {

                            InvokeOnMainThread(() =>
                            {
                                ProgressDialogServiceExt.SetNormalScanMode(progressDialogService);
                                progressDialogService.UpdateSubMessage(GetAddScanProgressMessage(scannedImage.Count + 1));
                            });
                        }
                    };

                    // Returns the user's choice to the scan function: true for another sheet,
                    // false to stop. A merge error stops at once.
                    Func<int, bool, List<int>, bool> onUpdateByWaitingUser = (count, isMergeError, bi) =>
                    {
                        if (isMergeError)
                        {
                            return false;
                        }

                        twoInOneBlankPageIndices.AddRange(bi);

                        switch (elravoErrorCode)
                        {
                            // A next-page error re-prompts only after an earlier wait-next-action
                            // status has armed the flag. Otherwise the scan ends.
                            case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE:
                                InvokeOnMainThread(() =>
                                {
                                    ShowScanError(ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE);
                                });
                                return shouldDisplay2in1NextScanDailog ? DisplayNextScanImageSelectionPopup(scannedImage) : false;
                            case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION:
                                shouldDisplay2in1NextScanDailog = true;
                                return DisplayNextScanImageSelectionPopup(scannedImage);
                            default:
                                return false;
                        }
                    };

                    // Continuous counterpart of onUpdateByWaitingUser. It ignores the blank
                    // indices and prompts with the manual continuous popup.
                    Func<List<int>, bool> onUpdateByWaitingUserForContinuous = bi =>
                    {
                        switch (elravoErrorCode)
                        {
                            case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE:
                                InvokeOnMainThread(() =>
                                {
                                    ShowScanError(ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE);
                                });
                                return shouldDisplayManualContinousScanDialog ? DisplayManualContinuousScanImageSelectionPopup(scannedImage) : false;
                            case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION:
                                shouldDisplayManualContinousScanDialog = true;
                                return DisplayManualContinuousScanImageSelectionPopup(scannedImage);
                            default:
                                return false;
                        }
                    };

                    scanResult = await scanFunc.Execute(scanParam, onStatusChange, onPageScanned, onUpdateRemainingWaitTime, ScanResults?.Count ?? 0,
                                             onUpdateProgressFollowPage, onUpdateByWaitingUser, onUpdateByWaitingUserForContinuous);

                    // Static count of blank pages from this run. It replaces any earlier value.
                    BlankPageCount = blankPageIndices.Count;

                    // Publishes AddScanned from the pool task when the session stopped to wait, or
                    // ended with all two-in-one pages blank, and images exist.
                    switch (scanResult.ErrorInfo.ElravoCoreErrorCode)
                    {
                        case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION:
                        case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_TWOINONE:
                            if (scanResult.ImagePathList != null && scanResult.ImagePathList.Count > 0)
                            {
                                Mvx.Resolve<IMvxMessenger>().Publish(new ScanActedMessage
                                    (this, ScanActedMessage.EventKind.AddScanned));
                            }
                            break;
                        default:
                            break;
                    }

                    // From here on, the final result code decides what the main thread does.
                    elravoErrorCode = scanResult.ErrorInfo.ElravoCoreErrorCode;

                    // Blocks this pool task for the wait-next-action result before the result is
                    // handed to the main thread.
                    WaitIfNeeded(elravoErrorCode);

                    // ナビゲーションリストと表示グリッドにスキャンしたイメージを追加する
                    Action addScannedImages = () =>
                    {
                        // All pages, blank ones included, go to the end of the navigation list,
                        // which is not renumbered here.
                        NavigationDataStore.GetInstance().ScanImageCollection.AddRange(scannedImage);

                        // Counts the paths from 1 while filtering, so a path is dropped when its
                        // position was reported blank. Paths a, b, c with blank index 3 keep a and
                        // b.
                        int pageIndex = 1;
                        List<String> notBlankImagePaths = new List<String>(
                                                          scanResult.ImagePathList.Where(img =>
                                                          !blankPageIndices.Contains(pageIndex++)));

                        if (notBlankImagePaths.Count > 0)
                        {
                            int currentCount = ScanResults.Count;

                            // Pairs each kept path with its position. The new item's index is the
                            // grid count before appending plus that position: with 4 items, 4, 5
                            // and so on.
                            foreach (var path in notBlankImagePaths.Select((e, i) => new { Value = e, Index = i }))
                            {
                                // Items are appended in scan order. This path does not renumber
                                // ElementNumber or call NotifyScanResultsChanged; the
                                // CollectionChanged subscription refreshes commands.
                                ScanResults.Add(new ScanImage(path.Value, currentCount + path.Index, false, false,
                                             scanFunc.ScanCapability?.AdvancedFunctionsList.Contains(ScanAdvancedFunction.USER_AUTHENTICATION) ?? false,
                                             devContext?.DeviceInfoCapability, 24));
                            }

                            Mvx.Resolve<IMvxMessenger>().Publish(new ScanActedMessage
                                (this, ScanActedMessage.EventKind.AddScanCompleted));

                            // After pages arrive, a single-column grid widens to three columns,
                            // whatever the user chose.
                            if (Column == 1)
                            {
                                Column = 3;
                            }
                        }
                    };

                    // Shows the error for the final code. In two-in-one or non-automatic
                    // continuous mode, the pages scanned before the error are appended.
                    Action showScanErrorAndAddImages = () =>
                    {
                        ShowScanError(elravoErrorCode);
                        if (scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
                        {
                            if (scanResult.ImagePathList.Count > 0)
                            {
                                addScannedImages();
                            }
                        }
                    };

                    // Main-thread handling of the final code. The progress dialog is closed first,
                    // so result and error dialogs are not covered by it.
                    InvokeOnMainThread(() =>
                        {
                            progressDialogService.Dismiss();

                            switch (elravoErrorCode)
                            {
                                case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_TWOINONE:
                                case ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION:

                                    // Waiting or all-blank two-in-one results keep the pages
                                    // scanned so far. The navigation list receives all of them,
                                    // blank ones included.
                                    NavigationDataStore.GetInstance().ScanImageCollection.AddRange(scannedImage);

                                    int imageIndexNoneBlank = 1;
                                    List<String> elementNumberNotBlank = new List<String>(
                                                                         scanResult.ImagePathList.Where(img =>
                                                                         !blankPageIndices.Contains(imageIndexNoneBlank++)));

                                    // Nothing survived the blank filter, so only the all-blank
                                    // warning is shown and the grid is unchanged.
                                    if (elementNumberNotBlank.Count > 0)
                                    {
                                        int currentCount = ScanResults.Count;

                                        foreach (var results in elementNumberNotBlank.Select((e, i) => new { Value = e, Index = i }))
                                        {
                                            ScanResults.Add(new ScanImage(results.Value, currentCount + results.Index, false, false,
                                                         scanFunc.ScanCapability?.AdvancedFunctionsList.Contains(ScanAdvancedFunction.USER_AUTHENTICATION) ?? false,
                                                         devContext?.DeviceInfoCapability, 24));
                                        }

                                        // 最初のスキャン前にプログレスを隠して結果を表示する
                                        Mvx.Resolve<IMvxMessenger>().Publish(new ScanActedMessage
                                            (this, ScanActedMessage.EventKind.AddScanCompleted));

                                        if (Column == 1)
                                        {
                                            Column = 3;
                                        }
                                    }
                                    else
                                    {
                                        ShowScanError(ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_PAGE);
                                    }
                                    break;

                                // A final next-page error keeps the pages in two-in-one or
                                // non-automatic continuous mode and shows the plain error
                                // otherwise.
                                case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_NEXT_SCAN_PAGE:

                                    if (scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
                                    {
                                        NavigationDataStore.GetInstance().ScanImageCollection.AddRange(scannedImage);

                                        // Variables from the previous case are reused, since all
                                        // switch sections share one scope.
                                        imageIndexNoneBlank = 1;
                                        elementNumberNotBlank = new List<String>(
                                                                             scanResult.ImagePathList.Where(img =>
                                                                             !blankPageIndices.Contains(imageIndexNoneBlank++)));

                                        if (elementNumberNotBlank.Count > 0)
                                        {
                                            int currentCount = ScanResults.Count;

                                            foreach (var results in elementNumberNotBlank.Select((e, i) => new { Value = e, Index = i }))
                                            {
                                                ScanResults.Add(new ScanImage(results.Value, currentCount + results.Index, false, false,
                                                        scanFunc.ScanCapability?.AdvancedFunctionsList.Contains(ScanAdvancedFunction.USER_AUTHENTICATION) ?? false,
                                                        devContext?.DeviceInfoCapability, 24));
                                            }

                                            // 最初のスキャン前にプログレスを隠して結果を表示する
                                            Mvx.Resolve<IMvxMessenger>().Publish(new ScanActedMessage
                                                (this, ScanActedMessage.EventKind.AddScanCompleted));

                                            if (Column == 1)
                                            {
                                                Column = 3;
                                            }
                                        }
                                        else
                                        {
                                            // A two-in-one blank report leads to the warning only
                                            // when the scan state is IDLE. Other states end the
                                            // branch without a message.
                                            if (twoInOneBlankPageIndices.Count > 0)
                                            {
                                                if (scanResult.State != BaseFuncState.IDLE)
                                                {
                                                    break;
                                                }
                                                ShowScanError(ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_PAGE);
                                            }
                                            else
                                            {
                                                // No two-in-one report: warns when any page was
                                                // blank. If none was blank and none was kept,
                                                // nothing is shown.
                                                if (blankPageIndices.Count > 0)
                                                {
                                                    ShowScanError(ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_SCAN_ALL_BLANK_PAGE);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ShowScanError(elravoErrorCode);
                                    }
                                    break;

                                // Devices without authentication support get the error and, in the
                                // keep-pages modes, the appended pages. The other cases continue
                                // to the authentication dialog.
                                case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_REQUIRED:
                                case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_FAILED:
                                case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_LOCKED:
                                    if (!ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability.UserAuthenticationSupport)
                                    {
                                        showScanErrorAndAddImages();
                                        break;
                                    }

                                    IUserAuthenticationDialogService userAuthenticationDialogService =
                                        Mvx.Resolve<IUserAuthenticationDialogService>();
                                    progressDialogService.Dismiss();

                                    // Pages already scanned in a mode that keeps them are appended
                                    // after the error, and no authentication retry follows.
                                    if ((scanParam.ScanAdvancedSettings.ElravoTwoinoneFlag || (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
                                        && scannedImage.Count > 0)
                                    {
                                        ShowScanError(elravoErrorCode);
                                        addScannedImages();
                                        break;
                                    }

                                    // After authentication, AddScanExecute runs again with the
                                    // lock set, so the scan restarts without the confirmation
                                    // dialog.
                                    userAuthenticationDialogService.Show(ApplicationService.Instance.DeviceManager.CurrentDevice, elravoErrorCode, () =>
                                    {
                                        secureScanLock = true;
                                        AddScanExecute(secureScanLock);
                                    });
                                    break;

                                // Clears the temporary and the stored authentication info on
                                // supporting devices before reporting the error.
                                case ElravoCoreErrorCode.RODEMCORE_E_DEV_FUNC_USER_AUTHENTICATION_INFO_INVALID:
                                    if (ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability.UserAuthenticationSupport)
                                    {
                                        UserAuthenticationInfoUtil.ClearTemporaryUserAuthenticationInfo();
                                        UserAuthenticationInfoUtil.ClearUserAuthenticationInfo();
                                    }
                                    showScanErrorAndAddImages();
                                    break;

                                // Any other code, including OK, shows the dialog for that code.
                                // Pages are appended only in the keep-pages modes.
                                default:
                                    showScanErrorAndAddImages();
                                    break;
                            }
                            ErrorLogInformation.UploadErrorLogIfNeeded(ApplicationService.Instance.CurrentDevice, elravoErrorCode);
                        });
                });

            // Opened right after the pool task starts. The task's early exits and its final
            // handler close it again through Dismiss.
            progressDialogService.Show(this,
                displayStringService.GetString("SCN_SCANNING_WINDOWTITLE"),
                displayStringService.GetString("APP_CANCEL_FUNCTION"),
                displayStringService.GetString("SCN_SCANNING_MESSAGE"),
                GetAddScanProgressMessage(1), true,
                displayStringService.GetString("APP_FINISH_FUNCTION"),
                displayStringService.GetString("CPY_CONTINUE_FUNCTION"),
                displayStringService.GetString("APP_FINISH_FUNCTION"));

            // This runs right after the scan task is started, not after it ends. elravoErrorCode
            // and ScanResults.Count are read at that moment.
            if (elravoErrorCode == ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION ||
                (scanParam.ScanAdvancedSettings.ContinuousScanFlag && !scanParam.ScanAdvancedSettings.ContinuousScanResumeTimingIsAuto))
            {
                if (ScanResults.Count > initialScanResultsCount)
                {
                    // Posts the blank-page notice to the main thread from a pool task, so it is
                    // not shown inline here.
                    Task.Run(() => InvokeOnMainThread(() => ShowDiscardedBlankPagesCountIfNeeded(this, scanParam.ScanAdvancedSettings)));
                }
            }
        }

        /// <summary>
        /// Builds the append-scan confirmation. With the lock flag, set after authentication, it
        /// runs the scan button's action directly.
        /// </summary>
        private void AddScanExecute(bool secureScanLockFlag = false)
        {
            bool secureScanLock = secureScanLockFlag;

            List<MessageDialogButton> buttons = new List<MessageDialogButton>
            {
                new MessageDialogButton() {
                    Title = GetStringFromResource("SCN_SCAN_FUNCTION"),
                    NeedsAdminRights = false,
                    Type = MessageDialogButtonType.Execution,
                    PressedAction = () =>
                    {
                      // Runs DoAddScan with the captured lock flag, which only affects
                      // confirmation on the next retry.
                      DoAddScan(secureScanLock);
                    }
                },
                new MessageDialogButton() {
                    Title = GetStringFromResource("APP_CANCEL_FUNCTION"),
                    PressedAction = () =>
                    {
                    }
                }
            };

            // Cleared before each confirmation, so a cancel from an earlier run cannot suppress
            // this run's errors.
            userCanceled = false;

            if (!secureScanLock)
            {
                messageDialogService.Show(this,
                            MessageDialogType.Question,
                            displayStringService.GetString("SCN_ADD_SCAN_WINDOWTITLE"),
                            displayStringService.GetString("SCN_ADD_SCAN_MESSAGE"), buttons);
            }
            else
            {
                // Skips the dialog and starts the scan at once through the first button's action.
                buttons[0].PressedAction();
            }
        }

        /// <summary>
        /// 追加スキャン時のステータスメッセージを取得します。
        /// </summary>
        /// <param name="currentPageNum">現在のページ数</param>
        /// <returns>ステータスメッセージ</returns>
        private string GetAddScanProgressMessage(int currentPageNum)
        {
            // The format receives the current page number and a total of grid items plus that
            // number. With 4 items and page 2, the arguments are 2 and 6.
            var pageMessage = GetStringFromResource("SCN_PAGE_NUMBER_WITH_TOTAL_MESSAGE");
            var total = ScanResults.Count + currentPageNum;
            return string.Format(pageMessage, currentPageNum, total);
        }

        /// <summary>
        /// 指定したキーに対応する文字列をリソースから取得します。
        /// </summary>
        /// <param name="str">キー</param>
        /// <returns>文字列</returns>
        private string GetStringFromResource(string str)
        {
            // Resolves the service lazily. Other members read displayStringService directly and
            // depend on it having been assigned here first, for example while building dialog
            // buttons.
            displayStringService =
                (displayStringService == null) ? Mvx.Resolve<IDisplayStringService>() : displayStringService;
            return displayStringService.GetString(str);
        }

        /// <summary>
        /// 選択したアイテムの数です。
        /// </summary>
        public int SelectedScanImages
        {
            get
            {
                // Number of checked items, supplied by ScanResults. NotifyScanResultsChanged
                // raises its change notification.
                return ScanResults.SelectionsCount;
            }
        }

        /// <summary>
        /// ズーム アウト コマンドです。
        /// </summary>
        public ElravoMvxCommand ZoomOutCommand
        {
            get
            {
                // Zooming out adds a column, so images get smaller. For example, Column 2 becomes
                // 3. The bound is checked again inside the body.
                return zoomOutCommand ?? (zoomOutCommand =
                    new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Else, "TraceCommand", LogOutput.TypeMethodTrace);
                        if (this.Column < maxColumnCount)
                        {
                            this.Column++;
                            hasChangedZoomByUser = true;
                        }
                    },
                    () => { return (ScanResults.Count != 0) && (Column < maxColumnCount); }));
            }
        }

        /// <summary>
        /// 画面表示時のコマンドです。
        /// </summary>
        public ElravoMvxCommand ViewLoadedCommand
        {
            get
            {
                // Created once and wired to ViewLoadedExecute, which the view triggers when it
                // appears.
                return viewLoadedCommand ??
                    (viewLoadedCommand = new ElravoMvxCommand(ViewLoadedExecute));
            }
        }

        /// <summary>
        /// 画面表示時の処理です。
        /// </summary>
        private void ViewLoadedExecute()
        {
            // Picks the initial column count from the grid size, unless the user has already
            // zoomed.
            setDefaultColumn(ScanResults.Count);
            ZoomInCommand.RaiseCanExecuteChanged();
            ZoomOutCommand.RaiseCanExecuteChanged();

            var setting = ApplicationService.Instance.DeviceManager.CurrentDevice.ScanParam.ScanAdvancedSettings;
            // Posts the blank-page notice to the main thread. It reports the static BlankPageCount
            // left by the latest scan or workflow.
            Task.Run(() => InvokeOnMainThread(() => ShowDiscardedBlankPagesCountIfNeeded(this, setting)));
        }

        /// <summary>
        /// 必要であれば、破棄した白紙の画像の枚数を表示します。
        /// </summary>
        /// <param name="listener">メッセージ ダイアログ リスナ</param>
        /// <param name="setting">スキャンの詳細設定値</param>
        internal static void ShowDiscardedBlankPagesCountIfNeeded(IMessageDialogListener listener, ScanAdvancedOption setting)
        {
            // Shows the notice only when blank pages are discarded automatically and showing their
            // count is enabled. A count of 0 is still displayed.
            if (setting.AutoDiscardBlank && setting.ShowDiscardedBlankPagesCount)
            {
                var displayStringService = Mvx.Resolve<IDisplayStringService>();
                var messageDialogService = Mvx.Resolve<IMessageDialogService>();
                var buttons = new List<MessageDialogButton>()
                        {
                            new MessageDialogButton()
                            {
                               Title = displayStringService.GetString("APP_OK_FUNCTION"),
                               PressedAction = () => { }
                            }
                        };

                messageDialogService.Show(listener,
                        MessageDialogType.Warning,
                        displayStringService.GetString("SCN_DISCARD_BLANK_RESULT_TITLE"),
                        string.Format(displayStringService.GetString("SCN_DISCARD_BLANK_RESULT_MESSAGE"),
                            BlankPageCount), buttons);
            }
        }

        /// <summary>
        /// 必要であれば、ワークフロースキャンの場合の破棄した白紙の画像の枚数を表示します。
        /// </summary>
        /// <param name="listener">メッセージ ダイアログ リスナ</param>
        /// <param name="scanAdvancedSettings">スキャンの詳細設定値</param>
        internal static void ShowDiscardedBlankPagesCountByWorkflowIfNeeded
            (IMessageDialogListener listener, ScanAdvancedOption scanAdvancedSettings)
        {
            // Copies the workflow scan's blank count into the shared static before showing the
            // same notice.
            BlankPageCount = Functions.WF.Job.Input.ScanJobExecutor.BlankPageCount;
            ShowDiscardedBlankPagesCountIfNeeded(listener, scanAdvancedSettings);
        }

        /// <summary>
        /// スキャンエラーを表示します。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="deviceInfo">デバイス情報</param>
        internal static void ShowScanError(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // A new ErrorDialogManager per call, so this static overload needs no instance state.
            ErrorDialogManager errorDialogManager = new ErrorDialogManager();
            errorDialogManager.ShowError(
                Mvx.Resolve<IErrorMessageService>().GetScanErrorInfo(errorCode, deviceInfo));
        }

        /// <summary>
        /// 画像表示列数を設定します。
        /// </summary>
        /// <param name="imageCount">表示している画像のうち有効（白紙以外）の枚数</param>
        private void setDefaultColumn(int imageCount)
        {
            // A user zoom choice wins. Otherwise one image gives one column, and any other count,
            // including 0, gives three columns.
            if (!hasChangedZoomByUser)
            {
                if (imageCount == 1)
                {
                    //１枚の場合はズームインしない
                    Column = minColumnCount;
                }
                else
                {
                    //２枚以上の場合は3列表示とする
                    Column = 3;
                }
            }
        }

        /// <summary>
        /// メッセージ ダイアログの選択処理です。
        /// </summary>
        /// <param name="dialogService">メッセージ ダイアログ</param>
        /// <param name="button">メッセージ ダイアログ ボタン</param>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // Every dialog button created in this class runs its PressedAction through here, after
            // the dialog has been closed.
            dialogService.Dismiss();
            button.PressedAction?.Invoke();
        }

        private void WaitIfNeeded(ElravoCoreErrorCode elravoErrorCode)
        {
            // Interpreted as milliseconds by Task.Delay.
            int cancel_Timeout = 500;

            if (elravoErrorCode == ElravoCoreErrorCode.RODEMCORE_W_DEV_FUNC_CONTINOUS_SCAN_WAIT_NEXT_ACTION)
            {
                // Blocks the calling thread, which is the scan's pool task, for the delay. Other
                // codes return at once.
                Task.Delay(cancel_Timeout).Wait();
            }
        }

        private void ShowScanError(ElravoCoreErrorCode errorCode)
        {
            // After a cancel, no scan error dialog is shown.
            if (userCanceled)
            {
                return;
            }
            ShowScanError(errorCode, GetDeviceInfoFromDeviceContext());
        }

        /// <summary>
        /// DeviceContextからデバイス情報を取得します。
        /// </summary>
        /// <returns>デバイス情報</returns>
        private DeviceInfoCapability GetDeviceInfoFromDeviceContext()
        {
            // Reads the application's current device info, not the cached deviceContext.
            return ApplicationService.Instance.CurrentDevice;
        }

        private void ShowCapabilityError(ElravoCoreErrorCode errorCode)
        {
            // A cancel also suppresses the capability error from the ready check.
            if (userCanceled)
            {
                return;
            }

            errorDialogManager.ShowError(
                errorMessageService.GetScanCapabilityErrorInfo(
                    errorCode, GetDeviceInfoFromDeviceContext()));
        }

        public void CancelSelected()
        {
            // Set before Cancel, so errors from the cancelled scan are suppressed and a pending
            // ready wait ends without starting Execute.
            userCanceled = true;
            GetScanFunction().Cancel();

            InvokeOnMainThread(() =>
            {
                // Switches the progress text to the cancelling message on the main thread while
                // the scan function winds down.
                progressDialogService.UpdateMessage(displayStringService.GetString("APP_CANCELING_MESSAGE"));
            });
        }

        public void FinishSelected()
        {
            // Same as CancelSelected, but without changing the progress message.
            userCanceled = true;
            GetScanFunction().Cancel();
        }

        /// <summary>
        /// Written just before UIReturn.Set and read just after WaitOne returns, so the blocked
        /// popup sees the user's choice.
        /// </summary>
        private bool UIReturnResult;

        public void NextScanTwoinoneSelected()
        {
            // Releases the blocked popup with true, so the scan function continues with the next
            // sheet.
            UIReturnResult = true;
            UIReturn.Set();
        }

        public void FinishTwoinoneSelected()
        {
            // Releases the blocked popup with false, which ends the session.
            UIReturnResult = false;
            UIReturn.Set();
        }

        public bool GetUserCanceled()
        {
            return userCanceled;
        }

        /// <summary>
        /// 二つ折り内部にあるダイアログのボタンが押されたときに、連続スキャンなしの場合で呼ぶ共通処理
        /// </summary>
        /// <param name="scanImages"></param>
        /// <returns>次スキャンがある場合はTrue、ない場合はFalse</returns>
        private bool DisplayNextScanImageSelectionPopup(List<ScanImage> scanImages)
        {
            // Runs on the scan's pool task, inside a waiting-user callback. If it ran on the main
            // thread, the WaitOne below would block the thread that has to deliver the button
            // press.
            InvokeOnMainThread(() =>
            {
                ProgressDialogServiceExt.SetTwoinoneScanMode(progressDialogService);
                progressDialogService.UpdateMessage(displayStringService.GetString("SCN_2IN1_SCANNING_MESSAGE"));
                progressDialogService.UpdateSubMessage("");
            });

            // Waits with no timeout until one of the two selection methods calls Set.
            UIReturn.WaitOne();
            if (UIReturnResult)
            {
                InvokeOnMainThread(() =>
                {
                    ProgressDialogServiceExt.SetNormalScanMode(progressDialogService);
                    progressDialogService.UpdateMessage(displayStringService.GetString("SCN_SCANNING_MESSAGE"));
                    // Back in normal mode for the next sheet. It shows page scanImages.Count + 1
                    // together with the running total.
                    progressDialogService.UpdateSubMessage(GetAddScanProgressMessage(scanImages.Count + 1));
                });
            }
            return UIReturnResult;
        }

        /// <summary>
        /// 二つ折り内部にあるダイアログのボタンが押されたときに、連続スキャンありの場合で呼ぶ共通処理
        /// </summary>
        /// <param name="scanImages"></param>
        /// <returns>次スキャンがある場合はTrue、ない場合はFalse</returns>
        private bool DisplayManualContinuousScanImageSelectionPopup(List<ScanImage> scanImages)
        {
            // Continuous-mode counterpart: shows the manual continuous title and next-page text,
            // then blocks the pool task on UIReturn.
            InvokeOnMainThread(() =>
            {
                ProgressDialogServiceExt.SetTwoinoneScanMode(progressDialogService);
                progressDialogService.UpdateMessage(displayStringService.GetString("SCN_CONTINUOUS_SCAN_USE_MANUAL_TITLE") + "\r\n" + displayStringService.GetString("SCN_SET_NEXT_PAGE_MESSAGE"));
                progressDialogService.UpdateSubMessage("");
            });

            UIReturn.WaitOne();
            if (UIReturnResult)
            {
                InvokeOnMainThread(() =>
                {
                    ProgressDialogServiceExt.SetNormalScanMode(progressDialogService);
                    progressDialogService.UpdateMessage(displayStringService.GetString("SCN_SCANNING_MESSAGE"));
                    // Unlike the two-in-one popup, it shows only the next page number,
                    // scanImages.Count + 1, without a total.
                    progressDialogService.UpdateSubMessage(string.Format(displayStringService.GetString("SCN_PAGE_NUMBER_MESSAGE"), (scanImages.Count + 1)));
                });
            }
            return UIReturnResult;
        }

        /// <summary>
        /// 画像選択コマンドです。
        /// </summary>
        public ElravoMvxCommand<ScanImage> SelectItemCommand
        {
            get
            {
                // Toggles the tapped page's check state through ScanResults. It is always
                // executable, because no CanExecute is given.
                return _selectItemCommand ?? (_selectItemCommand =
                    new ElravoMvxCommand<ScanImage>(
                        async (info) =>
                        {
                            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Else, "TraceCommand", LogOutput.TypeMethodTrace);
                            ScanResults.SelectItem(info, !info.IsChecked);
                        }));
            }
        }

        private ElravoMvxCommand<ScanImage> _selectItemCommand;

        /// <summary>
        /// Gets the GotFocusCommand.
        /// </summary>
        public ElravoMvxCommand GotFocusCommand
        {
            get
            {
                return gotFocusCommand ??
                    (gotFocusCommand = new ElravoMvxCommand(() =>
                    {
                        // When the grid gets focus with items present and no selection, the first
                        // item is selected and the view is notified.
                        if (ScanResults.Count > 0 && SelectedIndex == -1)
                        {
                            SelectedIndex = 0;
                            RaisePropertyChanged(() => SelectedIndex);
                        }
                    }));
            }
        }

        private ElravoMvxCommand selectAllCommand;

        /// <summary>
        /// Gets the SelectAllCommand.
        /// </summary>
        public ElravoMvxCommand SelectAllCommand
        {
            get
            {
                // Checks every item. It is enabled while at least one item is unchecked.
                return selectAllCommand ?? (selectAllCommand =
                    new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Else, "TraceCommand", LogOutput.TypeMethodTrace);

                        ScanResults.SelectAll(true);
                    },
                    () => { return ScanResults.SelectionsCount < ScanResults.Count; }));
            }
        }

        private ElravoMvxCommand unselectAllCommand;

        /// <summary>
        /// Gets the UnselectAllCommand.
        /// </summary>
        public ElravoMvxCommand UnselectAllCommand
        {
            get
            {
                // Unchecks every item. It is enabled while at least one item is checked.
                return unselectAllCommand ?? (unselectAllCommand =
                    new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Else, "TraceCommand", LogOutput.TypeMethodTrace);

                        ScanResults.SelectAll(false);
                    },
                    () => { return ScanResults.SelectionsCount > 0; }));
            }
        }
    }
}
