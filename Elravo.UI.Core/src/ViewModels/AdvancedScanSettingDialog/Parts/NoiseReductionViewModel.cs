/*
 * Binds the noise reduction switch and its level to the shared current scan setting held by the
 * base class. Both setters write straight into that setting and raise their own change only when
 * the value differs, but only the switch also calls Notify. Update takes validity and the error
 * message from the NoiseReduction entry before the base update, and Reset raises every property
 * after the base reset.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Noise reduction view model.
    /// </summary>
    public class NoiseReductionViewModel : PartsViewModelBase
    {
        public NoiseReductionViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }

        /// <summary>
        /// Mirrors the noise reduction flag; assigning the value already stored returns early with
        /// nothing raised.
        /// </summary>
        public override bool ShouldSet
        {
            get
            {
                return this._currentUIScanDisplaySetting.ShouldNoiseReduction;
            }

            set
            {
                if (this._currentUIScanDisplaySetting.ShouldNoiseReduction == value)
                {
                    return;
                }

                // Notify runs after the write, so the shared setting already holds the new flag
                // when it is called.
                this._currentUIScanDisplaySetting.ShouldNoiseReduction = value;
                this.Notify();
                this.RaisePropertyChanged(() => ShouldSet);
            }
        }

        public int NoiseReductionLevel
        {
            get
            {
                return this._currentUIScanDisplaySetting.NoiseReductionLevel;
            }

            set
            {
                // Clamped to 1 through 5, e.g. 0 is stored as 1 and 9 as 5.
                if (value > 5)
                {
                    value = 5;
                }
                else if (value < 1)
                {
                    value = 1;
                }

                // Checked after clamping, so entering 8 when 5 is stored raises nothing.
                if (this._currentUIScanDisplaySetting.NoiseReductionLevel == value)
                {
                    return;
                }

                // Unlike the enable flag, a level change calls no Notify; only the property change
                // is raised.
                this._currentUIScanDisplaySetting.NoiseReductionLevel = value;
                this.RaisePropertyChanged(() => NoiseReductionLevel);
            }
        }

        /// <summary>
        /// Copies the switch and level onto the given setting and returns that same object.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldNoiseReduction = this._currentUIScanDisplaySetting.ShouldNoiseReduction;
            uiScanDisplaySetting.NoiseReductionLevel = this._currentUIScanDisplaySetting.NoiseReductionLevel;
            return uiScanDisplaySetting;
        }

        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            // Item1 of the validity pair sets IsValid and Item2 the error message, both before the
            // base update runs.
            this.IsValid = validity.NoiseReduction.Item1;
            this.ErrorMessage = validity.NoiseReduction.Item2;
            base.Update(validity, newSetting);
        }

        public override void Reset(UIScanDisplaySetting newSetting)
        {
            // Base reset runs first so the raised change events report the new values.
            base.Reset(newSetting);
            this.RaiseAllPropertiesChanged();
        }
    }
}
