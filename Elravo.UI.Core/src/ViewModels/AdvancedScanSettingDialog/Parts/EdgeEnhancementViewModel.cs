/*
 * Backs the edge enhancement row: a toggle in the shared current setting plus an option dialog for
 * the enhancement level. Switching the toggle publishes an update message, refreshes the binding
 * and re-evaluates the option button, which is usable only while the toggle is on. Update pulls
 * this row's entry from the validity object before the base swaps in the new setting.
 */
using Elravo.Common;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class EdgeEnhancementViewModel : PartsViewModelBase
    {
        public override bool ShouldSet {
            get { return _currentUIScanDisplaySetting.ShouldEdgeEnhancement; }
            set {
                // The order is message, then binding, then command state. An unchanged value
                // raises none of them.
                if (_currentUIScanDisplaySetting.ShouldEdgeEnhancement != value) {
                    _currentUIScanDisplaySetting.ShouldEdgeEnhancement = value;
                    Notify();
                    RaisePropertyChanged(() => ShouldSet);
                    OptionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        protected override bool OptionCommandEnabled { get { return ShouldSet; } }

        public EdgeEnhancementViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting) :
            base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }

        /// <summary>
        /// Only the flag and the level are written, and every other field of the passed object is
        /// left as the caller gave it.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldEdgeEnhancement = _currentUIScanDisplaySetting.ShouldEdgeEnhancement;
            uiScanDisplaySetting.EdgeEnhancementLevel = _currentUIScanDisplaySetting.EdgeEnhancementLevel;

            return uiScanDisplaySetting;
        }

        /// <summary>
        /// The level dialog gets a new setting built from the current one plus the default setting,
        /// so edits do not touch this row until SettingFinished.
        /// </summary>
        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            return
                new EdgeEnhancementLevelSettingViewModel(_uiScanDisplayCapability, new UIScanDisplaySetting(_currentUIScanDisplaySetting), _defaultUIScanDisplaySetting);
        }

        /// <summary>
        /// Adopts the dialog result by reference and refreshes all bindings, then dismisses if a
        /// service was given.
        /// </summary>
        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            _currentUIScanDisplaySetting = newSettings;
            RaiseAllPropertiesChanged();

            if (service != null)
                service.Dismiss();
        }

        /// <summary>
        /// Cancel only closes the dialog.
        /// </summary>
        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            if (service != null)
                service.Dismiss();
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // EdgeEnhancement.Item1 drives IsValid and Item2 the error text. A change in either
            // raises its own notification.
            IsValid = validity.EdgeEnhancement.Item1;
            ErrorMessage = validity.EdgeEnhancement.Item2;
            base.Update(validity, newSetting);
        }
    }
}
