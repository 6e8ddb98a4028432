/*
 * Backs the drop-out color row: ShouldSet switches the drop-out flag in the shared current
 * setting, and the option button is enabled only while that flag is on. The option dialog works on
 * a setting built from the current one, and SettingFinished adopts its result while cancel leaves
 * everything unchanged. Update is not overridden, so validity data never reaches IsValid here.
 */
using Elravo.Common;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class DropOutColorViewModel : PartsViewModelBase
    {
        public override bool ShouldSet {
            get { return _currentUIScanDisplaySetting.ShouldDropOutColor; }
            set {
                // No Notify is published on this toggle, unlike the edge enhancement row. The
                // command refresh is required because OptionCommandEnabled returns ShouldSet.
                if (_currentUIScanDisplaySetting.ShouldDropOutColor != value) {
                    _currentUIScanDisplaySetting.ShouldDropOutColor = value;
                    RaisePropertyChanged(() => ShouldSet);
                    OptionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        protected override bool OptionCommandEnabled { get { return ShouldSet; } }

        public DropOutColorViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting) :
            base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }

        /// <summary>
        /// Copies the on/off flag, the drop color and the custom color into the caller's object,
        /// and returns that same object.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldDropOutColor = _currentUIScanDisplaySetting.ShouldDropOutColor;
            uiScanDisplaySetting.DropColor = _currentUIScanDisplaySetting.DropColor;
            uiScanDisplaySetting.DropOutCustmColor = _currentUIScanDisplaySetting.DropOutCustmColor;

            return uiScanDisplaySetting;
        }

        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            return
                new DropColorSelectSettingViewModel(_uiScanDisplayCapability, new UIScanDisplaySetting(_currentUIScanDisplaySetting), _defaultUIScanDisplaySetting);
        }

        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // Takes the dialog's setting object as the new current setting, then refreshes every
            // binding before closing the dialog.
            _currentUIScanDisplaySetting = newSettings;
            RaiseAllPropertiesChanged();

            if (service != null)
                service.Dismiss();
        }

        /// <summary>
        /// Current values stay as they were. The service is checked for null before dismissing.
        /// </summary>
        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            if (service != null)
                service.Dismiss();
        }
    }
}
