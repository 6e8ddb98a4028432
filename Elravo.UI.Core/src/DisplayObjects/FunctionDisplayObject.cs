/*
 * Presents one home-screen function button, turning a Function value into a display name, tooltip,
 * icons, automation ID and notification flag each time a property is read. Most values come from
 * the injected IFunctionDisplayService. The SubscriptionService and BPlus functions instead take
 * localized titles, descriptions and icons from the service capabilities taken out of
 * ServiceInformation in the constructor. HasNotification depends on a caller-supplied checker
 * delegate and the current device, and callers refresh it through RaiseAllPropertyChanged.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using Elravo.UI.Core.Services;
    using System;
    using System.Linq;
    using Elravo.Common.Descriptor.Device;

    /// <summary>
    /// ホームのコンテンツリストのアイテムDisplayObjectです。
    /// </summary>
    public class FunctionDisplayObject : MvxNotifyPropertyChanged, IHomeButtonDisplayObject
    {
        /// <summary>
        /// 機能要素を取得します。
        /// </summary>
        public Function Function { get => function; }

        /// <summary>
        /// 機能名称を取得します。
        /// </summary>
        public string DisplayName
        {
            get
            {
                // Nothing here is cached: the current UI language is looked up on every read, so a
                // language change shows up on the next binding refresh.
                if (this.function == Function.SubscriptionService)
                {
                    var localizeService = Mvx.Resolve<ILocalizeService>();
                    // Picks the first entry keyed by the current UI language. A missing entry or
                    // empty value falls through to the entry for the capability's DefaultLanguage,
                    // and null is returned when that is missing too.
                    var displayName = this.subscriptionServiceCapability.ServiceTitlesList.FirstOrDefault(s => s.Key == localizeService.GetCurrentUILanguage())?.Value;
                    if (string.IsNullOrEmpty(displayName))
                    {
                        displayName = this.subscriptionServiceCapability.ServiceTitlesList.FirstOrDefault(s => s.Key == this.subscriptionServiceCapability.DefaultLanguage)?.Value;
                    }

                    return displayName;
                }

                if (this.function == Function.BPlus)
                {
                    // Enrolled users get the enroll variant of the title list. The same
                    // current-language then default-language fallback follows.
                    var settings = UserAuthenticationService.Instance.IsEnrollBPlus ? this.bplusServiceCapability.TitlesEnrollList : this.bplusServiceCapability.TitlesList;
                    var localizeService = Mvx.Resolve<ILocalizeService>();
                    var displayName = settings.FirstOrDefault(s => s.Key == localizeService.GetCurrentUILanguage())?.Value;
                    if (string.IsNullOrEmpty(displayName))
                    {
                        displayName = settings.FirstOrDefault(s => s.Key == this.bplusServiceCapability.DefaultLanguage)?.Value;
                    }

                    return displayName;
                }

                // Every other function takes its name straight from the display service.
                return this.functionDisplayService.GetDisplayName(this.function);
            }
        }

        /// <summary>
        /// コンテンツアイコンのToolTipを取得します。
        /// </summary>
        public string ToolTipString
        {
            get
            {
                // Mirrors DisplayName but reads the description lists, including the same enroll
                // or non-enroll choice for BPlus.
                if (this.function == Function.SubscriptionService)
                {
                    var localizeService = Mvx.Resolve<ILocalizeService>();
                    var displayName = this.subscriptionServiceCapability.ServiceDescriptionsList.FirstOrDefault(s => s.Key == localizeService.GetCurrentUILanguage())?.Value;
                    if (string.IsNullOrEmpty(displayName))
                    {
                        displayName = this.subscriptionServiceCapability.ServiceDescriptionsList.FirstOrDefault(s => s.Key == this.subscriptionServiceCapability.DefaultLanguage)?.Value;
                    }

                    return displayName;
                }

                if (this.function == Function.BPlus)
                {
                    var settings = UserAuthenticationService.Instance.IsEnrollBPlus ? this.bplusServiceCapability.DescriptionsEnrollList : this.bplusServiceCapability.DescriptionsList;
                    var localizeService = Mvx.Resolve<ILocalizeService>();
                    var displayName = settings.FirstOrDefault(s => s.Key == localizeService.GetCurrentUILanguage())?.Value;
                    if (string.IsNullOrEmpty(displayName))
                    {
                        displayName = settings.FirstOrDefault(s => s.Key == this.bplusServiceCapability.DefaultLanguage)?.Value;
                    }

                    return displayName;
                }

                return this.functionDisplayService.GetToolTipString(this.function);
            }
        }


        /// <summary>
        /// コンテンツアイコンの通常アイコンパスを取得します。
        /// </summary>
        public LayeredIconDisplayObject NormalIcon
        {
            get
            {
                // Only the two service functions build their icon through the subscription
                // service, from device and capability data.
                if (this.function == Function.SubscriptionService)
                {
                    var subService = Mvx.Resolve<ISubscriptionService>();
                    var icon = subService.GetSubscriptionServiceIcon(this.deviceInfoCapability, this.subscriptionServiceCapability);
                    return new LayeredIconDisplayObject("", icon, null, null);
                }

                if (this.function == Function.BPlus)
                {
                    var subService = Mvx.Resolve<ISubscriptionService>();
                    var icon = subService.GetBplusServiceIcon(this.deviceInfoCapability, this.bplusServiceCapability);
                    return new LayeredIconDisplayObject("", icon, null, null);
                }

                // Every other function shows the same icon as its pressed state.
                return this.PressedIcon;
            }
        }

        /// <summary>
        /// コンテンツアイコンのフォーカスアイコンパスを取得します。
        /// </summary>
        public LayeredIconDisplayObject PressedIcon
        {
            get
            {
                string highlightName = null;
                // Only BasketIn may have a highlight icon. When the service returns null or empty,
                // or for any other function, the normal icon name is used.
                if (this.function == Function.BasketIn)
                {
                    highlightName = this.functionDisplayService.GetBasketinHighlightIconName();
                }

                if (string.IsNullOrEmpty(highlightName))
                {
                    highlightName = this.functionDisplayService.GetNormalIconName(this.function);
                }

                // Only the second argument carries an icon name; the other slots are left empty or
                // null.
                return new LayeredIconDisplayObject("", highlightName, null, null);
            }
        }

        /// <summary>
        /// コンテンツアイコンがプレスのアクションを取得します。
        /// </summary>
        public Action PressedAction
        {
            get
            {
                return this.pressedAction;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionDisplayObject"/> class.
        /// </summary>
        /// <param name="function">コンテンツの機能要素です。</param>
        /// <param name="functionDisplayService">コンテンツ情報サービスです。</param>
        /// <param name="pressedAction">コンテンツアイコンのアクションです。</param>
        /// <param name="serviceInformation">サービス情報です。</param>
        public FunctionDisplayObject(Function function, IFunctionDisplayService functionDisplayService, Action pressedAction, DeviceInfoCapability deviceInfoCapability, ServiceInformation serviceInformation)
        {
            this.function = function;
            this.functionDisplayService = functionDisplayService;
            this.pressedAction = pressedAction;
            this.deviceInfoCapability = deviceInfoCapability;
            // serviceInformation may be null, which leaves both capability fields null. Only the
            // SubscriptionService and BPlus branches read them.
            this.subscriptionServiceCapability = serviceInformation?.SubscriptionServiceCapability;
            this.bplusServiceCapability = serviceInformation?.BplusServiceCapability;
        }

        public bool HasNotification
        {
            get
            {
                // Returns true only when all of these hold: a checker is set and returns true, a
                // current device exists, the function is Copy, and that device has no
                // PrintCapability. Every other case returns false.
                if (this.NotificationCheckablityChecker != null && this.NotificationCheckablityChecker())
                {
                    var device = ApplicationService.Instance.DeviceManager.CurrentDevice;
                    if (device != null && this.function == Function.Copy)
                    {
                        return device.PrintCapability == null;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// While this is null, HasNotification is always false.
        /// </summary>
        public Func<bool> NotificationCheckablityChecker { get; set; }

        public void RaiseAllPropertyChanged()
        {
            // HasNotification is computed, so bindings see a new value only after this change is
            // raised.
            this.RaisePropertyChanged(() => this.HasNotification);
        }

        public bool ShouldShowMenu {
            get {
                // Always false; function buttons never offer a menu.
                return false;
            }
        }

        public string AutomationID
        {
            get
            {
                // Only Scan gets an automation ID; every other function returns an empty string.
                if (this.function == Function.Scan)
                {
                    return "Home_Button_Scan";
                }
                return string.Empty;
            }
        }
        
        private Function function;

        private IFunctionDisplayService functionDisplayService;

        private Action pressedAction;
        private DeviceInfoCapability deviceInfoCapability;
        private Elravo.Common.Descriptor.Device.SubscriptionServiceCapability subscriptionServiceCapability;
        private Elravo.Common.Descriptor.Device.BplusServiceCapability bplusServiceCapability;
    }
}
