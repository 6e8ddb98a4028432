/*
 * Binds the black-and-white threshold slider to the current setting's BWThresholdAdjustmentLevel.
 * Writes are clamped to the range 1 to 254. The part is enabled only when the scan color type is
 * black and white. That check runs at construction and again on each Update.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;


namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class BWThresholdAdjustmentViewModel : PartsViewModelBase
    {
        /// <summary>
        /// Set from the scan color type, not through a property setter, so IsEnabled raises no
        /// change event of its own.
        /// </summary>
        private bool _isEnabled;

        /// <summary>
        /// A plain auto-property: unlike other parts, it is not tied to any field of the setting.
        /// </summary>
        public override bool ShouldSet { get; set; }

        public override bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
        }

        /// <summary>
        /// The fixed slider range is 1 to 254, and the step is 1.
        /// </summary>
        public int BWThresholdAdjustmentLevelUpperLimit
        {
            get
            {
                return 254;
            }
        }

        public int BWThresholdAdjustmentLevelLowerLimit
        {
            get
            {
                return 1;
            }
        }

        public int BWThresholdAdjustmentLevelLowerChange
        {
            get
            {
                return 1;
            }
        }

        public int BWThresholdAdjustmentLevel
        {
            get
            {
                return _currentUIScanDisplaySetting.BWThresholdAdjustmentLevel;
            }
            set
            {
                // Out-of-range values are clamped rather than rejected: 300 becomes 254, 0 becomes
                // 1, 128 is kept.
                if (value > BWThresholdAdjustmentLevelUpperLimit)
                    value = BWThresholdAdjustmentLevelUpperLimit;
                else if (value < BWThresholdAdjustmentLevelLowerLimit)
                    value = BWThresholdAdjustmentLevelLowerLimit;
                _currentUIScanDisplaySetting.BWThresholdAdjustmentLevel = value;
                // Raised on every write, even when the value is unchanged.
                RaisePropertyChanged(() => BWThresholdAdjustmentLevel);
            }
        }

        public int BWThresholdTickFrequency
        {
            get
            {
                // With integer division, (254 - 1) / 2 = 253 / 2 = 126, so the slider shows a tick
                // at every 126 steps.
                return (BWThresholdAdjustmentLevelUpperLimit - BWThresholdAdjustmentLevelLowerLimit) / 2;
            }
        }

        public BWThresholdAdjustmentViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            _isEnabled = _currentUIScanDisplaySetting.ScanColorType == ScanColorType.COLORTYPE_BLACK_AND_WHITE;
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.BWThresholdAdjustmentLevel = _currentUIScanDisplaySetting.BWThresholdAdjustmentLevel;
            return uiScanDisplaySetting;
        }

        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            _currentUIScanDisplaySetting = newSettings;

            this.RaiseAllPropertiesChanged();

            if (service != null)
                service.Dismiss();
        }

        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            if (service != null)
                service.Dismiss();
        }

        public override void Reset(UIScanDisplaySetting newSetting)
        {
            // Goes through the setter, so a reset value is clamped and notified; base.Reset is not
            // called.
            BWThresholdAdjustmentLevel = newSetting.BWThresholdAdjustmentLevel;
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Recomputed before base.Update, so the base sees the new enabled state.
            _isEnabled = newSetting.ScanColorType == ScanColorType.COLORTYPE_BLACK_AND_WHITE;
            base.Update(validity, newSetting);
        }
    }
}
