/*
 * Backs the bleed-through removal row: a toggle and a background-removal flag, both kept in the
 * shared current setting, plus an option dialog for the levels. The option button is enabled only
 * while bleed-through removal is on. The dialog edits a setting built from the current one, and
 * SettingFinished adopts it while cancel discards it. No update message is published from either
 * property.
 */
using Elravo.Common;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class RemoveBleedThroughViewModel : PartsViewModelBase
    {
        public override bool ShouldSet {
            get { return _currentUIScanDisplaySetting.ShouldBleedThroughRemoval; }
            set {
                // The command refresh is needed because OptionCommandEnabled returns ShouldSet. No
                // Notify is sent, unlike the edge enhancement and color tone rows.
                if (_currentUIScanDisplaySetting.ShouldBleedThroughRemoval != value) {
                    _currentUIScanDisplaySetting.ShouldBleedThroughRemoval = value;
                    RaisePropertyChanged(() => ShouldSet);
                    OptionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Has no equality check, so every assignment writes the value and raises a change even
        /// when it is unchanged. It has no effect on the option button.
        /// </summary>
        public bool ShouldBackgroundRemoval {
            get { return _currentUIScanDisplaySetting.ShouldBackgroundRemoval; }
            set {
                _currentUIScanDisplaySetting.ShouldBackgroundRemoval = value;
                RaisePropertyChanged(() => ShouldBackgroundRemoval);
            }
        }

        protected override bool OptionCommandEnabled { get { return ShouldSet; } }


        public RemoveBleedThroughViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting) :
            base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }

        /// <summary>
        /// Copies both flags and both levels into the caller's object, and returns that same object
        /// so the caller can chain it to the next row.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldBleedThroughRemoval = _currentUIScanDisplaySetting.ShouldBleedThroughRemoval;
            uiScanDisplaySetting.BleedThroughRemovalLevel = _currentUIScanDisplaySetting.BleedThroughRemovalLevel;
            uiScanDisplaySetting.ShouldBackgroundRemoval = _currentUIScanDisplaySetting.ShouldBackgroundRemoval;
            uiScanDisplaySetting.BackgroundRemovalLevel = _currentUIScanDisplaySetting.BackgroundRemovalLevel;

            return uiScanDisplaySetting;
        }

        /// <summary>
        /// The dialog is given a setting built from the current one plus the default setting, and
        /// this row's values change only when SettingFinished runs.
        /// </summary>
        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            return
                new BleedThroughRemoveSettingViewModel(_uiScanDisplayCapability, new UIScanDisplaySetting(_currentUIScanDisplaySetting), _defaultUIScanDisplaySetting);
        }

        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // The reference is replaced with the dialog's result, and all bindings, including
            // ShouldBackgroundRemoval, are refreshed before the dialog closes.
            _currentUIScanDisplaySetting = newSettings;
            RaiseAllPropertiesChanged();

            if (service != null)
                service.Dismiss();
        }

        /// <summary>
        /// Closes the dialog without touching the current setting.
        /// </summary>
        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            if (service != null)
                service.Dismiss();
        }
    }
}
