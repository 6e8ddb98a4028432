/*
 * Exposes the two auto colour-detect adjustment levels of the shared current scan setting for
 * binding, and reports whether they can be edited. Each level setter clamps to 0 through 10 and
 * writes straight into the current setting held by the base class. It then calls Notify and raises
 * its own change, but only when the stored value actually changes. GetUIScanDisplaySetting copies
 * both levels out, and Update refreshes enablement from the new setting before passing to the base
 * update.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Auto color detect adjustment view model.
    /// </summary>
    public class AutoColorDetectAdjustmentViewModel : PartsViewModelBase
    {
        /// <summary>
        /// Cached enablement flag, true only while the scan colour type is auto.
        /// </summary>
        private bool isEnabled;

        public AutoColorDetectAdjustmentViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            // Enablement is worked out once here and again on each Update; it does not follow
            // later colour changes on its own.
            this.isEnabled = this._currentUIScanDisplaySetting.ScanColorType == ScanColorType.COLORTYPE_AUTO;
        }

        /// <summary>
        /// Returns the cached flag; nothing in this class raises a change notification for it.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }
        }

        public int ColorLevel
        {
            get
            {
                return this._currentUIScanDisplaySetting.AutoColorDetectAdjustmentColorLevel;
            }
            set
            {
                // Out-of-range input is clamped instead of refused, e.g. 14 is stored as 10 and -3
                // as 0.
                if (value > 10)
                {
                    value = 10;
                }
                else if (value < 0)
                {
                    value = 0;
                }

                // After clamping, an unchanged value raises nothing, so typing 15 when 10 is
                // stored gives no notification.
                if (this._currentUIScanDisplaySetting.AutoColorDetectAdjustmentColorLevel != value)
                {
                    this._currentUIScanDisplaySetting.AutoColorDetectAdjustmentColorLevel = value;
                    this.Notify();
                    this.RaisePropertyChanged(() => ColorLevel);
                }
            }
        }

        /// <summary>
        /// Follows the same rules as ColorLevel for the mono gray level: clamped to 0 through 10,
        /// e.g. 11 is stored as 10, with no notification when the clamped value equals the stored
        /// one.
        /// </summary>
        public int MonoGrayLevel
        {
            get
            {
                return this._currentUIScanDisplaySetting.AutoColorDetectAdjustmentMonoGrayLevel;
            }
            set
            {
                if (value > 10)
                {
                    value = 10;
                }
                else if (value < 0)
                {
                    value = 0;
                }

                if (this._currentUIScanDisplaySetting.AutoColorDetectAdjustmentMonoGrayLevel != value)
                {
                    this._currentUIScanDisplaySetting.AutoColorDetectAdjustmentMonoGrayLevel = value;
                    this.Notify();
                    this.RaisePropertyChanged(() => MonoGrayLevel);
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no link to the scan setting.
        /// </summary>
        public override bool ShouldSet { get; set; }

        /// <summary>
        /// Copies only the two levels onto the given setting and returns that same object, leaving
        /// its other fields untouched.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.AutoColorDetectAdjustmentColorLevel = this._currentUIScanDisplaySetting.AutoColorDetectAdjustmentColorLevel;
            uiScanDisplaySetting.AutoColorDetectAdjustmentMonoGrayLevel = this._currentUIScanDisplaySetting.AutoColorDetectAdjustmentMonoGrayLevel;
            return uiScanDisplaySetting;
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Enablement is recomputed before the base update, so the flag is already current when
            // that runs; e.g. a new colour type other than auto disables this part.
            this.isEnabled = newSetting.ScanColorType == ScanColorType.COLORTYPE_AUTO;
            base.Update(validity, newSetting);
        }
    }
}
