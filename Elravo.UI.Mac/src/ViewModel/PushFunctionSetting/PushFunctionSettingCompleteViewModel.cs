/*
 * This is the final wizard page. It can open the device's push-scan web page, and it closes the
 * wizard when the user finishes. On construction for a network-connected device, it starts a
 * scan-key registration in the background without awaiting it. The web-page command runs the open
 * call on a background task while a processing indicator is shown, then dismisses the indicator on
 * the main thread.
 */
using MvvmCross;
using MvvmCross.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.ViewModel.PushFunctionSetting
{
    public class PushFunctionSettingCompleteViewModel : MvxViewModel, PushFunctionWizardPageBase
    {
        private ElravoMvxCommand completedButtonCommand = default;
        /// <summary>
        /// This is resolved from the IoC container while the instance is being constructed, before
        /// the constructor body runs.
        /// </summary>
        private readonly IOpenEWSService openEWSService = Mvx.IoCProvider.Resolve<IOpenEWSService>();
        private readonly PushFunctionSettingWizardService wizardService;

        private ElravoMvxCommand openEWSCommand;

        /// <summary>
        /// This is recomputed on each read from the wizard service's device context, not from the
        /// context passed to the constructor.
        /// </summary>
        public bool ShouldShowEWSGuidance => LEDModelService.ShouldShowEWSGuidance(wizardService.deviceContext.DeviceInfoCapability);

        public ElravoMvxCommand OpenEWSCommand
        {
            get
            {
                return openEWSCommand ?? (openEWSCommand = new ElravoMvxCommand(() =>
                {
                    ICircleIndicatorDialogService indicator = Mvx.IoCProvider.Resolve<ICircleIndicatorDialogService>();

                    // The page is opened off the main thread, and the command itself returns
                    // immediately. The indicator is then shown through a main-thread invoke, using
                    // a string looked up by key.
                    _ = Task.Run(() =>
                    {
                        openEWSService.OpenPushScanPage(wizardService.deviceContext.DeviceInfoCapability);
                        InvokeOnMainThread(() =>
                        {
                            indicator.Dismiss();
                        }, true);
                    });
                    InvokeOnMainThread(() =>
                    {
                        IDisplayStringService lookupStringService = Mvx.IoCProvider.Resolve<IDisplayStringService>();
                        indicator.Show(lookupStringService.GetString("APP_PROCESSING_FUNCTION"));
                    }, true);
                }));
            }
        }

        public ElravoMvxCommand CompletedButtonCommand
        {
            get
            {
                return new ElravoMvxCommand(wizardService.Dismiss);
            }
        }

        public PushFunctionSettingCompleteViewModel(PushFunctionSettingWizardService wizardService, DeviceContext context)
        {
            this.wizardService = wizardService;

            // Only network-connected devices start the scan-key registration. The task is started
            // but not awaited, so the page does not wait for its outcome.
            if (context.DeviceInfoCapability.ConnectionInfo.Interface == Common.Descriptor.Element.ConnectionType.Network)
            {
                _ = Task.Run(async () => await new ScanKeyDialogFunction(context, System.IntPtr.Zero)
                                    .Register(null).ConfigureAwait(false));
            }
        }
    }
}
