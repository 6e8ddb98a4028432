/*
 * Edits the text-enhancement part of an advanced scan setting by reading and writing straight
 * through the current setting object held by the base class. Toggling the feature or changing its
 * type re-queries the option command, which is enabled only for the thick-text type. The option
 * dialog works on a new setting built from the current one. When the dialog finishes, the returned
 * setting replaces the current one and every property is re-raised.
 */
using MvvmCross.Platform;
using Elravo.Common;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class TextEnhancementViewModel : PartsViewModelBase
    {
        public override bool ShouldSet
        {
            get => _currentUIScanDisplaySetting.UITextEnhancement.ShouldTextEnhancement;
            set
            {
                // Equal values return early, so a no-op set fires no notification and does not
                // re-query the command.
                if (_currentUIScanDisplaySetting.UITextEnhancement.ShouldTextEnhancement == value)
                {
                    return;
                }
                _currentUIScanDisplaySetting.UITextEnhancement.ShouldTextEnhancement = value;
                this.Notify();
                this.RaisePropertyChanged(() => this.ShouldSet);
                // Re-queries the option command so its enabled state follows the new flag.
                this.OptionCommand.RaiseCanExecuteChanged();
            }
        }

        protected override bool OptionCommandEnabled => this.EnhancementType == UITextEnhancement.TextEnhancementType.ThickText;
        
        public UITextEnhancement.TextEnhancementType EnhancementType
        {
            get => _currentUIScanDisplaySetting.UITextEnhancement.EnhancementType;
            set
            {
                if (_currentUIScanDisplaySetting.UITextEnhancement.EnhancementType == value)
                {
                    return;
                }
                _currentUIScanDisplaySetting.UITextEnhancement.EnhancementType = value;
                this.RaisePropertyChanged(() => this.EnhancementType);
                // The command is re-queried because OptionCommandEnabled is true only when this
                // type is ThickText.
                this.OptionCommand.RaiseCanExecuteChanged();
            }
        }

        public TextEnhancementViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting) : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Copies just the three text-enhancement fields into the caller's setting and returns
            // that same object, leaving its other parts as they were.
            uiScanDisplaySetting.UITextEnhancement.ShouldTextEnhancement = _currentUIScanDisplaySetting.UITextEnhancement.ShouldTextEnhancement;
            uiScanDisplaySetting.UITextEnhancement.EnhancementType = _currentUIScanDisplaySetting.UITextEnhancement.EnhancementType;
            uiScanDisplaySetting.UITextEnhancement.ThickTextLevel = _currentUIScanDisplaySetting.UITextEnhancement.ThickTextLevel;
            return uiScanDisplaySetting;
        }

        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            // The dialog gets its own setting built from the current one; its result only becomes
            // current through SettingFinished.
            return new ThickTextLevelSettingViewModel(_uiScanDisplayCapability,
                                        new UIScanDisplaySetting(_currentUIScanDisplaySetting),
                                        _defaultUIScanDisplaySetting);
        }

        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // Replaces the reference rather than copying fields, so every property afterwards
            // reads and writes the new object.
            this._currentUIScanDisplaySetting = newSettings;
            this.RaiseAllPropertiesChanged();

            // A null service is tolerated; the new setting is still adopted.
            if (service != null)
            {
                service.Dismiss();
            }
        }

        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            if (service != null)
            {
                service.Dismiss();
            }
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // ThickText is a pair: Item1 is the validity flag and Item2 the error message shown
            // with it.
            this.IsValid = validity.ThickText.Item1;
            this.ErrorMessage = validity.ThickText.Item2;
            base.Update(validity, newSetting);
        }

        public override void Reset(UIScanDisplaySetting newSetting)
        {
            base.Reset(newSetting);
            // Raised explicitly after the base reset so bindings reread EnhancementType.
            this.RaisePropertyChanged(() => this.EnhancementType);
        }
    }
}
