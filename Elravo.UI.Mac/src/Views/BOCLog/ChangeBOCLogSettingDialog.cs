/*
 * Presents a yes/no confirmation for the BOCLog setting through a view class and a view controller
 * that loads the "ChangeBOCLogSettingDialog" nib. InitializeViews sets a question icon and fixed
 * localized title, message and button labels. SetBindings lets the view model supply the on/off
 * message text and decide whether the message and the privacy-policy link are visible. It also
 * routes the privacy-policy, Yes and No clicks to view model commands. Outlets must be connected
 * before either method runs.
 */
using System.Linq.Expressions;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.BOCLog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// BOCLog設定値確認のViewの処理を行うクラスです。
    /// </summary>
    [Register("ChangeBOCLogSettingDialog")]
    public class ChangeBOCLogSettingDialog : ElravoViewBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public ChangeBOCLogSettingDialog(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public ChangeBOCLogSettingDialog(NSCoder coder) : base(coder)
        {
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
    /// BOCLog設定値確認のViewControllerの処理を行うクラスです。
    /// </summary>
    [Register("ChangeBOCLogSettingDialogController")]
    public class ChangeBOCLogSettingDialogController : ElravoViewControllerBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public ChangeBOCLogSettingDialogController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public ChangeBOCLogSettingDialogController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 指定されたnibファイル名のインスタンスを作成するコンストラクタ
        /// </summary>
        public ChangeBOCLogSettingDialogController() : base("ChangeBOCLogSettingDialog", NSBundle.MainBundle)
        {
            // The nib is named explicitly here, so the main bundle must contain
            // ChangeBOCLogSettingDialog under exactly that name.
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
        new public ChangeBOCLogSettingDialog View
        {
            // This is a direct cast, so it throws InvalidCastException if the nib's root view is
            // not a ChangeBOCLogSettingDialog.
            get { return (ChangeBOCLogSettingDialog)base.View; }
        }

        /// <summary>
        /// ViewControllerが持っているViewModelを取得または設定します。
        /// </summary>
        new public ChangeBOCLogSettingDialogViewModel ViewModel
        {
            // If a view model of another type was set through the base property, this getter
            // throws InvalidCastException.
            get { return (ChangeBOCLogSettingDialogViewModel)base.ViewModel; }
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
            this.DialogIcon.Image = NSImage.ImageNamed("dialog_question");

            // The title and message text are fixed here. Only the on/off line gets its text from
            // the view model.
            this.BOCLogSettingTitle.StringValue = Resources.DEV_BOCLOG_SETTING_FUNCTION;
            this.BOCLogSettingMessage.StringValue = Resources.DEV_BOCLOG_SETTING_MESSAGE;
            // The link's label is always set, even when the binding below hides the link.
            this.PrivacyPolicyButton.Title = Resources.DEV_BOCLOG_SETTING_PRIVACY_POLICY;
            this.YesButton.Title = Resources.APP_YES_FUNCTION;
            this.NoButton.Title = Resources.APP_NO_FUNCTION;
        }

        /// <summary>
        /// bind設定を行う。
        /// </summary>
        protected override void SetBindings()
        {
            MvxFluentBindingDescriptionSet<ChangeBOCLogSettingDialogController, ChangeBOCLogSettingDialogViewModel> bindings =
                this.CreateBindingSet<ChangeBOCLogSettingDialogController, ChangeBOCLogSettingDialogViewModel>();

            // BOCLogSettingOnOffMessage gets no text in InitializeViews, so it shows whatever
            // BocLogSettingOnOffMessage holds once the bindings apply.
            bindings.Bind(this.BOCLogSettingOnOffMessage).For(v => v.StringValue).To(vm => vm.BocLogSettingOnOffMessage);
            // Hidden is driven by a flag named for showing, so the value passes through
            // InvertBoolConverter before it reaches Hidden.
            bindings.Bind(this.BOCLogSettingMessage).For(v => v.Hidden).To(vm => vm.ShowBOCLogSettingMessage).WithConversion(new InvertBoolConverter());
            bindings.Bind(this.PrivacyPolicyButton).For("Activated").To(vm => vm.OpenBOCLogPrivacyPolicyURLCommand);
            // The privacy-policy link has both its click and its visibility bound, so one view
            // model controls whether the command can be reached at all.
            bindings.Bind(this.PrivacyPolicyButton).For(v => v.Hidden).To(vm => vm.ShowBOCLogSettingPrivacyPolicy).WithConversion(new InvertBoolConverter());
            // Yes and No each map to their own command. The controller handles neither click
            // itself.
            bindings.Bind(this.YesButton).For("Activated").To(vm => vm.YesCommand);
            bindings.Bind(this.NoButton).For("Activated").To(vm => vm.NoCommand);

            // None of the bindings described above take effect until Apply runs.
            bindings.Apply();
        }

        [Outlet]
        private NSTextField BOCLogSettingMessage { get; set; }

        [Outlet]
        private NSTextField BOCLogSettingOnOffMessage { get; set; }

        [Outlet]
        private NSTextField BOCLogSettingTitle { get; set; }

        [Outlet]
        private NSImageView DialogIcon { get; set; }

        [Outlet]
        private NSButton NoButton { get; set; }

        [Outlet]
        private LinkButton PrivacyPolicyButton { get; set; }

        [Outlet]
        private NSButton YesButton { get; set; }

        /// <summary>
        /// 後片付け
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            // Each outlet is checked for null, disposed, then set to null. Calling the method
            // again therefore does nothing further.
            if (this.BOCLogSettingMessage != null)
            {
                this.BOCLogSettingMessage.Dispose();
                this.BOCLogSettingMessage = null;
            }

            if (this.BOCLogSettingOnOffMessage != null)
            {
                this.BOCLogSettingOnOffMessage.Dispose();
                this.BOCLogSettingOnOffMessage = null;
            }

            if (this.BOCLogSettingTitle != null)
            {
                this.BOCLogSettingTitle.Dispose();
                this.BOCLogSettingTitle = null;
            }

            if (this.DialogIcon != null)
            {
                this.DialogIcon.Dispose();
                this.DialogIcon = null;
            }

            if (this.NoButton != null)
            {
                this.NoButton.Dispose();
                this.NoButton = null;
            }

            if (this.PrivacyPolicyButton != null)
            {
                this.PrivacyPolicyButton.Dispose();
                this.PrivacyPolicyButton = null;
            }

            if (this.YesButton != null)
            {
                this.YesButton.Dispose();
                this.YesButton = null;
            }
        }
    }
}
