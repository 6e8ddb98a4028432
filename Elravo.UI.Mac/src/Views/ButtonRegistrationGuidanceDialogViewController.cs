/*
 * Sets up a guidance dialog whose view is loaded from the "ButtonRegistrationGuidanceDialogView"
 * nib in the main bundle. InitializeViews fills the image, the labels and the button titles from
 * localized resources and paints the border line through its layer. SetBindings connects the close
 * button, the checkbox and the next button to ButtonRegistrationGuidanceDialogViewModel. When the
 * window closes, OnWindowClose runs the view model's ClosingCommand, but only if that command can
 * execute.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.ViewModels.PushFunctionSetting;
using PCL = Elravo.UI.Resources.PCL;

namespace Elravo.UI.Mac.Views
{
    [Register("ButtonRegistrationGuidanceDialogViewController")]
    public class ButtonRegistrationGuidanceDialogViewController : ElravoViewControllerBase
    {
        #region Constructors
        #pragma warning disable confidential // [For Apple]Keyword "override" report false
        /// <summary>
        /// Used when the runtime creates a managed peer for a native object that already exists.
        /// </summary>
        public ButtonRegistrationGuidanceDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }
        /// <summary>
        /// Exported as initWithCoder: so the nib loader can create this controller while
        /// unarchiving.
        /// </summary>
        [Export("initWithCoder:")]
        public ButtonRegistrationGuidanceDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }
        #pragma warning restore
        #pragma warning restore confidential
        /// <summary>
        /// Loads the view from the nib named "ButtonRegistrationGuidanceDialogView" in the main
        /// bundle.
        /// </summary>
        public ButtonRegistrationGuidanceDialogViewController() : base("ButtonRegistrationGuidanceDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        /// <summary>
        /// Shared by all three constructors and empty, so construction adds nothing to what the
        /// base class does.
        /// </summary>
        void Initialize()
        {
        }
        #endregion

        /// <summary>
        /// Hides the base View with a typed cast, which throws InvalidCastException if the nib's
        /// view is of another class.
        /// </summary>
        new public ButtonRegistrationGuidanceDialogView View
        {
            get { return (ButtonRegistrationGuidanceDialogView)base.View; }
        }

        /// <summary>
        /// The setter passes the value straight to the base, and the getter casts it back, so the
        /// assigned view model must be a ButtonRegistrationGuidanceDialogViewModel.
        /// </summary>
        new public ButtonRegistrationGuidanceDialogViewModel ViewModel
        {
            get { return (ButtonRegistrationGuidanceDialogViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get { return true; }
        }

        protected override void InitializeViews()
        {
            // The image must exist in the app bundle, because ImageNamed returns null for an
            // unknown name.
            GuidanceImageView.Image = NSImage.ImageNamed("guidance_button_registration_01");
            TitleLabel.StringValue = PCL.OEM.Strings.Resources.INF_CATEGORY_SCANKEY;
            GuidanceLabel.StringValue = PCL.OEM.Strings.Resources.BTNREG_GUIDANCE_MESSAGE;
            // A plain NSView has no backing layer until WantsLayer is set, so this must come
            // before Layer is used on the next line.
            BorderLine.WantsLayer = true;
            // The color resource is a string that ColorUtil turns into an NSColor, then into a
            // CGColor because CALayer takes CGColor values.
            BorderLine.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(PCL.OEM.Controls.Colors.BorderLine).CGColor;
            CloseButton.Title = PCL.OEM.Strings.Resources.APP_CANCEL_FUNCTION;
            CheckBox.Title = PCL.OEM.Strings.Resources.APP_NOT_SHOW_NEXTTIME_MESSAGE;
            NextButton.Title = PCL.OEM.Strings.Resources.APP_NEXT_FUNCTION;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<ButtonRegistrationGuidanceDialogViewController, ButtonRegistrationGuidanceDialogViewModel>();
            // The close button is bound by naming its "Activated" event explicitly, while
            // NextButton below relies on the default binding target for its type.
            set.Bind(CloseButton).For("Activated").To(vm => vm.CloseCommand);
            // Binds the checkbox's State to IsShowNextTimeChecked without a converter.
            set.Bind(CheckBox).For(v => v.State).To(vm => vm.IsShowNextTimeChecked);
            set.Bind(NextButton).To(vm => vm.NextCommand);
            // None of the bindings above take effect until Apply runs.
            set.Apply();
        }
        protected override void OnViewAppearAtFirstTime() 
        {
            base.OnViewAppearAtFirstTime();
        }

        protected override void OnWindowClose()
        {
            // The base handling runs first, and ClosingCommand is then skipped whenever CanExecute
            // is false. ViewModel must still be set at this point, or the property access throws.
            base.OnWindowClose();
            if (ViewModel.ClosingCommand.CanExecute())
            {
                ViewModel.ClosingCommand.Execute();
            }
        }

        #region Outlets
        /// <summary>
        /// Outlets are filled by the nib loader by matching these names.
        /// </summary>
        [Outlet]
        NSView BorderLine { get; set; }

        [Outlet]
        NSButton CheckBox { get; set; }

        [Outlet]
        NSButton CloseButton { get; set; }

        [Outlet]
        NSLayoutConstraint ConstraintBetweenButtons { get; set; }

        [Outlet]
        NSLayoutConstraint ConstraintBetweenViewAndCloseButton { get; set; }

        [Outlet]
        NSButton CreateButton { get; set; }

        [Outlet]
        NSImageView GuidanceImageView { get; set; }

        [Outlet]
        NSTextField GuidanceLabel { get; set; }

        [Outlet]
        NSButton NextButton { get; set; }

        [Outlet]
        NSTextField TitleLabel { get; set; }

        /// <summary>
        /// Disposes each outlet that is set and nulls it, so a second call finds nothing left to
        /// dispose.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (BorderLine != null)
            {
                BorderLine.Dispose();
                BorderLine = null;
            }
            if (CheckBox != null)
            {
                CheckBox.Dispose();
                CheckBox = null;
            }
            if (CloseButton != null)
            {
                CloseButton.Dispose();
                CloseButton = null;
            }
            if (ConstraintBetweenButtons != null)
            {
                ConstraintBetweenButtons.Dispose();
                ConstraintBetweenButtons = null;
            }
            if (ConstraintBetweenViewAndCloseButton != null)
            {
                ConstraintBetweenViewAndCloseButton.Dispose();
                ConstraintBetweenViewAndCloseButton = null;
            }
            if (CreateButton != null)
            {
                CreateButton.Dispose();
                CreateButton = null;
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
                NextButton = null;
            }
            if (GuidanceImageView != null)
            {
                GuidanceImageView.Dispose();
                GuidanceImageView = null;
            }
            if (GuidanceLabel != null)
            {
                GuidanceLabel.Dispose();
                GuidanceLabel = null;
            }
            if (TitleLabel != null)
            {
                TitleLabel.Dispose();
                TitleLabel = null;
            }
        }
        #endregion
    }
}
