/*
 * Builds the error dialog for BOCLog settings from a view class and a view controller, which loads
 * the "BOCLogSettingErrorMessageDialog" nib from the main bundle. In InitializeViews the
 * controller fills its outlets with an alert icon, a guidance image, a localized title, a generic
 * message, a connection-error message and an OK label. In SetBindings it ties the OK button to the
 * view model's OkCommand. Both methods dereference outlets, so the nib's outlets must be connected
 * before either runs. ReleaseDesignerOutlets disposes and clears those outlets.
 */
using System.Linq.Expressions;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.BOCLog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// BOCLog設定失敗ダイアログのViewの処理を行うクラスです。
    /// </summary>
    [Register("BOCLogSettingErrorMessageDialog")]
    public class BOCLogSettingErrorMessageDialog : ElravoViewBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogSettingErrorMessageDialog(NativeHandle handle) : base(handle)
        {
            // Every constructor of the view calls Initialize, so setup placed there applies
            // however the view is created.
            Initialize();
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public BOCLogSettingErrorMessageDialog(NSCoder coder) : base(coder)
        {
            // The nib loader uses this path through initWithCoder:, and outlets are not yet
            // connected at this point, so Initialize must not touch them.
            Initialize();
        }

        /// <summary>
        /// コンストラクタ内で行う処理を実装するメソッド
        /// </summary>
        private void Initialize()
        {
        }
        /// <summary>
        /// 後片付け
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
        }
    }
    /// <summary>
    /// BOCLogSettingErrorMessageDialogのViewControllerの処理を行うクラスです。
    /// </summary>
    [Register("BOCLogSettingErrorMessageDialogController")]
    public class BOCLogSettingErrorMessageDialogController : ElravoViewControllerBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogSettingErrorMessageDialogController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public BOCLogSettingErrorMessageDialogController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 指定されたnibファイル名のインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogSettingErrorMessageDialogController() : base("BOCLogSettingErrorMessageDialog", NSBundle.MainBundle)
        {
            // The parameterless constructor names the nib explicitly, so the main bundle must hold
            // a nib called BOCLogSettingErrorMessageDialog.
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
        new public BOCLogSettingErrorMessageDialog View
        {
            // This is a direct cast, so it throws InvalidCastException if the nib's root view is
            // not a BOCLogSettingErrorMessageDialog.
            get { return (BOCLogSettingErrorMessageDialog)base.View; }
        }

        /// <summary>
        /// ViewControllerが持っているViewModelを取得または設定します。
        /// </summary>
        new public BOCLogSettingErrorMessageDialogViewModel ViewModel
        {
            // If a view model of another type was set through the base property, this getter
            // throws InvalidCastException.
            get { return (BOCLogSettingErrorMessageDialogViewModel)base.ViewModel; }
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
            // NSImageの初期化
            this.DialogIcon.Image = NSImage.ImageNamed("dialog_alart");

            // NSImageの初期化
            this.BOCLogImage.Image = NSImage.ImageNamed("bollog_guidance");

            // The title and generic message reuse the app-wide generic error strings. Only the
            // connection-error line uses a BOCLog-specific resource.
            this.BOCLogSettingErrorTitle.StringValue = Resources.APP_CAPABILITY_GENERIC_ERROR_TITLE;
            this.BOCLogSettingErrorGenericMessage.StringValue = Resources.APP_CAPABILITY_GENERIC_ERROR_MESSAGE;
            this.BOCLogSettingErrorConnectErrorMessage.StringValue = Resources.DEV_BOCLOG_SETTING_CONNECTION_ERROR_MESSAGE2;
            this.OKButton.Title = Resources.APP_OK_FUNCTION;
        }

        /// <summary>
        /// bind設定を行う。
        /// </summary>
        protected override void SetBindings()
        {
            // The set is typed to this controller and its view model, so each lambda passed to To
            // is checked against BOCLogSettingErrorMessageDialogViewModel at compile time.
            MvxFluentBindingDescriptionSet<BOCLogSettingErrorMessageDialogController, BOCLogSettingErrorMessageDialogViewModel> bindings =
                this.CreateBindingSet<BOCLogSettingErrorMessageDialogController, BOCLogSettingErrorMessageDialogViewModel>();

            // Binds the button's Activated event to OkCommand, so a click runs the command. The
            // controller adds no click handler of its own.
            bindings.Bind(this.OKButton).For("Activated").To(vm => vm.OkCommand);

            // None of the bindings described above take effect until Apply runs.
            bindings.Apply();
        }

        /// <summary>
        /// The nib loader sets each outlet from the nib's connections. Until then every outlet is
        /// null.
        /// </summary>
        [Outlet]
        private NSImageView BOCLogImage { get; set; }

        [Outlet]
        private NSTextField BOCLogSettingErrorConnectErrorMessage { get; set; }

        [Outlet]
        private NSTextField BOCLogSettingErrorGenericMessage { get; set; }

        [Outlet]
        private NSTextField BOCLogSettingErrorTitle { get; set; }

        [Outlet]
        private NSImageView DialogIcon { get; set; }

        [Outlet]
        private NSButton OKButton { get; set; }

        /// <summary>
        /// 後片付け
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            // Each outlet is checked for null, disposed, then set to null. Calling the method
            // again, or before the nib was loaded, therefore does nothing further.
            if (this.BOCLogSettingErrorConnectErrorMessage != null)
            {
                this.BOCLogSettingErrorConnectErrorMessage.Dispose();
                this.BOCLogSettingErrorConnectErrorMessage = null;
            }

            if (this.BOCLogSettingErrorGenericMessage != null)
            {
                this.BOCLogSettingErrorGenericMessage.Dispose();
                this.BOCLogSettingErrorGenericMessage = null;
            }

            if (this.BOCLogSettingErrorTitle != null)
            {
                this.BOCLogSettingErrorTitle.Dispose();
                this.BOCLogSettingErrorTitle = null;
            }

            if (this.DialogIcon != null)
            {
                this.DialogIcon.Dispose();
                this.DialogIcon = null;
            }

            if (this.OKButton != null)
            {
                this.OKButton.Dispose();
                this.OKButton = null;
            }

            if (this.BOCLogImage != null)
            {
                this.BOCLogImage.Dispose();
                this.BOCLogImage = null;
            }
        }
    }
}
