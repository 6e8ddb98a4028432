/*
 * Option panel for picking the OCR language. The controller loads the TextOptionSettingView nib,
 * fills the popup from the view model's OCRLanguageCollection in InitializeViews and selects the
 * current SelectedOCRLanguage; when the user picks an item, the action writes the collection entry
 * at the same index back to the view model. The binding set is created but applies nothing, so the
 * popup stays in step only through this manual code.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Mac.Views;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Strings;
using System;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    /// <summary>
    /// Plain view registered under this name so the nib can instantiate it; it adds no behavior.
    /// </summary>
    [Register("TextOptionSettingView")]
    public class TextOptionSettingView : NSView
    {
        public TextOptionSettingView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public TextOptionSettingView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {

        }
    }

    [Register("TextOptionSettingViewController")]
    public class TextOptionSettingViewController : ElravoViewControllerBase
    {
        // Define lengh of page number for recognization target
        private const int PAGE_NUM_DIGIT = 3;

        //type casted View property
        public new TextOptionSettingView View
        {
            // Hides the base View with a typed cast, which throws if the loaded root view is
            // another class.
            get { return (TextOptionSettingView)base.View; }
        }

        public new TextOptionSettingViewModel ViewModel
        {
            get { return (TextOptionSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        [Outlet]
        private NSTextField OCRLanguageLabel { get; set; }

        [Outlet]
        private NSPopUpButton OCRLanguagePopUpButton { get; set; }

        [Action("OCRLanguagePopUpButtonSelected:")]
        private void OCRLanguagePopUpButtonSelected(NSObject sender)
        {
            // Popup items are added in collection order, so the popup index is also the collection
            // index; for example, the third item, index 2, selects OCRLanguageCollection[2].
            var selectedIndex = (int)OCRLanguagePopUpButton.IndexOfSelectedItem;
            ViewModel.SelectedOCRLanguage = ViewModel.OCRLanguageCollection[selectedIndex];
        }

        public TextOptionSettingViewController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public TextOptionSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public TextOptionSettingViewController() : base("TextOptionSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        protected override void InitializeViews()
        {
            OCRLanguageLabel.StringValue = Resources.SCN_OCR_LANGUAGE + StringUtil.ColonAndSpace;
            // Clears any items from the nib before adding one per language, so item indices start
            // at 0 and match the collection.
            OCRLanguagePopUpButton.RemoveAllItems();
            foreach (var ocrLanguageDipslayObj in ViewModel.OCRLanguageCollection)
            {
                OCRLanguagePopUpButton.AddItem(ocrLanguageDipslayObj.DisplayName);
            }

            // Sets the initial selection from the view model, since no binding does so.
            nint selectingIndex = ViewModel.OCRLanguageCollection.IndexOf(ViewModel.SelectedOCRLanguage);
            OCRLanguagePopUpButton.SelectItem(selectingIndex);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<TextOptionSettingViewController, TextOptionSettingViewModel>();
            set.Apply();
        }

        void ReleaseDesignerOutlets()
        {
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
        }
    }

}
