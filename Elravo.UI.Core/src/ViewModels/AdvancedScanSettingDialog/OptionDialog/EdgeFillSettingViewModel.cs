/*
 * Edits the fill colour and the four edge widths of the edge-fill setting, shown in millimetres or
 * inches depending on the locale. In inch areas the stored width is 1000 times the shown value, so
 * each getter divides by 1000 and each setter clamps to Minimum–Maximum before multiplying back.
 * At construction the persisted widths are converted from the unit recorded on EdgeFillRect into
 * the current area's scale and clamped. GetUIScanDisplaySetting then stamps the current unit onto
 * EdgeFillRect, so a later dialog knows how the stored widths were written.
 */
using Google.ProtocolBuffers;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    ///   [説明] 周辺枠塗りつぶし色設定のオプション対話処理を表します。
    /// </summary>
    public class EdgeFillSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        #region Fields
        /// <summary>
        /// Field initializers run before the constructor body, so both services are ready when
        /// ValidatePersistedValue runs.
        /// </summary>
        private ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
        #endregion

        #region Properties
        /// <summary>
        /// The locale is queried on every access, so the scale, unit and limits follow it each time
        /// they are read.
        /// </summary>
        public bool IsInchNotationArea
        {
            get { return localizeService.IsInchNotationArea(); }
        }

        /// <summary>
        ///   [説明] ウィンドウタイトルを取得します。
        /// </summary>
        /// <value> [説明] ウィンドウタイトル。</value>
        public override string Title
        {
            get
            {
                var displayStringService = Mvx.Resolve<IDisplayStringService>();
                return displayStringService.GetString("SCN_EDGE_FILL_COLOR_SETTING_WINDOWTITLE");
            }

        }

        /// <summary>
        ///   [説明] 枠塗りつぶし色を取得/設定します。
        /// </summary>
        /// <value> [説明] 枠塗りつぶし色。</value>
        public ScanAdvancedOption.Types.FillColor EdgeFillColor
        {
            get { return CurrentUIScanDisplaySetting.EdgeFillColor; }
            set
            {
                CurrentUIScanDisplaySetting.EdgeFillColor = value;
                RaisePropertyChanged(() => EdgeFillColor);
            }
        }

        /// <summary>
        /// Example in an inch area: a stored 120 shows as 0.12. Setting 0.2 clamps to 0.12 and
        /// stores 120. In a millimetre area, setting 5 clamps to 3 and stores 3.
        /// </summary>
        public float EdgeFillRectLeft
        {
            get
            {
                var value = CurrentUIScanDisplaySetting.EdgeFillRectLeft;
                return IsInchNotationArea ? value / 1000 : value;
            }
            set
            {
                var v = ValidateValue(value);
                CurrentUIScanDisplaySetting.EdgeFillRectLeft = IsInchNotationArea ? v * 1000 : v;
                RaisePropertyChanged(() => EdgeFillRectLeft);
            }
        }

        /// <summary>
        /// Same scaling and clamping as EdgeFillRectLeft.
        /// </summary>
        public float EdgeFillRectTop
        {
            get
            {
                var value = CurrentUIScanDisplaySetting.EdgeFillRectTop;
                return IsInchNotationArea ? value / 1000 : value;
            }
            set
            {
                var v = ValidateValue(value);
                CurrentUIScanDisplaySetting.EdgeFillRectTop = IsInchNotationArea ? v * 1000 : v;
                RaisePropertyChanged(() => EdgeFillRectTop);
            }
        }

        /// <summary>
        /// Same scaling and clamping as EdgeFillRectLeft.
        /// </summary>
        public float EdgeFillRectRight
        {
            get
            {
                var value = CurrentUIScanDisplaySetting.EdgeFillRectRight;
                return IsInchNotationArea ? value / 1000 : value;
            }
            set
            {
                var v = ValidateValue(value);
                CurrentUIScanDisplaySetting.EdgeFillRectRight = IsInchNotationArea ? v * 1000 : v;
                RaisePropertyChanged(() => EdgeFillRectRight);
            }
        }

        /// <summary>
        /// Same scaling and clamping as EdgeFillRectLeft.
        /// </summary>
        public float EdgeFillRectBottom
        {
            get
            {
                var value = CurrentUIScanDisplaySetting.EdgeFillRectBottom;
                return IsInchNotationArea ? value / 1000 : value;
            }
            set
            {
                var v = ValidateValue(value);
                CurrentUIScanDisplaySetting.EdgeFillRectBottom = IsInchNotationArea ? v * 1000 : v;
                RaisePropertyChanged(() => EdgeFillRectBottom);
            }
        }

        public string Unit
        {
            get
            {
                return IsInchNotationArea ?
                    displayStringService.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT_INCH") :
                    displayStringService.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT");
            }
        }

        /// <summary>
        /// The limits are in displayed units and are applied by ValidateValue in every width
        /// setter.
        /// </summary>
        public float Maximum
        {
            get { return IsInchNotationArea ? 0.12f : 3f; }
        }

        public float Minimum
        {
            get { return 0; }
        }
        #endregion

        #region Constructors/Destructors
        /// <summary>
        ///   [説明] コンストラクタ。
        /// </summary>
        /// <param name="uiScanDisplayCapability"> [説明] ユーザーインターフェース原稿出力設定性能。</param>
        /// <param name="currentUIScanDisplaySetting"> [説明] 現在の原稿出力設定。</param>
        /// <param name="defaultUIScanDisplaySetting"> [説明] デフォルトの原稿出力設定。</param>
        public EdgeFillSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            // These must be assigned before ValidatePersistedValue, which reads and writes
            // CurrentUIScanDisplaySetting.
            CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            // The conversion goes through the setters, so the widths are clamped and
            // property-changed notifications are raised during construction.
            ValidatePersistedValue();
        }
        #endregion

        #region Public methods
        /// <summary>
        ///   [説明] ユーザーインターフェース原稿出力設定を取得します。
        /// </summary>
        /// <returns> [説明] ユーザーインターフェース原稿出力設定。</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            // The Protocol Buffers builder starts from the existing rect. The rebuilt message
            // replaces it with only the unit changed.
            var builder = EdgeRectSize.CreateBuilder(CurrentUIScanDisplaySetting.EdgeFillRect);
            var unitValue = IsInchNotationArea ? EdgeRectSize.Types.Unit.Inch : EdgeRectSize.Types.Unit.Mm;
            builder.SetUnit(unitValue);
            CurrentUIScanDisplaySetting.EdgeFillRect = builder.Build();
            return CurrentUIScanDisplaySetting;
        }

        /// <summary>
        ///   [説明] 高度なスキャン設定のオプション設定画面で設定した情報を、デフォルト情報にリセットします。
        /// </summary>
        public override void Reset()
        {
            // Defaults are divided by 1000 here because the setter multiplies by 1000 again. They
            // are taken as already in the current area's scale and are not passed through
            // ConvertValue, but they are still clamped.
            EdgeFillRectLeft = IsInchNotationArea ? DefaultUIScanDisplaySetting.EdgeFillRectLeft / 1000 : DefaultUIScanDisplaySetting.EdgeFillRectLeft;
            EdgeFillRectTop = IsInchNotationArea ? DefaultUIScanDisplaySetting.EdgeFillRectTop / 1000 : DefaultUIScanDisplaySetting.EdgeFillRectTop;
            EdgeFillRectRight = IsInchNotationArea ? DefaultUIScanDisplaySetting.EdgeFillRectRight / 1000 : DefaultUIScanDisplaySetting.EdgeFillRectRight;
            EdgeFillRectBottom = IsInchNotationArea ? DefaultUIScanDisplaySetting.EdgeFillRectBottom / 1000 : DefaultUIScanDisplaySetting.EdgeFillRectBottom;
            EdgeFillColor = DefaultUIScanDisplaySetting.EdgeFillColor;
        }
        #endregion

        #region Pirvate methods
        /// <summary>
        /// Example in a millimetre area: 3.5 becomes 3 and -1 becomes 0. NaN fails both comparisons
        /// and is returned unchanged.
        /// </summary>
        float ValidateValue(float v)
        {
            return v > Maximum ? Maximum : v < Minimum ? Minimum : v;
        }

        /// <summary>
        /// Each converted value is written back through its setter, so the stored value ends up
        /// clamped and in the current area's scale.
        /// </summary>
        void ValidatePersistedValue()
        {
            EdgeFillRectLeft = ConvertValue(CurrentUIScanDisplaySetting.EdgeFillRectLeft);
            EdgeFillRectTop = ConvertValue(CurrentUIScanDisplaySetting.EdgeFillRectTop);
            EdgeFillRectRight = ConvertValue(CurrentUIScanDisplaySetting.EdgeFillRectRight);
            EdgeFillRectBottom = ConvertValue(CurrentUIScanDisplaySetting.EdgeFillRectBottom);
        }

        /// <summary>
        /// Returns a displayed-unit value for a stored width, based on the unit recorded on
        /// EdgeFillRect and the current area.
        /// </summary>
        float ConvertValue(float value)
        {
            // The area uses inches but the stored value was recorded in millimetres, so it is
            // converted to inches before it is shown.
            if (IsInchNotationArea && CurrentUIScanDisplaySetting.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.Mm)
            {
                return UnitUtil.ConvertMmToInch(value, 2);
            }
            else if (IsInchNotationArea == false && CurrentUIScanDisplaySetting.EdgeFillRect.Unit == EdgeRectSize.Types.Unit.Inch)
            {
                // The area uses millimetres but the stored value was recorded in inches. It is
                // first divided by 1000, so a stored 120 is converted from 0.12.
                return UnitUtil.ConvertInchToMm(value / 1000, 1);
            }
            // The recorded unit matches the area, so only the inch scaling is undone: a stored 120
            // gives 0.12, which the setter turns back into 120.
            return IsInchNotationArea ? value / 1000 : value;
        }
        #endregion
    }
}
