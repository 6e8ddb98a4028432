/*
 * Button cell that draws its title like a hyperlink. The text is recolored, optionally underlined
 * in the same color, never shown highlighted, and can show a pointing-hand cursor over the cell.
 * Drawing works on a mutable copy of the title, so the button's own attributed title is left as it
 * is.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// リンク表示タイプのボタンのセルクラス
    /// </summary>
    [Register(nameof(LinkButtonCell))]
    public class LinkButtonCell : NSButtonCell
    {
        #region プロパティ
        /// <summary>
        /// アンダーラインの表示可否を示す値
        /// </summary>
        public bool UnderLine { get; set; } = true;

        /// <summary>
        /// ホバーした時のカーソル形状可否を示す値
        /// </summary>
        public bool PointingHandCursorOnHover { get; set; } = true;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">ネイティブ参照へのハンドル</param>
        public LinkButtonCell(NativeHandle handle) : base(handle)
        {
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// テキスト表示領域のテキストの描画
        /// </summary>
        /// <param name="title">描画対象の属性付き文字列</param>
        /// <param name="frame">描画対象のセル内の領域</param>
        /// <param name="controlView">セルが配置されているビュー</param>
        /// <returns>渡された文字列の描画に使われる領域。</returns>
        public override CGRect DrawTitle(NSAttributedString title, CGRect frame, NSView controlView)
        {
            // アンダーラインを表示
            var underLine = NSUnderlineStyle.Single;

            // 文字列の関係から属性が付いた文字列を書き換えるためにミュータブルな型にして色とアンダーライン設定
            var underLineStyleString = new NSMutableAttributedString(title);
            // The range spans the whole string. An empty title gives a zero-length range and
            // nothing is styled.
            var range = new NSRange(0, underLineStyleString.Length);

            // TextColor is a private property exported for key-value coding, so it can be set by
            // key. When it is null, the theme's Text color is used.
            var textColor = TextColor ?? ColorUtil.ConvertNSColorFromString(Colors.Text);
            // 文字色の適用
            underLineStyleString.AddAttribute(NSStringAttributeKey.ForegroundColor, textColor, range);

            // With UnderLine off, the text is only recolored. The underline style is passed as a
            // boxed NSNumber of the enum value.
            if (UnderLine)
            {
                // 下線の色を適用
                underLineStyleString.AddAttribute(NSStringAttributeKey.UnderlineColor, textColor, range);
                // 下線を表示
                underLineStyleString.AddAttribute(NSStringAttributeKey.UnderlineStyle, new NSNumber((long)underLine), range);
            }

            // The base cell draws the restyled copy and returns the rect it used.
            return base.DrawTitle(underLineStyleString, frame, controlView);
        }

        /// <summary>
        /// ボタンの表示
        /// </summary>
        /// <param name="highlight">アクティブにして状態表示するかどうか</param>
        /// <param name="withFrame">ビューの境界</param>
        /// <param name="inView">表示させるビュー</param>
        public override void Highlight(bool highlight, CGRect withFrame, NSView inView)
        {
            // 指定された値にかかわらず、falseで確実にフォーカス状態を切る
            base.Highlight(false, withFrame, inView);
        }

        /// <summary>
        /// カーソル領域の設定
        /// </summary>
        /// <param name="cellFrame">カーソル領域を設定するセルの枠座標</param>
        /// <param name="inView">セルが配置されているビュー</param>
        public override void ResetCursorRect(CGRect cellFrame, NSView inView)
        {
            // The base rects are added first, then thrown away and replaced when the hand cursor
            // is wanted.
            base.ResetCursorRect(cellFrame, inView);

            // DiscardCursorRects clears every cursor rect on inView, not just this cell's, before
            // the hand cursor is registered for the whole cell frame.
            if (PointingHandCursorOnHover)
            {
                //ビューに登録されているカーソル領域の登録をクリア
                inView.DiscardCursorRects();
                inView.AddCursorRect(cellFrame, NSCursor.PointingHandCursor);
            }
        }

        /// <summary>
        /// テキストカラー
        /// </summary>
        [Export(nameof(TextColor))]
        private NSColor TextColor { get; set; }
        #endregion
    }
}
