/*
 * Backs a macOS panel that shows version, license, user log and application improvement program
 * sections. Every constructor calls Initialize, which is empty. InitializeViews fills in the
 * localized button titles and labels and hides the user log section for OEM builds. SetBindings
 * connects the three buttons to view-model commands and the checkbox state to the agreement
 * property. Because InitializeViews reads ViewModel.IsOEM, a GeneralInformationViewModel must
 * already be assigned when it runs.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using ObjCRuntime;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using System.Linq;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// [OtherInfomationView]のコントローラ
    /// </summary>
    [Register(nameof(OtherInfomationViewController))]
    public partial class OtherInfomationViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Called when created from unmanaged code
        /// </summary>
        /// <param name="handle">native pointer</param>
        public OtherInfomationViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Called when created directly from a XIB file
        /// </summary>
        /// <param name="coder">Coder instance for NSCoder object</param>
        [Export("initWithCoder:")]
        public OtherInfomationViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the nib named after OtherInfomationView from the main bundle.
        /// </summary>
        public OtherInfomationViewController() : base(nameof(OtherInfomationView), NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// <see cref="OtherInfomationView"/>を返します。
        /// </summary>
        public new OtherInfomationView View => (OtherInfomationView)base.View;

        /// <summary>
        /// <see cref="GeneralInformationViewModel"/>を返します。
        /// </summary>
        public new GeneralInformationViewModel ViewModel
        {
            // This is a direct cast, so a base view model of any other type throws
            // InvalidCastException here.
            get => (GeneralInformationViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        /// <summary>
        /// このビューはダイアログですか
        /// </summary>
        protected override bool IsDialogViewController => false;

        /// <summary>
        /// Controlの見た目を初期化します。
        /// このメソッドは最初のLifecycleで初期化できます。
        /// </summary>
        protected override void InitializeViews()
        {
            // このメソッドは最初のLifecycleで初期化できます。
            // イベント登録、基本色、フォント、ラベル、文字列等
            VersionButton.Title = Strings.INF_CONFIRM_VERSION;
            // Each section heading gets StringUtil.ColonAndSpace appended after its localized
            // text. Message and button titles use their strings unchanged.
            VersionLabel.StringValue = Strings.INF_ABOUT_APPLICATION + StringUtil.ColonAndSpace;
            LicenseButton.Title = Strings.INF_CONFIRM_LICENSE;
            LicenseLabel.StringValue = Strings.INF_LICENSE + StringUtil.ColonAndSpace;
            ApplicationImprovementLabel.StringValue = Strings.INF_APPLICATION_IMPROVEMENT_PROGRAM + StringUtil.ColonAndSpace;
            ApplicationImprovementMessageLabel.StringValue = Strings.INF_THANKYOU_MESSAGE;
            ApplicationImprovementCheckbox.Title = Strings.APP_APPLICATION_IMPROVEMENT_AGREE;
            ApplicationImprovementButton.Title = Strings.INF_PRIVACYPOLICY;

            // The OEM check depends on ViewModel, so this method must not run before the view
            // model is set.
            if (ViewModel.IsOEM)
            {
                // OEM版ではユーザーログを表示しない
                UserLogView.Hidden = true;
                // Setting Hidden does not take the user log view out of Auto Layout. Deactivating
                // this constraint frees the version view from its top spacing rule.
                VersionViewVerticalSpaceToViewTopConstraint.Active = false;
            }
        }

        /// <summary>
        /// Viewの表示に対するViewModelのデータやメソッド等のBindingの初期化を行います。
        /// </summary>
        protected override void SetBindings()
        {
            // Each button binding targets the Activated event by name, so a click runs the bound
            // command.
            var set = this.CreateBindingSet<OtherInfomationViewController, GeneralInformationViewModel>();
            // コマンド
            set.Bind(VersionButton)
                .For(nameof(VersionButton.Activated))
                .To(vm => vm.ConfirmVersionCommand);
            set.Bind(LicenseButton)
                .For(nameof(LicenseButton.Activated))
                .To(vm => vm.ConfirmLicenseCommand);
            set.Bind(ApplicationImprovementButton)
                .For(nameof(ApplicationImprovementButton.Activated))
                .To(vm => vm.ConfirmPrivacyPolicyCommand);

            // Checkbox
            set.Bind(ApplicationImprovementCheckbox).For(v => v.State)
                .To(vm => vm.ApplicationImprovementProgramAgreed);
            // None of the Bind calls above take effect until the set is applied, so this call must
            // come after all of them.
            set.Apply();
        }
    }
}
