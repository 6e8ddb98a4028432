/*
 * Backs the ADF auto-deskew toggle of the advanced scan setting dialog by reading and writing the
 * skew-adjust flag of the shared current setting. In plastic card mode the toggle shows the fixed
 * plastic card value and is disabled. Update refreshes validity and both bindings.
 */
using Google.ProtocolBuffers;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Collections.Generic;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class AdfAutoDeskewViewModel : PartsViewModelBase
    {
        #region Properties

        public override bool ShouldSet
        {
            get
            {
                // GetValueOrDefault treats a null plastic card flag as false, so the stored flag
                // is shown unless card mode is explicitly on.
                if (_currentUIScanDisplaySetting.ShouldPlasticCard.GetValueOrDefault())
                {
                    return UIScanDisplaySetting.GetPlasticCardFixedSetting().AdfAutoDeskew;
                }

                return _currentUIScanDisplaySetting.ShouldAdjustSkewedPage;
            }
            set
            {
                // The setter writes the stored flag even in card mode; the getter still returns
                // the fixed value there, and IsEnabled keeps the control from being toggled.
                if (_currentUIScanDisplaySetting.ShouldAdjustSkewedPage != value)
                {

                    _currentUIScanDisplaySetting.ShouldAdjustSkewedPage = value;
                    this.Notify();
                    this.RaisePropertyChanged(() => ShouldSet);
                }
            }
        }

        public override bool IsEnabled
        {
            get
            {
                if (_currentUIScanDisplaySetting.ShouldPlasticCard.GetValueOrDefault())
                {
                    return false;
                }

                return true;
            }
        }

        #endregion

        #region Constructor
        public AdfAutoDeskewViewModel(
                UIScanDisplayCapability uiScanDisplayCapability, 
                UIScanDisplaySetting currentUIScanDisplaySetting, 
                UIScanDisplaySetting defaultUIScanDisplaySetting) : 
            base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }
        #endregion

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Only the stored flag is copied, not the card-mode fixed value; the passed object is
            // changed and returned.
            uiScanDisplaySetting.ShouldAdjustSkewedPage = _currentUIScanDisplaySetting.ShouldAdjustSkewedPage;
            return uiScanDisplaySetting;
        }
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            IsValid = validity.AdfAutoDeskew.Item1;
            ErrorMessage = validity.AdfAutoDeskew.Item2;

            // Both properties depend on the plastic card flag, so they are raised again for the
            // bindings to re-read them.
            this.RaisePropertyChanged(() => ShouldSet);
            this.RaisePropertyChanged(() => IsEnabled);

            base.Update(validity, newSetting);
        }
    }
}
