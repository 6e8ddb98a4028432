using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// SettingViewModel of OneToTWoScan.
    /// </summary>
    public class OneToTwoScanViewModel : PartsViewModelBase
    {
        /// <summary>
        /// Initialize a new instance of the OneToTwoScanViewModel class.
        /// </summary>
        /// <param name="uiScanDisplayCapability">UIScanDisplayCapability of Scanner.</param>
        /// <param name="currentUIScanDisplaySetting">Current UIScanDisplaySetting.</param>
        /// <param name="defaultUIScanDisplaySetting">Default UIScanDisplaySetting.</param>
        /// <param name="can2in1Scan">Whether to Scan2in1 or not.</param>
        public OneToTwoScanViewModel(UIScanDisplayCapability uiScanDisplayCapability,
            UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting, bool can2in1Scan)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            // This value is only stored; nothing in this class reads it.
            Can2in1Scan = can2in1Scan;
        }

        /// <summary>
        /// Whether to ShouldScan1To2 or not.
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                // A null ShouldPlasticCard counts as off. Plastic card mode takes priority over
                // letter/legal mix, and both show a fixed value in place of the stored one.
                if (this._currentUIScanDisplaySetting.ShouldPlasticCard ?? false)
                {
                    return UIScanDisplaySetting.GetPlasticCardFixedSetting().Scan1To2;
                }

                if (this._currentUIScanDisplaySetting.ShouldLetterLegalMix)
                {
                    return UIScanDisplaySetting.GetLetterLegalMixFixedSetting(this._uiScanDisplayCapability).Scan1To2;
                }

                return this._currentUIScanDisplaySetting.ShouldScan1To2;
            }

            set
            {
                // The setter compares against the stored value and not against the displayed one,
                // so while a fixed mode is active a write can change the hidden value without the
                // view changing.
                if (this._currentUIScanDisplaySetting.ShouldScan1To2 != value)
                {
                    this._currentUIScanDisplaySetting.ShouldScan1To2 = value;
                    this.Notify();
                    this.RaisePropertyChanged(() => this.ShouldSet);
                }
            }
        }

        /// <summary>
        /// Get Result of the Current Settings.
        /// </summary>
        /// <param name="uiScanDisplaySetting">original UIScanDisplaySetting.</param>
        /// <returns>UIScanDisplaySetting with newly added or updated settings.</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // The stored values are copied even when a fixed mode overrides what is displayed.
            uiScanDisplaySetting.ShouldScan1To2 = this._currentUIScanDisplaySetting.ShouldScan1To2;
            uiScanDisplaySetting.Scan1To2Method = this._currentUIScanDisplaySetting.Scan1To2Method;

            return uiScanDisplaySetting;
        }

        /// <summary>
        /// Whether to Scan1To2Method or not.
        /// </summary>
        public ScanAdvancedOption.Types.Scan1to2Method Scan1to2Method
        {
            get
            {
                return this._currentUIScanDisplaySetting.Scan1To2Method;
            }

            set
            {
                if (this._currentUIScanDisplaySetting.Scan1To2Method == value)
                {
                    return;
                }

                // Unlike ShouldSet, a method change does not call Notify, so listeners hear
                // nothing until another change publishes.
                this._currentUIScanDisplaySetting.Scan1To2Method = value;
                this.RaisePropertyChanged(() => this.Scan1to2Method);
            }
        }

        /// <summary>
        /// Whether this setting is enabled or not.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                // Any one of plastic card, letter/legal mix or the two-in-one scan disables
                // splitting, and the checks use == true so that a null counts as off.
                if (this._currentUIScanDisplaySetting.ShouldPlasticCard == true)
                {
                    return false;
                }

                if (this._currentUIScanDisplaySetting.ShouldLetterLegalMix == true)
                {
                    return false;
                }

                if (this._currentUIScanDisplaySetting.ShouldElravoTwoInOneScan == true)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Whether to Can2in1Scan or not.
        /// </summary>
        public bool Can2in1Scan { get; }
    }
}
