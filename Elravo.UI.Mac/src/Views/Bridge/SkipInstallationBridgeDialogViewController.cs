/*
 * Shows a dialog in the bridge flow that lists the available functions and offers Cancel and Skip.
 * The controller loads the "SkipInstallationBridgeDialogView" nib. In InitializeViews it sets
 * fixed guidance text, button labels and an alert icon. In SetBindings it fills the title and
 * function list from the view model and routes the two buttons to CancelCommand and SkipCommand.
 * It registers under its own type name through nameof, so renaming the class also changes the
 * Objective-C name that the nib must reference.
 */
using System.Linq.Expressions;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels.Bridge;

namespace Elravo.UI.Mac.Views.Bridge
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

    /// <summary>
    /// ブリッジ機能以外に追加の印刷アプリを実行し、ブリッジ機能実行後にブリッジをスキップ可能であることを示すダイアログ表示の処理を行うクラスです。
    /// </summary>
    [Register(nameof(SkipInstallationBridgeDialogViewController))]
    public class SkipInstallationBridgeDialogViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public SkipInstallationBridgeDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public SkipInstallationBridgeDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 指定されたnibファイル名のインスタンスを作成するコンストラクタ
        /// </summary>
        public SkipInstallationBridgeDialogViewController() : base("SkipInstallationBridgeDialogView", NSBundle.MainBundle)
        {
            // The nib name omits the Controller suffix, so it must match the
            // SkipInstallationBridgeDialogView nib in the main bundle, not the registered class
            // name.
            Initialize();
        }

        /// <summary>
        /// コンストラクタ内で行う処理を実装するメソッド
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// ViewControllerが持っているViewを取得または設定します。
        /// </summary>
        new public SkipInstallationBridgeDialogView View
        {
            // This is a direct cast, so it throws InvalidCastException if the nib's root view is
            // not a SkipInstallationBridgeDialogView.
            get { return (SkipInstallationBridgeDialogView)base.View; }
        }

        /// <summary>
        /// ViewControllerが持っているViewModelを取得または設定します。
        /// </summary>
        new public SkipInstallationBridgeDialogViewModel ViewModel
        {
            get { return (SkipInstallationBridgeDialogViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// ダイアログとして利用するかどうかを取得します。
        /// </summary>
        protected override bool IsDialogViewController => true;

        /// <summary>
        /// View初期化を行う。
        /// </summary>
        protected override void InitializeViews()
        {
            this.Guidance.StringValue = Resources.HOU_SKIP_ADDITIONAL_APP_MESSAGE1;
            this.CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            this.SkipButton.Title = Resources.HOU_SKIP_ADDTONAL_APP_FUNCTION;
            this.Icon.Image = NSImage.ImageNamed("dialog_alart");
        }

        /// <summary>
        /// bind設定を行う。
        /// </summary>
        protected override void SetBindings()
        {
            MvxFluentBindingDescriptionSet<SkipInstallationBridgeDialogViewController, SkipInstallationBridgeDialogViewModel> bindings =
                this.CreateBindingSet<SkipInstallationBridgeDialogViewController, SkipInstallationBridgeDialogViewModel>();

            // Here this.Title is the outlet text field declared with new, not the controller's
            // inherited Title string, so the view model's Title goes into that field.
            bindings.Bind(this.Title).For(v => v.StringValue).To(vm => vm.Title);
            // Reuses the FunctionCollectionConverter nested in
            // SelectDeviceInformationDialogViewController to turn AvailableFunctionCollection into
            // the field's text.
            bindings.Bind(this.FunctionList).For(v => v.StringValue).To(vm => vm.AvailableFunctionCollection).WithConversion(new SelectDeviceInformationDialogViewController.FunctionCollectionConverter());

            bindings.Bind(this.CancelButton).For("Activated").To(vm => vm.CancelCommand);
            bindings.Bind(this.SkipButton).For("Activated").To(vm => vm.SkipCommand);
            // None of the bindings described above take effect until Apply runs.
            bindings.Apply();
        }

        [Outlet]
        private NSButton CancelButton { get; set; }

        [Outlet]
        private NSTextField FunctionList { get; set; }

        [Outlet]
        private NSTextField Guidance { get; set; }

        [Outlet]
        private NSImageView Icon { get; set; }

        [Outlet]
        private NSButton SkipButton { get; set; }

        /// <summary>
        /// The new modifier hides the controller's inherited Title property, so inside this class
        /// Title refers to this text field.
        /// </summary>
        [Outlet]
        private new NSTextField Title { get; set; }

        /// <summary>
        /// 後片付け
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            // Each outlet is checked for null, disposed, then set to null. Calling the method
            // again therefore does nothing further.
            if (this.FunctionList != null)
            {
                this.FunctionList.Dispose();
                this.FunctionList = null;
            }

            if (this.Guidance != null)
            {
                this.Guidance.Dispose();
                this.Guidance = null;
            }

            if (this.Icon != null)
            {
                this.Icon.Dispose();
                this.Icon = null;
            }

            if (this.Title != null)
            {
                this.Title.Dispose();
                this.Title = null;
            }

            if (this.SkipButton != null)
            {
                this.SkipButton.Dispose();
                this.SkipButton = null;
            }

            if (this.CancelButton != null)
            {
                this.CancelButton.Dispose();
                this.CancelButton = null;
            }
        }
    }
}
