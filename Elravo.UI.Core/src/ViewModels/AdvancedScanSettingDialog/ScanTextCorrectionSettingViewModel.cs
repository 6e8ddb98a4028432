/*
 * A view model for one page of an advanced scan settings dialog, combining a text-enhancement part
 * and a black-and-white threshold part. Both parts are built from the same capability, current
 * setting and default setting. Reset, Update and GetUIScanDisplaySetting pass each call to both
 * parts, always text enhancement first.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.Common;
using Elravo.Libraries.Common;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    public class ScanTextCorrectionSettingViewModel: AdvancedScanSettingViewModelBase
    {
        public bool ShouldShowTextEnhancement
        {
            get
            {
                // Text enhancement is shown only when the capability reports both CanThickText and
                // CanDotTextCombine; if either is false, it stays hidden.
                return this.CurrentUIScanDisplayCapability.CanThickText && this.CurrentUIScanDisplayCapability.CanDotTextCombine;
            }
        }
        public bool ShouldShowBWThresholdAdjustment
        {
            get
            {
                return this.CurrentUIScanDisplayCapability.CanBWThresholdAdjustment;
            }
        }

        public TextEnhancementViewModel TextEnhancementViewModel { get; private set; }
        public BWThresholdAdjustmentViewModel BWThresholdAdjustmentViewModel { get; private set; }
        /// <summary>
        /// Keeps the three arguments on the base properties, then gives each part the same three
        /// objects, so the page and its parts share one capability and one pair of settings.
        /// </summary>
        public ScanTextCorrectionSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            this.TextEnhancementViewModel = new Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts.TextEnhancementViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            this.BWThresholdAdjustmentViewModel = new Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts.BWThresholdAdjustmentViewModel(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
        }
        /// <summary>
        /// The setting flows through the parts in turn: the threshold part receives the setting
        /// already returned by the text-enhancement part, not the original argument.
        /// </summary>
        public override Elravo.UI.Core.ValueObjects.UIScanDisplaySetting GetUIScanDisplaySetting(Elravo.UI.Core.ValueObjects.UIScanDisplaySetting uiScanDisplaySetting)
        {
            var result = uiScanDisplaySetting;

            result = this.TextEnhancementViewModel.GetUIScanDisplaySetting(result);
            result = this.BWThresholdAdjustmentViewModel.GetUIScanDisplaySetting(result);

            return result;
        }

        public override void Notify()
        {
            // The published message carries this instance, so receivers get the page itself.
            this.PublishMessage(new UpdateAdvancedScanSettingViewModelMessage(this));
        }

        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
            // Both parts are reset from the same new setting.
            this.TextEnhancementViewModel.Reset(newSetting);
            this.BWThresholdAdjustmentViewModel.Reset(newSetting);
        }
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Both parts get the same validity and setting, text enhancement first.
            this.TextEnhancementViewModel.Update(validity, newSetting);
            this.BWThresholdAdjustmentViewModel.Update(validity, newSetting);
        }
    }
}
