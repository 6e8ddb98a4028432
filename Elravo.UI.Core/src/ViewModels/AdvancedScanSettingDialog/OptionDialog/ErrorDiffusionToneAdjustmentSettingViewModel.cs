/*
 * View model for an option dialog that edits error-diffusion brightness and contrast. Edits are
 * written directly into the object passed in as the current setting, and GetUIScanDisplaySetting
 * hands back that same reference. Both setters clamp to the -50..50 range and raise a change
 * notification. Reset sends the default setting's values back through those setters, so the
 * defaults are also clamped and notified.
 */
using System.Linq.Expressions;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    public class ErrorDiffusionToneAdjustmentSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        public ErrorDiffusionToneAdjustmentSettingViewModel(
            UIScanDisplayCapability uiScanDisplayCapability,
            UIScanDisplaySetting currentUIScanDisplaySetting,
            UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
        }

        #region Properties

        public override string Title
        {
            get
            {
                // The service is looked up each time the title is read, not cached in a field.
                IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

                return displayStringService.GetString("SCN_ERRORDIFFUSION_TONE_WINDOWTITLE");
            }
        }

        public override double Width => 470;

        public int Brightness
        {
            get
            {
                return CurrentUIScanDisplaySetting.ErrorDiffusionBrightness;
            }
            set
            {
                // Out-of-range input is clamped rather than rejected: setting 80 stores 50, and
                // setting -70 stores -50.
                if (value > BrightnessUpperLimit)
                {
                    value = BrightnessUpperLimit;
                }
                else if (value < BrightnessLowerLimit)
                {
                    value = BrightnessLowerLimit;
                }

                CurrentUIScanDisplaySetting.ErrorDiffusionBrightness = value;
                // The notification is raised on every set, even when the clamped value equals the
                // one already stored.
                RaisePropertyChanged(() => Brightness);
            }
        }

        public int BrightnessUpperLimit => 50;

        public int BrightnessLowerLimit => -50;

        public int BrightnessChange => 1;

        /// <summary>
        /// (50 - (-50)) / 2 = 50, half of the range, and ContrastTickFrequency below gets the same
        /// value from the same limits.
        /// </summary>
        public int BrightnessTickFrequency => (BrightnessUpperLimit - BrightnessLowerLimit) / 2;

        public int Contrast
        {
            get
            {
                return CurrentUIScanDisplaySetting.ErrorDiffusionContrast;
            }
            set
            {
                if (value > ContrastUpperLimit)
                {
                    value = ContrastUpperLimit;
                }
                else if (value < ContrastLowerLimit)
                {
                    value = ContrastLowerLimit;
                }

                CurrentUIScanDisplaySetting.ErrorDiffusionContrast = value;
                RaisePropertyChanged(() => Contrast);
            }
        }

        public int ContrastUpperLimit => 50;

        public int ContrastLowerLimit => -50;

        public int ContrastChange => 1;

        public int ContrastTickFrequency => (ContrastUpperLimit - ContrastLowerLimit) / 2;

        #endregion

        #region Methods

        public override UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            return CurrentUIScanDisplaySetting;
        }

        public override void Reset()
        {
            // Assigning through the properties rather than the backing setting gives the defaults
            // the same clamping and notifications as user edits.
            Brightness = DefaultUIScanDisplaySetting.ErrorDiffusionBrightness;
            Contrast = DefaultUIScanDisplaySetting.ErrorDiffusionContrast;
        }

        #endregion
    }
}
