/*
 * Sets up an information panel with localized captions for its version, license and
 * application-improvement sections, colors two divider views from the shared palette, and binds
 * three buttons to view-model commands and a checkbox to an agreement flag. InitializeViews fills
 * the static text and layout, and SetBindings wires the controls to OtherInfomationViewModel.
 * InitializeViews reads ViewModel.IsOEM, so a view model must already be assigned when it runs;
 * otherwise the getter returns null and the property access throws.
 */
using System;
using Foundation;
using AppKit;
using System.CodeDom.Compiler;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Views;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Strings;
using Elravo.UI.Resources.PCL.Controls;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register("OtherInfomationViewController")]
	public partial class OtherInfomationViewController : ElravoViewControllerBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public OtherInfomationViewController(IntPtr handle) : base(handle)
		{
            this.Initialize();
           
        }

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public OtherInfomationViewController(NSCoder coder) : base(coder)
		{
            this.Initialize();
        }

		// Call to load from the XIB/NIB file
		public OtherInfomationViewController() : base("OtherInfomationView", NSBundle.MainBundle)
		{
            // Loads the OtherInfomationView nib from the main bundle. Each of the three
            // constructors ends in the same Initialize call, so setup placed there runs however
            // the controller is created.
            this.Initialize();
        }

		// Shared initialization code
		void Initialize()
		{
          
        }

        //strongly typed view accessor
        public new OtherInfomationView View
        {
            get
            {
                // The explicit cast throws InvalidCastException if the nib's root view is any
                // other NSView type.
                return (OtherInfomationView)base.View;
            }
        }

        /// <summary>
        /// ViewModel
        /// </summary>
        public new OtherInfomationViewModel ViewModel
        {
            get
            {
                // A view model of another type makes this cast throw, so ViewModel must be
                // assigned an OtherInfomationViewModel.
                return (OtherInfomationViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController {
            get
            {
                return false;
            }
        }

        protected override void InitializeViews()
        {
            // 各ボタン
            this.VersionButton.Title = Resources.PCL.Strings.Resources.INF_CONFIRM_VERSION;
            // Each label shows its localized caption followed by StringUtil.ColonAndSpace, while
            // the matching button shows its caption alone.
            this.VersionLabel.StringValue = Resources.PCL.Strings.Resources.INF_ABOUT_APPLICATION + StringUtil.ColonAndSpace;

            this.LicenseButton.Title = Resources.PCL.Strings.Resources.INF_CONFIRM_LICENSE;
            this.LicenseLabel.StringValue = Resources.PCL.Strings.Resources.INF_LICENSE + StringUtil.ColonAndSpace;
 
            // An NSView has no backing layer until WantsLayer is true, so Layer would be null on
            // the next line without this step.
            this.BorderLine.WantsLayer = true;
            // The palette string is turned into an NSColor and then into a CGColor, because the
            // layer's BackgroundColor takes a CGColor.
            this.BorderLine.Layer.BackgroundColor = Utils.ColorUtil.ConvertNSColorFromString(Resources.PCL.Controls.Colors.BorderLine).CGColor;

            this.BorderLine2.WantsLayer = true;
            this.BorderLine2.Layer.BackgroundColor = Utils.ColorUtil.ConvertNSColorFromString(Resources.PCL.Controls.Colors.BorderLine).CGColor;

            this.ApplicationImprovementLabel.StringValue = Resources.PCL.Strings.Resources.INF_APPLICATION_IMPROVEMENT_PROGRAM + StringUtil.ColonAndSpace;
            this.ApplicationImprovementMessageLabel.StringValue = Resources.PCL.Strings.Resources.INF_THANKYOU_MESSAGE;
            this.ApplicationImprovementCheckbox.Title = Resources.PCL.Strings.Resources.APP_APPLICATION_IMPROVEMENT_AGREE;
            this.ApplicationImprovementButton.Title = Resources.PCL.Strings.Resources.INF_PRIVACYPOLICY;

            // Hidden views still take part in Auto Layout, so in OEM mode the constraint is also
            // deactivated rather than only hiding UserLogView.
            if (this.ViewModel.IsOEM)
            {
                //OEMの時のみの処理
                this.UserLogView.Hidden = true;
                VersionViewVerticalSpaceToViewTopConstraint.Active = false;
            }
        }

        #region "各種振る舞い"
        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<OtherInfomationViewController, OtherInfomationViewModel>();

            // "Activated" is the NSButton event name, so a click runs the bound command.
            bindingSet.Bind(this.VersionButton).For("Activated").To(vm => vm.ConfirmVersionCommand);
            bindingSet.Bind(this.LicenseButton).For("Activated").To(vm => vm.ConfirmLicenseCommand);
            bindingSet.Bind(this.ApplicationImprovementButton).For("Activated").To(vm => vm.ConfirmPrivacyPolicyCommand);

            // The checkbox binds to a property rather than a command, so its State reaches the
            // view model through the binding.
            bindingSet.Bind(this.ApplicationImprovementCheckbox).For(v => v.State).To(vm => vm.ApplicationImprovementProgramAgreed);

            // None of the bindings declared above take effect until Apply runs.
            bindingSet.Apply();

        }

        #endregion


        #endregion

    }
}
