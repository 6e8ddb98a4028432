/*
 * Declares the window and window controller that host the BOCLog information dialog, both
 * registered so a nib can create them by name. The controller's content-view constructor passes
 * the window nib name "BOCLogSettingInformationDialogWindow", a view controller and a title to its
 * base. Window returns the base window cast to BOCLogSettingInformationDialogWindow.
 */
using System.Linq.Expressions;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.BOCLog
{
    /// <summary>
    /// BOCLog無効化確認ダイアログのウィンドウの処理を行うクラスです。
    /// </summary>
    [Register("BOCLogSettingInformationDialogWindow")]
    public class BOCLogSettingInformationDialogWindow : ElravoWindowBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogSettingInformationDialogWindow(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public BOCLogSettingInformationDialogWindow(NSCoder coder) : base(coder)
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
    /// BOCLog無効化確認ダイアログのウィンドウの処理を行うクラスです。
    /// </summary>
    [Register("BOCLogSettingInformationDialogWindowController")]
    public class BOCLogSettingInformationDialogWindowController : ElravoWindowControllerBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogSettingInformationDialogWindowController(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public BOCLogSettingInformationDialogWindowController(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogSettingInformationDialogWindowController(ElravoViewControllerBase contentViewController, string title) : base("BOCLogSettingInformationDialogWindow", contentViewController, title)
        {
        }

        /// <summary>
        /// ウィンドウの参照を取得または設定します。
        /// </summary>
        new public BOCLogSettingInformationDialogWindow Window
        {
            // This is a direct cast, so it throws InvalidCastException if the loaded window is
            // another class, and it returns null while the base window is null.
            get { return (BOCLogSettingInformationDialogWindow)base.Window; }
        }
    }
}
