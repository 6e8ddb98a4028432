/*
 * Opens the BOC log setting information dialog, giving its view model the privacy policy URL, the
 * device capability and this service, and closes it through the base dismissal. Both steps are
 * marshalled onto the main thread. No guard field is kept, so each Show call builds and shows a
 * new window.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.BOCLog;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    public class BOCLogSettingInformationDialogService : ElravoDialogServiceBase, IBOCLogSettingInformationDialogService
    {
        public void Show(string privacyPolicyUrl, DeviceInfoCapability deviceInfoCapability)
        {
            InvokeOnMainThread(() =>
            {
                var viewController = ViewUtil.CreateViewController<BOCLogSettingInformationDialogViewModel, BOCLogSettingInformationDialogController>();
                viewController.ViewModel = new BOCLogSettingInformationDialogViewModel(this, privacyPolicyUrl, deviceInfoCapability);

                var window = new BOCLogSettingInformationDialogWindowController(viewController, Resources.APP_APPLICATION_NAME);
                base.Show(window.Window);
            });
        }
        public override void Dismiss()
        {
            InvokeOnMainThread(() =>
            {
                base.Dismiss();
            });
        }
    }
}
