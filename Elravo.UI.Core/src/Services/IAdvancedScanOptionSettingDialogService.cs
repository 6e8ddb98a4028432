/*
 * Contract for an option setting dialog that shows a given content view model and reports back
 * through a listener. Finishing hands over the new scan display setting; cancelling hands over
 * nothing. Both callbacks receive the dialog service that raised them.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.Services
{
    public interface IAdvancedScanOptionSettingDialogListener
    {
        void SettingFinished (IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings);
        void SettingCanceled (IAdvancedScanOptionSettingDialogService service);
    }

    public interface IAdvancedScanOptionSettingDialogService
    {
        void Show (IAdvancedScanOptionSettingDialogListener listener, AdvancedScanOptionSettingViewModelBase contentViewModel);
        IAdvancedScanOptionSettingDialogListener GetListener ();
        void Dismiss ();
    }
}
