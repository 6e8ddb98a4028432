/*
 * View class for the status information dialog, created from a handle or from a nib through
 * NSCoder. Both constructors call Initialize, which is empty, so the view behaves as a plain
 * NSView.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// ステータス情報ダイアログのビュークラスです。
    /// </summary>
    [Register("StatusInformationDialogView")]
    public class StatusInformationDialogView : NSView
    {
        #region Constractor

        /// <summary>
        /// 引数付きコンストラクタです。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public StatusInformationDialogView(NativeHandle handle) : base(handle)
        {
            // Both constructors go through Initialize, so setup added there applies to either way
            // of creating the view.
            Initialize();
        }

        /// <summary>
        /// 引数付きコンストラクタです。(Coderをサポートする)
        /// </summary>
        /// <param name="coder">コーダ</param>
        [Export("initWithCoder:")]
        public StatusInformationDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        void Initialize()
        {

        }

        #endregion Constractor
    }
}
