/*
 * Backs the dialog in which the user picks ink or toner colors to buy for one device and is sent
 * to an online shop. The constructor copies the supply list and decides whether a subscription
 * banner is shown, based on the device's subscription capability, the hidden-function list, the
 * region and the user's service state. AddToBasketIn turns supply levels, statuses, the selected
 * colors, any offering and the region into a shop URL, opens it in the browser, marks the dialog
 * as used and dismisses it. OnClosing later uploads a log that records whether that happened.
 * CallSubscriptionService starts subscription setup from the banner.
 */
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Util;
using static Elravo.Functions.Device.DeviceStatus;
using System.Windows;

namespace Elravo.UI.Core.ViewModels
{
    public class BasketInDialogViewModel : MvxViewModel
    {
        private ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();
        private IBasketInDialogService basketInDialogService;
        private IWebBrowserService webBrowserService = Mvx.Resolve<IWebBrowserService>();
        private ISettingStoreToXMLService settingStoreToXMLService = Mvx.Resolve<ISettingStoreToXMLService>();
        private IOfferingCapability offeringCapability = Mvx.Resolve<IOfferingCapability>();
        private Visibility bannerImageVisibility = Visibility.Collapsed;
        /// <summary>
        /// A copy of the supply list passed to the constructor; AddToBasketIn and OnClosing both
        /// read it.
        /// </summary>
        public ObservableCollection<InkTonerSupplyStatusDisplayObject> InkTonerSupplyStatusDisplayObjectCollection
        {
            get;
            private set;
        }

        public StartFrom From
        {
            get;
            private set;
        }

        public string ModelName
        {
            get;
            private set;
        }

        public DeviceInfoCapability DeviceInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// Decided once in the constructor. It stays Collapsed unless one of the banner rules there
        /// sets it.
        /// </summary>
        public Visibility BannerImageVisibility
        {
            get
            {
                return this.bannerImageVisibility;
            }
            set
            {
                if (this.bannerImageVisibility != value)
                {
                    this.bannerImageVisibility = value;
                }
            }
        }

        public string OfferingID
        {
            get;
            set;
        }

        private string image;
        public string Image
        {
            get
            {
                return this.image;
            }
            set
            {
                if (this.image != value)
                {
                    this.image = value;
                }
            }
        }

        private bool isSupplyBKSelected;
        /// <summary>
        /// Each color's selection setter also raises IsEnabled, because IsEnabled is computed from
        /// all four flags.
        /// </summary>
        public bool IsSupplyBKSelected
        {
            get
            {
                return this.isSupplyBKSelected;
            }
            set
            {
                if (isSupplyBKSelected != value)
                {
                    isSupplyBKSelected = value;
                    this.RaisePropertyChanged(() => IsEnabled);
                }
            }
        }
        private bool isSupplyCSelected;
        public bool IsSupplyCSelected
        {
            get
            {
                return this.isSupplyCSelected;
            }
            set
            {
                if (isSupplyCSelected != value)
                {
                    isSupplyCSelected = value;
                    this.RaisePropertyChanged(() => IsEnabled);
                }
            }
        }
        private bool isSupplyMSelected;
        public bool IsSupplyMSelected
        {
            get
            {
                return this.isSupplyMSelected;
            }
            set
            {
                if (isSupplyMSelected != value)
                {
                    isSupplyMSelected = value;
                    this.RaisePropertyChanged(() => IsEnabled);
                }
            }
        }
        private bool isSupplyYSelected;
        public bool IsSupplyYSelected
        {
            get
            {
                return this.isSupplyYSelected;
            }
            set
            {
                if (isSupplyYSelected != value)
                {
                    isSupplyYSelected = value;
                    this.RaisePropertyChanged(() => IsEnabled);
                }
            }
        }

        /// <summary>
        /// True when at least one color is selected.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return IsSupplyBKSelected || IsSupplyMSelected || IsSupplyCSelected || IsSupplyYSelected;
            }
        }

        /// <summary>
        /// Becomes true only after AddToBasketIn has opened the browser. OnClosing reports it.
        /// </summary>
        public bool IsAddToBasketIn
        {
            get;
            private set;
        }

        public BasketInDialogViewModel(DeviceInfoCapability deviceInfo, ObservableCollection<InkTonerSupplyStatusDisplayObject> inkTonerSupplyStatusCollection,
            IBasketInDialogService basketInDialogService, StartFrom startFrom, string offeringId = "")
        {
            // The company name is removed from the model name if it is present; AddToBasketIn
            // applies the same removal again before building URLs.
            this.ModelName = CompanyUtil.RemoveCompanyNameIfNeeded(deviceInfo.ModelName);
            this.DeviceInfo = deviceInfo;
            this.basketInDialogService = basketInDialogService;
            this.OfferingID = offeringId;
            this.From = startFrom;
            IsAddToBasketIn = false;

            var deviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(this.DeviceInfo);
            var changeDefaultService = Mvx.Resolve<IChangeDefaultService>();
            // Banner logic runs only when the device context reports subscription capability and
            // the subscription function is not hidden; otherwise visibility stays Collapsed.
            if (deviceContext?.ServiceInformation?.HasSubscriptionServiceCapability == true && !changeDefaultService.GetHiddenFunctionList().Contains(Function.SubscriptionService))
            {
                var subscriptionService = Mvx.Resolve<ISubscriptionService>();
                var langpath = localizeService.GetCurrentUILanguage();
                // Any UI language other than "ja" falls back to "en" for the banner image.
                langpath = langpath.Equals("ja") ? "ja" : "en";
                this.Image = subscriptionService.GetServiceBannerIcon(deviceContext.DeviceInfoCapability, deviceContext.ServiceInformation.SubscriptionServiceCapability, langpath);
                var serviceVisibilityChecker = Mvx.Resolve<IServiceVisibilityChecker>();
                var UserAuthInstance = UserAuthenticationService.Instance;
                // In this branch the banner needs a non-empty image and the WebView2 runtime; if
                // either is missing visibility stays Collapsed. US also requires the user's
                // service to be visible and "brsupplies_us" to be absent from the service list. CA
                // requires only that the service is visible. European areas require "cmps" to be
                // absent, and every other region shows the banner.
                if (serviceVisibilityChecker.CheckBPlusCountry(false))
                {
                    if (!string.IsNullOrEmpty(this.Image) && serviceVisibilityChecker.IsWebView2RutimeInstalled())
                    {
                        if (localizeService.GetCurrentRegion() == "US")
                        {
                            this.BannerImageVisibility = UserAuthInstance.IsServiceVisivle && !UserAuthInstance.ServiceList.Contains("brsupplies_us") ? Visibility.Visible : Visibility.Collapsed;
                        }
                        // for CA
                        else if (localizeService.GetCurrentRegion() == "CA")
                        {
                            this.BannerImageVisibility = UserAuthInstance.IsServiceVisivle ? Visibility.Visible : Visibility.Collapsed;
                        }
                        // for appconsent countries
                        else if (localizeService.IsEuropeanArea())
                        {
                            this.BannerImageVisibility = !UserAuthInstance.ServiceList.Contains("cmps") ? Visibility.Visible : Visibility.Collapsed;
                        }
                        else
                        {
                            this.BannerImageVisibility = Visibility.Visible;
                        }
                    }
                }
                else
                {
                    // Outside that branch the banner depends only on having an image and the
                    // WebView2 runtime.
                    this.BannerImageVisibility = (!string.IsNullOrEmpty(this.Image) && serviceVisibilityChecker.IsWebView2RutimeInstalled()) ? Visibility.Visible : Visibility.Collapsed;
                }
            }


            // The ObservableCollection constructor copies the items into a new collection, so
            // later adds or removes on the caller's collection do not reach this dialog.
            this.InkTonerSupplyStatusDisplayObjectCollection = new ObservableCollection<InkTonerSupplyStatusDisplayObject>(inkTonerSupplyStatusCollection);
        }

        public void OnClosing()
        {
            // Reports the device, whether the basket command completed, where the dialog was
            // opened from, and the status of each supply.
            BasketInLogInformation.UploadBasketInLogIfNeeded(
                this.DeviceInfo,
                this.IsAddToBasketIn,
                From,
                InkTonerSupplyStatusDisplayObjectCollection.Select(o => o.SupplyStatus).ToArray());
        }

        private ElravoMvxCommand addToBasketInCommand;
        public ElravoMvxCommand AddToBasketInCommand
        {
            get
            {
                return this.addToBasketInCommand
                ?? (this.addToBasketInCommand = new ElravoMvxCommand(
                    () =>
                    {
                        var baseApiUrl = string.Empty;
                        // Spaces are encoded as %20 for the query string, e.g. "AB 12" becomes
                        // "AB%2012".
                        var modelName = CompanyUtil.RemoveCompanyNameIfNeeded(this.ModelName).Trim().Replace(" ", "%20");
                        var country = localizeService.GetCurrentRegion();
                        var language = localizeService.GetCurrentLanguage();
                        var serialNo = this.DeviceInfo.SerialNumber;
                        var bk = string.Empty;
                        var c = string.Empty;
                        var m = string.Empty;
                        var y = string.Empty;
                        var bks = string.Empty;
                        var cs = string.Empty;
                        var ms = string.Empty;
                        var ys = string.Empty;
                        var skuBK = string.Empty;
                        var sku = string.Empty;
                        var ss = string.Empty;
                        var bid = string.Empty;
                        // The list is empty except in the European regions handled by GetSKUValue,
                        // so the SKU variables below usually stay empty.
                        var contentIds = GetSKUValue();

                        foreach (var supplyStatus in this.InkTonerSupplyStatusDisplayObjectCollection)
                        {
                            var s = string.Empty;
                            // Maps the supply status ID to a short code: "1" gives ok, "2" or "5"
                            // gives l, "3" or "6" gives em, "7" gives er, and anything else gives
                            // nd.
                            switch (supplyStatus.SupplyStatus.SupplyStatusType.ID)
                            {
                                case "1":
                                    s = "ok";
                                    break;
                                case "2":
                                case "5":
                                    s = "l";
                                    break;
                                case "3":
                                case "6":
                                    s = "em";
                                    break;
                                case "7":
                                    s = "er";
                                    break;
                                default:
                                    s = "nd";
                                    break;
                            }

                            // Integer percentage, truncated. For example, residual 37 of max 120
                            // gives 30.83, sent as "30". If either value is zero or below, the
                            // result is "0".
                            var l = (supplyStatus.ResidualQuantity > 0 && supplyStatus.MaxResidualQuantity > 0) ? ((int)(((float)supplyStatus.ResidualQuantity) / ((float)supplyStatus.MaxResidualQuantity) * 100)).ToString() : "0";

                            // Colors are matched by short name, and each takes the content ID at a
                            // fixed position (BK 0, C 1, M 2, Y 3) when the list is long enough.
                            // Other names are ignored.
                            switch (supplyStatus.ShortName)
                            {
                                case "BK":
                                    bk = l;
                                    skuBK = contentIds.Count > 0 ? contentIds[0] : "";
                                    bks = s;
                                    break;

                                case "C":
                                    c = l;
                                    sku = contentIds.Count > 1 ? contentIds[1] : "";
                                    cs = s;
                                    break;
                                case "M":
                                    m = l;
                                    ss = contentIds.Count > 2 ? contentIds[2] : "";
                                    ms = s;
                                    break;
                                case "Y":
                                    y = l;
                                    bid = contentIds.Count > 3 ? contentIds[3] : "";
                                    ys = s;
                                    break;
                            }
                        }

                        var userId = string.Empty;

                        // The user ID is filled only when a BID handler is registered; otherwise
                        // the URL carries an empty value.
                        if (Mvx.CanResolve<IBIDHandlerService>())
                        {
                            userId = Mvx.Resolve<IBIDHandlerService>().Restore();
                        }

                        var campaign = "ips-basketin";
                        var content = string.Empty;
                        string coupon = string.Empty;

                        var offeringList = new List<CheckedOffering>();
                        // Fills offeringList for this device. The last argument is true when no
                        // specific offering ID was given.
                        offeringCapability.GetOfferingInfo(new List<DeviceInfoCapability> { DeviceInfo }, offeringList, string.IsNullOrEmpty(OfferingID));
                        // Without an offering ID, the last offering whose ShowUrl starts with the
                        // coupon prefix is used; with one, the first offering whose Id matches is
                        // used.
                        var checkedOffering = string.IsNullOrEmpty(OfferingID) ? offeringList.LastOrDefault(d => d.ShowUrl.StartsWith(prefix))
                            : offeringList.FirstOrDefault(d => d.Id.Equals(OfferingID));

                        if (checkedOffering.ShowUrl != null)
                        {
                            campaign = "ips-offer";
                            content = checkedOffering.Id;
                            coupon = checkedOffering.ShowUrl.Replace(prefix, "");
                        }

                        var offeringToken = offeringCapability.GetOfferingUrlToken(this.DeviceInfo);

                        // US, JP and CA use the redirect site selected by configuration; every
                        // other region uses the cart URL.
                        if (country.Equals("US") || country.Equals("JP") || country.Equals("CA"))
                        {
                            // More than one supply is treated as a color model, and each color
                            // sends "s" when selected and "n" when not.
                            if (InkTonerSupplyStatusDisplayObjectCollection.Count > 1)
                            {
                                string skuBKG1 = IsSupplyBKSelected ? "s" : "n";
                                string skuCG1 = IsSupplyCSelected ? "s" : "n";
                                string skuMG1 = IsSupplyMSelected ? "s" : "n";
                                string skuYG1 = IsSupplyYSelected ? "s" : "n";
                                baseApiUrl = $"{GetBasketInWebSiteBaseURL()}" + string.Format(BasketInWebSiteQueryForColor, modelName, country, language, bk, c, m, y, bks, cs, ms, ys, serialNo, modelName, userId, skuBKG1, skuCG1, skuMG1, skuYG1, campaign, content, coupon, offeringToken);
                            }
                            else
                            {
                                //Case of Monochrome model
                                baseApiUrl = $"{GetBasketInWebSiteBaseURL()}" + string.Format(BasketInWebSiteQueryForMono, modelName, country, language, bk, bks, serialNo, modelName, userId, campaign, content, coupon, offeringToken);
                            }

                            // For categories other than A4, the "&drs=nd" pair is removed from the
                            // query.
                            baseApiUrl = this.DeviceInfo.Category == DeviceInfoCapability.Types.DeviceCategory.A4 ? baseApiUrl : baseApiUrl.Replace("&drs=nd", "");
                        }
                        else
                        {
                            // Joins the SKUs of the selected colors with "&sku=", because the
                            // format already supplies the first "sku=". For example, with BK and M
                            // selected and SKUs "a" and "c", the result is "a&sku=c". A selected
                            // color whose SKU is empty adds nothing, and the next one starts the
                            // list.
                            string clickedSku = IsSupplyBKSelected ? skuBK : string.Empty;
                            clickedSku += IsSupplyCSelected ? (string.IsNullOrEmpty(clickedSku) ? sku : sku.Insert(0, "&sku=")) : string.Empty;
                            clickedSku += IsSupplyMSelected ? (string.IsNullOrEmpty(clickedSku) ? ss : ss.Insert(0, "&sku=")) : string.Empty;
                            clickedSku += IsSupplyYSelected ? (string.IsNullOrEmpty(clickedSku) ? bid : bid.Insert(0, "&sku=")) : string.Empty;
                            baseApiUrl = string.Format(BasketInURL, modelName, country, language, serialNo, campaign, content, clickedSku, coupon, offeringToken);
                        }
                        // The browser is opened first, then the dialog is marked as used and
                        // dismissed, so OnClosing sees the flag as true.
                        this.webBrowserService.Open(baseApiUrl);
                        IsAddToBasketIn = true;
                        basketInDialogService.Dismiss();

                    }));
            }
        }
        private const string BasketInWebSiteBaseURLProd = "https://update.vendor.example/Genuine/Redirect/index.aspx";
        private const string BasketInWebSiteBaseURLQas = "https://qas.update.vendor.example/Genuine/Redirect/index.aspx";
        private const string BasketInWebSiteBaseURLDev = "https://update.vendor.example/Genuine/Redirect/index.aspx";
        /// <summary>
        /// modelName fills both {0} and {12}; {14} to {17} are the per-color selection flags.
        /// </summary>
        private const string BasketInWebSiteQueryForColor = "?model={0}&country={1}&gengo={2}&bk={3}&c={4}&m={5}&y={6}&bks={7}&cs={8}&ms={9}&ys={10}&drs=nd&ser={11}&prod={12}&bid={13}&app=ips_desktop&bkss={14}&css={15}&mss={16}&yss={17}&utm_source=ips-desktop&utm_medium=app&utm_campaign={18}&utm_content={19}&coupon={20}&login_token={21}";
        private const string BasketInWebSiteQueryForMono = "?model={0}&country={1}&gengo={2}&bk={3}&bks={4}&drs=nd&ser={5}&prod={6}&bid={7}&app=ips_desktop&bkss=s&utm_source=ips-desktop&utm_medium=app&utm_campaign={8}&utm_content={9}&coupon={10}&login_token={11}";
        private const string BasketInURL = "https://www.vendor-shop.example/api/sitecore/EasyBuy/GetCart?model={0}&country={1}&lang={2}&sn={3}&utm_source=ips-desktop&utm_medium=app&utm_campaign={4}&utm_content={5}&sku={6}&coupon={7}&login_token={8}";
        /// <summary>
        /// Used both to choose the offering and to strip its ShowUrl down to the coupon value.
        /// </summary>
        private const string prefix = "addtobasket://query?coupon=";
        private static string GetBasketInWebSiteBaseURL()
        {
            // "Qas" and "Dev" pick their own constants, and any other value, including null, uses
            // the production URL.
            switch (ApplicationService.Instance.FeatureCustomizeSetting.SSSConfig)
            {
                case "Qas":
                    return BasketInWebSiteBaseURLQas;

                case "Dev":
                    return BasketInWebSiteBaseURLDev;

                default:
                    return BasketInWebSiteBaseURLProd;

            }
        }
        private List<string> GetSKUValue()
        {
            var result = new List<string> { };
            var region = localizeService.GetCurrentRegion();
            // The region is searched for as a substring of this comma-separated list of country
            // codes; outside it the list stays empty.
            if ("GB,DE,IT,ES,FR,IE,CH,NL,PT,BE,DK,FI,NO,SE,AT".Contains(region))
            {
                result = this.offeringCapability.GetSKUValue(ModelName);
            }
            return result;
        }

        private ElravoMvxCommand callSubscriptionService;
        public ElravoMvxCommand CallSubscriptionService
        {
            get
            {
                return this.callSubscriptionService
                    ?? (this.callSubscriptionService = new ElravoMvxCommand(
                        () =>
                        {
                            var deviceContext = ApplicationService.Instance.DeviceManager.GetDeviceContext(this.DeviceInfo);
                            // Capability is checked again when the command runs, and setup starts
                            // on the main thread with the banner as its origin and the current
                            // offering ID.
                            if (deviceContext?.ServiceInformation?.HasSubscriptionServiceCapability == true)
                            {
                                InvokeOnMainThread(() =>
                                {
                                    Mvx.Resolve<ISubscriptionSetupService>().Run(deviceContext, SetupRoot.Banner, this.OfferingID);
                                });
                            }
                        }));
            }
        }
    }
}
