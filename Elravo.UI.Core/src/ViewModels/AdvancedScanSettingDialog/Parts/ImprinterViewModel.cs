/*
 * Mirrors the imprinter on/off flag of a shared scan display setting, and opens a separate option
 * dialog that edits the detailed imprinter values. Turning the flag on or off also re-evaluates
 * the option command, because that command is enabled only while the imprinter is on. The option
 * dialog gets a new setting built from the current one; when it finishes, its result replaces the
 * current setting and every binding is refreshed, while cancelling only dismisses it.
 * GetUIScanDisplaySetting then copies the flag and all detailed imprinter values into a target
 * setting.
 */
using MvvmCross.Platform;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Imprinter view model.
    /// </summary>
    public class ImprinterViewModel : PartsViewModelBase
    {
        /// <summary>
        /// The scan setting mode and the high-end flag are not used here; they are only passed on
        /// to the option dialog's view model.
        /// </summary>
        private ScanParametersPanelViewModel.ScanSettingMode _scanSettingMode;
        private bool _isHighEndModel;

        public ImprinterViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting, ScanParametersPanelViewModel.ScanSettingMode scanSettingMode, bool isHighEndModel)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
            this._scanSettingMode = scanSettingMode;
            this._isHighEndModel = isHighEndModel;
        }
        
        public override bool ShouldSet
        {
            get
            {
                return this._currentUIScanDisplaySetting.ShouldImprinter;
            }

            set
            {
                if (this._currentUIScanDisplaySetting.ShouldImprinter == value)
                {
                    return;
                }

                this._currentUIScanDisplaySetting.ShouldImprinter = value;
                this.Notify();
                this.RaisePropertyChanged(() => ShouldSet);
                // OptionCommandEnabled depends on ShouldSet, so the command has to re-check
                // whether it can run each time the flag changes.
                OptionCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The option button is usable only while the imprinter is switched on.
        /// </summary>
        protected override bool OptionCommandEnabled
        {
            get
            {
                return ShouldSet;
            }
        }

        /// <summary>
        /// Copies the flag and the thirteen detailed imprinter values into the given setting and
        /// returns that same instance. A value left out here would not reach the caller's merged
        /// setting.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldImprinter = this._currentUIScanDisplaySetting.ShouldImprinter;
            uiScanDisplaySetting.ImprinterPrintPage = this._currentUIScanDisplaySetting.ImprinterPrintPage;
            uiScanDisplaySetting.ImprinterString = this._currentUIScanDisplaySetting.ImprinterString;
            uiScanDisplaySetting.ImprinterUseEnglishCalendar = this._currentUIScanDisplaySetting.ImprinterUseEnglishCalendar;
            uiScanDisplaySetting.ImprinterIsAdvancedRule = this._currentUIScanDisplaySetting.ImprinterIsAdvancedRule;
            uiScanDisplaySetting.ImprinterPosition = this._currentUIScanDisplaySetting.ImprinterPosition;
            uiScanDisplaySetting.ImprinterCustomPositionX = this._currentUIScanDisplaySetting.ImprinterCustomPositionX;
            uiScanDisplaySetting.ImprinterCustomPositionY = this._currentUIScanDisplaySetting.ImprinterCustomPositionY;
            uiScanDisplaySetting.ImprinterRotateDegree = this._currentUIScanDisplaySetting.ImprinterRotateDegree;
            uiScanDisplaySetting.ImprinterFont = this._currentUIScanDisplaySetting.ImprinterFont;
            uiScanDisplaySetting.ImprinterFontSize = this._currentUIScanDisplaySetting.ImprinterFontSize;
            uiScanDisplaySetting.ImprinterStyle = this._currentUIScanDisplaySetting.ImprinterStyle;
            uiScanDisplaySetting.ImprinterBrightness = this._currentUIScanDisplaySetting.ImprinterBrightness;
            uiScanDisplaySetting.ImprinterTransparency = this._currentUIScanDisplaySetting.ImprinterTransparency;
            return uiScanDisplaySetting;
        }

        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            // The dialog gets a new UIScanDisplaySetting built from the current one, not the
            // current instance. The current setting therefore stays as it was until
            // SettingFinished hands back a result.
            return new ImprinterSettingViewModel(this._uiScanDisplayCapability, new UIScanDisplaySetting(this._currentUIScanDisplaySetting), this._defaultUIScanDisplaySetting, this._scanSettingMode, this._isHighEndModel);
        }

        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // The dialog's result replaces the current setting as a whole, which is why every
            // property is raised again afterwards.
            this._currentUIScanDisplaySetting = newSettings;
            this.RaiseAllPropertiesChanged();
            // The null-conditional call lets the method work when no dialog service is given.
            service?.Dismiss();
        }

        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            // Cancelling leaves the current setting as it was and only closes the dialog.
            service?.Dismiss();
        }

        public override void Reset(UIScanDisplaySetting newSetting)
        {
            base.Reset(newSetting);
            this.RaiseAllPropertiesChanged();
        }
    }
}
