/*
 * Supplies an MvvmCross view-controller base that runs a fixed setup order for subclasses. On load
 * it calls InitializeViews and then SetBindings. On the first appearance it calls
 * OnViewAppearAtFirstTime and subscribes to the hosting window's will-close notification, so
 * OnWindowClose runs once when that window closes. The observerAdded and notificationToken fields
 * carry this state between appearances. Helper methods build a child controller for a view-model
 * type through ViewUtil, attach the given view model, and return the view or the controller,
 * optionally swapping the view in for a placeholder.
 */
using AppKit;
using Foundation;
using MvvmCross.Platforms.Mac.Presenters;
using MvvmCross.Platforms.Mac.Views;
using MvvmCross.ViewModels;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.Base
{
    /// <summary>
    /// 継承先は下記の命名規則に則って下さい
    /// クラス名：アプリ名＋ロールの英語＋名詞の英語＋操作の英語＋ViewController
    /// ファイル名：クラス名とおなじ
    /// xibファイル名：クラス名から「ViewController」をとった名前＋「View」
    /// </summary>
    public abstract class ElravoViewControllerBase : MvvmCross.Platforms.Mac.Views.MvxViewController
    {
        /// <summary>
        /// Set only after the close observer is registered. It stays true after the window closes,
        /// so the first-appearance work is not repeated.
        /// </summary>
        bool observerAdded;
        /// <summary>
        /// Token of the will-close observer. It is null before registration and after the handler
        /// removes it.
        /// </summary>
        NSObject notificationToken;

        protected abstract void InitializeViews();

        protected abstract void SetBindings();

        protected abstract bool IsDialogViewController
        {
            get;
        }

        /// <summary>
        /// 指定したハンドルを使用して初期化します。
        /// </summary>
        /// <param name="handle">ネイティブオブジェクトのハンドル</param>
        public ElravoViewControllerBase(NativeHandle handle) : base(handle)
        { }

        [Export("initWithCoder:")]
        public ElravoViewControllerBase(NSCoder coder) : base(coder)
        { }

        /// <summary>
        /// 指定したビュー名を使用して初期化します。View名は，xibファイル名からビューコントローラ名を削除したもの + 'View'となる。
        /// </summary>
        /// <param name="viewName">ビュー名</param>
        public ElravoViewControllerBase(string viewName) : base(viewName)
        { }

        /// <summary>
        /// 初期化します。
        /// </summary>
        public ElravoViewControllerBase() : base()
        { }

        /// <summary>
        /// 指定したビュー名、バンドルを使用して初期化します。
        /// </summary>
        /// <param name="viewName">ビュー名</param>
        /// <param name="bundle">バンドル</param>
        public ElravoViewControllerBase(string viewName, NSBundle bundle) : base(viewName, bundle)
        { }

        /// <summary>
        /// Windowが閉じる操作が行われた場合に発生します。
        /// </summary>
        protected virtual void OnWindowClose()
        {
        }

        /// <summary>
        /// ビューが初めて出現したイベントが発生したときに呼ばれます。
        /// </summary>
        protected virtual void OnViewAppearAtFirstTime()
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Views are prepared before bindings, so SetBindings can target controls that
            // InitializeViews has set up.
            InitializeViews();
            SetBindings();
        }

        public override void ViewDidLayout()
        {
            base.ViewDidLayout();
        }

        public override void ViewDidAppear()
        {
            base.ViewDidAppear();
            if (observerAdded)
            {
                return;
            }

            // Runs before the observer is added. If AddObserver returns null, observerAdded stays
            // false and the next appearance calls this again.
            OnViewAppearAtFirstTime();

            // Windowが閉じるタイミングをキャッチするための、イベントを登録
            notificationToken = NSNotificationCenter.DefaultCenter.AddObserver(NSWindow.WillCloseNotification, (notification) =>
            {
                // The observer is limited to View.Window, so other windows closing do not trigger
                // it. The null check and the reset to null let OnWindowClose run at most once per
                // registration.
                if (notificationToken != null)
                {
                    OnWindowClose();
                    NSNotificationCenter.DefaultCenter.RemoveObserver(notificationToken);
                    notificationToken = null;
                }
            }, View.Window);

            if (notificationToken != null)
            {
                observerAdded = true;
            }
        }

        /// <summary>
        /// 引数の ViewModel を差し込んだ ViewController のクラスのオブジェクトを作成し、そのビューでプレースホルダーのビューを置き換えます
        /// </summary>
        /// <typeparam name="VMType">View作成のViewModelの型</typeparam>
        /// <param name="placeHolderView">置き換え対象のプレースホルダーのビュー</param>
        /// <param name="actualViewModel">View作成のViewModel</param>
        /// <returns>置き換え後のNSView</returns>
        protected NSView ReplacePlaceHolderView<VMType>(NSView placeHolderView, VMType actualViewModel) where VMType : MvxViewModel
        {
            // The created controller must be an MvxViewController. ViewModel is assigned before
            // View is read, because reading View loads the child view and runs its ViewDidLoad,
            // which may use the view model.
            var viewController = ViewUtil.CreateViewController<VMType>() as MvxViewController;
            viewController.ViewModel = actualViewModel;
            // ViewUtil places the new view where the placeholder was, and the method returns that
            // inserted view.
            ViewUtil.ReplacePlaceHolderView(placeHolderView, viewController.View);

            return viewController.View;
        }

        /// <summary>
        /// 引数の ViewModel を差し込んだ ViewController のクラスのオブジェクトを作成してView を返します
        /// </summary>
        /// <typeparam name="VMType">View作成のViewModelの型</typeparam>
        /// <param name="actualViewModel">View作成のViewModel</param>
        /// <returns>NSView</returns>
        protected NSView CreateView<VMType>(VMType actualViewModel) where VMType : MvxViewModel
        {
            // Same creation path as ReplacePlaceHolderView, but the view is not inserted anywhere
            // and is left for the caller to place.
            var viewController = ViewUtil.CreateViewController<VMType>() as MvxViewController;
            viewController.ViewModel = actualViewModel;
            return viewController.View;
        }

        /// <summary>
        /// 引数の ViewModel を差し込んだ ViewController のクラスのオブジェクトを作成して ViewController を返します
        /// </summary>
        /// <typeparam name="VMType">View作成のViewModelの型</typeparam>
        /// <param name="actualViewModel">Ｖiewcontroller作成のViewModel</param>
        /// <returns>NSViewController</returns>
        protected NSViewController CreateViewController<VMType>(VMType actualViewModel) where VMType : MvxViewModel
        {
            // View is not read here, unlike CreateView; the caller gets the controller itself.
            var viewController = ViewUtil.CreateViewController<VMType>() as MvxViewController;
            viewController.ViewModel = actualViewModel;
            return viewController;
        }
    }
}
