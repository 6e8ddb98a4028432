/*
 * Provides the BOCLog information dialog as a view class, a view controller that loads the
 * "BOCLogSettingInformationDialog" nib, and a converter that turns a boolean into a status line.
 * InitializeViews fills the icon, title, message and button labels. It also writes a starting
 * status text made of the function name, a colon and space, and OFF. SetBindings wires the
 * privacy-policy, OK and program-settings buttons to three view model commands. It also drives the
 * status text from SendBOCLogSetCommandResavation through BooleanToCurrentBOCLogSettingMessage.
 * Both methods dereference outlets, so the nib must be loaded first.
 */
using System.Globalization;
using System.Linq.Expressions;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.BOCLog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// BOCLog無効化確認ダイアログのView処理を行うクラスです。
    /// </summary>
    [Register("BOCLogSettingInformationDialog")]
    public class BOCLogSettingInformationDialog : ElravoViewBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogSettingInformationDialog(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public BOCLogSettingInformationDialog(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// コンストラクタ内で行う処理を実装するメソッド
        /// </summary>
        private void Initialize()
        {
        }
    }

    /// <summary>
    /// BOCLog無効化確認ダイアログのViewController処理を行うクラスです。
    /// </summary>
    [Register("BOCLogSettingInformationDialogController")]
    public class BOCLogSettingInformationDialogController : ElravoViewControllerBase
    {
        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogSettingInformationDialogController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化されたインスタンスを作成するコンストラクタ
        /// </summary>
        [Export("initWithCoder:")]
        public BOCLogSettingInformationDialogController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 指定されたnibファイル名のインスタンスを作成するコンストラクタ
        /// </summary>
        public BOCLogSettingInformationDialogController() : base("BOCLogSettingInformationDialog", NSBundle.MainBundle)
        {
            // The nib is named explicitly here, so the main bundle must contain
            // BOCLogSettingInformationDialog under exactly that name.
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
        new public BOCLogSettingInformationDialog View
        {
            // This is a direct cast, so it throws InvalidCastException if the nib's root view is
            // not a BOCLogSettingInformationDialog.
            get { return (BOCLogSettingInformationDialog)base.View; }
        }

        /// <summary>
        /// ViewControllerが持っているViewModelを取得または設定します。
        /// </summary>
        new public BOCLogSettingInformationDialogViewModel ViewModel
        {
            // If a view model of another type was set through the base property, this getter
            // throws InvalidCastException.
            get { return (BOCLogSettingInformationDialogViewModel)base.ViewModel; }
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
            this.DialogIcon.Image = NSImage.ImageNamed("dialog_infomation");

            // The title reuses the same function-name string that begins the status line.
            this.BOCLogSettingInformationTitle.StringValue = Resources.DEV_BOCLOG_SETTING_FUNCTION;
            this.BOCLogSettingInformationMessage.StringValue = Resources.DEV_BOCLOG_SETTING_MESSAGE;

            this.OKButton.Title = Resources.APP_OK_FUNCTION;
            this.PrivacyPolicyButton.Title = Resources.DEV_BOCLOG_SETTING_PRIVACY_POLICY;
            this.BOCLogSettingInformationStatusButton.Title = Resources.DEV_BOCLOG_SETTING_PROGRAM_SETTINGS;
            // Writes the same string that the converter returns for false, so the text reads OFF
            // before any binding value arrives. Once the binding applies, a true value turns it
            // into the function name, ColonAndSpace, then APP_ON.
            this.BOCLogSettingInformationStatusMessage.StringValue = Resources.DEV_BOCLOG_SETTING_FUNCTION + StringUtil.ColonAndSpace + Resources.APP_OFF;

        }

        /// <summary>
        /// bind設定を行う。
        /// </summary>
        protected override void SetBindings()
        {
            MvxFluentBindingDescriptionSet<BOCLogSettingInformationDialogController, BOCLogSettingInformationDialogViewModel> bindings =
                this.CreateBindingSet<BOCLogSettingInformationDialogController, BOCLogSettingInformationDialogViewModel>();

            // Each of the three buttons runs one view model command on click. The program-settings
            // button runs OpenBOCLogSettingDialogCommand.
            bindings.Bind(this.PrivacyPolicyButton).For("Activated").To(vm => vm.OpenBOCLogPrivacyPolicyURLCommand);
            bindings.Bind(this.OKButton).For("Activated").To(vm => vm.OkCommand);
            bindings.Bind(this.BOCLogSettingInformationStatusButton).For("Activated").To(vm => vm.OpenBOCLogSettingDialogCommand);

            // A new converter instance is made for this binding. For example, a false
            // SendBOCLogSetCommandResavation gives the same text InitializeViews wrote, and true
            // swaps APP_OFF for APP_ON.
            bindings.Bind(this.BOCLogSettingInformationStatusMessage).For(v => v.StringValue).To(vm => vm.SendBOCLogSetCommandResavation).WithConversion(new BooleanToCurrentBOCLogSettingMessage());

            // None of the bindings described above take effect until Apply runs.
            bindings.Apply();
        }

        /// <summary>
        /// The nib loader sets each outlet from the nib's connections. Until then every outlet is
        /// null.
        /// </summary>
        [Outlet]
        private NSTextField BOCLogSettingInformationMessage { get; set; }

        [Outlet]
        private NSButton BOCLogSettingInformationStatusButton { get; set; }

        [Outlet]
        private NSTextField BOCLogSettingInformationStatusMessage { get; set; }

        [Outlet]
        private NSTextField BOCLogSettingInformationTitle { get; set; }

        [Outlet]
        private NSImageView DialogIcon { get; set; }

        [Outlet]
        private NSButton OKButton { get; set; }

        [Outlet]
        private LinkButton PrivacyPolicyButton { get; set; }

        /// <summary>
        /// 後片付け
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            // Each outlet is checked for null, disposed, then set to null. Calling the method
            // twice therefore disposes nothing twice.
            if (this.BOCLogSettingInformationMessage != null)
            {
                this.BOCLogSettingInformationMessage.Dispose();
                this.BOCLogSettingInformationMessage = null;
            }

            if (this.BOCLogSettingInformationTitle != null)
            {
                this.BOCLogSettingInformationTitle.Dispose();
                this.BOCLogSettingInformationTitle = null;
            }

            if (this.BOCLogSettingInformationStatusButton != null)
            {
                this.BOCLogSettingInformationStatusButton.Dispose();
                this.BOCLogSettingInformationStatusButton = null;
            }

            if (this.BOCLogSettingInformationStatusMessage != null)
            {
                this.BOCLogSettingInformationStatusMessage.Dispose();
                this.BOCLogSettingInformationStatusMessage = null;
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

            if (this.PrivacyPolicyButton != null)
            {
                this.PrivacyPolicyButton.Dispose();
                this.PrivacyPolicyButton = null;
            }
        }
    }

    /// <summary>
    /// 値の変更を判定する処理を行うクラスです
    /// </summary>
    public class BooleanToCurrentBOCLogSettingMessage : MvxValueConverter<bool, string>
    {
        /// <summary>
        /// Builds the status line from three parts: the function-name resource,
        /// StringUtil.ColonAndSpace, then APP_OFF for false or APP_ON for true.
        /// </summary>
        protected override string Convert(bool value, System.Type targetType, object parameter, CultureInfo culture)
        {
            if (!value)
            {
                return Resources.DEV_BOCLOG_SETTING_FUNCTION + StringUtil.ColonAndSpace + Resources.APP_OFF;
            }
            else
            {
                return Resources.DEV_BOCLOG_SETTING_FUNCTION + StringUtil.ColonAndSpace + Resources.APP_ON;
            }
        }

        /// <summary>
        /// Reverses Convert by exact string comparison. Only the full ON string gives true, while
        /// the OFF string or any other text gives false. The value must not be null, because Equals
        /// is called on it.
        /// </summary>
        protected override bool ConvertBack(string value, System.Type targetType, object parameter, CultureInfo culture)
        {
            if (value.Equals(Resources.DEV_BOCLOG_SETTING_FUNCTION + StringUtil.ColonAndSpace + Resources.APP_ON))
            {
                return true;
            }

            return false;
        }
    }
}
