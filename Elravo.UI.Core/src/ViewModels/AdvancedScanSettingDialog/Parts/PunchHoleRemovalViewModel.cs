/*
 * Binds the punch hole removal toggle and its fill color to the current UIScanDisplaySetting. Each
 * change that alters the stored value calls the base class Notify before raising its own property
 * change. GetUIScanDisplaySetting copies both fields into the setting the caller passes in.
 */
using FillColor = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor;

using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class PunchHoleRemovalViewModel : PartsViewModelBase
    {
        public PunchHoleRemovalViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }

        public override bool ShouldSet
        {
            get
            {
                // Reads straight from the shared setting, so any other writer to it is reflected
                // here.
                return _currentUIScanDisplaySetting.ShouldPunchHoleRemoval;
            }
            set
            {
                if (_currentUIScanDisplaySetting.ShouldPunchHoleRemoval != value)
                {
                    _currentUIScanDisplaySetting.ShouldPunchHoleRemoval = value;
                    // Runs only on an actual change; writing the same value does nothing.
                    Notify();
                    RaisePropertyChanged(() => ShouldSet);
                }
            }
        }

        /// <summary>
        /// The fill color follows the same pattern as ShouldSet: compare, store, Notify, then
        /// raise.
        /// </summary>
        public FillColor FillColor
        {
            get
            {
                return _currentUIScanDisplaySetting.PunchHoleRemovalFillColor;
            }
            set
            {
                if (_currentUIScanDisplaySetting.PunchHoleRemovalFillColor != value)
                {
                    _currentUIScanDisplaySetting.PunchHoleRemovalFillColor = value;
                    Notify();
                    RaisePropertyChanged(() => FillColor);
                }
            }
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            // Returns the instance it was given, with only these two fields overwritten.
            uiScanDisplaySetting.ShouldPunchHoleRemoval = _currentUIScanDisplaySetting.ShouldPunchHoleRemoval;
            uiScanDisplaySetting.PunchHoleRemovalFillColor = _currentUIScanDisplaySetting.PunchHoleRemovalFillColor;
            return uiScanDisplaySetting;
        }
    }
}
