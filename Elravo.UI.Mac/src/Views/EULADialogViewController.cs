/*
 * Fills the privacy policy dialog. InitializeViews clears the agreement flag, writes the policy
 * text into a read-only text view and sets the button and checkbox titles. SetBindings wires the
 * OK button to the view model's close command and the checkbox state to the agreement flag.
 * Outlets come from the "EULADialogView" nib.
 */
using System;
using Foundation;
using AppKit;
using CoreGraphics;
using ObjCRuntime;
using Elravo.UI.Mac.ViewModel;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels;
using ElravoUIResourcesPCLOEMStringsResources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views
{
    [Register("EULADialogViewController")]
    public class EULADialogViewController : ElravoViewControllerBase
    {
        public EULADialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public EULADialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public EULADialogViewController() : base("EULADialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        public new EULADialogView View
        {
            get
            {
                return (EULADialogView)base.View;
            }
        }

        public new EULADialogViewModel ViewModel
        {
            get
            {
                return (EULADialogViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// Tells the base class that this controller is shown as dialog content.
        /// </summary>
        protected override bool IsDialogViewController => true;

        #region ElravoViewControllerBase のオーバーライド

        protected override void InitializeViews()
        {
            // The flag is cleared each time the views are initialized, so the checkbox starts
            // unchecked whatever value the view model held before.
            ViewModel.IsApplicationImprovementProgramAgreed = false;

            // Lets the text view grow in height to fit the long policy text.
            TextView.VerticallyResizable = true;
            // Eight resource sections are joined with two newlines after each one except the last.
            // This gives a blank line between sections and none at the end.
            TextView.Value = $"{ElravoUIResourcesPCLOEMStringsResources.APP_PRIVACYPOLICY_BODY}{Environment.NewLine}{Environment.NewLine}" +
                $"{ElravoUIResourcesPCLOEMStringsResources.APP_PRIVACYPOLICY_BODY_STORAGE_OF_INFORMATION}{Environment.NewLine}{Environment.NewLine}" +
                $"{ElravoUIResourcesPCLOEMStringsResources.APP_PRIVACYPOLICY_BODY_WHAT_DATA_WE_COLLECT}{Environment.NewLine}{Environment.NewLine}" +
                $"{ElravoUIResourcesPCLOEMStringsResources.APP_PRIVACYPOLICY_BODY_HOW_WE_USE_YOUR_DATA}{Environment.NewLine}{Environment.NewLine}" +
                $"{ElravoUIResourcesPCLOEMStringsResources.APP_PRIVACYPOLICY_BODY_HOW_WE_STORE_YOUR_DATA}{Environment.NewLine}{Environment.NewLine}" +
                $"{ElravoUIResourcesPCLOEMStringsResources.APP_PRIVACYPOLICY_BODY_HOW_WE_SHARE_YOUR_DATA}{Environment.NewLine}{Environment.NewLine}" +
                $"{ElravoUIResourcesPCLOEMStringsResources.APP_PRIVACYPOLICY_BODY_USAGE_OF_GOOGLE_ANALYTICS}{Environment.NewLine}{Environment.NewLine}" +
                $"{ElravoUIResourcesPCLOEMStringsResources.APP_PRIVACYPOLICY_BODY_USAGE_OF_YOUR_GOOGLE_USER_DATA}";
            // With both flags off, the user can neither change nor select the text.
            TextView.Editable = false;
            TextView.Selectable = false;
            TextView.ScrollPoint(new CGPoint(0, -7));

            Button.Title = ElravoUIResourcesPCLOEMStringsResources.APP_OK_FUNCTION;

            CheckBox.Title = ElravoUIResourcesPCLOEMStringsResources.APP_APPLICATION_IMPROVEMENT_AGREE;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<EULADialogViewController, EULADialogViewModel>();

            // Binding the button's "Activated" event runs CloseWindowCommand on each click.
            set.Bind(Button)
                .For("Activated")
                .To(vm => vm.CloseWindowCommand);

            // The checkbox state follows IsApplicationImprovementProgramAgreed, so it shows the
            // value reset in InitializeViews until the user toggles it.
            set.Bind(CheckBox)
                .For(v => v.State)
                .To(vm => vm.IsApplicationImprovementProgramAgreed);

            set.Apply();
        }

        #endregion

        #region Outlets

        [Outlet]
        NSButton Button { get; set; }

        [Outlet]
        NSButton CheckBox { get; set; }

        [Outlet]
        NSTextView TextView { get; set; }

        /// <summary>
        /// Disposes the three outlets and clears each reference, skipping any that is already null.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (TextView != null)
            {
                TextView.Dispose();
                TextView = null;
            }

            if (CheckBox != null)
            {
                CheckBox.Dispose();
                CheckBox = null;
            }

            if (Button != null)
            {
                Button.Dispose();
                Button = null;
            }
        }

        #endregion
    }
}
