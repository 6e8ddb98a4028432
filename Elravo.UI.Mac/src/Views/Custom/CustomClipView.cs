using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// スクロールにおける正しいスクロール範囲を指定するためのクラス
    /// </summary>
    [Register(nameof(CustomClipView))]
    public class CustomClipView : NSClipView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">ネイティブ参照へのハンドル</param>
        public CustomClipView(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="coder">コーダ</param>
        public CustomClipView(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// 表示方向（Y軸方向）の反転
        /// </summary>
        public override bool IsFlipped => true;
    }
}
