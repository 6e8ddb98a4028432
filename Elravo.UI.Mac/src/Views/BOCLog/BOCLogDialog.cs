/*
 * Declares the window and window controller for the BOCLog dialog. Both are registered with the
 * Objective-C runtime so a nib can create them by name. The controller's third constructor passes
 * the nib name "BOCLogDialog", a content view controller and a title to its base. Its Window
 * property returns the base window cast to BOCLogDialog.
 */
using System.Linq.Expressions;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.BOCLog
{
    /// <summary>
    /// BOCLogダイアログの処理を行うクラスです。
    /// </summary>
    [Register("BOCLogDialog")]
    public class BOCLogDialog : ElravoWindowBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogDialog(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public BOCLogDialog(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// Viewの初期化完了イベント
        /// </summary>
        public override void AwakeFromNib()
        {
            // Only calls the base, so the window's behaviour on nib load is entirely inherited
            // from ElravoWindowBase.
            base.AwakeFromNib();
        }
    }

    /// <summary>
    /// BOCLogダイアログのウィンドウの処理を行うクラスです。
    /// </summary>
    [Register("BOCLogDialogController")]
    public class BOCLogDialogController : ElravoWindowControllerBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogDialogController(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public BOCLogDialogController(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogDialogController(ElravoViewControllerBase contentViewController, string title) : base("BOCLogDialog", contentViewController, title)
        {
        }

        /// <summary>
        /// ウィンドウの参照を取得または設定します。
        /// </summary>
        new public BOCLogDialog Window
        {
            // This is a direct cast, so it throws InvalidCastException if the nib's window is some
            // other class, and it returns null while the base window is null.
            get { return (BOCLogDialog)base.Window; }
        }
    }
}
