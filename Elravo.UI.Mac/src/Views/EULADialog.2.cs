/*
 * Builds the licence dialog from two nib-backed pairs: a window with its controller, which host
 * the content, and a view with its view controller, which fills it. The view controller turns the
 * text view into a read-only display and sets the button and checkbox captions from the string
 * resources. It then binds the button to the view model's CloseWindowCommand and the checkbox
 * state to IsApplicationImprovementProgramAgreed. The window controller can take that view
 * controller and a title, which it passes to its base together with the nib name.
 */
using System;
using System.Linq;

using Foundation;
using AppKit;
using CoreGraphics;

using Elravo.UI.Mac.ViewModel;
using Elravo.UI.Mac.Views.Base;

using Elravo.UI.Resources.PCL;

using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// The Register name is the class name the nib refers to. The IntPtr and initWithCoder
    /// constructors let the runtime build the object while it loads that nib.
    /// </summary>
    [Register("EULADialog")]
    public class EULADialog : ElravoWindowBase
    {
        public EULADialog(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public EULADialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }

    [Register("EULADialogController")]
    public class EULADialogController : ElravoWindowControllerBase
    {
        public EULADialogController(IntPtr handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public EULADialogController(NSCoder coder) : base(coder)
        {
        }

        public EULADialogController() : base("EULADialog")
        {
        }

        /// <summary>
        /// Uses the same nib as the parameterless constructor and hands the content view controller
        /// and window title on to the base.
        /// </summary>
        public EULADialogController(ElravoViewControllerBase contentViewController, string title) : base("EULADialog", contentViewController, title)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        /// <summary>
        /// Typed view of the base window; the cast throws InvalidCastException if the nib's window
        /// is of another class.
        /// </summary>
        public new EULADialog Window {
            get { return (EULADialog)base.Window; }
        }
    }

    //--------------------



    [Register("EULADialogView")]
    public class EULADialogView : ElravoViewBase
    {
        public EULADialogView(IntPtr handle) : base(handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public EULADialogView(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        void Initialize()
        {
        }
    }

    [Register("EULADialogViewController")]
    public class EULADialogViewController : ElravoViewControllerBase
    {
        #region Constructors

        // The IntPtr and initWithCoder constructors are required for items that need 
        // to be able to be created from a xib rather than from managed code

        public EULADialogViewController(IntPtr handle) : base(handle)
        { 
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public EULADialogViewController(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        /// <summary>
        /// Loads the EULADialogView nib from the main bundle, and that nib connects the outlets
        /// declared below.
        /// </summary>
        public EULADialogViewController() : base("EULADialogView", NSBundle.MainBundle)
        {
            this.Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion

        public new EULADialogView View {
            get { return (EULADialogView)base.View; }
        }

        /// <summary>
        /// The getter casts and the setter stores without a check, so a model of another type is
        /// accepted here but makes a later read throw.
        /// </summary>
        public new EULADialogViewModel ViewModel {
            get { return (EULADialogViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController {
            get { return true; }
        }

        /// <summary>
        /// Every step goes through the outlets, so the nib must have connected them before this
        /// runs. Editable and Selectable are both turned off, so the text can be neither changed
        /// nor selected.
        /// </summary>
        protected override void InitializeViews()
        {
            this.TextView.VerticallyResizable = true;
            this.TextView.Value = Strings.Resources.APP_PRIVACYPOLICY_BODY;
            this.TextView.Editable = false;
            this.TextView.Selectable = false;
            this.TextView.ScrollPoint(new CGPoint(0, -7));

            this.Button.Title = Strings.Resources.APP_OK_FUNCTION;

            this.CheckBox.Title = Strings.Resources.APP_APPLICATION_IMPROVEMENT_AGREE;

            return;
        }

        /// <summary>
        /// The binding set only collects descriptions, and nothing is bound until Apply runs.
        /// Clicking the button fires Activated, which runs CloseWindowCommand.
        /// </summary>
        protected override void SetBindings()
        {
            var BindingSet = this.CreateBindingSet<EULADialogViewController, EULADialogViewModel>();

            BindingSet.Bind(Button).For("Activated").To(vm => vm.CloseWindowCommand);

            BindingSet.Bind(this.CheckBox).For((NSButton v) => v.State).To((EULADialogViewModel vm) => vm.IsApplicationImprovementProgramAgreed);

            BindingSet.Apply();
        }

        [Outlet]
        NSButton Button { get; set; }

        [Outlet]
        NSButton CheckBox { get; set; }

        [Outlet]
        NSTextView TextView { get; set; }

        /// <summary>
        /// Disposes each outlet and then sets it to null; because of the null checks, a second call
        /// does nothing.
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
