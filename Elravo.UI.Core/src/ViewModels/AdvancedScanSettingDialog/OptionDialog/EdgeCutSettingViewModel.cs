/*
 * Backs the edge cut dialog, exposing the four margins of the shared UIScanDisplaySetting in
 * display units. In inch regions the stored values are thousandths of an inch and the properties
 * show inches; elsewhere stored and shown values are the same. Every margin setter clamps to
 * capability limits derived by GetSettableValue before scaling back to storage. The constructor
 * runs ValidatePersistedValue, which converts margins saved under the other region's unit, and
 * GetUIScanDisplaySetting stamps EdgeCutRect with the unit that matches the region so the next
 * load is read the same way. Reset sends the defaults through the same setters.
 */
namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    using Common.Descriptor.Element;
    using MvvmCross.Platform;
    using Services;
    using ValueObjects;
    using Util;

    /// <summary>
    /// 不要部カット設定 表示ロジック
    /// </summary>
    public class EdgeCutSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        /// <summary>
        /// Field initializers run before the constructor body, so both services are ready when
        /// ValidatePersistedValue calls into the setters.
        /// </summary>
        private ILocalizeService localizeService = Mvx.Resolve<ILocalizeService>();

        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
        /// <summary>
        /// 不要部カットサイズの単位がインチ表記の地域だったらtrue
        /// </summary>
        public bool IsInchNotationArea
        {
            get
            {
                // Read afresh on every access; all display, limit and storage conversions in this
                // class branch on it.
                return this.localizeService.IsInchNotationArea();
            }
        }

        /// <summary>
        /// ウィンドウタイトル
        /// </summary>
        public override string Title
        {
            get
            {
                IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
                return displayStringService.GetString("SCN_EDGE_CUT_SETTING_WINDOWTITLE");
            }
        }

        /// <summary>
        /// 不要部カット 左マージン
        /// </summary>
        public float EdgeCutRectLeft
        {
            get
            {
                var leftMargin = this.CurrentUIScanDisplaySetting.EdgeCutRectLeft;
                // Example: a stored 500 in an inch region is shown as 0.5; outside inch regions
                // the stored value is returned unchanged.
                return IsInchNotationArea ? leftMargin / 1000f : leftMargin;
            }
            set
            {
                // The value is clamped in display units before scaling. Example in an inch region
                // with a maximum of 2.5: input 3 is clamped to 2.5 and stored as 2500.
                var edgeCutRectLeft = this.ValidateValue(value, MaximumLeft, MinimumLeft);
                this.CurrentUIScanDisplaySetting.EdgeCutRectLeft = IsInchNotationArea ? edgeCutRectLeft * 1000f : edgeCutRectLeft;
                // There is no equality check, so every assignment raises a notification, including
                // the ones from the constructor and Reset.
                RaisePropertyChanged(() => EdgeCutRectLeft);
            }
        }

        /// <summary>
        /// 不要部カット 上マージン
        /// </summary>
        public float EdgeCutRectTop
        {
            get
            {
                var topMargin = this.CurrentUIScanDisplaySetting.EdgeCutRectTop;
                return IsInchNotationArea ? topMargin / 1000f : topMargin;
            }
            set
            {
                var edgeCutRectTop = this.ValidateValue(value, MaximumTop, MinimumTop);
                this.CurrentUIScanDisplaySetting.EdgeCutRectTop = IsInchNotationArea ? edgeCutRectTop * 1000f : edgeCutRectTop;
                RaisePropertyChanged(() => EdgeCutRectTop);
            }
        }

        /// <summary>
        /// 不要部カット 右マージン
        /// </summary>
        public float EdgeCutRectRight
        {
            get
            {
                var rightMargin = this.CurrentUIScanDisplaySetting.EdgeCutRectRight;
                return IsInchNotationArea ? rightMargin / 1000f : rightMargin;
            }
            set
            {
                var edgeCutRectRight = this.ValidateValue(value, MaximumRight, MinimumRight);
                this.CurrentUIScanDisplaySetting.EdgeCutRectRight = IsInchNotationArea ? edgeCutRectRight * 1000f : edgeCutRectRight;
                RaisePropertyChanged(() => EdgeCutRectRight);
            }
        }

        /// <summary>
        /// 不要部カット 下マージン
        /// </summary>
        public float EdgeCutRectBottom
        {
            get
            {
                var bottomMargin = this.CurrentUIScanDisplaySetting.EdgeCutRectBottom;
                return IsInchNotationArea ? bottomMargin / 1000f : bottomMargin;
            }
            set
            {
                var edgeCutRectBottom = this.ValidateValue(value, MaximumBottom, MinimumBottom);
                this.CurrentUIScanDisplaySetting.EdgeCutRectBottom = IsInchNotationArea ? edgeCutRectBottom * 1000f : edgeCutRectBottom;
                RaisePropertyChanged(() => EdgeCutRectBottom);
            }
        }

        /// <summary>
        /// 不要部カットの単位
        /// </summary>
        public string Unit
        {
            get
            {
                // Only the unit label changes with the region; the numbers come from the margin
                // properties.
                return IsInchNotationArea
                    ? displayStringService.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT_INCH")
                    : displayStringService.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT");
            }
        }

        /// <summary>
        /// 入力可能な不要部カット 上マージン最大値
        /// </summary>
        public float MaximumTop
        {
            // Capability limits pass through GetSettableValue, so they are in the same display
            // units as the margin properties they bound.
            get { return this.GetSettableValue(this.CurrentUIScanDisplayCapability.EdgeCutDefault.TopMm.Max); }
        }

        /// <summary>
        /// 入力可能な不要部カット 上マージン最小値
        /// </summary>
        public float MinimumTop
        {
            get { return this.GetSettableValue(this.CurrentUIScanDisplayCapability.EdgeCutDefault.TopMm.Min); }
        }

        /// <summary>
        /// 入力可能な不要部カット 左マージン最大値
        /// </summary>
        public float MaximumLeft
        {
            get { return this.GetSettableValue(this.CurrentUIScanDisplayCapability.EdgeCutDefault.LeftMm.Max); }
        }

        /// <summary>
        /// 入力可能な不要部カット 左マージン最小値
        /// </summary>
        public float MinimumLeft
        {
            get { return this.GetSettableValue(this.CurrentUIScanDisplayCapability.EdgeCutDefault.LeftMm.Min); }
        }

        /// <summary>
        /// 入力可能な不要部カット 右マージン最大値
        /// </summary>
        public float MaximumRight
        {
            get { return this.GetSettableValue(this.CurrentUIScanDisplayCapability.EdgeCutDefault.RightMm.Max); }
        }

        /// <summary>
        /// 入力可能な不要部カット 右マージン最小値
        /// </summary>
        public float MinimumRight
        {
            get { return this.GetSettableValue(this.CurrentUIScanDisplayCapability.EdgeCutDefault.RightMm.Min); }
        }

        /// <summary>
        /// 入力可能な不要部カット 下マージン最大値
        /// </summary>
        public float MaximumBottom
        {
            get { return this.GetSettableValue(this.CurrentUIScanDisplayCapability.EdgeCutDefault.BottomMm.Max); }
        }

        /// <summary>
        /// 入力可能な不要部カット 下マージン最小値
        /// </summary>
        public float MinimumBottom
        {
            get { return this.GetSettableValue(this.CurrentUIScanDisplayCapability.EdgeCutDefault.BottomMm.Min); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uiScanDisplayCapability"><see cref="UIScanDisplayCapability" /></param>
        /// <param name="currentUIScanDisplaySetting"><see cref="UIScanDisplaySetting" /></param>
        /// <param name="defaultUIScanDisplaySetting"><see cref="UIScanDisplaySetting" /></param>
        public EdgeCutSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            // Must follow the assignments above, since it reads the stored margins and the
            // EdgeCutRect unit and writes back through the clamping setters.
            this.ValidatePersistedValue();
        }

        /// <summary>
        /// 画面上で設定された値を持つ<see cref="UIScanDisplaySetting" />を取得する。
        /// </summary>
        /// <returns><see cref="UIScanDisplaySetting" /></returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            var edgeRectBuilder = CurrentUIScanDisplaySetting.EdgeCutRect.ToBuilder();
            // The stamped unit matches how the setters stored the margins, which lets ConvertValue
            // recognise them as already in the region's unit next time.
            edgeRectBuilder.SetUnit(IsInchNotationArea ? EdgeRectSize.Types.Unit.UNIT_X1_1000_INCH : EdgeRectSize.Types.Unit.UNIT_X2_1EXP1_MM);
            CurrentUIScanDisplaySetting.EdgeCutRect = edgeRectBuilder.Build();
            return CurrentUIScanDisplaySetting;
        }

        /// <summary>
        ///  ×ボタンで非表示にする際のリセット
        /// </summary>
        public override void Reset()
        {
            // Routed through the setters, so defaults are clamped and scaled like user input; in
            // inch regions the stored thousandths of an inch are first turned into display inches.
            EdgeCutRectLeft = IsInchNotationArea ? DefaultUIScanDisplaySetting.EdgeCutRectLeft / 1000f : DefaultUIScanDisplaySetting.EdgeCutRectLeft;
            EdgeCutRectTop = IsInchNotationArea ? DefaultUIScanDisplaySetting.EdgeCutRectTop / 1000f : DefaultUIScanDisplaySetting.EdgeCutRectTop;
            EdgeCutRectRight = IsInchNotationArea ? DefaultUIScanDisplaySetting.EdgeCutRectRight / 1000f : DefaultUIScanDisplaySetting.EdgeCutRectRight;
            EdgeCutRectBottom = IsInchNotationArea ? DefaultUIScanDisplaySetting.EdgeCutRectBottom / 1000f : DefaultUIScanDisplaySetting.EdgeCutRectBottom;
        }

        /// <summary>
        /// The maximum is tested before the minimum, so a value above the maximum returns the
        /// maximum and one below the minimum returns the minimum.
        /// </summary>
        private float ValidateValue(float v, float maximum, float minimum)
        {
            if (v > maximum)
            {
                return maximum;
            }
            else if (v < minimum)
            {
                return minimum;
            }
            return v;
        }

        private float GetSettableValue(float value)
        {
            // Capability values are divided by 100 first; in inch regions that result is then
            // passed through UnitUtil.ConvertMmToInch.
            var convertedValue = value / 100f;
            return IsInchNotationArea ? UnitUtil.ConvertMmToInch(convertedValue, 2) : convertedValue;
        }

        private void ValidatePersistedValue()
        {
            // Each stored margin is turned into display units by ConvertValue, then the setter
            // clamps it and scales it back into storage units.
            this.EdgeCutRectLeft = this.ConvertValue(this.CurrentUIScanDisplaySetting.EdgeCutRectLeft);
            this.EdgeCutRectTop = this.ConvertValue(this.CurrentUIScanDisplaySetting.EdgeCutRectTop);
            this.EdgeCutRectRight = this.ConvertValue(this.CurrentUIScanDisplaySetting.EdgeCutRectRight);
            this.EdgeCutRectBottom = this.ConvertValue(this.CurrentUIScanDisplaySetting.EdgeCutRectBottom);
        }

        private float ConvertValue(float value)
        {
            // Stored under the millimetre unit while the region uses inches, so the raw value is
            // converted to inches for display.
            if (IsInchNotationArea  && 
                CurrentUIScanDisplaySetting.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.UNIT_X2_1EXP1_MM)
            {
                return UnitUtil.ConvertMmToInch(value, 2);
            }
            else if
                (IsInchNotationArea == false &&
                CurrentUIScanDisplaySetting.EdgeCutRect.Unit == EdgeRectSize.Types.Unit.UNIT_X1_1000_INCH)
            {
                // Stored as thousandths of an inch in a millimetre region: dividing by 1000 gives
                // inches, which are then converted to the millimetre display value.
                return UnitUtil.ConvertInchToMm(value / 1000f, 1);
            }
            // Units already agree. Example: a stored 250 in an inch region becomes 0.25, and the
            // setter stores it back as 250 if it is within the limits.
            return IsInchNotationArea ? value / 1000f : value;
        }
    }
}
