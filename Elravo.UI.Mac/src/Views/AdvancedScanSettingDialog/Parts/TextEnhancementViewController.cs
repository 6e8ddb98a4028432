/*
 * Drives the text enhancement panel of the advanced scan settings, tying a checkbox, two mutually
 * exclusive radio buttons, a level-setting button and a warning icon to a
 * TextEnhancementViewModel. InitializeViews fills in localized titles, subscribes to the view
 * model's PropertyChanged and syncs the radios once. SetBindings wires the checkbox, the enabled
 * states, the button command and the icon through MvvmCross. The radios are not bound: their
 * actions write EnhancementType into the view model, and the PropertyChanged handler copies it
 * back into the radio states until OnWindowClose removes the subscription.
 */
using global::System;
using global::AppKit;
using global::Foundation;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using System.ComponentModel;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Views.Converters;
using OEM = Elravo.UI.Resources.PCL.OEM;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    [Register("TextEnhancementViewController")]
    public class TextEnhancementViewController : Base.ElravoViewControllerBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public TextEnhancementViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public TextEnhancementViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public TextEnhancementViewController() : base("TextEnhancementView", NSBundle.MainBundle)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }
        #endregion

        //strongly typed view accessor
        public new TextEnhancementView View
        {
            get
            {
                // The cast throws InvalidCastException if the nib's root view is not a
                // TextEnhancementView.
                return (TextEnhancementView)base.View;
            }
        }

        //strongly typed view model accessor
        public new Core.ViewModels.AdvancedScanSettingDialog.Parts.TextEnhancementViewModel ViewModel
        {
            get
            {
                return (Core.ViewModels.AdvancedScanSettingDialog.Parts.TextEnhancementViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController => false;

        protected override void InitializeViews()
        {
            TextEnhancementCheckBox.Title = OEM.Strings.Resources.SCN_TEXT_BOLDFACE;
            DotTextCombineRadioButton.Title = OEM.Strings.Resources.SCN_FADED_TEXT_CORRECTION;
            ThickTextRadioButton.Title = OEM.Strings.Resources.SCN_TEXT_ENHANCEMENT;
            DotTextCombineDescriptionLabel.StringValue = OEM.Strings.Resources.SCN_FADED_TEXT_CORRECTION_MESSAGE;
            ThickTextSettingButton.Title = OEM.Strings.Resources.SCN_TEXT_ENHANCEMENT_LEVEL;
            // The image is looked up by the name of the ImageStrings.scan_status_info member, so
            // the asset name must match that identifier.
            ExclusionIcon.Image = NSImage.ImageNamed(nameof(ImageStrings.scan_status_info));

            // Subscribed here and removed in OnWindowClose; the radio states depend on this
            // handler because they have no bindings.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Runs once so the radios reflect the view model's current EnhancementType before any
            // change notification arrives.
            UpdateTextEnhancementTypeState();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<TextEnhancementViewController, Core.ViewModels.AdvancedScanSettingDialog.Parts.TextEnhancementViewModel>();
            // ShouldSet drives the checkbox state and also enables both radios and colors the
            // description label through BooleanToDisableTextColorConverter.
            set.Bind(TextEnhancementCheckBox).For(v => v.State).To((vm) => vm.ShouldSet);

            set.Bind(DotTextCombineRadioButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
            set.Bind(DotTextCombineDescriptionLabel).For("TextColor").To(vm => vm.ShouldSet).WithConversion(new BooleanToDisableTextColorConverter(), null);

            set.Bind(ThickTextRadioButton).For(v => v.Enabled).To(vm => vm.ShouldSet);

            // With no For(...), MvvmCross binds OptionCommand to the button's default binding
            // target.
            set.Bind(ThickTextSettingButton).To(vm => vm.OptionCommand);

            // Hidden is bound to IsValid, so the icon shows only while IsValid is false, with
            // ErrorMessage as its tooltip.
            set.Bind(ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
            set.Bind(ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);

            set.Apply();
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            // Pairs with the subscription in InitializeViews so the view model stops calling into
            // this controller after the window closes.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        #region VM
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // ShouldSet is included because it decides whether the level button is enabled in the
            // ThickText case.
            if (e.PropertyName == nameof(ViewModel.EnhancementType) || e.PropertyName == nameof(ViewModel.ShouldSet))
            {
                UpdateTextEnhancementTypeState();
            }
        }

        /// <summary>
        /// Example: ThickText with ShouldSet false turns ThickText on and DotTextCombine off, and
        /// disables the level button. DotTextCombine always disables that button. Any other
        /// EnhancementType value leaves all three controls unchanged.
        /// </summary>
        private void UpdateTextEnhancementTypeState()
        {
            switch (ViewModel.EnhancementType)
            {
                case UITextEnhancement.TextEnhancementType.ThickText:
                    ThickTextRadioButton.State = NSCellStateValue.On;
                    DotTextCombineRadioButton.State = NSCellStateValue.Off;
                    ThickTextSettingButton.Enabled = ViewModel.ShouldSet;
                    break;

                case UITextEnhancement.TextEnhancementType.DotTextCombine:
                    DotTextCombineRadioButton.State = NSCellStateValue.On;
                    ThickTextRadioButton.State = NSCellStateValue.Off;
                    ThickTextSettingButton.Enabled = false;
                    break;
            }
        }
        #endregion

        #region Actions
        [Action("DotTextRadioButtonAction:")]
        private void DotTextRadioButtonAction(NSButton sender)
        {
            // Only writes the view model; the radio states are refreshed by
            // ViewModel_PropertyChanged once the view model reports that EnhancementType changed.
            ViewModel.EnhancementType = UITextEnhancement.TextEnhancementType.DotTextCombine;
        }

        [Action("ThickTextRadioButtonAction:")]
        private void ThickTextRadioButtonAction(NSButton sender)
        {
            // Same round trip as DotTextRadioButtonAction, selecting ThickText.
            ViewModel.EnhancementType = UITextEnhancement.TextEnhancementType.ThickText;
        }
        #endregion

        #region Outlets
        /// <summary>
        /// Outlets are connected by name from the nib, so renaming one here needs the same change
        /// in the nib.
        /// </summary>
        [Outlet]
        private NSTextField DotTextCombineDescriptionLabel { get; set; }

        [Outlet]
        private NSButton DotTextCombineRadioButton { get; set; }

        [Outlet]
        private NSImageView ExclusionIcon { get; set; }

        [Outlet]
        private NSButton TextEnhancementCheckBox { get; set; }

        [Outlet]
        private NSButton ThickTextRadioButton { get; set; }

        [Outlet]
        private NSButton ThickTextSettingButton { get; set; }

        /// <summary>
        /// Disposes each connected outlet and clears its property, skipping any that are already
        /// null.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (DotTextCombineDescriptionLabel != null)
            {
                DotTextCombineDescriptionLabel.Dispose();
                DotTextCombineDescriptionLabel = null;
            }

            if (DotTextCombineRadioButton != null)
            {
                DotTextCombineRadioButton.Dispose();
                DotTextCombineRadioButton = null;
            }

            if (TextEnhancementCheckBox != null)
            {
                TextEnhancementCheckBox.Dispose();
                TextEnhancementCheckBox = null;
            }

            if (ThickTextRadioButton != null)
            {
                ThickTextRadioButton.Dispose();
                ThickTextRadioButton = null;
            }

            if (ThickTextSettingButton != null)
            {
                ThickTextSettingButton.Dispose();
                ThickTextSettingButton = null;
            }

            if (ExclusionIcon != null)
            {
                ExclusionIcon.Dispose();
                ExclusionIcon = null;
            }
        }
        #endregion
    }
}
