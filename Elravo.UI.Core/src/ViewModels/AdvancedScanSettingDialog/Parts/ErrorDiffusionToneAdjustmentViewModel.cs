using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    #region ErrorDiffusionToneAdjustmentViewModel
    /// <summary>
    /// The view-model for the 'error diffusion tone adjustment' part.
    /// </summary>
    public class ErrorDiffusionToneAdjustmentViewModel : PartsViewModelBase
    {
        #region Constructor
        public ErrorDiffusionToneAdjustmentViewModel(
            UIScanDisplayCapability uiScanDisplayCapability,
            UIScanDisplaySetting currentUIScanDisplaySetting,
            UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }
        #endregion

        #region Public properties

        /// <summary>
        /// The flag whether this setting is applied to the device.
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                return _currentUIScanDisplaySetting.ShouldErrorDiffusionToneAdjustment;
            }
            set
            {
                // The guard avoids duplicate notifications and needless command re-evaluation when
                // the value does not change.
                if (_currentUIScanDisplaySetting.ShouldErrorDiffusionToneAdjustment != value)
                {
                    _currentUIScanDisplaySetting.ShouldErrorDiffusionToneAdjustment = value;
                    Notify();
                    this.RaisePropertyChanged(() => ShouldSet);
                    OptionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// The property for Option command enable/disable property.
        /// </summary>
        protected override bool OptionCommandEnabled
        {
            get
            {
                return ShouldSet;
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// This method gets the option dialog view.
        /// </summary>
        /// <returns>The option view-model.</returns>
        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            // The option dialog works on a copy, so brightness and contrast changes are discarded
            // if it is cancelled.
            return new ErrorDiffusionToneAdjustmentSettingViewModel(_uiScanDisplayCapability, new UIScanDisplaySetting(_currentUIScanDisplaySetting), _defaultUIScanDisplaySetting);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// This method sets the setting applied or not.
        /// </summary>
        /// <param name="uiScanDisplaySetting">UIScanDisplaySetting.</param>
        /// <returns>UIScanDisplaySetting.</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldErrorDiffusionToneAdjustment = _currentUIScanDisplaySetting.ShouldErrorDiffusionToneAdjustment;
            // Brightness and contrast are carried along with the flag, so the values from the
            // dialog survive even while the adjustment is off.
            uiScanDisplaySetting.ErrorDiffusionBrightness = _currentUIScanDisplaySetting.ErrorDiffusionBrightness;
            uiScanDisplaySetting.ErrorDiffusionContrast = _currentUIScanDisplaySetting.ErrorDiffusionContrast;

            return uiScanDisplaySetting;
        }


        /// <summary>
        /// For 'Option' setting finish
        /// </summary>
        /// <param name="service">service</param>
        /// <param name="newSettings">newSettings</param>
        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // The accepted setting object becomes the current one, and all properties are raised
            // because brightness and contrast may have changed too.
            _currentUIScanDisplaySetting = newSettings;
            this.RaiseAllPropertiesChanged();
            if (service != null)
            {
                service.Dismiss();
            }
        }

        /// <summary>
        /// For 'Option' setting cancel
        /// </summary>
        /// <param name="service">service</param>
        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            if (service != null)
            {
                service.Dismiss();
            }
        }


        /// <summary>
        /// Reset setting to default
        /// </summary>
        public override void Reset(UIScanDisplaySetting newSetting)
        {
            base.Reset(newSetting);
            // The bindings are refreshed after the base reset so the view shows the default
            // values.
            this.RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="validity">validity</param>
        /// <param name="newSetting">newSetting</param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Item1 is the validity flag and Item2 is the error message for tone adjustment.
            this.IsValid = validity.ErrorDiffusionToneAdjustment.Item1;
            this.ErrorMessage = validity.ErrorDiffusionToneAdjustment.Item2;
            base.Update(validity, newSetting);
        }
        #endregion
    }
    #endregion
}
