using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    /// <summary>
    /// Setting View Model of Scan Monochrome Image Adjustment.
    /// </summary>
    public class ScanMonochromeImageAdjustmentSettingViewModel : AdvancedScanSettingViewModelBase
    {
        /// <summary>
        /// Should Show Text Enhancement Controls.
        /// </summary>
        public bool ShouldShowTextEnhancement
        {
            get
            {
                // Text enhancement shows if the scanner supports thick text together with dot-text
                // combining, or noise reduction alone, or ruled line removal alone, so this
                // section can appear even when only one of its later subsections applies.
                return (CurrentUIScanDisplayCapability.CanThickText &&
                    CurrentUIScanDisplayCapability.CanDotTextCombine) ||
                    CurrentUIScanDisplayCapability.CanNoiseReduction ||
                    CurrentUIScanDisplayCapability.CanRuledLineRemoval;
            }
        }

        /// <summary>
        /// ViewModel of Text Enhancement Controls.
        /// </summary>
        public TextEnhancementViewModel TextEnhancementViewModel { get; private set; }
        
        /// <summary>
        /// Should Show B&W Threshold Adjustment Controls.
        /// </summary>
        public bool ShouldShowBWThresholdAdjustment
        {
            get { return CurrentUIScanDisplayCapability.CanBWThresholdAdjustment; }
        }

        /// <summary>
        /// ViewModel of B&W Threshold Adjustment Controls.
        /// </summary>
        public BWThresholdAdjustmentViewModel BWThresholdAdjustmentViewModel { get; private set; }

        /// <summary>
        /// ViewModel of Black White Auto Inversion Controls.
        /// </summary>
        public BlackWhiteInversionViewModel BlackWhiteInversionViewModel { get; private set; }

        /// <summary>
        /// Should Show Noise Reduction Controls.
        /// </summary>
        public bool ShouldShowNoiseReduction
        {
            get { return CurrentUIScanDisplayCapability.CanNoiseReduction; }
        }

        /// <summary>
        /// ViewModel of Noise Reduction Controls.
        /// </summary>
        public NoiseReductionViewModel NoiseReductionViewModel { get; private set; }

        /// <summary>
        /// Should Show Ruled Line Removal Controls.
        /// </summary>
        public bool ShouldShowRuledLineRemoval
        {
            get { return CurrentUIScanDisplayCapability.CanRuledLineRemoval; }
        }

        /// <summary>
        /// ViewModel of Ruled Line Removal Controls.
        /// </summary>
        public RuledLineRemovalViewModel RuledLineRemovalViewModel { get; private set; }

        /// <summary>
        /// Initialize a New Instance of the ScanMonochromeImageAdjustmentSettingViewModel class.
        /// </summary>
        /// <param name="uiScanDisplayCapability">UIScanDisplayCapability of Scanner.</param>
        /// <param name="currentUIScanDisplaySetting">Current UIScanDisplaySetting.</param>
        /// <param name="defaultUIScanDisplaySetting">Default UIScanDisplaySetting.</param>
        public ScanMonochromeImageAdjustmentSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability,
            UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            // The capability and both settings are held here and passed unchanged to every child
            // view model, so all parts read and write the same current setting object.
            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            // The children are built in a different order from the one used when collecting
            // results; construction order has no effect here because each child only stores its
            // inputs.
            this.BWThresholdAdjustmentViewModel = new BWThresholdAdjustmentViewModel(
                uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            this.TextEnhancementViewModel = new TextEnhancementViewModel(
                uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            this.BlackWhiteInversionViewModel = new BlackWhiteInversionViewModel(
                uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            this.NoiseReductionViewModel = new NoiseReductionViewModel(
                uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
            this.RuledLineRemovalViewModel = new RuledLineRemovalViewModel(
                uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting);
        }

        /// <summary>
        /// Get Result of the Current Settings.
        /// </summary>
        /// <param name="uiScanDisplaySetting">original UIScanDisplaySetting.</param>
        /// <returns>UIScanDisplaySetting with newly added or updated settings.</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Each child takes the previous child's output and adds its own fields, so the setting
            // passes through every part in turn. A child that overwrote a field set earlier would
            // win, so keep this order if fields ever overlap.
            UIScanDisplaySetting temporarySetting = uiScanDisplaySetting;
            temporarySetting = BWThresholdAdjustmentViewModel.GetUIScanDisplaySetting(temporarySetting);
            temporarySetting = TextEnhancementViewModel.GetUIScanDisplaySetting(temporarySetting);
            temporarySetting = BlackWhiteInversionViewModel.GetUIScanDisplaySetting(temporarySetting);
            temporarySetting = NoiseReductionViewModel.GetUIScanDisplaySetting(temporarySetting);
            temporarySetting = RuledLineRemovalViewModel.GetUIScanDisplaySetting(temporarySetting);
            return temporarySetting;
        }

        /// <summary>
        /// Publish a change event of this scan setting.
        /// </summary>
        /// <remarks>
        /// This method will never be directly called from Views.
        /// </remarks>
        public override void Notify()
        {
            // One message names this whole section rather than each child, so listeners refresh
            // the monochrome adjustment page as a unit.
            PublishMessage(new UpdateAdvancedScanSettingViewModelMessage(this));
        }

        /// <summary>
        /// Update Settings by Reset Settings.
        /// </summary>
        /// <param name="newSetting">New Setting.</param>
        /// <param name="CurrentlySelected">Whether this setting is currently selected or not.</param>
        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
            // The CurrentlySelected flag is not passed on; every child is reset from newSetting
            // whether or not this section is selected.
            this.BWThresholdAdjustmentViewModel.Reset(newSetting);
            this.TextEnhancementViewModel.Reset(newSetting);
            this.BlackWhiteInversionViewModel.Reset(newSetting);
            this.NoiseReductionViewModel.Reset(newSetting);
            this.RuledLineRemovalViewModel.Reset(newSetting);
        }

        /// <summary>
        /// Update Settings by Advanced Scan Setting Validity.
        /// </summary>
        /// <param name="validity">validity of the new settings.</param>
        /// <param name="newSetting">new settings.</param>
        public override void Update(Services.AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Every child receives the same validity and setting, and each one decides for itself
            // which parts apply to it.
            this.BWThresholdAdjustmentViewModel.Update(validity, newSetting);
            this.TextEnhancementViewModel.Update(validity, newSetting);
            this.BlackWhiteInversionViewModel.Update(validity, newSetting);
            this.NoiseReductionViewModel.Update(validity, newSetting);
            this.RuledLineRemovalViewModel.Update(validity, newSetting);
        }
    }
}
