/*
 * Connects the auto-image-rotation part of the advanced scan settings to an
 * AutoImageRotationViewModel: a checkbox, two labels, a warning icon and a popup of document
 * languages. InitializeViews fills the popup from LanguageCollection and selects SelectedLanguage.
 * A user pick flows back through the popup's action, while view-model changes to SelectedLanguage,
 * ShouldSet or IsEnabled arrive through the PropertyChanged handler. The popup's enabled state is
 * recomputed at setup, on appearance and on each relevant change, and OnWindowClose drops the
 * subscription.
 */
using System;
using System.Linq;

using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

using AppKit;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
    [Foundation.Register ("AutoImageRotationViewController")]
    public partial class AutoImageRotationViewController : ElravoViewControllerBase
    {
        public AutoImageRotationViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Foundation.Export("initWithCoder:")]
        public AutoImageRotationViewController(Foundation.NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public AutoImageRotationViewController() : base("AutoImageRotationView", Foundation.NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        protected override void InitializeViews()
        {
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            AutoImageRotationCheckBox.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_AUTO_IMAGE_ROTATION;
            AutoImageRotationText.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_AUTO_IMAGE_ROTATION_MESSAGE;
            AutoImageRotationLanguageText.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DOCUMENT_LANGUAGE_SELECTION;
            ExclusionIcon.Image = AppKit.NSImage.ImageNamed("scan_status_info");
            // Clearing first means popup index 0 is the first display name added below.
            AutoImageRotationLanguagePopUpButton.RemoveAllItems();
            // Items are added in LanguageCollection order, and the selection action maps a popup
            // index straight back to a collection index, so the two line up item for item when no
            // DisplayName is null.
            AutoImageRotationLanguagePopUpButton.AddItems(ViewModel.LanguageCollection.Select(i => i.DisplayName).Where(i => i != null).ToArray());
            // IndexOf gives -1 when SelectedLanguage is not in LanguageCollection.
            AutoImageRotationLanguagePopUpButton.SelectItem(ViewModel.LanguageCollection.IndexOf(ViewModel.SelectedLanguage));
            UpdatePopupButtonState();
        }

        /// <summary>
        /// Both flags must hold: for example, ShouldSet true with IsEnabled false gives a disabled
        /// popup.
        /// </summary>
        bool IsLanguagePopUpButtonEnabled => ViewModel.ShouldSet && ViewModel.IsEnabled;

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<AutoImageRotationViewController, AutoImageRotationViewModel>();

            //bind to  View <-> ViewModel
            bindingSet.Bind(AutoImageRotationCheckBox).For(v => v.State).To(vm => vm.ShouldSet);

            // bind to  View <- ViewModel
            bindingSet.Bind(AutoImageRotationCheckBox).For(v => v.Enabled).To(vm => vm.IsEnabled);
            bindingSet.Bind(AutoImageRotationLanguagePopUpButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
            // The rotation message's color follows IsEnabled, while the language label's color
            // follows ShouldSet.
            bindingSet.Bind(AutoImageRotationText).For(v => v.TextColor).To(vm => vm.IsEnabled).WithConversion(new Elravo.UI.Mac.Views.Converters.BooleanToDisableTextColorConverter(), null);
            bindingSet.Bind(AutoImageRotationLanguageText).For(v => v.TextColor).To(vm => vm.ShouldSet).WithConversion(new Elravo.UI.Mac.Views.Converters.BooleanToDisableTextColorConverter(), null);
            bindingSet.Bind(ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
            bindingSet.Bind(ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);


            bindingSet.Apply();
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        public override void ViewDidAppear()
        {
            base.ViewDidAppear();

            // Re-applies the combined ShouldSet and IsEnabled rule each time the view appears.
            UpdatePopupButtonState();
        }

        new public AutoImageRotationView View {
            get
            {
                return (AutoImageRotationView)base.View;
            }
        }

        /// <summary>
        /// Typed access to the base ViewModel; the getter's cast throws if a view model of another
        /// type was assigned.
        /// </summary>
        new public AutoImageRotationViewModel ViewModel
        {
            get
            {
                return (AutoImageRotationViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// Because <c>AutoImageRotationViewController</c> is inherits <c>ElravoViewControllerBase</c>,
        /// the <c>These Must Implement</c> in the <c>ElravoViewControllerBase</c> class must be implemented.
        /// </summary>
        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A change to either flag can flip the combined rule, so both names trigger a refresh.
            if (e.PropertyName == "ShouldSet" || e.PropertyName == "IsEnabled")
            {
                UpdatePopupButtonState();
            }

            if (e.PropertyName == "SelectedLanguage")
            {
                // The handler expects the view model itself as sender; any other sender leaves
                // viewModel null.
                var viewModel = sender as AutoImageRotationViewModel;
                // Keeps the popup in step when the view model changes the language itself.
                AutoImageRotationLanguagePopUpButton.SelectItem(viewModel.LanguageCollection.IndexOf(viewModel.SelectedLanguage));
            }
        }

        private void UpdatePopupButtonState()
        {
            AutoImageRotationLanguagePopUpButton.Enabled = IsLanguagePopUpButtonEnabled;
        }

        [Foundation.Action("AutoImageRotationLanguagePopUpButtonSelected:")]
        void AutoImageRotationLanguagePopUpButtonSelected(AppKit.NSPopUpButton sender)
        {
            int selectedIndex = (int) AutoImageRotationLanguagePopUpButton.IndexOfSelectedItem;
            // IndexOfSelectedItem is an nint, narrowed to int before indexing the collection.
            ViewModel.SelectedLanguage = ViewModel.LanguageCollection[selectedIndex];
        }

    }
}
