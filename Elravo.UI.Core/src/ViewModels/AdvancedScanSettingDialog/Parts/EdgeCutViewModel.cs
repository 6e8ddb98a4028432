/*
 * Backs the edge-cut row of the advanced scan settings dialog. While letter/legal mix is on, the
 * row shows the edge-cut value from the fixed mix setting and is disabled. Otherwise it shows and
 * edits EdgeCutFlag on the current setting. The Option dialog edits a separate setting object that
 * SettingFinished swaps in. ScanEdgeCutMessage picks between two display strings according to the
 * paper sources that support edge cut. GetUIScanDisplaySetting writes the stored flag and
 * rectangle onto the caller's setting.
 */
using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    #region EdgeCutViewModel

    /// <summary>
    /// The view-model for the 'cut edge' part.
    /// </summary>
    public class EdgeCutViewModel : PartsViewModelBase
    {
        #region Public properties

        /// <summary>
        /// The flag whether this setting is applied to the device.
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                // While mix is on, the getter reports the fixed mix setting's EdgeCut and ignores
                // the stored EdgeCutFlag. The stored flag is left as it was and shows again once
                // mix is turned off.
                if (_currentUIScanDisplaySetting.ShouldLetterLegalMix)
                {
                    var setting = UIScanDisplaySetting.GetLetterLegalMixFixedSetting(_uiScanDisplayCapability);
                    return setting.EdgeCut;
                }
                return _currentUIScanDisplaySetting.EdgeCutFlag;
            }
            set
            {
                // The setter compares against and writes the stored EdgeCutFlag, not the value the
                // getter reports, so these two can differ while mix is on.
                if (_currentUIScanDisplaySetting.EdgeCutFlag != value)
                {
                    _currentUIScanDisplaySetting.EdgeCutFlag = value;
                    Notify();
                    this.RaisePropertyChanged(() => ShouldSet);
                    // OptionCommandEnabled returns ShouldSet, so the Option button's state is
                    // refreshed on every change.
                    OptionCommand.RaiseCanExecuteChanged();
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
                // Disabled only while letter/legal mix is on, which is the same case in which
                // ShouldSet shows the fixed value.
                if (_currentUIScanDisplaySetting.ShouldLetterLegalMix)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The message for Edge cut.
        /// </summary>
        public string ScanEdgeCutMessage
        {
            get
            {
                // Resolved on every read of the property.
                IDisplayStringService displayStr = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();

                IList<ScanPaperSource> list = _uiScanDisplayCapability.EdgeCutDefault.AvailableEdgeCutPaperSourcesList;

                // The FB-only message is used only when the list holds FB and lacks ADF. A list of
                // [FB] gives the FB-only text, while [ADF, FB], [ADF] or an empty list give the
                // general text.
                if(!list.Contains(ScanPaperSource.PAPERSOURCE_ADF) && list.Contains(ScanPaperSource.PAPERSOURCE_FB))
                {
                    return displayStr.GetString("SCN_EDGE_CUT_MESSAGE_FOR_FB_ONLY");
                }
                else
                {
                    return displayStr.GetString("SCN_EDGE_CUT_MESSAGE");
                }   
            }
        }


        /// <summary>
        /// The property for Option command enable/disable property.
        /// </summary>
        protected override bool OptionCommandEnabled
        {
            get
            {
                return ShouldSet;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Passes all three settings straight to the base; this part keeps no state of its own.
        /// </summary>
        public EdgeCutViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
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
            // Copies the stored EdgeCutFlag, not the mix-derived value ShouldSet may report,
            // together with the cut rectangle.
            uiScanDisplaySetting.EdgeCutFlag = _currentUIScanDisplaySetting.EdgeCutFlag;
            uiScanDisplaySetting.EdgeCutRect = _currentUIScanDisplaySetting.EdgeCutRect;
            return uiScanDisplaySetting;
        }

        /// <summary>
        /// This method gets the option dialog view.
        /// </summary>
        /// <returns>The option view-model.</returns>
        protected override AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel()
        {
            // The dialog gets a new setting object built from the current one, so cancelling
            // leaves this part's setting untouched.
            return new EdgeCutSettingViewModel(_uiScanDisplayCapability, new UIScanDisplaySetting(_currentUIScanDisplaySetting), _defaultUIScanDisplaySetting);
        }

        /// <summary>
        /// For 'Option' setting finish
        /// </summary>
        /// <param name="service">service</param>
        /// <param name="newSettings">newSettings</param>
        public override void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
            // Takes the dialog's object as the current setting and refreshes all bindings, since
            // both the flag and the rectangle may have changed.
            _currentUIScanDisplaySetting = newSettings;
            this.RaiseAllPropertiesChanged();
            if (service != null)
            {
                service.Dismiss();
            }
        }

        /// <summary>
        /// For 'Option' setting cancel
        /// </summary>
        /// <param name="service">service</param>
        public override void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
            // On cancel nothing is assigned; only the dialog is dismissed if a service was given.
            if (service != null)
            {
                service.Dismiss();
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="validity">validity</param>
        /// <param name="newSetting">newSetting</param>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // The EdgeCut tuple supplies the validity flag (Item1) and its message (Item2).
            this.IsValid = validity.EdgeCut.Item1;
            this.ErrorMessage = validity.EdgeCut.Item2;
            base.Update(validity, newSetting);
        }

        #endregion
    }
    #endregion
}
