/*
 * Plain NSView whose coordinate system is flipped, so the origin is at the top-left and y grows
 * downward, letting subviews be laid out from the top.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// 上下方向の座標を反転して初期化できるビュー
    /// </summary>
    [Register(nameof(FlippedView))]
    public class FlippedView : NSView
    {
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="handle">AppKitにオブジェクトへのハンドル。AppKitのオブジェクトへの参照はハンドルで表現されます</param>
		public FlippedView(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="coder">エンコードされたコーダ。nib形式でオブジェクトを表現するためのフォーマット</param>
        [Export("initWithCoder:")]
        public FlippedView(NSCoder coder) : base(coder)
        {
        }

        #endregion

        /// <summary>
        /// ビューの上下座標を反映
        /// </summary>
        public override bool IsFlipped
		{
			// Returning true for every instance means subview frames are measured from the top
			// edge.
			get { return true; }
		}
    }
}
