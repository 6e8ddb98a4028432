/*
 * Mirrors the black-and-white inversion flag of a shared scan display setting for one part of the
 * advanced scan settings dialog. The ShouldSet property reads and writes that flag on the current
 * setting, GetUIScanDisplaySetting copies it into another setting, and Update and Reset refresh
 * the part's validity and bindings from new settings.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Black white inversion view model.
    /// </summary>
    public class BlackWhiteInversionViewModel : PartsViewModelBase
    {
        /// <summary>
        /// All three settings go straight to the base class; this part keeps no state of its own.
        /// </summary>
        public BlackWhiteInversionViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }

        public override bool ShouldSet
        {
            get
            {
                return this._currentUIScanDisplaySetting.ShouldBlackWhiteInversion;
            }

            set
            {
                // Returning early on an unchanged value keeps Notify and the change event from
                // firing when a binding writes back the same value.
                if (this._currentUIScanDisplaySetting.ShouldBlackWhiteInversion == value)
                {
                    return;
                }

                this._currentUIScanDisplaySetting.ShouldBlackWhiteInversion = value;
                this.Notify();
                this.RaisePropertyChanged(() => ShouldSet);
            }
        }

        /// <summary>
        /// Writes only the inversion flag into the given setting and returns that same instance, so
        /// calls on several parts can be chained over one object.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldBlackWhiteInversion = this._currentUIScanDisplaySetting.ShouldBlackWhiteInversion;
            return uiScanDisplaySetting;
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Item1 of the validity tuple is the valid flag and Item2 the message shown with it.
            this.IsValid = validity.BlackWhiteInversion.Item1;
            this.ErrorMessage = validity.BlackWhiteInversion.Item2;
            base.Update(validity, newSetting);
        }

        public override void Reset(UIScanDisplaySetting newSetting)
        {
            // The base reset runs first so that the refresh of all bindings reads the new values.
            base.Reset(newSetting);
            this.RaiseAllPropertiesChanged();
        }
    }
}
