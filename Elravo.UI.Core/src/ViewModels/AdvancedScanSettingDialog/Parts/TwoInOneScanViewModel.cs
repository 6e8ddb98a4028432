/*
 * Drives the two-in-one scan option of the advanced scan settings dialog, reading and writing the
 * current display setting held by the base class. Its setters write straight into that setting and
 * raise change events. Update takes the valid flag and error text from a validity result,
 * re-raises the computed ShouldSet and IsEnabled, then defers to the base class.
 * GetUIScanDisplaySetting copies the two two-in-one fields onto a setting the caller supplies.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class TwoInOneScanViewModel :  PartsViewModelBase
    {
        public TwoInOneScanViewModel(UIScanDisplayCapability uiScanDisplayCapability, 
                                     UIScanDisplaySetting currentUIScanDisplaySetting,
                                     UIScanDisplaySetting defaultUIScanDisplaySetting,
                                     bool can1To2Scan) 
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            Can1To2Scan = can1To2Scan;
        }

        /// <summary>
        /// Change notification fires only when the method actually differs, so assigning the same
        /// value stays silent.
        /// </summary>
        public ScanAdvancedOption.Types.Scan2in1Method Scan2in1Method
        {
            get => _currentUIScanDisplaySetting.ElravoScanTwoinoneMethod;
            set
            {
                if (_currentUIScanDisplaySetting.ElravoScanTwoinoneMethod != value)
                {
                    _currentUIScanDisplaySetting.ElravoScanTwoinoneMethod = value;
                    RaisePropertyChanged(() => Scan2in1Method);
                }
            }
        }

        public override bool ShouldSet
        {
            // Plastic card mode wins, then letter/legal mix; either one shows its fixed setting's
            // value, and only otherwise the user's own flag. The setter still writes the user flag
            // even while a fixed value is shown.
            get => _currentUIScanDisplaySetting.ShouldPlasticCard == true
                       ? UIScanDisplaySetting.GetPlasticCardFixedSetting().ElravoTwoinone
                       : _currentUIScanDisplaySetting.ShouldLetterLegalMix ? UIScanDisplaySetting.GetLetterLegalMixFixedSetting(_uiScanDisplayCapability).ElravoTwoinone
                       : _currentUIScanDisplaySetting.ShouldElravoTwoInOneScan;
            set
            {
                if (_currentUIScanDisplaySetting.ShouldElravoTwoInOneScan != value)
                {
                    _currentUIScanDisplaySetting.ShouldElravoTwoInOneScan = value;
                    // Notify runs before this view's own ShouldSet change event.
                    Notify();
                    RaisePropertyChanged(() => ShouldSet);
                }
            }
        }

        public override bool IsEnabled
        {
            // ShouldPlasticCard is compared with true, so a null value counts as off.
            get => _currentUIScanDisplaySetting.ShouldPlasticCard != true &&
                  !_currentUIScanDisplaySetting.ShouldLetterLegalMix &&
                  !_currentUIScanDisplaySetting.ShouldScan1To2;
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldElravoTwoInOneScan = _currentUIScanDisplaySetting.ShouldElravoTwoInOneScan;
            uiScanDisplaySetting.ElravoScanTwoinoneMethod = _currentUIScanDisplaySetting.ElravoScanTwoinoneMethod;
            return uiScanDisplaySetting;
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Item1 of the validity tuple is the valid flag and Item2 the message.
            IsValid = validity.ElravoTwoinone.Item1;
            ErrorMessage = validity.ElravoTwoinone.Item2;

            // These getters read modes that may have changed elsewhere, so both are re-raised
            // here.
            RaisePropertyChanged(() => ShouldSet);
            RaisePropertyChanged(() => IsEnabled);

            base.Update(validity, newSetting);
        }

        public bool Can1To2Scan { get; }
    }
}
