/*
 * Supplies a base NSView that, when BackgroundColor is set, paints that color over the view after
 * the base drawing has run.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Base
{
    /// <summary>
    /// 共通機能を実装するViewClassのベースクラスです。
    /// </summary>
    public abstract class ElravoViewBase : NSView
    {
        /// <summary>
        /// 背景色を取得、設定します。
        /// </summary>
        /// <value>
        /// <para>属性：読み書き可能</para>
        /// <para>初期値：null</para>
        /// </value>
        public NSColor BackgroundColor { get; set; }

        public ElravoViewBase(NativeHandle handle) : base(handle)
        {
        }

        public ElravoViewBase(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// ビューに対して再描画の操作が行われた場合に呼ばれます。
        /// </summary>
        /// <param name="dirtyRect">再描画領域。</param>
        public override void DrawRect(CGRect dirtyRect)
        {
            base.DrawRect(dirtyRect);
            // With a null BackgroundColor nothing is filled. The fill covers the whole Bounds, not
            // only dirtyRect.
            if (BackgroundColor != null)
            {
                BackgroundColor.SetFill();
                NSGraphics.RectFill(Bounds);
            }
        }

        public override void MouseDown(NSEvent theEvent)
        {
            base.MouseDown(theEvent);
        }
    }
}
