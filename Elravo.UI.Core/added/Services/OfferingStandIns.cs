// Stand-in for the vendor's offering, subscription, online-shop and account servers (not here): no offer, no message, no subscription, no shop, nobody signed in, the way the callers already handle those answers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using Elravo.Functions.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// The offering server's capability: no model takes part in offers, the user has not agreed to them, and no offer
    /// is found, so no offer screen, banner or offering log is reached.
    /// </summary>
    public class OfferingCapability : IOfferingCapability
    {
        private static readonly Mutex FileLock = new Mutex();

        public string AccessTokenPath => string.Empty;
        public string RefreshTokenPath => string.Empty;

        public bool GetDisplayOffering(List<DeviceInfoCapability> offeringModels, List<CheckedOffering> m_allOffers) => false;
        public void GetOfferingInfo(List<DeviceInfoCapability> offeringModels, List<CheckedOffering> m_allOffers, bool needCheckExpired = true) { }
        public bool IsSupportedModel(string modelName) => false;
        public void Encrypt(string filePath, string tempFilePath) { }
        public void Decrypt(string filePath, string tempFilePath) { }
        public string GetTempFilePath() => string.Empty;
        public string GetFilePath() => string.Empty;
        public bool IsUserAgreeGetOffering() => false;
        public void SetOfferingNotificationSetting(ApplicationSettingService service, bool isAgreeReceiveOfferings, bool isGetFirstOffering, string from, bool isFromMonitor = false) { }
        public void UpdateOfferingFile(List<CheckedOffering> updateOfferList, bool isShowTime = false, bool isUnRead = false, bool isSendLog = false, bool IsShow = false, bool isPopUp = false, bool isShowModel = false, bool isShowUrl = false, bool isShowList = false, bool isMerged = false) { }
        public DeviceInfoCapability GetOfferingLogDeviceInfo() => null;
        public string GetOfferingUrlToken(DeviceInfoCapability deviceInfo) => string.Empty;
        public void GetSections(string filePath, List<string> m_SectionsArray) { }
        public bool CheckOfferingCondition(KeyValuePair<DeviceInfoCapability, DeviceStatus> offeringDevice, CheckedOffering offer, ref bool checkSubscription) => false;
        public string GetOfferingURL(CheckedOffering offer, DeviceStatus deviceStatus, string token) => string.Empty;
        public bool IsSupplylowStatus(DeviceStatus status) => false;
        public List<CheckedOffering> ShowOfferingByStatus(List<CheckedOffering> offeringList, DeviceInfoCapability deviceInfo, DeviceStatus deviceStatus, bool isCheckLow = true) => new List<CheckedOffering>();
        public Mutex OfferingFileLock() { FileLock.WaitOne(); return FileLock; }
        public void OfferingFileUnLock(Mutex mutex) => mutex?.ReleaseMutex();
        public bool StatusMonitorOfferingReEncrypt(string sourcepath, string destpath) => false;
        public bool IsModeSupportedInOffering(string offeringmodel, string devicemodel) => false;
        public List<string> GetSKUValue(string modelName) => new List<string>();
        public string GetModelNameWithVendor(string modelName) => modelName;
        public bool CheckSubscription(CheckedOffering checkedOffering, DeviceStatus deviceStatus) => false;
        public bool CheckBrotherPlusStatus(CheckedOffering offer) => false;
        public bool IsTheSameModel(string firstModel, string secondModel) => string.Equals(firstModel, secondModel, StringComparison.OrdinalIgnoreCase);
        public Task<bool> IsAvailableMyMessageAsync(bool update = false) => Task.FromResult(false);
        public string GetHashedSerialNumber(string serialNumber) => string.Empty;
        public bool IsAvailableInAppOffer() => false;
        public bool IsAutoOfferingAgreeCountry() => false;
        public void UpdateWasAgreeOfferingsBeforeUpdate(ApplicationSettingService service, bool result) { }
    }

    /// <summary>
    /// Requests to the offering server: none is answered (no offers, no messages, no account).
    /// </summary>
    public class OfferingCapabilityRequestService : IOfferingCapabilityRequestService
    {
        public void OnIsAgreeReciveOffringChanged(bool isAgree, bool isInit = false) { }
        public void StopGetOfferingTimer() { }
        public Task GetOfferingFromServiceAsync() => Task.CompletedTask;
        public void OfferingUpdateService() { }
        public Task<DeviceStatus> TryGetDeviceStatusByInfo(DeviceInfoCapability deviceInfo) => Task.FromResult<DeviceStatus>(null);
        public void OnAppStartuUpNotStationed(bool isAgreeReceiveOfferings) { }
        public int GetFeatureCustomizeSetting() => 0;
        public Task<bool> RegisterAndUpdatePotosAccountAsync(DeviceContext context, bool isReregistration = false) => Task.FromResult(false);
        public Task<bool> UpdatePotosAccountAsync(bool forcedUpdate) => Task.FromResult(false);
        public Task LogoutPotosAccountAsync() => Task.CompletedTask;
        public Task<bool> GetMyMessageAsync() => Task.FromResult(false);
        public Task<bool> OpenMessageAsync(string messageId) => Task.FromResult(false);
        public Task UploadAndMergeHistoryAsync() => Task.CompletedTask;
    }

    /// <summary>
    /// The offering messages shown in the message list. Messages come only from the offering server, so the list
    /// starts empty; the screens add and clear entries in it, and it is the same list for every screen.
    /// </summary>
    public class OfferMessageHandlingService : IOfferMessageHandlingService
    {
        private static readonly OfferMessageHandlingService instance = new OfferMessageHandlingService();

        private readonly ObservableCollection<OfferMessage> messages = new ObservableCollection<OfferMessage>();

        /// <summary>The one list of the program (the front ends register it).</summary>
        public static OfferMessageHandlingService GetInstance() => instance;

        public ObservableCollection<OfferMessage> GetList() => messages;

        public int Update() => messages.Count;

        public bool Add(OfferMessage offerMessage)
        {
            if (offerMessage == null || Contains(offerMessage.Id))
            {
                return false;
            }
            messages.Add(offerMessage);
            return true;
        }

        public bool Delete(string offerID)
        {
            for (int i = 0; i < messages.Count; i++)
            {
                if (messages[i].Id == offerID)
                {
                    messages.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        public int Optimize() => 0;

        private bool Contains(string id)
        {
            foreach (var message in messages)
            {
                if (message.Id == id)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// The subscription server: no device has subscription information (a null result clears the device's), and
    /// there are no service icons.
    /// </summary>
    public class SubscriptionService : ISubscriptionService
    {
        public Task<ServiceInformation> GetCapability(DeviceInfoCapability deviceInfo, ServiceInformation currentServiceInformation) => Task.FromResult<ServiceInformation>(null);
        public string GetSubscriptionServiceIcon(DeviceInfoCapability deviceInfo, SubscriptionServiceCapability capability) => string.Empty;
        public string GetBplusServiceIcon(DeviceInfoCapability deviceInfo, BplusServiceCapability capability) => string.Empty;
        public string GetServiceIntroductionIcon(DeviceInfoCapability deviceInfo, SubscriptionServiceCapability capability) => string.Empty;
        public string GetServiceIntroductionIcon(DeviceInfoCapability deviceInfo, SubscriptionServiceCapability capability, string lang) => string.Empty;
        public string GetServiceBannerIcon(DeviceInfoCapability deviceInfo, SubscriptionServiceCapability capability, string lang) => string.Empty;
        public Task<BolServiceCapability> GetBolServiceCapabilityWithoutDeviceAsync() => Task.FromResult<BolServiceCapability>(null);
    }

    /// <summary>
    /// Subscription set-up: the subscription server can't be reached, so every set-up ends at once as failed with a
    /// network error, reported to the action the caller set.
    /// </summary>
    public class SubscriptionSetupService : ISubscriptionSetupService
    {
        private Action<bool, InduceError> onOfferCompletedAction;

        public bool IsClosingBocBolLinkView { get; set; }

        public void Run(DeviceContext context, SetupRoot rootType, string id = "") => Fail();

        public void GoNextFromIntroduction(DeviceContext context, Action introductionDismiss, bool isShowWebPage = true)
        {
            introductionDismiss?.Invoke();
            Fail();
        }

        public Task LinkBocBol(DeviceContext context, Action bocBolLinkDismiss)
        {
            bocBolLinkDismiss?.Invoke();
            return Task.CompletedTask;
        }

        public Task AbortLinkBocBol() => Task.CompletedTask;

        public void SetOfferingCompletedAction(Action<bool, InduceError> onOfferCompletedAction) => this.onOfferCompletedAction = onOfferCompletedAction;

        public void OpenSubscriptionBenefitPage(DeviceContext context) { }

        private void Fail()
        {
            LogOutput.LogWriteAsync(LogOutput.Event.Default, "Subscription set-up is not available (no subscription server).").ConfigureAwait(false);
            onOfferCompletedAction?.Invoke(false, InduceError.NetworkConnectionError);
        }
    }

    /// <summary>
    /// The account server's view of the services: nobody is signed in (no token, the token counts as expired), no
    /// service is visible and no country takes part.
    /// </summary>
    public class ServiceVisibilityChecker : IServiceVisibilityChecker
    {
        public Task<bool> CheckServiceVisibilityAsync(DeviceContext context) => Task.FromResult(false);
        public Task<string> GetBolAccountToken() => Task.FromResult<string>(null);
        public Task<bool> CheckBocBolLink(DeviceContext context) => Task.FromResult(false);
        public Task<List<string>> GetUserServicesAsync(DeviceContext context) => Task.FromResult(new List<string>());
        public Task CheckUserAuthenticationServiceAsync(DeviceContext context) => Task.CompletedTask;
        public Task CheckBplusEnrolledAsync(DeviceContext context) => Task.CompletedTask;
        public bool CheckBPlusCountry(bool isUpdateNeeded = false) => false;
        public bool IsWebView2RutimeInstalled() => false;
        public Task<string> CheckTokenValidAsync(DeviceContext context = null) => Task.FromResult<string>(null);
        public Task<bool> CheckTokenExpiredAsync(DeviceContext context = null) => Task.FromResult(true);
    }

    /// <summary>
    /// Moving to a subscription from an offer: no offer exists, so it can't be moved to and nothing is induced.
    /// </summary>
    public class InduceService : IInduceService
    {
        public void MoveToSubscriptionService(DeviceContext deviceContext, InduceParam induceParam) { }
        public void MoveToSubscriptionServiceWithDevices(List<DeviceContext> deviceContexts, InduceParam induceParam) { }
        public bool CanMoveToSubscriptionService() => false;
        public void SetOnInduceCompletedAction(Action<string> action) { }
        public void SetInduceParam(InduceParam induceParam) { }
        public InduceParam GetInduceParamFromFile() => null;
        public void WriteInduceParamToFile(InduceParam induceParam) { }
    }

    /// <summary>
    /// The online shop's basket: no device is served by the shop, so the buy-supplies entry stays hidden and no
    /// basket dialog opens.
    /// </summary>
    public class BasketInDialogService : IBasketInDialogService
    {
        public bool IsSupportBasketIn(DeviceInfoCapability deviceInfoCap = null) => false;
        public bool IsSupportBasketInOrOnlineShop(DeviceInfoCapability deviceInfoCap = null) => false;
        public void Show(DeviceStatusDisplayObject deviceStatusDisplayObject, StartFrom startFrom, bool showInWindowCenter = false, string offeringId = "", Action<bool, InduceError> onOfferingCompleted = null) { }
        public void Dismiss() { }
        public bool CheckHasSupplyStatus(DeviceStatusDisplayObject deviceStatusDisplayObject) => false;
    }

    /// <summary>
    /// The dialogs that prepare and show an offer's web pages: no offer exists, so none opens.
    /// </summary>
    public class OfferingDialogsStandIn : IOfferingPrepareDialogService, IWebViewDialogService
    {
        public void ShowDialog(bool isEulaView) { }

        public void Show(WebViewDialogType webViewDialogType, string url, WebView2Settings webView2Settings, bool shouldShowClosingButton = true,
            Action closingCommandAction = null, bool shouldShowButtonArea = false, WebViewDialogButton cancelButton = null, WebViewDialogButton actionButton = null,
            string offeringTitle = null, string modelName = null, Action webViewNavigationCompletedAction = null, Action webViewClosedByCloseButtonCommandAction = null) { }

        public void Dismiss() { }
    }
}
