/*
 * Backs the colour-tone dialog, whose brightness, contrast, shadow, highlight and gamma properties
 * read from and write straight into the shared CurrentUIScanDisplaySetting, clamping each incoming
 * value to a fixed range and raising change notifications. Shadow and highlight are coupled:
 * whenever either one changes, the other is pushed if needed so that shadow stays below highlight,
 * and both notifications are raised. Reset replays the defaults through the same setters so their
 * clamping and coupling still apply. GetUIScanDisplaySetting hands back the same setting object
 * those setters changed.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// 色調調整Plus設定表示用ビューモデル
    /// </summary>
    public class ColorToneAdjustmentSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        /// <summary>
        /// Resolved in the constructor and used only to look up the title string.
        /// </summary>
        private IDisplayStringService _displayStringService;
        /// <summary>
        /// 画面タイトルの文言
        /// </summary>
        public override string Title => this._displayStringService.GetString("SCN_COLORTONE_WINDOWTITLE");

        public override double Width => 470;

        #region [明るさ(輝度)]
        /// <summary>
        /// 明るさ
        /// </summary>
        public int Brightness
        {
            // Keeps no copy of its own; every read comes from the shared setting object.
            get => CurrentUIScanDisplaySetting.Brightness;
            set
            {
                // Out-of-range input is clamped rather than rejected, for example 80 is stored as
                // 50 and -70 as -50.
                if (value > this.BrightnessUpperLimit)
                {
                    value = this.BrightnessUpperLimit;
                }
                else if (value < this.BrightnessLowerLimit)
                {
                    value = this.BrightnessLowerLimit;
                }
                CurrentUIScanDisplaySetting.Brightness = value;
                // Raised on every assignment, even when the clamped value equals the stored one.
                RaisePropertyChanged(() => Brightness);
            }
        }

        /// <summary>
        /// 明るさ範囲上限
        /// </summary>
        public int BrightnessUpperLimit => 50;

        /// <summary>
        /// 明るさ範囲下限
        /// </summary>
        public int BrightnessLowerLimit => -50;

        /// <summary>
        /// 明るさ変化量
        /// </summary>
        public int BrightnessChange => 1;

        /// <summary>
        /// 明るさの目盛間隔
        /// </summary>
        public int BrightnessTickFrequency => ((this.BrightnessUpperLimit - this.BrightnessLowerLimit) / 2);

        #endregion

        #region [コントラスト]
        /// <summary>
        /// コントラスト
        /// </summary>
        public int Contrast
        {
            get => CurrentUIScanDisplaySetting.Contrast;
            set
            {
                // Same clamping as brightness: 60 is stored as 50 and -51 as -50.
                if (value > this.ContrastUpperLimit)
                {
                    value = this.ContrastUpperLimit;
                }
                else if (value < this.ContrastLowerLimit)
                {
                    value = this.ContrastLowerLimit;
                }
                CurrentUIScanDisplaySetting.Contrast = value;
                RaisePropertyChanged(() => Contrast);
            }
        }

        /// <summary>
        /// コントラスト範囲上限
        /// </summary>
        public int ContrastUpperLimit => 50;

        /// <summary>
        /// コントラスト範囲下限
        /// </summary>
        public int ContrastLowerLimit => -50;

        /// <summary>
        /// コントラスト変化量
        /// </summary>
        public int ContrastChange => 1;

        /// <summary>
        /// コントラストの目盛り間隔
        /// </summary>
        public int ContrastTickFrequency => ((this.ContrastUpperLimit - this.ContrastLowerLimit) / 2);
        #endregion
        #region [シャドー(階調)]

        /// <summary>
        /// 濃度の指定可否
        /// </summary>
        public bool ShadowAvaiability => true;

        /// <summary>
        /// シャドー（階調）
        /// </summary>
        public int Shadow
        {
            get => CurrentUIScanDisplaySetting.Shadow;
            set
            {
                // The top of the range is one below HighlightUpperLimit, so highlight can always
                // be pushed to Shadow + 1 without leaving its own range.
                if (value > this.ShadowUpperLimit)
                {
                    value = this.ShadowUpperLimit;
                }
                else if (value < this.ShadowLowerLimit)
                {
                    value = this.ShadowLowerLimit;
                }

                // Nothing is stored or raised when the clamped value matches the current one, so
                // the coupling check below only runs on a real change.
                if (CurrentUIScanDisplaySetting.Shadow != value)
                {
                    CurrentUIScanDisplaySetting.Shadow = value;
                    RaisePropertyChanged(() => Shadow);
                    // Keeps shadow below highlight, for example with Highlight 100, setting Shadow
                    // to 120 also sets Highlight to 121 and notifies both; Shadow 254 gives
                    // Highlight 255.
                    if (CurrentUIScanDisplaySetting.Shadow >= CurrentUIScanDisplaySetting.Highlight)
                    {
                        CurrentUIScanDisplaySetting.Highlight = CurrentUIScanDisplaySetting.Shadow + 1;
                        RaisePropertyChanged(() => Highlight);
                    }
                }
            }
        }

        /// <summary>
        /// シャドー(階調)範囲上限
        /// </summary>
        public int ShadowUpperLimit => 254;

        /// <summary>
        /// シャドー(階調)範囲下限
        /// </summary>
        public int ShadowLowerLimit => 0;

        /// <summary>
        /// シャドー(階調)変化量
        /// </summary>
        public int ShadowChange => 1;
        #endregion
        #region [ハイライト(階調)]
        /// <summary>
        /// ハイライトの指定可否
        /// </summary>
        public bool HighlightAvaiability => true;

        /// <summary>
        /// ハイライト（階調）
        /// </summary>
        public int Highlight
        {
            get => CurrentUIScanDisplaySetting.Highlight;
            set
            {
                // The bottom of the range is one above ShadowLowerLimit, so shadow can always be
                // pulled down to Highlight - 1 and stay at 0 or more.
                if (value > this.HighlightUpperLimit)
                {
                    value = this.HighlightUpperLimit;
                }
                else if (value < this.HighlightLowerLimit)
                {
                    value = this.HighlightLowerLimit;
                }
                if (CurrentUIScanDisplaySetting.Highlight != value)
                {
                    CurrentUIScanDisplaySetting.Highlight = value;
                    RaisePropertyChanged(() => Highlight);
                    // Mirror of the shadow rule, for example with Shadow 100, setting Highlight to
                    // 50 also sets Shadow to 49; Highlight 1 gives Shadow 0.
                    if (CurrentUIScanDisplaySetting.Highlight <= CurrentUIScanDisplaySetting.Shadow)
                    {
                        CurrentUIScanDisplaySetting.Shadow = CurrentUIScanDisplaySetting.Highlight - 1;
                        RaisePropertyChanged(() => Shadow);
                    }
                }
            }
        }

        /// <summary>
        /// ハイライト(階調)範囲上限
        /// </summary>
        public int HighlightUpperLimit => 255;

        /// <summary>
        /// ハイライト(階調)範囲下限
        /// </summary>
        public int HighlightLowerLimit => 1;

        /// <summary>
        /// ハイライト(階調)変化量
        /// </summary>
        public int HighlightChange => 1;

        #endregion

        #region [ガンマ]
        /// <summary>
        /// ガンマの指定可否
        /// </summary>
        public bool GammaAvaiability => true;

        /// <summary>
        /// ガンマ
        /// </summary>
        public float Gamma
        {
            get => CurrentUIScanDisplaySetting.Gamma;
            set
            {
                // Clamped to 0.1 through 10.0 before rounding.
                if (value > this.GammaUpperLimit)
                {
                    value = this.GammaUpperLimit;
                }
                else if (value < this.GammaLowerLimit)
                {
                    value = this.GammaLowerLimit;
                }
                // Rounded to one decimal place, matching the 0.1 step, so 2.36 is stored as 2.4.
                CurrentUIScanDisplaySetting.Gamma = (float)Math.Round(value, 1);
                RaisePropertyChanged(() => Gamma);
            }
        }

        /// <summary>
        /// ガンマ範囲上限
        /// </summary>
        public float GammaUpperLimit => 10.0f;

        /// <summary>
        /// ガンマ範囲下限
        /// </summary>
        public float GammaLowerLimit => 0.1f;

        /// <summary>
        /// ガンマ変化量
        /// </summary>
        public float GammaChange => 0.1f;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uiScanDisplayCapability">UI表示用ScanCapability</param>
        /// <param name="currentUIScanDisplaySetting">UI表示用現在設定</param>
        /// <param name="defaultUIScanDisplaySetting">UI表示用初期設定</param>
        public ColorToneAdjustmentSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            // Must be resolved here, before the view reads Title.
            this._displayStringService = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();

            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
        }

        /// <summary>
        /// 設定値を取得する
        /// </summary>
        /// <returns>当ビューモデルでカスタマイズされた設定値</returns>
        public override UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            // Returns the same instance the setters have been writing into, not a copy.
            return this.CurrentUIScanDisplaySetting;
        }

        /// <summary>
        /// 設定値を初期化する
        /// </summary>
        public override void Reset()
        {
            // Shadow is set before highlight, and each setter can move the other, so the final
            // pair can differ from the defaults when the defaults do not have shadow below
            // highlight.
            this.Brightness = this.DefaultUIScanDisplaySetting.Brightness;
            this.Contrast = this.DefaultUIScanDisplaySetting.Contrast;
            this.Shadow = this.DefaultUIScanDisplaySetting.Shadow;
            this.Highlight = this.DefaultUIScanDisplaySetting.Highlight;
            this.Gamma = this.DefaultUIScanDisplaySetting.Gamma;
        }
    }
}
