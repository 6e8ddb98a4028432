using System.Linq.Expressions;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    #region MoireFilterViewModel
    /// <summary>
    /// The view-model for the moire filter part.
    /// </summary>
    public class MoireFilterViewModel : PartsViewModelBase
    {
        #region Public properties

        /// <summary>
        /// The flag whether this setting is applied to the device.
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                return _currentUIScanDisplaySetting.ShouldMoireFilter;
            }
            set
            {
                // The guard skips notifications when the value is unchanged.
                if (_currentUIScanDisplaySetting.ShouldMoireFilter != value)
                {
                    _currentUIScanDisplaySetting.ShouldMoireFilter = value;
                    Notify();
                    this.RaisePropertyChanged(() => ShouldSet);
                    // The option command follows ShouldSet, so it has to be re-evaluated whenever
                    // the flag changes.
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
        public MoireFilterViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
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
            uiScanDisplaySetting.ShouldMoireFilter = _currentUIScanDisplaySetting.ShouldMoireFilter;
            // The filter level is copied with the flag so the level chosen in the dialog survives.
            uiScanDisplaySetting.MoireFilterLevel = _currentUIScanDisplaySetting.MoireFilterLevel;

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
            // The dialog edits a copy, so a cancelled dialog leaves the level unchanged.
            return new MoireFilterLevelSettingViewModel(_uiScanDisplayCapability, new UIScanDisplaySetting(_currentUIScanDisplaySetting), _defaultUIScanDisplaySetting);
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
            // The accepted object replaces the current setting, and all properties are raised
            // before the dialog closes.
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
        /// Update
        /// </summary>
        /// <param name="validity">validity</param>
        /// <param name="newSetting">newSetting</param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Item1 is the validity flag and Item2 is the error message for the moiré filter.
            this.IsValid = validity.MoireFilter.Item1;
            this.ErrorMessage = validity.MoireFilter.Item2;
            base.Update(validity, newSetting);
        }
        #endregion
    }
    #endregion
}
