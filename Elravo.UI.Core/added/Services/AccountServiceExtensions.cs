// Written from their callers (TopViewModel.HomeButtons.cs's account and service buttons): the account members the home screen calls
// on the user authentication, subscription and indicator services, carried out by IServiceVisibilityChecker, the
// service that checks the account and its services for a device.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Log;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// The account's sign-in token.
    /// </summary>
    public interface IUserAuthenticationService
    {
        bool IsTokenExpired();

        Task UpdateAuthenticationTokenAsync();
    }

    public static class ServiceSetupConstants
    {
        /// <summary>
        /// Which service the device is enrolled in.
        /// </summary>
        public enum ServiceStatus
        {
            None,
            Subscription,
            BPlus,
        }
    }

    public partial class UserAuthenticationService : IUserAuthenticationService
    {
        private ServiceSetupConstants.ServiceStatus deviceEnrollStatus;

        public bool IsTokenExpired() => Checker.CheckTokenExpiredAsync().GetAwaiter().GetResult();

        public Task UpdateAuthenticationTokenAsync() => Checker.CheckTokenValidAsync();

        /// <summary>
        /// Reads the account's sign-in state for the current device again; with <paramref name="updateServiceInformation"/>
        /// the visibility of its services is checked again too.
        /// </summary>
        public async Task UpdateUserAuthenticationAsync(bool updateServiceInformation)
        {
            var context = ApplicationService.Instance.DeviceManager.CurrentDevice;
            await Checker.CheckUserAuthenticationServiceAsync(context);
            if (updateServiceInformation)
            {
                await Checker.CheckServiceVisibilityAsync(context);
            }
        }

        /// <summary>
        /// Reads the subscription information of the current device again, or of every managed device.
        /// </summary>
        public async Task UpdateAllSubscriptionInformationAsync(bool allDevices = false)
        {
            var dm = ApplicationService.Instance.DeviceManager;
            if (!allDevices)
            {
                await Checker.CheckServiceVisibilityAsync(dm.CurrentDevice);
                return;
            }

            foreach (var context in dm.DeviceHistoryList)
            {
                await Checker.CheckServiceVisibilityAsync(context);
            }
        }

        /// <summary>
        /// The service the device is enrolled in; a subscription is logged as the supply service.
        /// </summary>
        public ServiceSetupConstants.ServiceStatus DeviceEnrollStatus
        {
            get => this.deviceEnrollStatus;
            set
            {
                this.deviceEnrollStatus = value;
                ServiceSetupLogInformation.Instance.Service = value == ServiceSetupConstants.ServiceStatus.Subscription
                    ? ServiceType.SupplyService
                    : value == ServiceSetupConstants.ServiceStatus.BPlus ? ServiceType.BrotherPlus : ServiceType.Unknown;
            }
        }

        private static IServiceVisibilityChecker Checker => Mvx.Resolve<IServiceVisibilityChecker>();
    }

    /// <summary>
    /// Which function buttons the account's services show.
    /// </summary>
    public class FunctionVisibilityManager
    {
        public static FunctionVisibilityManager Instance { get; } = new FunctionVisibilityManager();

        /// <summary>
        /// Forgets the services found before.
        /// </summary>
        public void Reset()
        {
            UserAuthenticationService.Instance.IsServiceVisivle = false;
            UserAuthenticationService.Instance.ServiceList.Clear();
        }

        /// <summary>
        /// Finds the services of the device again; with <paramref name="checkEnrollment"/> its B+ enrollment too.
        /// </summary>
        public async Task UpdateAsync(DeviceContext context, bool checkEnrollment)
        {
            var checker = Mvx.Resolve<IServiceVisibilityChecker>();
            await checker.CheckServiceVisibilityAsync(context);
            if (checkEnrollment)
            {
                await checker.CheckBplusEnrolledAsync(context);
            }
        }
    }

    public static class AccountServiceExtensions
    {
        private static readonly ConditionalWeakTable<ICircleIndicatorDialogService, string> Messages = new ConditionalWeakTable<ICircleIndicatorDialogService, string>();

        /// <summary>
        /// Sets the message (a string key) the indicator shows next.
        /// </summary>
        public static void SetMessage(this ICircleIndicatorDialogService indicator, string messageKey)
            => Messages.AddOrUpdate(indicator, messageKey);

        /// <summary>
        /// Shows the indicator with the message set before.
        /// </summary>
        public static void Show(this ICircleIndicatorDialogService indicator)
            => indicator.Show(Mvx.Resolve<IDisplayStringService>().GetString(Messages.TryGetValue(indicator, out var key) ? key : "APP_PROCESSING_FUNCTION"));

        /// <summary>
        /// Checks whether the device's B+ subscription has been cancelled.
        /// </summary>
        public static Task CheckCancelSubscription(this ISubscriptionSetupService service, DeviceContext context)
            => Mvx.Resolve<IServiceVisibilityChecker>().CheckBplusEnrolledAsync(context);

        extension(ServiceInformation information)
        {
            public bool HasBPlusSubscription => information.HasBplusServiceCapability;
        }

        extension(ApplicationService service)
        {
            public FunctionVisibilityManager FunctionVisibilityManager => FunctionVisibilityManager.Instance;

            public ISettingStoreService SettingService => Mvx.Resolve<ISettingStoreService>();
        }

        extension(WorkflowManager)
        {
            /// <summary>
            /// Reads the device's stored workflows again.
            /// </summary>
            public static Task RefreshWorkflowListAsync(ISettingStoreService settingStoreService, DeviceInfoCapability deviceInfo)
                => Task.Run(() => WorkflowManager.GetWorkflowList(deviceInfo, Mvx.Resolve<ISettingStoreToXMLService>(), settingStoreService));
        }
    }
}
