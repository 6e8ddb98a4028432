/*
 * Window class for the status information dialog. It adds no behavior to ElravoWindowBase; its
 * handle and NSCoder constructors let the runtime and nib loading create it.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Views.Base;


namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// ステータス情報ダイアログのウィンドウクラスです。
    /// </summary>
    [Register("StatusInformationDialog")]
    public class StatusInformationDialog : ElravoWindowBase
    {
        #region Constractor

        /// <summary>
        /// 引数付きコンストラクタです。
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public StatusInformationDialog(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// 引数付きコンストラクタです。(Coderをサポートする)
        /// </summary>
        /// <param name="coder">コーダ</param>
        [Export("initWithCoder:")]
        public StatusInformationDialog(NSCoder coder) : base(coder)
        {
        }

        #endregion Constractor

        #region Method

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <remarks>
        /// Viewの生成完了を扱うメソッドです。
        /// </remarks>
        public override void AwakeFromNib()
        {
            // Only forwards to the base class, so any setup after nib loading happens there.
            base.AwakeFromNib();
        }

        #endregion Method
    }
}
