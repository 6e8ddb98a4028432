/*
 * Draws a vertical ink-level gauge as a bitmap and installs it as the view's layer contents.
 * Update stores the short name and the current and maximum values, then redraws at once. The image
 * is rendered at the Frame size current at that moment. Nested rectangles are filled from the
 * outside in, each inset one pixel further, and the bar rises from the bottom by the ratio of
 * current to maximum. The short name picks the bar color: "C", "Y" and "M" map to their inks, and
 * anything else draws black.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("SupplyBarView")]
    public class SupplyBarView : NSView
    {
        /// <summary>
        /// Resolved once per process from the palette strings and shared by all instances.
        /// </summary>
        private static readonly CGColor Cyan = ColorUtil.ConvertNSColorFromString(Colors.InkC).CGColor;
        private static readonly CGColor Yellow = ColorUtil.ConvertNSColorFromString(Colors.InkY).CGColor;
        private static readonly CGColor Magenta = ColorUtil.ConvertNSColorFromString(Colors.InkM).CGColor;
        private static readonly CGColor Black = ColorUtil.ConvertNSColorFromString(Colors.InkBK).CGColor;

        private int CurrentValue;
        private int MaxValue;
        private string shortName;

        public SupplyBarView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public SupplyBarView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Layer.Contents is assigned in UpdateLayerContents, which needs the backing layer this
        /// enables.
        /// </summary>
        private void Initialize()
        {
            // Layerを使用可能にする
            WantsLayer = true;
        }

        /// <summary>
        /// The setter alone does not redraw. Update is the path that both stores the name and
        /// repaints.
        /// </summary>
        public string ShortNmae
        {
            get { return shortName; }
            internal set { shortName = value; }
        }

        /// <summary>
        /// Adds one more 1px outer ring, which shrinks every inner area by an extra pixel on each
        /// side.
        /// </summary>
        public bool Border { get; set; }

        private void UpdateLayerContents()
        {
            // Bitmapコンテキストの初期化
            var width = (nint)Frame.Width;
            var height = (nint)Frame.Height;

            var colorSpace = NSColorPanel.SharedColorPanel.ColorSpace.ColorSpace;
            var components = colorSpace.Components;
            nint bitsPerComponent = 8; // カラー画像の場合は8ビットに設定

            var bitmapInfo = CGBitmapFlags.PremultipliedFirst | CGBitmapFlags.ByteOrder32Big;

            // Passing null data and bytesPerRow 0 lets Core Graphics allocate the buffer and
            // choose the row stride.
            using (var bitmapContext = new CGBitmapContext(null, width, height, bitsPerComponent, 0, colorSpace, bitmapInfo))
            {
                // Tracks the current inset. For a 20x100 frame with Border, the ring is at inset
                // 0, the line at inset 1 (18x98), and the background and bar at inset 2 (16 wide,
                // max 96 high).
                int borderWidth = 0;

                if (Border)
                {
                    // 外枠の描画
                    bitmapContext.SetFillColor(ColorUtil.ConvertNSColorFromString(Colors.Line02).CGColor);
                    // Fills the whole bitmap. The next fill covers everything but its outer 1px.
                    bitmapContext.FillRect(new CGRect(borderWidth, borderWidth, width, height));

                    borderWidth += 1;
                }

                // ボーダーの描画
                bitmapContext.SetFillColor(ColorUtil.ConvertNSColorFromString(Colors.Line02).CGColor);
                bitmapContext.FillRect(new CGRect(borderWidth, borderWidth, width - borderWidth * 2, height - borderWidth * 2));
                borderWidth += 1;

                // 背景色の描画
                bitmapContext.SetFillColor(ColorUtil.ConvertNSColorFromString(Colors.Gray).CGColor);
                bitmapContext.FillRect(new CGRect(borderWidth, borderWidth, width - borderWidth * 2, height - borderWidth * 2));

                // バーの描画
                bitmapContext.SetFillColor(GetColor(shortName));
                // The bitmap origin is bottom-left, so the bar grows upward from the bottom inset.
                var maxHeight = height - borderWidth * 2;
                var barHeight = CalculateHeight(maxHeight, CurrentValue, MaxValue);
                bitmapContext.FillRect(new CGRect(borderWidth, borderWidth, width - borderWidth * 2, barHeight));

                // Bitmapのコンテンツを取得して、ビューに設定
                Layer.Contents = bitmapContext.ToImage();
            }
        }

        /// <summary>
        /// Integer math truncates. With maxHeight 96, current 30 and max 100, the height is
        /// 2880/100 = 28. With current 1 and max 200, 96/200 = 0, which is raised to 1.
        /// </summary>
        private nint CalculateHeight(nint maxHeight, int currentValue, int maxValue)
        {
            // A zero or negative level or maximum draws no bar, leaving only the gray background.
            if (currentValue <= 0 || maxValue <= 0)
            {
                return 0;
            }

            var height = maxHeight * currentValue / maxValue;
            if (height == 0)
            {
                return 1; // 残量が少ない場合は1pxの高さを確保
            }

            return height;
        }

        private CGColor GetColor(string colorName)
        {
            // The match is exact and case-sensitive. A null name falls to the default, which is
            // black.
            switch (colorName)
            {
                case "C":
                    return Cyan;
                case "Y":
                    return Yellow;
                case "M":
                    return Magenta;
                default:
                    return Black;
            }
        }
        internal void Update(bool hidden, string color, int currentValue, int maxValue)
        {
            // The helper always passes false here, so the view is made visible on every data
            // update.
            Hidden = hidden;
            ShortNmae = color;
            CurrentValue = currentValue;
            MaxValue = maxValue;

            UpdateLayerContents();
        }
    }
}
