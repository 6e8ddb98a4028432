// Written from their callers (TopViewModel.CommandActions.cs's account setting): members that the services of the home screen are
// called with and do not hold.
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.UI.Core.Log;

namespace Elravo.UI.Core.Services
{
    public static class TopServiceExtensions
    {
        /// <summary>
        /// Runs the subscription setup of the current device behind the indicator, after the account has changed.
        /// </summary>
        public static Task SetupSubscriptionService(this ICircleIndicatorDialogService indicator)
        {
            var context = ApplicationService.Instance.DeviceManager.CurrentDevice;
            if (context is null || !Mvx.CanResolve<ISubscriptionSetupService>())
            {
                return Task.CompletedTask;
            }

            return indicator.RunAsync(Mvx.Resolve<IDisplayStringService>().GetString("DEV_SETUP_DEVICE_MESSAGE"),
                () => Task.Run(() => Mvx.Resolve<ISubscriptionSetupService>().Run(context, SetupRoot.FromSettingPanel)));
        }

        /// <summary>
        /// The number of workflow templates the device offers for creation.
        /// </summary>
        public static int CreatableWorkflowTemplateAmount(this WorkflowTemplateService service)
            => service?.GetWorkflowFunctions().Count() ?? 0;
    }
}
