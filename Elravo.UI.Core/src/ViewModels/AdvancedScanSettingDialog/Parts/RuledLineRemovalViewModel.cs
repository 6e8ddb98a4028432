/*
 * Binds the ruled line removal toggle to the current setting, and opens an option dialog for its
 * detail settings. The option command is enabled only while removal is on. The dialog gets a
 * UIScanDisplaySetting built from the current one. When the dialog finishes, the part adopts the
 * settings it returns and refreshes every binding. Update takes this part's validity and error
 * message from the validity result before the base update runs.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Core.Services;

using Elravo.Common;
using Elravo.Libraries.Common;

using BfLogger;

using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class RuledLineRemovalViewModel : PartsViewModelBase
    {
        public RuledLineRemovalViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }

        public override bool ShouldSet
        {
            get
            {
                return _currentUIScanDisplaySetting.ShouldRuledLineRemoval;
            }
            set
            {
                if (_currentUIScanDisplaySetting.ShouldRuledLineRemoval != value)
                {
                    _currentUIScanDisplaySetting.ShouldRuledLineRemoval = value;
                    Notify();
                    RaisePropertyChanged(() => ShouldSet);
                    // OptionCommandEnabled depends on ShouldSet, so the command's can-execute
                    // state must be re-queried on each toggle.
                    OptionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        protected override bool OptionCommandEnabled
        {
            get
            {
                return ShouldSet;
            }
        }

        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            // The dialog receives a new UIScanDisplaySetting constructed from the current one, not
            // the current instance itself.
            return new RuledLineRemovalSettingViewModel(_uiScanDisplayCapability, new UIScanDisplaySetting(_currentUIScanDisplaySetting), _defaultUIScanDisplaySetting);
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Along with the flag, it copies the direction, minimum length and dash length edited
            // in the option dialog.
            uiScanDisplaySetting.ShouldRuledLineRemoval = _currentUIScanDisplaySetting.ShouldRuledLineRemoval;
            uiScanDisplaySetting.RuledLineRemovalDirection = _currentUIScanDisplaySetting.RuledLineRemovalDirection;
            uiScanDisplaySetting.RuledLineRemovalMinLength = _currentUIScanDisplaySetting.RuledLineRemovalMinLength;
            uiScanDisplaySetting.RuledLineRemovalDashLength = _currentUIScanDisplaySetting.RuledLineRemovalDashLength;
            return uiScanDisplaySetting;
        }

        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // Replaces the part's setting with the one the option dialog returned.
            _currentUIScanDisplaySetting = newSettings;

            this.RaiseAllPropertiesChanged();

            if (service != null)
                service.Dismiss();
        }

        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            // Cancel only closes the dialog; the part's setting is left as the current one.
            if (service != null)
                service.Dismiss();
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Item1 is the validity flag and Item2 the message, both taken from the
            // RuledLineRemoval entry.
            IsValid = validity.RuledLineRemoval.Item1;
            ErrorMessage = validity.RuledLineRemoval.Item2;
            base.Update(validity, newSetting);
        }

        public override void Reset(UIScanDisplaySetting newSetting)
        {
            base.Reset(newSetting);
            // All properties are raised after the base reset, so the toggle and the command state
            // re-read the reset values.
            this.RaiseAllPropertiesChanged();
        }
    }


}
