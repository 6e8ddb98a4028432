/*
 * Root view of the common message dialog, registered with the Objective-C runtime so that the nib
 * can create it. Both native constructors route into one Initialize hook, which is empty, so setup
 * added there runs however the view is created.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.CommonMessageModalDialog
{
    /// <summary>
    /// 共通メッセージダイアログのView本体
    /// </summary>
    [Register("CommonMessageModalDialog")]
    public class CommonMessageModalDialog : ElravoViewBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public CommonMessageModalDialog(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="coder">NSCoder</param>
        [Export("initWithCoder:")]
        public CommonMessageModalDialog(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
        }
    }
}
