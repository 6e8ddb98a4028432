/*
 * Connects the PDF options panel's AppKit controls to a PDFOptionSettingViewModel. InitializeViews
 * fills in the localized label text and the OCR language pop-up from the view model, and
 * subscribes to the view model's PropertyChanged. SetBindings then ties the slider limits, tick
 * marks and value, the checkbox states and the enabled state of the dependent controls to view
 * model properties. A stepper and an integer text field share the page-split count through two
 * key-value-coded properties, which both read and write ViewModel.PagesCount and notify observers
 * of each other's key. ReleaseDesignerOutlets disposes each outlet and sets it to null.
 */
using AppKit;
using System;
using System.ComponentModel;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.DisplayObjects.OptionSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Views.Base;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    /// <summary>
    /// Registers the class with the Objective-C runtime under this name, so a nib can create it and
    /// connect its outlets and actions.
    /// </summary>
    [Register("PDFOptionSettingViewController")]
    public class PDFOptionSettingViewController : ElravoViewControllerBase
    {
        #region Constructors

        /// <summary>
        /// Used when the native object already exists and the managed wrapper is created around its
        /// handle.
        /// </summary>
        public PDFOptionSettingViewController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Used when the controller is unarchived from a nib or storyboard.
        /// </summary>
        [Export("initWithCoder:")]
        public PDFOptionSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the nib named "PDFOptionSettingView" from the main bundle.
        /// </summary>
        public PDFOptionSettingViewController() : base("PDFOptionSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        #endregion

        /// <summary>
        /// Every constructor calls this, so setup that all creation paths need belongs here.
        /// </summary>
        void Initialize()
        {
        }

        /// <summary>
        /// Hides the base View with a typed cast, which throws InvalidCastException if the loaded
        /// view is not a PDFOptionSettingView.
        /// </summary>
        public new PDFOptionSettingView View
        {
            get
            {
                return (PDFOptionSettingView)base.View;
            }
        }

        /// <summary>
        /// The setter stores into the base property, so the typed and untyped accessors always
        /// refer to the same view model instance.
        /// </summary>
        public new PDFOptionSettingViewModel ViewModel
        {
            get
            {
                return (PDFOptionSettingViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        protected override void InitializeViews()
        {
            // Label captions get StringUtil.ColonAndSpace appended, while checkbox titles and
            // explanatory labels use the resource text unchanged.
            FileSizeLabel.StringValue = Strings.SCN_FILE_SIZE + StringUtil.ColonAndSpace;
            FileSizeLowLabel.StringValue = Strings.SCN_FILE_SIZE_SMALL;
            FileSizeHighLabel.StringValue = Strings.SCN_QUALITY_HIGH;

            SearchablePDFCheckBox.Title = Strings.SCN_SEARCHABLE_PDF;
            SearchablePDFLabel.StringValue = Strings.SCN_SEARCHABLE_PDF_MESSAGE;
            OCRLanguageLabel.StringValue = Strings.SCN_OCR_LANGUAGE + StringUtil.ColonAndSpace;

            HighCompressionCheckBox.Title = Strings.SCN_HIGH_COMPRESSION_PDF;
            HighCompressionLabel.StringValue = Strings.SCN_HIGH_COMPRESSION_PDF_MESSAGE;

            PasswordPDFCheckBox.Title = Strings.SCN_PASSWORD_PDF;
            PasswordLabel.StringValue = Strings.SCN_PASSWORD + StringUtil.ColonAndSpace;
            ConfirmPasswordLabel.StringValue = Strings.SCN_CONFIRM_PASSWORD + StringUtil.ColonAndSpace;

            PageSplitCheckBox.Title = Strings.SCN_PAGE_SPLIT;
            PageSplitPageUnitLabel.StringValue = Strings.SCN_PAGE_SPLIT_PAGE_UNIT;

            // Clearing first stops a repeated call from duplicating entries. Items are then added
            // in collection order, so each pop-up index equals the matching collection index.
            OCRLanguagePopUpButton.RemoveAllItems();
            foreach (OCRLanguageDisplayObject lang in ViewModel.OCRLanguageCollection)
            {
                OCRLanguagePopUpButton.AddItem(lang.DisplayName);
            }

            // Selects the pop-up entry at the current language's position in the collection, which
            // works because of the matching order set up above.
            var i = ViewModel.OCRLanguageCollection.IndexOf(ViewModel.SelectedOCRLanguage);
            OCRLanguagePopUpButton.SelectItem((nint)i);

            // Pushes the field's IntValue into PagesCount whenever the field raises
            // ChangedEventHandler. The PropertyChanged handler then refreshes both key-value keys,
            // so the stepper follows the typed value.
            PageSplitTextField.ChangedEventHandler += (sender, e) =>
            {
                ViewModel.PagesCount = PageSplitTextField.IntValue;
            };

            // From here on, every PagesCount change in the view model, whatever its source,
            // reaches ViewModel_PropertyChanged.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Key-value-coded key for the stepper. The getter sets the stepper's minimum to 0 only
        /// while the count is 0, so a zero count stays in range. For example, with PagesCount 0 the
        /// stepper shows 0; once it is stepped to 1, the setter raises the minimum to 1, so
        /// stepping down cannot return to 0.
        /// </summary>
        [Export("PagesCountForStepper")]
        public int PagesCountForStepper
        {
            get
            {
                PageSplitStepper.MinValue = ViewModel.PagesCount == 0 ? 0 : 1;
                return ViewModel.PagesCount;
            }
            set
            {
                PageSplitStepper.MinValue = 1;
                // Wrapping the write in Will/DidChangeValue for the text field key makes observers
                // of that key read the new count.
                WillChangeValue("PagesCountForTextField");
                ViewModel.PagesCount = value;
                DidChangeValue("PagesCountForTextField");
            }
        }

        /// <summary>
        /// Key-value-coded key for the text field. Writing through it notifies observers of the
        /// stepper key, so the stepper getter runs again and recomputes its minimum.
        /// </summary>
        [Export("PagesCountForTextField")]
        public int PagesCountForTextField
        {
            get
            {
                return ViewModel.PagesCount;
            }
            set
            {
                WillChangeValue("PagesCountForStepper");
                ViewModel.PagesCount = value;
                DidChangeValue("PagesCountForStepper");
            }
        }

        /// <summary>
        /// Builds one binding set from controls to view model properties. None of these bindings
        /// take effect until Apply is called at the end.
        /// </summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<PDFOptionSettingViewController, PDFOptionSettingViewModel>();

            // The slider's limits are doubles while the view model's limits are ints, hence
            // IntToDoubleConverter on both bounds.
            set.Bind(FileSizeSlider)
                .For(view => view.MaxValue)
                .To(vm => vm.UpperLimit).WithConversion(new IntToDoubleConverter(), null);

            set.Bind(FileSizeSlider)
                .For(minValueView => minValueView.MinValue)
                .To(minValueViewModel => minValueViewModel.LowerLimit).WithConversion(new IntToDoubleConverter(), null);

            // The converter receives lambdas rather than values, so it reads the view model's
            // current limits each time it converts Change.
            set.Bind(FileSizeSlider)
                .For(tickMarksView => tickMarksView.TickMarksCount)
                .To(tickMarksViewModel => tickMarksViewModel.Change)
                .WithConversion(new ChangeToTickMarksCountConverter(() => ViewModel.LowerLimit, () => ViewModel.UpperLimit), null);

            // The slider's value binds as an int directly, with no converter.
            set.Bind(FileSizeSlider)
                .For(valueView => valueView.IntValue)
                .To(valueViewModel => valueViewModel.Value);

            set.Bind(SearchablePDFCheckBox)
                .For(checkBox => checkBox.State)
                .To(vm => vm.IsSearchableSelected);

            // The OCR label and pop-up follow the same flag as the searchable checkbox, so
            // clearing the box disables language choice.
            set.Bind(OCRLanguageLabel)
                .For(label => label.Enabled)
                .To(vm => vm.IsSearchableSelected);

            set.Bind(OCRLanguagePopUpButton)
                .For(button => button.Enabled)
                .To(vm => vm.IsSearchableSelected);

            set.Bind(HighCompressionCheckBox)
                .For(checkBox => checkBox.State)
                .To(vm => vm.IsHighCompressionSelected);

            set.Bind(PasswordPDFCheckBox)
                .For(checkBox => checkBox.State)
                .To(vm => vm.IsPasswordSelected);

            // Both password fields and their labels are enabled only while IsPasswordSelected is
            // true. The two texts bind to separate properties and are not compared here.
            set.Bind(PasswordLabel)
                .For(label => label.Enabled)
                .To(vm => vm.IsPasswordSelected);

            set.Bind(PasswordTextField)
                .For(textField => textField.StringValue)
                .To(vm => vm.PasswordValue);

            set.Bind(PasswordTextField)
                .For(textField => textField.Enabled)
                .To(vm => vm.IsPasswordSelected);

            set.Bind(ConfirmPasswordLabel)
                .For(label => label.Enabled)
                .To(vm => vm.IsPasswordSelected);

            set.Bind(ConfirmPasswordTextField)
                .For(textField => textField.StringValue)
                .To(vm => vm.PasswordConfirmValue);

            set.Bind(ConfirmPasswordTextField)
                .For(textField => textField.Enabled)
                .To(vm => vm.IsPasswordSelected);

            // The page unit label, stepper and text field are enabled only while page split is
            // selected. The count itself flows through the key-value properties and handlers
            // instead of these bindings.
            set.Bind(PageSplitCheckBox)
                .For(checkBox => checkBox.State)
                .To(vm => vm.IsPageSplit);

            set.Bind(PageSplitPageUnitLabel)
                .For(label => label.Enabled)
                .To(vm => vm.IsPageSplit);

            set.Bind(PageSplitStepper)
                .For(stepper => stepper.Enabled)
                .To(vm => vm.IsPageSplit);

            set.Bind(PageSplitTextField)
                .For(textField => textField.Enabled)
                .To(vm => vm.IsPageSplit);

            set.Apply();
        }

        /// <summary>
        /// Matches the literal "PagesCount", so renaming that view model property would silently
        /// stop this refresh. Each Will/DidChangeValue pair has no change between its calls; it
        /// only makes observers of both keys re-read their values, and the stepper getter resets
        /// its minimum.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PagesCount")
            {
                WillChangeValue("PagesCountForStepper");
                DidChangeValue("PagesCountForStepper");
                WillChangeValue("PagesCountForTextField");
                DidChangeValue("PagesCountForTextField");
            }
        }

        #region Outlets

        /// <summary>
        /// Outlets are filled when the nib loads and are null before then.
        /// </summary>
        [Outlet]
        DisableableTextField ConfirmPasswordLabel { get; set; }

        [Outlet]
        NSSecureTextField ConfirmPasswordTextField { get; set; }

        [Outlet]
        NSTextField FileSizeHighLabel { get; set; }

        [Outlet]
        NSTextField FileSizeLabel { get; set; }

        [Outlet]
        NSTextField FileSizeLowLabel { get; set; }

        [Outlet]
        NSSlider FileSizeSlider { get; set; }

        [Outlet]
        NSButton HighCompressionCheckBox { get; set; }

        [Outlet]
        NSTextField HighCompressionLabel { get; set; }

        [Outlet]
        DisableableTextField OCRLanguageLabel { get; set; }

        [Outlet]
        NSPopUpButton OCRLanguagePopUpButton { get; set; }

        [Outlet]
        NSButton PageSplitCheckBox { get; set; }

        [Outlet]
        DisableableTextField PageSplitPageUnitLabel { get; set; }

        [Outlet]
        NSStepper PageSplitStepper { get; set; }

        [Outlet]
        IntegerOnlyTextField PageSplitTextField { get; set; }

        [Outlet]
        DisableableTextField PasswordLabel { get; set; }

        [Outlet]
        NSButton PasswordPDFCheckBox { get; set; }

        [Outlet]
        NSSecureTextField PasswordTextField { get; set; }

        [Outlet]
        NSButton SearchablePDFCheckBox { get; set; }

        [Outlet]
        NSTextField SearchablePDFLabel { get; set; }

        #endregion

        #region Action

        /// <summary>
        /// Called when the user picks an entry in the pop-up. The selected index is used directly
        /// as a collection index, which holds only while the collection has the same order it had
        /// when InitializeViews filled the pop-up.
        /// </summary>
        [Action("OCRLanguagePopUpButtonSelected:")]
        void OCRLanguagePopUpButtonSelected(NSObject sender)
        {
            nint nintIndex = OCRLanguagePopUpButton.IndexOfSelectedItem;
            int index = (int)nintIndex;
            ViewModel.SelectedOCRLanguage = ViewModel.OCRLanguageCollection[index];
        }

        #endregion

        /// <summary>
        /// Each outlet is disposed to release its native object and then set to null. The null
        /// checks make a second call do nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (ConfirmPasswordLabel != null)
            {
                ConfirmPasswordLabel.Dispose();
                ConfirmPasswordLabel = null;
            }

            if (ConfirmPasswordTextField != null)
            {
                ConfirmPasswordTextField.Dispose();
                ConfirmPasswordTextField = null;
            }

            if (FileSizeHighLabel != null)
            {
                FileSizeHighLabel.Dispose();
                FileSizeHighLabel = null;
            }

            if (FileSizeLabel != null)
            {
                FileSizeLabel.Dispose();
                FileSizeLabel = null;
            }

            if (FileSizeLowLabel != null)
            {
                FileSizeLowLabel.Dispose();
                FileSizeLowLabel = null;
            }

            if (FileSizeSlider != null)
            {
                FileSizeSlider.Dispose();
                FileSizeSlider = null;
            }

            if (HighCompressionCheckBox != null)
            {
                HighCompressionCheckBox.Dispose();
                HighCompressionCheckBox = null;
            }

            if (HighCompressionLabel != null)
            {
                HighCompressionLabel.Dispose();
                HighCompressionLabel = null;
            }

            if (OCRLanguageLabel != null)
            {
                OCRLanguageLabel.Dispose();
                OCRLanguageLabel = null;
            }

            if (OCRLanguagePopUpButton != null)
            {
                OCRLanguagePopUpButton.Dispose();
                OCRLanguagePopUpButton = null;
            }

            if (PageSplitCheckBox != null)
            {
                PageSplitCheckBox.Dispose();
                PageSplitCheckBox = null;
            }

            if (PageSplitPageUnitLabel != null)
            {
                PageSplitPageUnitLabel.Dispose();
                PageSplitPageUnitLabel = null;
            }

            if (PageSplitStepper != null)
            {
                PageSplitStepper.Dispose();
                PageSplitStepper = null;
            }

            if (PageSplitTextField != null)
            {
                PageSplitTextField.Dispose();
                PageSplitTextField = null;
            }

            if (PasswordLabel != null)
            {
                PasswordLabel.Dispose();
                PasswordLabel = null;
            }

            if (PasswordPDFCheckBox != null)
            {
                PasswordPDFCheckBox.Dispose();
                PasswordPDFCheckBox = null;
            }

            if (PasswordTextField != null)
            {
                PasswordTextField.Dispose();
                PasswordTextField = null;
            }

            if (SearchablePDFCheckBox != null)
            {
                SearchablePDFCheckBox.Dispose();
                SearchablePDFCheckBox = null;
            }

            if (SearchablePDFLabel != null)
            {
                SearchablePDFLabel.Dispose();
                SearchablePDFLabel = null;
            }
        }
    }
}
