/*
 * Loads the offering messages that apply to the watched, supported devices and shows them newest
 * first in the shared observable list that the view binds to. LoadOfferingInformationAsync
 * rebuilds offeringModels and m_allOffers, then SetDisplayOffering sorts them, refills the list on
 * the main thread, writes the state back with UpdateOfferingFile and sends received logs through
 * UpdateReceivedLog. A click goes through ItemClickedCommand, either to a web dialog or to
 * OpenOffering, which hands off to the induce service. That service later calls
 * OnOfferingOpenSuccess, which looks up clickedOffering and finishes the read and clicked
 * bookkeeping in OfferingUpdateItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using System.Collections.ObjectModel;
using Elravo.UI.Core.Services;
using System.Windows;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using System.Windows.Input;
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.DI;
using MvvmCross.Platform;
using Elravo.Functions.Device;
using Elravo.UI.Core.Log;

namespace Elravo.UI.Core.ViewModels
{
    public class OfferingInformationViewModel : MvxViewModel
    {
        IWebBrowserService webBrowserService = Mvx.Resolve<IWebBrowserService>();
        IOfferingCapability offeringCapability = Mvx.Resolve<IOfferingCapability>();
        /// <summary>
        /// Holds the offering clicked most recently; OnOfferingOpenSuccess only acts when the id it
        /// receives matches this item's Id.
        /// </summary>
        private OfferMessage clickedOffering = null;
        /// <summary>
        /// Holds the offerings found by the latest load, before sorting; each load replaces it with
        /// a new list.
        /// </summary>
        List<CheckedOffering> m_allOffers = new List<CheckedOffering>();
        /// <summary>
        /// Holds the watched devices whose model supports offerings. Log uploads match an offering
        /// to a device by exact ModelName, and CheckOfferingShowModel matches by substring of
        /// ShowModel.
        /// </summary>
        List<DeviceInfoCapability> offeringModels = new List<DeviceInfoCapability>();
        /// <summary>
        /// Every read returns the list owned by the message handling service, so this view model
        /// and the view always share one collection; it is refilled on the main thread.
        /// </summary>
        public ObservableCollection<OfferMessage> Offerings => RDI.Resolve<IOfferMessageHandlingService>().GetList();

        IGetMonthlyAvgCountService getMonthlyAvgCntService = Mvx.Resolve<IGetMonthlyAvgCountService>();
        IMainThreadService mainThreadService = Mvx.Resolve<IMainThreadService>();
        ICircleIndicatorDialogService indicator = Mvx.Resolve<ICircleIndicatorDialogService>();
        IServiceVisibilityChecker serviceVisibilityChecker = Mvx.Resolve<IServiceVisibilityChecker>();
        string token = string.Empty;

        private ElravoMvxCommand<OfferMessage> itemClickedCommand;
        public ElravoMvxCommand<OfferMessage> ItemClickedCommand
        {
            get
            {
                // The command is created once and then cached. A null offer does nothing.
                // Modal_web offers open in a web dialog, and every other display type goes
                // straight to OpenOffering.
                return itemClickedCommand ?? (itemClickedCommand = new ElravoMvxCommand<OfferMessage>((offer) =>
                {
                    if (offer != null)
                    {
                        clickedOffering = offer;
                        if (offer.Display == OfferingDisplayType.Modal_web)
                        {
                            var service = Mvx.Resolve<IWebViewDialogService>();
                            var settings = new Elravo.UI.Core.ValueObjects.WebView2Settings() { IsScriptEnabled = true };
                            // The dialog's action button closes the dialog first and then starts
                            // the same subscription flow that non-modal offers use.
                            var upperButtonDefine = new WebViewDialogButton()
                            {
                                ShouldShow = true,
                                Title = offer.ActionTitle,
                                PressedAction = () =>
                                {
                                    service.Dismiss();
                                    OpenOffering(offer);
                                }
                            };
                            // Runs when the offering is clicked inside the dialog. Offers with no
                            // Id are skipped. The view log is uploaded only if a watched model
                            // matches ShowModel exactly. The message is then marked read and the
                            // open request is sent without awaiting it. Only an offer that is
                            // still unread has UnRead=false written to the offering file.
                            Action clickedOfferingAction = () =>
                            {
                                if (string.IsNullOrEmpty(offer.Id)) { return; }
                                var model = offeringModels.FirstOrDefault(n => string.Compare(n.ModelName, offer.ShowModel) == 0);
                                if (model is not null)
                                {
                                    OfferingLogInformation.UploadOfferingViewLogIfNeeded(model, offer.Id, OfferingLogInformation.ListScreen, offer.IntentId);
                                    LogOutput.LogWriteAsync(LogOutput.Event.LOG_LEVEL_INFO, "Offering click send log:" + offer.Id).ConfigureAwait(false);
                                }
                                
                                offer.IsAlreadyRead = true;
                                Mvx.Resolve<IOfferingCapabilityRequestService>().OpenMessageAsync(clickedOffering.MessageId);
                                if (!offer.IsUnread)
                                {
                                    return;
                                }
                                var checkedOffering = new CheckedOffering { Id = offer.Id, OfferId = offer.OfferId, MessageId = offer.MessageId, UnRead = false };
                                var offeringCheckedList = new List<CheckedOffering>();
                                offeringCheckedList.Add(checkedOffering);
                                offeringCapability.UpdateOfferingFile(offeringCheckedList, false, true, false, false, false, false, false, false, false);
                            };
                            // The printer name shown in the dialog has a fixed vendor prefix
                            // removed when it begins with it; the prefix test ignores case.
                            string printer = offer.Printer;
                            if (printer.StartsWith("Fabrikam ", StringComparison.OrdinalIgnoreCase))
                            {
                                printer = printer.Replace("Fabrikam ", "");
                            }
                            // The dialog expects a renewal callback, and this one does nothing.
                            Action offeringRenewedAction = () =>
                            {
                                return;
                            };
                            // Runs when the dialog is closed. Offers with no Id, or with no exact
                            // model match, upload no close log.
                            Action offeringCloseAction = () =>
                            {
                                if (string.IsNullOrEmpty(offer.Id)) { return; }
                                var model = offeringModels.FirstOrDefault(n => string.Compare(n.ModelName, offer.ShowModel) == 0);
                                if (model is not null)
                                {
                                    
                                    int pageCnt = getMonthlyAvgCntService.GetMonthlyAvgPageCount(model);
                                    int upTime = getMonthlyAvgCntService.GetTotalUpTime(model);
                                    OfferingLogInformation.UploadOfferingCloseLogIfNeeded(model, offer.Id, OfferingLogInformation.ListScreen, offer.IntentId);
                                    LogOutput.LogWriteAsync(LogOutput.Event.LOG_LEVEL_INFO, "Offering click send log:" + offer.Id).ConfigureAwait(false);
                                }
                            };
                            // The dialog gets the content URL with scripts enabled, the action
                            // button, the title, the trimmed printer name, and the click and close
                            // callbacks defined above.
                            service.Show(WebViewDialogType.Offering, offer.ContentUrl, settings, true, offeringRenewedAction, true, null, upperButtonDefine, offer.Title, printer, clickedOfferingAction, offeringCloseAction);
                        }
                        else
                        {
                            OpenOffering(offer);
                        }
                    }
                }));
            }
        }
        public ElravoMvxCommand OpenOfferingEULACommand { get; }
        /// <summary>
        /// Called by the induce service once the subscription flow for an opened offering
        /// completes, because OpenOffering registers it there.
        /// </summary>
        private void OnOfferingOpenSuccess(string id)
        {
            // A completion for any offering other than the last one clicked, or one arriving
            // before any click, is only logged as a warning.
            if(clickedOffering == null || !id.Equals(clickedOffering.Id))
            {
                LogOutput.LogWriteAsync(LogOutput.Event.LOG_LEVEL_WARNING, "OnOfferingOpenSuccess:Offring not Found On List View").ConfigureAwait(false);
                return;
            }
            // The open request is sent here only for the user's own messages that were not already
            // marked read, for example by the dialog click action.
            if (!clickedOffering.IsAlreadyRead && clickedOffering.IsMyMessage)
            {
                Mvx.Resolve<IOfferingCapabilityRequestService>().OpenMessageAsync(clickedOffering.MessageId);
            }
            clickedOffering.IsAlreadyRead = true;
            // The file update and log upload run on a background task, so the completion callback
            // returns at once.
            Task.Run(() =>
            {
                OfferingUpdateItem(clickedOffering);
            });
        }

        /// <summary>
        /// Starts as true, so ShowIndicatorIfLoadingNotComplete can show the indicator during the
        /// first load, before any result is known.
        /// </summary>
        private bool _hasAnyOffering = true;
        public bool HasAnyOffering
        {
            get { return _hasAnyOffering; }
            set
            {
                if (_hasAnyOffering != value)
                {
                    _hasAnyOffering = value;
                    RaisePropertyChanged(() => HasAnyOffering);
                }
            }
        }

        private bool _isShowConcentButton;
        public bool IsShowConcentButton
        {
            // The getter always recomputes from the services and ignores the backing field. The
            // button shows only while the user has not agreed to receive offerings and the country
            // check returns false.
            get => !offeringCapability.IsUserAgreeGetOffering() && !serviceVisibilityChecker.CheckBPlusCountry(false) ;
            set
            {
                // The setter only decides when a change notification is raised; the stored value
                // never feeds the getter.
                if (_isShowConcentButton != value)
                {
                    _isShowConcentButton = value;
                    RaisePropertyChanged(() => IsShowConcentButton);
                }
            }
        }

        bool isShowConsentBorder;

        public bool IsShowConsentBorder
        {
            // The border is shown only when the consent button is shown and at least one offering
            // exists.
            get
            {
                if(IsShowConcentButton && HasAnyOffering)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if(isShowConsentBorder != value)
                {
                    isShowConsentBorder = value;
                    RaisePropertyChanged(() => IsShowConsentBorder); ;
                }
            }
        }

        public OfferingInformationViewModel()
        {
            isLoading = false;
            // After the consent dialog closes, both computed properties are announced so bindings
            // read them again and pick up any change in consent.
            OpenOfferingEULACommand = new ElravoMvxCommand(() =>
            {
                Mvx.Resolve<IOfferingPrepareDialogService>().ShowDialog(false);
                RaisePropertyChanged(() => IsShowConcentButton);
                RaisePropertyChanged(() => IsShowConsentBorder);
            });
        }
        bool isLoading;
        /// <summary>
        /// Only one load runs at a time: a call made while isLoading is set returns immediately.
        /// Any exception is logged and the load stops. The finally block always clears the flag and
        /// closes the indicator, including after the early return when there are no offerings.
        /// </summary>
        public async Task LoadOfferingInformationAsync()
        {
            if (isLoading) return;
            try
            {
                isLoading = true;
                // The user's own messages are fetched only when they are available.
                bool isMyMessageExists = await offeringCapability.IsAvailableMyMessageAsync(false);
                if (isMyMessageExists)
                {
                    await Mvx.Resolve<IOfferingCapabilityRequestService>().GetMyMessageAsync();
                }
                offeringModels = ApplicationService.Instance.DeviceManager.DeviceHistoryList.Where(d => d.IsWatching).Select(d => d.DeviceInfoCapability)
                    .Where(d => offeringCapability.IsSupportedModel(d.ModelName)).ToList();
                m_allOffers = new List<CheckedOffering>();
                // GetDisplayOffering fills m_allOffers with the offerings to show and reports
                // whether there are any.
                var isHasOffering = offeringCapability.GetDisplayOffering(offeringModels, m_allOffers);
                if (!isMyMessageExists)
                {
                    // Offerings that carry an IntentId are removed when own messages are not
                    // available. This happens only after GetDisplayOffering has reported whether
                    // any offerings exist.
                    m_allOffers.RemoveAll(item => !string.IsNullOrEmpty(item.IntentId));
                }
                mainThreadService.InvokeOnMainThreadSynchronously(() => { HasAnyOffering = isHasOffering; });
                if (!isHasOffering)
                {
                    return;
                }
                SetDisplayOffering(m_allOffers);
                // Converting the count gives false for an empty list and true otherwise, so a list
                // that filtering left empty hides the offering view.
                HasAnyOffering = Convert.ToBoolean(RDI.Resolve<IOfferMessageHandlingService>().GetList().Count);
            }
            catch (Exception exception)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.LOG_LEVEL_WARNING, exception.Message).ConfigureAwait(false);
            }
            finally
            {
                isLoading = false;
                mainThreadService.InvokeOnMainThreadSynchronously(() => { indicator.Dismiss(); });
            }
        }

        /// <summary>
        /// Rebuilds the offering list from device status instead of from the load path. It clears
        /// the shared list first and does the rest on a background task.
        /// </summary>
        private void set_dummy_data()
        {
            offeringModels = ApplicationService.Instance.DeviceManager.DeviceHistoryList.Where(d => d.IsWatching).Select(d => d.DeviceInfoCapability)
                .Where(d => offeringCapability.IsSupportedModel(d.ModelName)).ToList();
            // With no supported watched device there is nothing to show, so the flag is cleared
            // and the list is left untouched.
            if (!offeringModels.Any())
            {
                LogOutput.LogWriteAsync(LogOutput.Event.LOG_LEVEL_INFO, "No device support offering").ConfigureAwait(false);
                HasAnyOffering = false;
                return;
            }
            RDI.Resolve<IOfferMessageHandlingService>().GetList().Clear();
            Task.Run(() =>
            {
                var showOfferingList = new List<CheckedOffering>();
                var isHasOffering = offeringCapability.GetDisplayOffering(offeringModels, showOfferingList);
                mainThreadService.InvokeOnMainThreadSynchronously(() => { HasAnyOffering = isHasOffering; });
                m_allOffers = showOfferingList.ToList();
                if (!isHasOffering)
                {
                    return;
                }
                var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
                // Offerings are re-evaluated against the current device's status only when the
                // stationed notification setting is off, a status exists and the model supports
                // offerings.
                if (!settingService.AppSetting.NotificationSetting.IsStationed)
                {
                    var applicationService = ApplicationService.Instance;
                    if (applicationService.DeviceStatusService?.DeviceStatus != null)
                    {
                        var currentDeviceInfo = applicationService.DeviceStatusService?.DeviceInfo;
                        var currentDeviceStatus = applicationService.DeviceStatusService?.DeviceStatus;
                        if (offeringCapability.IsSupportedModel(currentDeviceInfo?.ModelName))
                        {
                            var notSupport = applicationService.DeviceStatusService?.DeviceStatus;

                            var sendLogList = offeringCapability.ShowOfferingByStatus(m_allOffers,currentDeviceInfo, currentDeviceStatus,true);
                            foreach (var newOffering in sendLogList)
                            {
                                // Each re-evaluated offering replaces the entry with the same Id.
                                // For example, A,B,C with a new B' becomes A,B',C.
                                m_allOffers = m_allOffers.Select(offering => (offering.Id.Equals(newOffering.Id) ? newOffering : offering)).ToList();
                            }
                        }
                    }
                }

                //Update show model
                CheckOfferingShowModel(m_allOffers);

                List<CheckedOffering> offeringLogList = m_allOffers.Where(offering => offering.SendLog == true).ToList();
                // Received logs for the items flagged SendLog are uploaded on another task, so the
                // one-second waits between uploads do not hold up the display.
                Task.Run(() => { UpdateReceivedLog(offeringLogList); });
                
                SetDisplayOffering(m_allOffers);
                HasAnyOffering = Convert.ToBoolean(RDI.Resolve<IOfferMessageHandlingService>().GetList().Count);
            });
        }
        /// <summary>
        /// Removes every offering whose ShowModel contains no watched model name. The removed
        /// offerings are then checked in the background against each device's live status and added
        /// back into the shared list where they qualify.
        /// </summary>
        void CheckOfferingShowModel(List<CheckedOffering> m_allOfferList)
        {
            var offeringCapabilityRequestService = Mvx.Resolve<IOfferingCapabilityRequestService>();
            var offeringNotModelList = new List<CheckedOffering>();
            foreach (var checkedOffering in m_allOfferList)
            {
                if (offeringModels.Find(y => checkedOffering.ShowModel.Contains(y.ModelName)) == null)
                {
                    offeringNotModelList.Add(checkedOffering);
                }
            }
            foreach (var offeringNotMode in offeringNotModelList)
            {
                m_allOfferList.RemoveAll(offering => offering.Id.Equals(offeringNotMode.Id));
            }
            // The background task ends at once when nothing was removed, so no device status is
            // queried.
            Task.Run(async () =>
            {
                if (!offeringNotModelList.Any())
                {
                    return;
                }
                var showOfferingList = new List<CheckedOffering>();
                var deviceStatusDictionary = new Dictionary<DeviceInfoCapability, DeviceStatus>();
                foreach (DeviceInfoCapability item in offeringModels)
                {
                    if (!offeringNotModelList.Any())
                    {
                        break;
                    }
                    // If the status request for one device fails, the error is logged and that
                    // device is left out of the evaluation.
                    try
                    {
                        DeviceStatus deviceStatus = await offeringCapabilityRequestService.TryGetDeviceStatusByInfo(item);
                        deviceStatusDictionary.Add(item, deviceStatus);
                    }
                    catch (Exception ex)
                    {
                        LogOutput.LogWriteAsync(LogOutput.Event.LOG_LEVEL_WARNING, ex.Message ?? "").ConfigureAwait(false);
                    }
                }
                // The first pass evaluates the pending offerings with the flag set to true. Each
                // match is taken off the pending list so it cannot be added twice.
                foreach (var deviceStatusPair in deviceStatusDictionary)
                {
                    var offerings = offeringCapability.ShowOfferingByStatus(offeringNotModelList, deviceStatusPair.Key, deviceStatusPair.Value, true);
                    showOfferingList.AddRange(offerings);
                    foreach (var checkedOffering in showOfferingList)
                    {
                        offeringNotModelList.RemoveAll(x => x.Id.Equals(checkedOffering.Id));
                    }
                }
                // Offerings that nothing matched in the first pass get a second pass with the flag
                // set to false.
                if (offeringNotModelList.Any())
                {
                    foreach (var deviceStatusPair in deviceStatusDictionary)
                    {
                        var offerings = offeringCapability.ShowOfferingByStatus(offeringNotModelList, deviceStatusPair.Key, deviceStatusPair.Value, false);
                        showOfferingList.AddRange(offerings);
                        foreach (var checkedOffering in showOfferingList)
                        {
                            offeringNotModelList.RemoveAll(x => x.Id.Equals(checkedOffering.Id));
                        }
                    }
                }
                foreach (var checkOffering in showOfferingList)
                {
                    var currentList = RDI.Resolve<IOfferMessageHandlingService>().GetList().ToList();
                    // The shared list is ordered newest first, so the new item goes in before the
                    // first item whose ShowTime is not later than its own. For example, with times
                    // 30,20,10, the time 25 lands at index 1, giving 30,25,20,10.
                    int index = currentList.FindIndex(x => checkOffering.ShowTime.CompareTo(x.ShowTime) >= 0);
                    mainThreadService.InvokeOnMainThreadSynchronously(() =>
                    {
                        // When no earlier item exists, the offering is appended at the end. Only
                        // this path sets the backing field, and it does so directly, without a
                        // change notification.
                        if (index >= 0)
                        {
                            RDI.Resolve<IOfferMessageHandlingService>().GetList().Insert(index, new OfferMessage(checkOffering));
                            return;
                        }
                        RDI.Resolve<IOfferMessageHandlingService>().GetList().Add(new OfferMessage(checkOffering));
                        _hasAnyOffering = true;
                    });
                }
                offeringCapability.UpdateOfferingFile(showOfferingList, false, false, false, false, false, true, true, true, false);
                UpdateReceivedLog(showOfferingList);
            });
        }

        /// <summary>
        /// Records that an offering was opened. A read offering that is not a web modal ends here.
        /// An unread one has UnRead=false written to the file. The clicked log, with page count and
        /// uptime, goes to the first device whose model name matches exactly.
        /// </summary>
        private void OfferingUpdateItem(OfferMessage showOffering)
        {
            var offeringList = new List<CheckedOffering>();
            var checkedOffering = new CheckedOffering { Id = showOffering.Id, OfferId = showOffering.OfferId, MessageId = showOffering.MessageId, UnRead = showOffering.IsUnread, ShowModel = showOffering.ShowModel, IntentId = showOffering.IntentId };
            if (!showOffering.IsUnread && showOffering.Display != OfferingDisplayType.Modal_web)
            {
                return;
            }
            if (checkedOffering.UnRead)
            {
                checkedOffering.UnRead = false;
                offeringList.Add(checkedOffering);
                offeringCapability.UpdateOfferingFile(offeringList, false, true, false, false, false, false, false, false, false);
            }
            foreach (var deviceItem in offeringModels)
            {
                if (string.Compare(deviceItem.ModelName, checkedOffering.ShowModel) == 0)
                {
                    int pageCnt = getMonthlyAvgCntService.GetMonthlyAvgPageCount(deviceItem);
                    int upTime = getMonthlyAvgCntService.GetTotalUpTime(deviceItem);
                    OfferingLogInformation.UploadOfferingClickedLogIfNeeded(deviceItem, checkedOffering.Id, OfferingLogInformation.ListScreen, pageCnt.ToString(), upTime.ToString(), checkedOffering.IntentId);
                    LogOutput.LogWriteAsync(LogOutput.Event.LOG_LEVEL_INFO, "Offering click send log:" + checkedOffering.Id).ConfigureAwait(false);
                    break;
                }
            }
        }

        /// <summary>
        /// Sends a received log once for each offering whose SendLog is set. It clears the flag,
        /// writes the list to the offering file, and only then uploads the logs, so a failed upload
        /// is not sent again later.
        /// </summary>
        void UpdateReceivedLog(List<CheckedOffering> offeringList)
        {
            List<CheckedOffering> offeringLogList = new List<CheckedOffering>();
            foreach (var offering in offeringList)
            {
                if (offering.SendLog == true)
                {
                    CheckedOffering logInfo = offering;
                    logInfo.SendLog = false;
                    offeringLogList.Add(logInfo);
                }
            }
            offeringCapability.UpdateOfferingFile(offeringLogList, false, false, true, false, false, false, false, false, false);

            foreach (var offering in offeringLogList)
            {
                foreach (var deviceItem in offeringModels)
                {
                    if (string.Compare(deviceItem.ModelName, offering.ShowModel) == 0)
                    {
                        int pageCnt = getMonthlyAvgCntService.GetMonthlyAvgPageCount(deviceItem);
                        int upTime = getMonthlyAvgCntService.GetTotalUpTime(deviceItem);
                        OfferingLogInformation.UploadOfferingReceivedLogIfNeeded(deviceItem, offering.Id, pageCnt.ToString(), upTime.ToString(), offering.IntentId);
                        LogOutput.LogWriteAsync(LogOutput.Event.LOG_LEVEL_INFO, "Offering list send log:" + offering.Id).ConfigureAwait(false);
                        // The wait blocks the calling thread for one second after each upload, so
                        // three logs take about three seconds.
                        Task.Delay(1000).Wait();
                        break;
                    }
                }
            }
            
        }
        /// <summary>
        /// Sorts the list by ShowTime, oldest first, with an in-place bubble sort. It then adds the
        /// items to the shared list from last to first, so times 5,1,3 are shown as 5,3,1.
        /// </summary>
        private void SetDisplayOffering(List<CheckedOffering> showOfferingList)
        {
            try
            {
                for (int i = 0; i < showOfferingList.Count - 1; i++)
                {
                    for (int j = 0; j < showOfferingList.Count - i - 1; j++)
                    {
                        if (showOfferingList[j].ShowTime.CompareTo(showOfferingList[j + 1].ShowTime) > 0)
                        {
                            (showOfferingList[j], showOfferingList[j + 1]) = (showOfferingList[j + 1], showOfferingList[j]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.LOG_LEVEL_ERROR, ex.Message).ConfigureAwait(false);
            }
            // The shared list is cleared and refilled on the main thread because the view observes
            // it. The call waits until that work is done.
            mainThreadService.InvokeOnMainThreadSynchronously(() =>
            {
                RDI.Resolve<IOfferMessageHandlingService>().GetList().Clear();
                for (int i = showOfferingList.Count - 1; i >= 0; i--)
                {
                    CheckedOffering item = showOfferingList[i];
                    RDI.Resolve<IOfferMessageHandlingService>().GetList().Add(new OfferMessage(item));
                    // Offerings that do not pop up have SendLog cleared before the file update, so
                    // UpdateReceivedLog below uploads received logs only for items that pop up.
                    if (!item.PopUp && item.SendLog)
                    {
                        item.SendLog = false;
                        showOfferingList[i] = item;
                    }
                }
            });

            offeringCapability.UpdateOfferingFile(showOfferingList, false, false, true, false, false, true, true, true, false);

            UpdateReceivedLog(showOfferingList);
        }
        
        /// <summary>
        /// The processing indicator is shown only while a load is running and offerings are still
        /// expected. The finally block of LoadOfferingInformationAsync closes it.
        /// </summary>
        public void ShowIndicatorIfLoadingNotComplete()
        {
            if (isLoading && HasAnyOffering)
            {
                var indicatorService = Mvx.Resolve<IDisplayStringService>();
                Mvx.Resolve<IMainThreadService>().InvokeOnMainThreadSynchronously(
                    () =>
                    {
                        indicator.Show(indicatorService.GetString("PRT_DOCUMENT_PROCESSING_MESSAGE"), WindowStartupLocation.CenterOwner);
                    });
            }
        }

        /// <summary>
        /// Passes to the subscription flow every watched device that is the same model as the
        /// offer's printer and supports offerings, together with the offer's id, intent and click
        /// behavior.
        /// </summary>
        private void OpenOffering(OfferMessage offer)
        {
            var induceService = Mvx.Resolve<IInduceService>();
            var jobService = ApplicationService.Instance;
            var deviceConnected = jobService.DeviceManager.DeviceHistoryList.Where(d => d.IsWatching &&
            offeringCapability.IsTheSameModel(d.DeviceInfoCapability.ModelName, offer.Printer) && offeringCapability.IsSupportedModel(d.DeviceInfoCapability.ModelName));

            //Wait subscription completed
            induceService.SetOnInduceCompletedAction(OnOfferingOpenSuccess);
            // The completion callback is registered before the flow starts, so the result always
            // reaches OnOfferingOpenSuccess.
            induceService.MoveToSubscriptionServiceWithDevices(deviceConnected.ToList(), new InduceParam(offer.Id,string.Empty, OfferingLogInformation.Offeringlist, (int)(offer?.BehaviorWhenClicked).Value,null, offer.IntentId));
        }
        
    }
}
