/*
 * Drives the OCR language picker of the text output options: it fills a pop-up button from the
 * view model's language collection and writes the user's pick back to SelectedOCRLanguage.
 * InitializeViews adds the menu items in collection order, so menu item i is element i of
 * OCRLanguageCollection, and both the initial selection and the action handler rely on that. The
 * binding set applies no bindings, so the pop-up is kept in step only by the code here.
 */
using System;
using Foundation;
using AppKit;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.DisplayObjects.OptionSettingDialog;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register ("TextOptionSettingViewController")]
    public partial class TextOptionSettingViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// ページ数のデジット数
        /// </summary>
        private const int PAGE_NUM_DIGIT = 3;

        public TextOptionSettingViewController (NativeHandle handle) : base (handle)
        {
            this.Initialize ();
        }

        [Export ("initWithCoder:")]
        public TextOptionSettingViewController (NSCoder coder) : base (coder)
        {
            this.Initialize ();
        }

        /// <summary>
        /// Loads its view from the nib named TextOptionSettingView in the main bundle.
        /// </summary>
        public TextOptionSettingViewController () : base ("TextOptionSettingView", NSBundle.MainBundle)
        {
            this.Initialize ();
        }

        private void Initialize ()
        {
        }

        public new TextOptionSettingView View => (TextOptionSettingView)base.View;

        public new TextOptionSettingViewModel ViewModel
        {
            get => (TextOptionSettingViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        protected override void InitializeViews ()
        {
            this.OCRLanguageLabel.StringValue = Strings.SCN_OCR_LANGUAGE + StringUtil.ColonAndSpace;
            this.OCRLanguagePopUpButton.RemoveAllItems ();
            foreach (OCRLanguageDisplayObject item in this.ViewModel.OCRLanguageCollection)
            {
                this.OCRLanguagePopUpButton.AddItem (item.DisplayName);
            }
            // IndexOf gives the current language's position in the collection, which is also its
            // menu position because the menu was just built in collection order.
            var index = this.ViewModel.OCRLanguageCollection.IndexOf (this.ViewModel.SelectedOCRLanguage);
            this.OCRLanguagePopUpButton.SelectItem (index);
        }

        protected override void SetBindings ()
        {
            this.CreateBindingSet<TextOptionSettingViewController, TextOptionSettingViewModel> ().Apply ();
        }


        [Action ("OCRLanguagePopUpButtonSelected:")]
        private void OCRLanguagePopUpButtonSelected (NSObject sender)
        {
            // Maps the chosen menu position straight back into the collection; the cast narrows
            // the native nint index to int.
            var index = (int)this.OCRLanguagePopUpButton.IndexOfSelectedItem;
            this.ViewModel.SelectedOCRLanguage = this.ViewModel.OCRLanguageCollection[index];
        }
    }
}
