/*
 * Builds the privacy policy dialog from a window with its controller and a content view with its
 * view controller, all registered so nibs can create them. The window controller loads the
 * PrivacyPolicyDialog nib and can receive the content view controller and a title. The view
 * controller shows the policy text in a read-only text view and captions its button with the close
 * string. It binds that button to the view model's CloseWindowCommand, so the dialog is dismissed
 * through the view model rather than by the view.
 */
using System;
using System.Linq;

using Foundation;
using AppKit;
using CoreGraphics;

using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.ViewModel;
using Elravo.UI.Mac.Views.Base;

using Elravo.UI.Resources.PCL;

using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// The registered name is what the nib uses to pick this class, and the IntPtr and
    /// initWithCoder constructors are the entry points used while that nib is loaded.
    /// </summary>
    [Register("PrivacyPolicyDialog")]
    public class PrivacyPolicyDialog : ElravoWindowBase
    {
        public PrivacyPolicyDialog(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public PrivacyPolicyDialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }

    [Register("PrivacyPolicyDialogController")]
    public class PrivacyPolicyDialogController : ElravoWindowControllerBase
    {
        public PrivacyPolicyDialogController(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public PrivacyPolicyDialogController(NSCoder coder) : base(coder)
        {
        }

        public PrivacyPolicyDialogController() : base("PrivacyPolicyDialog")
        {
        }

        /// <summary>
        /// Same nib as the parameterless overload; the content view controller and title are
        /// forwarded unchanged to the base.
        /// </summary>
        public PrivacyPolicyDialogController(ElravoViewControllerBase contentViewController, string title) : base("PrivacyPolicyDialog", contentViewController, title)
        {
        }
        
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        /// <summary>
        /// Typed access to the base window; if the nib's window is not a PrivacyPolicyDialog, the
        /// cast throws InvalidCastException.
        /// </summary>
        public new PrivacyPolicyDialog Window {
            get { return (PrivacyPolicyDialog)base.Window; }
        }
    }

    //--------------------



    [Register("PrivacyPolicyDialogView")]
    public class PrivacyPolicyDialogView : ElravoViewBase
    {
        public PrivacyPolicyDialogView(IntPtr handle) : base(handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public PrivacyPolicyDialogView(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        void Initialize()
        {
        }
    }

    [Register("PrivacyPolicyDialogViewController")]
    public class PrivacyPolicyDialogViewController : ElravoViewControllerBase
    {
        #region Constructors

        // The IntPtr and initWithCoder constructors are required for items that need 
        // to be able to be created from a xib rather than from managed code

        public PrivacyPolicyDialogViewController(IntPtr handle) : base(handle)
        { 
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public PrivacyPolicyDialogViewController(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        /// <summary>
        /// Names the PrivacyPolicyDialogView nib in the main bundle, which is where the Button,
        /// CheckBox and TextView outlets are connected.
        /// </summary>
        public PrivacyPolicyDialogViewController() : base("PrivacyPolicyDialogView", NSBundle.MainBundle)
        {
            this.Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion

        public new PrivacyPolicyDialogView View {
            get { return (PrivacyPolicyDialogView)base.View; }
        }

        /// <summary>
        /// Reads cast base.ViewModel, and a null model reads back as null. Writes are stored
        /// without a type check, so a wrong model type only fails on the next read.
        /// </summary>
        public new PrivacyPolicyDialogViewModel ViewModel {
            get { return (PrivacyPolicyDialogViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Reports to the base class that this controller is a dialog's content.
        /// </summary>
        protected override bool IsDialogViewController {
            get { return true; }
        }

        /// <summary>
        /// Depends on the outlets being connected by the nib. Turning off both Editable and
        /// Selectable leaves the policy text display-only.
        /// </summary>
        protected override void InitializeViews()
        {
            this.TextView.VerticallyResizable = true;
            this.TextView.Value = Strings.Resources.APP_PRIVACYPOLICY_BODY;
            this.TextView.Editable = false;
            this.TextView.Selectable = false;
            this.TextView.ScrollPoint(new CGPoint(0, -7));

            this.Button.Title = Strings.Resources.APP_CLOSE_FUNCTION;

            return;
        }
        
        /// <summary>
        /// The button's Activated event runs CloseWindowCommand. The bindings exist only after
        /// Apply, so any binding added after that call would have no effect.
        /// </summary>
        protected override void SetBindings()
        {
            var BindingSet = this.CreateBindingSet<PrivacyPolicyDialogViewController, PrivacyPolicyDialogViewModel>();

            BindingSet.Bind(Button).For("Activated").To(vm => vm.CloseWindowCommand);

            BindingSet.Apply();
        }

        [Outlet]
        NSButton Button { get; set; }

        [Outlet]
        NSButton CheckBox { get; set; }

        [Outlet]
        NSTextView TextView { get; set; }

        /// <summary>
        /// Disposes and clears each outlet that is set; the null checks let it run again safely
        /// after the outlets have been released.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (TextView != null) {
                TextView.Dispose();
                TextView = null;
            }

            if (CheckBox != null) {
                CheckBox.Dispose();
                CheckBox = null;
            }

            if (Button != null) {
                Button.Dispose();
                Button = null;
            }
        }
    }
}
