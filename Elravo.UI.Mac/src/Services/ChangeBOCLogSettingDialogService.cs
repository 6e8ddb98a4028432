/*
 * Shows the dialog that asks whether to change the BOC log setting and records whether Yes was
 * pressed. The answer lives in the view model: GetYesButtonPressed and Dismiss copy it into
 * yesButtonPressed, and Dismiss then drops the controller. After dismissal, callers therefore get
 * the cached value. Show and the base dismissal run on the main thread.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.BOCLog;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Services
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    public class ChangeBOCLogSettingDialogService : ElravoDialogServiceBase, IChangeBOCLogSettingDialogService
    {
        private ChangeBOCLogSettingDialogController viewController;
        public bool yesButtonPressed = false;

        public void Show(string privacyPolicyUrl, string bocLogSettingOnOffMessage, bool displayMessageAndPrivacyPolicy)
        {
            InvokeOnMainThread(() =>
            {
                // viewController is assigned inside the main-thread block, so until that block
                // runs, GetYesButtonPressed still returns the cached value.
                viewController = ViewUtil.CreateViewController<ChangeBOCLogSettingDialogViewModel, ChangeBOCLogSettingDialogController>();
                viewController.ViewModel = new ChangeBOCLogSettingDialogViewModel(this, privacyPolicyUrl, bocLogSettingOnOffMessage, displayMessageAndPrivacyPolicy);

                var window = new BOCLogDialogController(viewController, Resources.APP_APPLICATION_NAME);
                Show(window.Window);
            });
        }

        /// <summary>
        /// While a controller exists, this refreshes the cache from the view model; after Dismiss
        /// it returns the last value captured.
        /// </summary>
        public bool GetYesButtonPressed()
        {
            if (viewController != null && viewController.ViewModel != null)
            {
                yesButtonPressed = viewController.ViewModel.YesButtonPressed;
            }
            return yesButtonPressed;
        }

        public override void Dismiss()
        {
            // The answer is captured here, before viewController is cleared below.
            if (viewController != null && viewController.ViewModel != null)
            {
                yesButtonPressed = viewController.ViewModel.YesButtonPressed;
            }
            InvokeOnMainThread(() =>
            {
                base.Dismiss();
            });
            // Cleared on the calling thread, not inside the main-thread block above.
            viewController = null;
        }
    }
}
