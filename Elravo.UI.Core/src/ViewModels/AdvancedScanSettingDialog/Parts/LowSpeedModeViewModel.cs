using System.Linq.Expressions;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    #region LowSpeedModeViewModel

    /// <summary>
    /// The view-model for the LowSpeedMode part.
    /// </summary>
    public class LowSpeedModeViewModel : PartsViewModelBase
    {
        #region Public properties

        /// <summary>
        /// The flag whether this setting is applied to the device.
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                return _currentUIScanDisplaySetting.ShouldLowSpeed;
            }
            set
            {
                // The guard keeps repeated writes of the same value from sending notifications.
                if (_currentUIScanDisplaySetting.ShouldLowSpeed != value)
                {
                    _currentUIScanDisplaySetting.ShouldLowSpeed = value;
                    Notify();
                    this.RaisePropertyChanged(() => ShouldSet);
                    // The option command is re-evaluated because OptionCommandEnabled follows
                    // ShouldSet.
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

        #region Constructor

        public LowSpeedModeViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting) { }

        #endregion

        #region Public methods

        /// <summary>
        /// This method sets the setting applied or not.
        /// </summary>
        /// <param name="uiScanDisplaySetting">UIScanDisplaySetting.</param>
        /// <returns>UIScanDisplaySetting.</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldLowSpeed = _currentUIScanDisplaySetting.ShouldLowSpeed;
            // The delay time is copied with the flag so the level chosen in the option dialog is
            // kept.
            uiScanDisplaySetting.LowSpeedModeDelayTime = _currentUIScanDisplaySetting.LowSpeedModeDelayTime;
            return uiScanDisplaySetting;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// This method gets the option dialog view.
        /// </summary>
        /// <returns>The option view-model.</returns>
        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            // The level dialog gets a copy of the setting, so its edits apply only when
            // SettingFinished accepts them.
            return new LowSpeedLevelSettingViewModel(_uiScanDisplayCapability, new UIScanDisplaySetting(_currentUIScanDisplaySetting), _defaultUIScanDisplaySetting);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// For 'Option' setting finish
        /// </summary>
        /// <param name="service">service</param>
        /// <param name="newSettings">newSettings</param>
        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // The dialog's object is adopted as the current setting and every binding is
            // refreshed.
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
            // Cancelling only closes the dialog. The current setting was never touched, because
            // the dialog edited a copy.
            if (service != null)
            {
                service.Dismiss();
            }
        }

        #endregion
    }
    #endregion
}
