/*
 * Backs the ruled-line removal dialog, editing the direction, minimum line length and dash length
 * of the shared CurrentUIScanDisplaySetting in place. Lengths are stored in millimetres. Where
 * ILocalizeService reports an inch-notation area, the getters convert to inches and the setters
 * convert back, round and clamp to the millimetre range. The Minimum, Maximum, Interval and
 * StringFormat properties give the view matching limits and steps for the current unit.
 */
using MvvmCross.Platform;
using System;
using System.Linq;
using System.Text;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    public class RuledLineRemovalSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        public bool IsInchNotationArea
        {
            get { return this.localizeService.IsInchNotationArea(); }
        }

        Services.IDisplayStringService displayStringService = MvvmCross.Platform.Mvx.Resolve<Services.IDisplayStringService>();
        Services.ILocalizeService localizeService = MvvmCross.Platform.Mvx.Resolve<Services.ILocalizeService>();

        /// <summary>
        /// Tolerance for comparing the stored float dash length with 10, since exact float equality
        /// cannot be relied on.
        /// </summary>
        private const float floatCalcMargin = 0.001f;

        public RuledLineRemovalSettingViewModel(
            Elravo.UI.Core.ValueObjects.UIScanDisplayCapability uiScanDisplayCapability,
            ValueObjects.UIScanDisplaySetting currentUIScanDisplaySetting,
            ValueObjects.UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base()
        {
            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
        }

        public override string Title { get { return MvvmCross.Platform.Mvx.Resolve<Services.IDisplayStringService>().GetString("SCN_RULED_LINE_REMOVAL_WINDOWTITLE"); } }

        public Common.Descriptor.Element.ScanAdvancedOption.Types.Direction Direction
        {
            get { return this.CurrentUIScanDisplaySetting.RuledLineRemovalDirection; }
            set
            {
                this.CurrentUIScanDisplaySetting.RuledLineRemovalDirection = value;
                RaisePropertyChanged(() => this.Direction);
            }
        }
        public float MinLength
        {
            get
            {
                var value = this.CurrentUIScanDisplaySetting.RuledLineRemovalMinLength;
                return this.IsInchNotationArea ? Util.UnitUtil.ConvertMmToInch((float)value, 1) : value;
            }
            set
            {
                // Inch input is scaled by 25.4 and rounded half away from zero, while millimetre
                // input is truncated by the int cast, so 15.7 becomes 15.
                var tmpValue = this.IsInchNotationArea ? (int)Math.Round(value * 25.4f, MidpointRounding.AwayFromZero) : (int)value;
                // The 10..200 mm range applies in both units: 0.4 in gives 10.16 and is stored as
                // 10, while 7.9 in gives 200.66, rounds to 201 and is clamped to 200.
                var tmpValue2 = (uint)Math.Max(10, Math.Min(tmpValue, 200));
                this.CurrentUIScanDisplaySetting.RuledLineRemovalMinLength = tmpValue2;
                RaisePropertyChanged(() => this.MinLength);
            }
        }
        /// <summary>
        /// These inch limits approximate the setter's 10..200 mm clamp in inches, so the view's
        /// range stays close to what can be stored.
        /// </summary>
        public float MinLengthMinimum { get { return this.IsInchNotationArea ? 0.4f : 10; } }
        public float MinLengthMaximum { get { return this.IsInchNotationArea ? 7.9f : 200; } }
        public float MinLengthInterval { get { return this.IsInchNotationArea ? 0.1f : 1; } }
        public string MinLengthStringFormat { get { return this.IsInchNotationArea ? "0.0" : "0"; } }

        public float DashLength
        {
            get
            {
                var value = this.CurrentUIScanDisplaySetting.RuledLineRemovalDashLength;
                // A stored value of 10 mm, within floatCalcMargin, is converted with 1 as the
                // second argument, and every other value with 2.
                return this.IsInchNotationArea
                     ? (Math.Abs(value - 10.0f) < floatCalcMargin) ? Util.UnitUtil.ConvertMmToInch(value, 1) : Util.UnitUtil.ConvertMmToInch(value, 2)
                     : value;
            }
            set
            {
                // Inches become millimetres rounded to one decimal, so 0.25 in gives 6.35 and is
                // stored as 6.4. Millimetre input is kept as given and then clamped to 0..10.
                var tmpValue = this.IsInchNotationArea ? (float)Math.Round(value * 25.4f, 1, MidpointRounding.AwayFromZero) : value;
                var tmpValue2 = Math.Max(0, Math.Min(tmpValue, 10));
                this.CurrentUIScanDisplaySetting.RuledLineRemovalDashLength = tmpValue2;
                RaisePropertyChanged(() => this.DashLength);
            }
        }
        public float DashLengthMinimum { get { return 0; } }
        public float DashLengthMaximum { get { return this.IsInchNotationArea ? 0.4f : 10; } }
        public float DashLengthInterval { get { return this.IsInchNotationArea ? 0.01f : 0.1f; } }
        public string DashLengthStringFormat { get { return this.IsInchNotationArea ? "0.00" : "0.0"; } }

        public string Unit
        {
            get
            {
                return this.IsInchNotationArea ? this.displayStringService.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT_INCH")
                                      : this.displayStringService.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT");
            }
        }

        public override Elravo.UI.Core.ValueObjects.UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            return this.CurrentUIScanDisplaySetting;
        }
        public override void Reset()
        {
            this.Direction = this.DefaultUIScanDisplaySetting.RuledLineRemovalDirection;
            // Defaults are in millimetres, so they are stored directly rather than going through
            // setters that expect the display unit.
            this.CurrentUIScanDisplaySetting.RuledLineRemovalMinLength = this.DefaultUIScanDisplaySetting.RuledLineRemovalMinLength;
            // These direct writes skip the setters' 10..200 and 0..10 clamps, so the defaults are
            // stored exactly as given; the notices make the view re-read them in the display unit.
            RaisePropertyChanged(() => this.MinLength);
            this.CurrentUIScanDisplaySetting.RuledLineRemovalDashLength = this.DefaultUIScanDisplaySetting.RuledLineRemovalDashLength;
            RaisePropertyChanged(() => this.DashLength);
        }
    }
}
