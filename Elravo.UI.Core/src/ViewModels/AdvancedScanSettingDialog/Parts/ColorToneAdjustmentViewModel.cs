/*
 * Backs the color tone adjustment row of the advanced scan settings dialog: it exposes the on/off
 * flag and the automatic-mode flag, and it opens an option dialog for gamma, brightness, contrast,
 * shadow and highlight. All values live in the shared current setting object inherited from
 * PartsViewModelBase. The option dialog edits a separate setting built from the current one, and
 * SettingFinished swaps that result in. The ShouldSet getter has a one-time side effect: the first
 * time it sees the adjustment switched on after starting off, it may replace builder-default tone
 * values with the default setting's values.
 */
using System;
using Elravo.Common;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// The option button is enabled only while automatic adjustment is off, and it does not depend
    /// on ShouldSet.
    /// </summary>
    public class ColorToneAdjustmentViewModel : PartsViewModelBase
    {
        public bool AutoColorToneAdjustment {
            get { return _currentUIScanDisplaySetting.AutoColorToneAdjustment; }
            set {
                // Only a real change raises notifications, and the command refresh is needed
                // because OptionCommandEnabled reads this flag.
                if (_currentUIScanDisplaySetting.AutoColorToneAdjustment != value) {
                    _currentUIScanDisplaySetting.AutoColorToneAdjustment = value;
                    RaisePropertyChanged(() => AutoColorToneAdjustment);
                    OptionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Three states: null means the getter has not run yet, false means the adjustment started
        /// off and the tone values have not been checked, and true means the check is done. Reset,
        /// Update and SettingFinished never clear it, so the check runs at most once per instance.
        /// </summary>
        private bool? bChangedIpsDefualtCta;

        public override bool ShouldSet {
            get {
                // ColorToneAdjustment Manual에서 Option창 최초 진입 시 CTA Value가 Default(0)이면
                // Device Default(false)값으로 세팅 후 Device에 Set하도록 수정
                if (!bChangedIpsDefualtCta.HasValue)
                {
                    // The value is captured on the first read, so an adjustment that was already
                    // on at that point marks the check as done and is never altered.
                    bChangedIpsDefualtCta = _currentUIScanDisplaySetting.ShouldColorToneAdjustment;
                }

                if (!bChangedIpsDefualtCta.GetValueOrDefault())
                {
                    // Example: the dialog opens with the adjustment off (flag false). The user
                    // turns it on, and on the next read the flag becomes true and the values are
                    // compared once.
                    if (_currentUIScanDisplaySetting.ShouldColorToneAdjustment == true)
                    {
                        bChangedIpsDefualtCta = true;
                        // Each of the five values read from a freshly created builder is compared
                        // with the current setting. Only when all five match are they overwritten
                        // with the default setting's values.
                        var imageQualityOption = ScanImageQualityOption.CreateBuilder();
                        // For the double gamma, a zero absolute difference is an exact equality
                        // test, so a gamma that differs by any amount skips the replacement.
                        if (Math.Abs(imageQualityOption.Gamma - _currentUIScanDisplaySetting.Gamma) == 0.0 && imageQualityOption.Brightness == _currentUIScanDisplaySetting.Brightness &&
                            imageQualityOption.Contrast == _currentUIScanDisplaySetting.Contrast && imageQualityOption.Shadow == _currentUIScanDisplaySetting.Shadow &&
                            imageQualityOption.Highlight == _currentUIScanDisplaySetting.Highlight)
                        {
                            _currentUIScanDisplaySetting.Gamma = _defaultUIScanDisplaySetting.Gamma;
                            _currentUIScanDisplaySetting.Brightness = _defaultUIScanDisplaySetting.Brightness;
                            _currentUIScanDisplaySetting.Contrast = _defaultUIScanDisplaySetting.Contrast;
                            _currentUIScanDisplaySetting.Shadow = _defaultUIScanDisplaySetting.Shadow;
                            _currentUIScanDisplaySetting.Highlight = _defaultUIScanDisplaySetting.Highlight;
                        }
                    }
                }

                return _currentUIScanDisplaySetting.ShouldColorToneAdjustment;
            }
            set {
                // Notify publishes the update message before the UI binding is refreshed. No
                // command refresh is made here, because the option button follows
                // AutoColorToneAdjustment.
                if (_currentUIScanDisplaySetting.ShouldColorToneAdjustment != value) {
                    _currentUIScanDisplaySetting.ShouldColorToneAdjustment = value;
                    Notify();
                    RaisePropertyChanged(() => ShouldSet);
                }
            }
        }

        protected override bool OptionCommandEnabled { get { return !AutoColorToneAdjustment; } }

        public ColorToneAdjustmentViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting) :
            base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }

        /// <summary>
        /// Writes the seven color-tone fields into the caller's object and returns that same
        /// instance, so several part view models can fill one setting in turn.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldColorToneAdjustment = _currentUIScanDisplaySetting.ShouldColorToneAdjustment;
            uiScanDisplaySetting.Brightness = _currentUIScanDisplaySetting.Brightness;
            uiScanDisplaySetting.Contrast = _currentUIScanDisplaySetting.Contrast;
            uiScanDisplaySetting.Shadow = _currentUIScanDisplaySetting.Shadow;
            uiScanDisplaySetting.Highlight = _currentUIScanDisplaySetting.Highlight;
            uiScanDisplaySetting.Gamma = _currentUIScanDisplaySetting.Gamma;
            uiScanDisplaySetting.AutoColorToneAdjustment = _currentUIScanDisplaySetting.AutoColorToneAdjustment;

            return uiScanDisplaySetting;
        }

        /// <summary>
        /// The dialog receives a new setting constructed from the current one instead of the
        /// current instance, so the row's values are only replaced through SettingFinished.
        /// </summary>
        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            return
                new ColorToneAdjustmentSettingViewModel(_uiScanDisplayCapability, new UIScanDisplaySetting(_currentUIScanDisplaySetting), _defaultUIScanDisplaySetting);
        }

        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // Replaces the reference rather than copying fields, so later reads and
            // GetUIScanDisplaySetting use the dialog's result.
            _currentUIScanDisplaySetting = newSettings;
            RaiseAllPropertiesChanged();

            if (service != null)
                service.Dismiss();
        }

        /// <summary>
        /// On cancel the current setting is left untouched, and only the dialog is closed.
        /// </summary>
        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            if (service != null)
                service.Dismiss();
        }

        public override void Reset(UIScanDisplaySetting newSetting)
        {
            base.Reset(newSetting);
            // Raises a change for AutoColorToneAdjustment explicitly after the base has swapped in
            // the new setting.
            RaisePropertyChanged(() => AutoColorToneAdjustment);
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Item1 of the validity tuple is the valid flag and Item2 the message. Both are set
            // before the base replaces the setting and re-raises all properties.
            IsValid = validity.ColorToneAdjustment.Item1;
            ErrorMessage = validity.ColorToneAdjustment.Item2;
            base.Update(validity, newSetting);
        }
    }
}
