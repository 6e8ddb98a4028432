/*
 * Backs the letter/legal mix row, stored as ShouldLetterLegalMix on the current setting. The
 * edge-cut part reads this same flag to lock its own row. The row is disabled while plastic-card
 * mode is set. LetterLegalMixFixedSetting builds descriptive text by gathering six booleans from
 * the capability and the device table and passing them to the display-name service. This part
 * overrides no option dialog and raises no Option command change.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// The view-model for the 'LetterLegalMix' part.
    /// </summary>
    public class LetterLegalMixViewModel : PartsViewModelBase
    {
        #region Public properties

        /// <summary>
        /// The flag whether this setting is applied to the device.
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                return _currentUIScanDisplaySetting.ShouldLetterLegalMix;
            }
            set
            {
                // Assigning the value already held raises no notifications.
                if (_currentUIScanDisplaySetting.ShouldLetterLegalMix != value)
                {
                    _currentUIScanDisplaySetting.ShouldLetterLegalMix = value;
                    Notify();
                    this.RaisePropertyChanged(() => ShouldSet);
                }
            }
        }

        /// <summary>
        /// The flag whether this setting is able to control.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                // ShouldPlasticCard is nullable, and null counts as false, so the row stays
                // enabled unless plastic-card mode is explicitly true.
                if (_currentUIScanDisplaySetting.ShouldPlasticCard.GetValueOrDefault())
                {
                    return false;
                }
                return true;
            }
        }

        #endregion

        #region Constructor
        public LetterLegalMixViewModel(
            UIScanDisplayCapability uiScanDisplayCapability, 
            UIScanDisplaySetting currentUIScanDisplaySetting, 
            UIScanDisplaySetting defaultUIScanDisplaySetting)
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
            // Only the mix flag is written; the caller's other fields stay as they were.
            uiScanDisplaySetting.ShouldLetterLegalMix = _currentUIScanDisplaySetting.ShouldLetterLegalMix;
            return uiScanDisplaySetting;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="validity">validity</param>
        /// <param name="newSetting">newSetting</param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // This override sets no IsValid or ErrorMessage from the validity; only the base
            // handling runs.
            base.Update(validity, newSetting);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Get LetterLegalMixFixedSetting setting text
        /// </summary>
        public string LetterLegalMixFixedSetting
        {
            get
            {
                // Both services are resolved on every read of this text.
                IDisplayNameService nameService = MvvmCross.Platform.Mvx.Resolve<IDisplayNameService>();
                IDeviceTableService deviceTableService = MvvmCross.Platform.Mvx.Resolve<IDeviceTableService>();
                bool autoSizeTunedOff = _uiScanDisplayCapability.CheckUnavailableEdgeCutAndAutoSize();

                // The carrier-sheet flag is true only when the capability allows it and the device
                // table does not disable it for the current device's model.
                bool canClpattern = _uiScanDisplayCapability.CanCarrieSheet 
                    && !deviceTableService.ShouldDisableCarrieSheetMode(ApplicationService.Instance.CurrentDevice.ModelName);
                
                // The card flag is true if any one of the three plastic-card capabilities is
                // present.
                bool canCardSetting = _uiScanDisplayCapability.CanADF600DPIPlasticCard || 
                    _uiScanDisplayCapability.CanADFPlasticCard || 
                    _uiScanDisplayCapability.CanCardSlotPlasticCard;
                bool CanCutEdge = _uiScanDisplayCapability.CanCutEdge;
                bool CanDetectPageEnd = _uiScanDisplayCapability.CanDetectPageEnd;
				bool canCompletion1to2 = _uiScanDisplayCapability.CanCompletion1To2;

                // The arguments are positional booleans passed with page-end detection before edge
                // cut, so reordering them would silently swap their meanings.
                return nameService.GetLetterLegalMixFixedSetting(
                    autoSizeTunedOff, canClpattern, canCardSetting, CanDetectPageEnd,CanCutEdge ,canCompletion1to2);
            }
        }
        #endregion

    }
}
