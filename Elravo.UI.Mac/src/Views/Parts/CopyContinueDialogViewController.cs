/*
 * Drives the dialog that asks whether copying should go on. InitializeViews sets the titles of the
 * three buttons from resources. SetBindings shows the view model's WarningMessage in the text
 * field and gives each button its own command: cancel, complete or continue. The controller itself
 * makes no decision; the chosen command in CopyContinueDialogViewModel handles the result.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// コピーを継続するか確認するダイアログのビューコントローラーです
    /// </summary>
    [Register("CopyContinueDialogViewController")]
    public class CopyContinueDialogViewController : ElravoViewControllerBase
    {
        public CopyContinueDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Used when the controller is unarchived through initWithCoder:.
        /// </summary>
        [Export("initWithCoder:")]
        public CopyContinueDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the CopyContinueDialogView xib from the main bundle.
        /// </summary>
        public CopyContinueDialogViewController() : base("CopyContinueDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        /// <summary>
        /// Has no body; every constructor calls it, so setup placed here runs however the
        /// controller is created.
        /// </summary>
        void Initialize()
        {
        }

        /// <summary>
        /// The only controller in these copy views that returns true.
        /// </summary>
        protected override bool IsDialogViewController
        {
            get
            {
                // Marks this controller as a dialog, unlike the copy setting panels.
                return true;
            }
        }

        /// <summary>
        /// Hides the base ViewModel; the getter's cast throws InvalidCastException if another view
        /// model type was assigned.
        /// </summary>
        public new CopyContinueDialogViewModel ViewModel
        {
            get
            {
                return (CopyContinueDialogViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// The cast requires the xib's root view to be a CopyContinueDialogView.
        /// </summary>
        public new CopyContinueDialogView View
        {
            get
            {
                return (CopyContinueDialogView)base.View;
            }
        }

        /// <summary>
        /// Button titles come from resources here, while the warning message text comes only from
        /// the binding.
        /// </summary>
        protected override void InitializeViews()
        {
            CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            CompleteButton.Title = Resources.APP_FINISH_FUNCTION;
            ContinueButton.Title = Resources.CPY_CONTINUE_FUNCTION;
        }

        protected override void SetBindings()
        {
            // The typed binding set lets the lambdas below name controller and view model members.
            var bindingSet = this.CreateBindingSet<CopyContinueDialogViewController, CopyContinueDialogViewModel>();

            // 警告メッセージを表示
            bindingSet.Bind(WarningMessage).For(v => v.StringValue).To(vm => vm.WarningMessage);

            // キャンセルボタン押下時のコマンド設定
            bindingSet.Bind(CancelButton).For("Activated").To(vm => vm.CancelCommand);

            // 完了ボタン押下時のコマンド設定
            bindingSet.Bind(CompleteButton).For("Activated").To(vm => vm.CompleteCommand);

            // 継続ボタン押下時のコマンド設定
            bindingSet.Bind(ContinueButton).For("Activated").To(vm => vm.ContinueCommand);

            // None of the bindings above take effect until Apply is called.
            bindingSet.Apply();
        }

        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSButton CompleteButton { get; set; }

        [Outlet]
        NSButton ContinueButton { get; set; }

        /// <summary>
        /// Starts empty; it gets its text only from the WarningMessage binding.
        /// </summary>
        [Outlet]
        NSTextField WarningMessage { get; set; }

        /// <summary>
        /// Disposes each outlet and clears it; the null checks let it run again without touching
        /// already released outlets.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (CompleteButton != null)
            {
                CompleteButton.Dispose();
                CompleteButton = null;
            }

            if (ContinueButton != null)
            {
                ContinueButton.Dispose();
                ContinueButton = null;
            }

            if (WarningMessage != null)
            {
                WarningMessage.Dispose();
                WarningMessage = null;
            }
        }
    }
}
