/*
 * Button that draws as a solid color swatch with a thin border. The layer border and the filled
 * bounds both fade to half alpha when the button is disabled, and setting BackgroundColor redraws
 * at once.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// カラー表示ボタンのクラス
    /// </summary>
    [Register(nameof(ColorDisplayButton))]
    public class ColorDisplayButton : NSButton
    {
        /// <summary>
        /// 表示色
        /// </summary>
        private NSColor backgroundColor;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public ColorDisplayButton(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColorDisplayButton() : base()
        {
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // The border lives on the backing layer, so layer backing is turned on before Layer is
            // touched.
            WantsLayer = true;
            Layer.BorderColor = NSColor.WindowFrame.CGColor;
            Layer.BorderWidth = 1f;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 色
        /// </summary>
        public NSColor BackgroundColor
        {
            get
            {
                return backgroundColor;
            }
            set
            {
                backgroundColor = value;
                // Display redraws immediately instead of waiting for the next display pass, so the
                // swatch updates as soon as the color is set.
                Display();
            }
        }

        /// <summary>
        /// 使用可能かどうか
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                // Only the border is changed here. The fill reads Enabled at draw time in
                // DrawRect.
                Layer.BorderColor = value ? NSColor.WindowFrame.CGColor : CreateDisabledColor(NSColor.WindowFrame.CGColor);
            }
        }

        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// 背景部分の描画
        /// </summary>
        /// <param name="dirtyRect">描画エリア</param>
        public override void DrawRect(CGRect dirtyRect)
        {
            base.DrawRect(dirtyRect);

            // With no color set, only the base button is drawn. Otherwise the whole bounds are
            // filled over it.
            if (BackgroundColor != null)
            {
                (Enabled ? BackgroundColor : NSColor.FromCGColor(CreateDisabledColor(BackgroundColor.CGColor))).SetFill();
                NSGraphics.RectFill(Bounds);
            }
        }

        /// <summary>
        /// 指定色の透過色を作成して返す
        /// </summary>
        /// <param name="baseColor">色</param>
        /// <returns>透過色</returns>
        private CGColor CreateDisabledColor(CGColor baseColor)
        {
            // Copies the color with its alpha set to 0.5, replacing any alpha it had; opaque red
            // becomes red at 0.5.
            return new CGColor(baseColor, 0.5f);
        }

        #endregion
    }
}
