/*
 * Keeps the TIFF save options in step with a view model: image compression with a format pop-up,
 * and page splitting by either a page count or a document count. Checkbox states and enabled flags
 * go through an MvvmCross binding set. The two counts are exposed as Objective-C key-value
 * properties, one pair per count for the stepper and the text field, that read and write the view
 * model. The private index field records which split radio button is on; UpdateRadioButtonState
 * derives it from the view model, and UpdateRadioButtonView then enables only the matching text
 * field, stepper and unit label. View-model PropertyChanged events are turned back into key-value
 * change notices or direct control updates.
 */
using System;
using System.ComponentModel;
using Foundation;
using AppKit;
using MvvmCross.Binding.BindingContext;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects.OptionSettingDialog;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register ("TiffOptionSettingViewController")]
    public partial class TiffOptionSettingViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Which split radio is on; None while splitting is off. It is written by
        /// UpdateRadioButtonState and the two radio actions and read only by UpdateRadioButtonView.
        /// </summary>
        private RadioButtonIndex index = RadioButtonIndex.None;

        /// <summary>
        /// None is -1, so PageSplit is 0 and FileSplit is 1.
        /// </summary>
        private enum RadioButtonIndex
        {
            None = -1,
            PageSplit,
            FileSplit,
        }

        public TiffOptionSettingViewController (NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        [Export ("initWithCoder:")]
        public TiffOptionSettingViewController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        /// <summary>
        /// Loads its view from the nib named TiffOptionSettingView in the main bundle.
        /// </summary>
        public TiffOptionSettingViewController () : base ("TiffOptionSettingView", NSBundle.MainBundle)
        {
            Initialize ();
        }

        private void Initialize ()
        {
        }

        /// <summary>
        /// Hides the base View with a typed cast; it throws if the loaded view is not a
        /// TiffOptionSettingView.
        /// </summary>
        public new TiffOptionSettingView View => (TiffOptionSettingView)base.View;

        public new TiffOptionSettingViewModel ViewModel
        {
            get => (TiffOptionSettingViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        protected override void InitializeViews ()
        {
            this.CompressImageCheckBox.Title = Strings.SCN_COMPRESS_IMAGE;
            this.PageSplitCheckBox.Title = Strings.SCN_PAGE_SPLIT;

            // Both radio titles are attributed strings with a foreground color over the whole
            // text, range 0 to Length, so they draw in the system disabled-text color.
            var disableColor = NSColor.DisabledControlText;
            var splitImage = new NSMutableAttributedString (Strings.SCN_SPLIT_IMAGE);
            splitImage.AddAttribute (NSStringAttributeKey.ForegroundColor, disableColor, new NSRange (0, splitImage.Length));
            this.PagesCountSpecifiedRadioButton.AttributedTitle = splitImage;
            var splitFile = new NSMutableAttributedString (Strings.SCN_SPLIT_DOCUMENT);
            splitFile.AddAttribute (NSStringAttributeKey.ForegroundColor, disableColor, new NSRange (0, splitFile.Length));
            this.DocumentsCountSpecifiedRadioButton.AttributedTitle = splitFile;

            this.PageSplitPageUnitLabel.StringValue = Strings.SCN_SPLIT_IMAGE_UNIT;
            this.DocumentSplitFileUnitLabel.StringValue = Strings.SCN_SPLIT_DOCUMENT_UNIT;

            this.FormatLabel.StringValue = Strings.SCN_COMPRESSION_TYPE + StringUtil.ColonAndSpace;

            // State must come first: it sets index, which UpdateRadioButtonView reads to decide
            // what to enable.
            this.UpdateRadioButtonState ();
            this.UpdateRadioButtonView ();

            // The menu is rebuilt in TiffFormatCollection order, so SelectedFileTypeIndex doubles
            // as the menu index here and in FormatSelected.
            this.FormatSelection.RemoveAllItems ();
            foreach (var item in this.ViewModel.TiffFormatCollection)
            {
                this.FormatSelection.AddItem (item.DisplayName);
            }
            this.FormatSelection.SelectItem (this.ViewModel.SelectedFileTypeIndex);

            // Each change event of the integer-only fields pushes the field's IntValue into the
            // view model at once, alongside the key-value setters below.
            this.PageSplitTextField.ChangedEventHandler += (sender, e) =>
            {
                this.ViewModel.PagesCount = this.PageSplitTextField.IntValue;
            };
            this.DocumentSplitTextField.ChangedEventHandler += (sender, e) =>
            {
                this.ViewModel.DocumentsCount = this.DocumentSplitTextField.IntValue;
            };

            // From here on, view-model changes reach ViewModel_PropertyChanged.
            this.ViewModel.PropertyChanged += this.ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Both radios start off. If IsPageSplit is false, the index becomes None and both radios
        /// stay off. Otherwise SplitType picks the radio: Pages gives PageSplit and Documents gives
        /// FileSplit. Any other SplitType leaves index as it was, with both radios off.
        /// </summary>
        private void UpdateRadioButtonState ()
        {
            this.PagesCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            this.DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.Off;

            if (!this.ViewModel.IsPageSplit)
            {
                this.index = RadioButtonIndex.None;
                return;
            }

            switch (this.ViewModel.SplitType)
            {
                case FileSaveSplit.Types.SplitType.Pages:
                    this.index = RadioButtonIndex.PageSplit;
                    this.PagesCountSpecifiedRadioButton.State = NSCellStateValue.On;
                    this.DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.Off;
                    break;
                case FileSaveSplit.Types.SplitType.Documents:
                    this.index = RadioButtonIndex.FileSplit;
                    this.PagesCountSpecifiedRadioButton.State = NSCellStateValue.Off;
                    this.DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.On;
                    break;
            }
        }

        /// <summary>
        /// Enables the text field, stepper and unit label of the selected split mode and disables
        /// the other mode's three; with None, all six are disabled. Example: index FileSplit
        /// enables only DocumentSplitTextField, DocumentSplitStepper and
        /// DocumentSplitFileUnitLabel.
        /// </summary>
        private void UpdateRadioButtonView ()
        {
            switch (this.index)
            {
                case RadioButtonIndex.PageSplit:
                    this.PageSplitTextField.Enabled = true;
                    this.PageSplitStepper.Enabled = true;
                    this.PageSplitPageUnitLabel.Enabled = true;
                    this.DocumentSplitTextField.Enabled = false;
                    this.DocumentSplitStepper.Enabled = false;
                    this.DocumentSplitFileUnitLabel.Enabled = false;
                    break;
                case RadioButtonIndex.FileSplit:
                    this.PageSplitTextField.Enabled = false;
                    this.PageSplitStepper.Enabled = false;
                    this.PageSplitPageUnitLabel.Enabled = false;
                    this.DocumentSplitTextField.Enabled = true;
                    this.DocumentSplitStepper.Enabled = true;
                    this.DocumentSplitFileUnitLabel.Enabled = true;
                    break;
                case RadioButtonIndex.None:
                    this.PageSplitTextField.Enabled = false;
                    this.PageSplitStepper.Enabled = false;
                    this.PageSplitPageUnitLabel.Enabled = false;
                    this.DocumentSplitTextField.Enabled = false;
                    this.DocumentSplitStepper.Enabled = false;
                    this.DocumentSplitFileUnitLabel.Enabled = false;
                    break;

            }
        }

        /// <summary>
        /// Turns view-model changes into UI updates. A count change sends will/did change notices
        /// for both exported keys of that count, so their observers re-read the getters. A format
        /// index change reselects the menu item, and an IsPageSplit change re-derives and redraws
        /// the radios. Other property names, SplitType included, are ignored.
        /// </summary>
        private void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof (this.ViewModel.PagesCount):
                    this.WillChangeValue (nameof (this.PagesCountForStepper));
                    this.DidChangeValue (nameof (this.PagesCountForStepper));
                    this.WillChangeValue (nameof (this.PagesCountForTextField));
                    this.DidChangeValue (nameof (this.PagesCountForTextField));
                    break;
                case nameof (this.ViewModel.DocumentsCount):
                    this.WillChangeValue (nameof (this.DocumentsCountForStepper));
                    this.DidChangeValue (nameof (this.DocumentsCountForStepper));
                    this.WillChangeValue (nameof (this.DocumentsCountForTextField));
                    this.DidChangeValue (nameof (this.DocumentsCountForTextField));
                    break;
                case nameof (this.ViewModel.SelectedFileTypeIndex):
                    this.FormatSelection.SelectItem (this.ViewModel.SelectedFileTypeIndex);
                    break;
                case nameof (this.ViewModel.IsPageSplit):
                    this.UpdateRadioButtonState ();
                    this.UpdateRadioButtonView ();
                    break;
            }
        }

        /// <summary>
        /// The getter sets the stepper's minimum before returning the count: 0 when the count is 0,
        /// else 1. Example: a count of 0 gives MinValue 0, so the stepper can show the empty state;
        /// a count of 5 gives MinValue 1, so stepping down stops at 1.
        /// </summary>
        [Export ("PagesCountForStepper")]
        public int PagesCountForStepper
        {
            get
            {
                this.PageSplitStepper.MinValue = this.ViewModel.PagesCount == default ? default : 1;
                return this.ViewModel.PagesCount;
            }
            set
            {
                // Once the stepper is used, 0 can no longer be reached from it.
                this.PageSplitStepper.MinValue = 1;
                // The write is wrapped in notices for the text-field key so the field shows the
                // stepped value.
                this.WillChangeValue (nameof (this.PagesCountForTextField));
                this.ViewModel.PagesCount = value;
                this.DidChangeValue (nameof (this.PagesCountForTextField));
            }
        }

        [Export ("PagesCountForTextField")]
        public int PagesCountForTextField
        {
            get
            {
                return this.ViewModel.PagesCount;
            }
            set
            {
                // A typed value is announced on the stepper key, so an observer of that key
                // re-reads it, and that getter also updates the stepper minimum.
                this.WillChangeValue (nameof (this.PagesCountForStepper));
                this.ViewModel.PagesCount = value;
                this.DidChangeValue (nameof (this.PagesCountForStepper));
            }
        }

        /// <summary>
        /// Same scheme as PagesCountForStepper, applied to DocumentsCount and DocumentSplitStepper.
        /// </summary>
        [Export ("DocumentsCountForStepper")]
        public int DocumentsCountForStepper
        {
            get
            {
                this.DocumentSplitStepper.MinValue = this.ViewModel.DocumentsCount == default ? default : 1;
                return this.ViewModel.DocumentsCount;
            }
            set
            {
                this.DocumentSplitStepper.MinValue = 1;
                this.WillChangeValue (nameof (this.DocumentsCountForTextField));
                this.ViewModel.DocumentsCount = value;
                this.DidChangeValue (nameof (this.DocumentsCountForTextField));
            }
        }

        /// <summary>
        /// Mirrors PagesCountForTextField for DocumentsCount.
        /// </summary>
        [Export ("DocumentsCountForTextField")]
        public int DocumentsCountForTextField
        {
            get
            {
                return this.ViewModel.DocumentsCount;
            }
            set
            {
                this.WillChangeValue (nameof (this.DocumentsCountForStepper));
                this.ViewModel.DocumentsCount = value;
                this.DidChangeValue (nameof (this.DocumentsCountForStepper));
            }
        }

        /// <summary>
        /// The compression checkbox state follows IsCompression, and the format pop-up and its
        /// label are enabled only while it is set. The page split checkbox state follows
        /// IsPageSplit, and its Enabled follows IsEnabledSplitOption; both radios are enabled only
        /// while IsPageSplit holds.
        /// </summary>
        protected override void SetBindings ()
        {
            var set = this.CreateBindingSet<TiffOptionSettingViewController, TiffOptionSettingViewModel> ();
            set.Bind (this.CompressImageCheckBox).For (v => v.State).To (vm => vm.IsCompression);
            set.Bind (this.FormatSelection).For (v => v.Enabled).To (vm => vm.IsCompression);
            set.Bind (this.FormatLabel).For (v => v.Enabled).To (vm => vm.IsCompression);
            set.Bind (this.PageSplitCheckBox).For (v => v.State).To (vm => vm.IsPageSplit);
            set.Bind (this.PageSplitCheckBox).For (v => v.Enabled).To (vm => vm.IsEnabledSplitOption);
            set.Bind (this.PagesCountSpecifiedRadioButton).For (v => v.Enabled).To (vm => vm.IsPageSplit);
            set.Bind (this.DocumentsCountSpecifiedRadioButton).For (v => v.Enabled).To (vm => vm.IsPageSplit);

            set.Apply ();
        }

        /// <summary>
        /// Stores Pages in the view model, sets the page radio on and the document radio off by
        /// hand, then enables the page-count controls.
        /// </summary>
        [Action ("FirstRadioButtonSelected:")]
        private void FirstRadioButtonSelected (NSObject sender)
        {
            this.ViewModel.SplitType = FileSaveSplit.Types.SplitType.Pages;
            this.index = RadioButtonIndex.PageSplit;
            this.PagesCountSpecifiedRadioButton.State = NSCellStateValue.On;
            this.DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.Off;

            this.UpdateRadioButtonView ();
        }

        /// <summary>
        /// Copies the chosen menu position into SelectedFileTypeIndex; if the view model raises
        /// PropertyChanged for it, the handler reselects the same item.
        /// </summary>
        [Action ("FormatSelected:")]
        private void FormatSelected (NSObject sender)
        {
            this.ViewModel.SelectedFileTypeIndex = (int)this.FormatSelection.IndexOfSelectedItem;
        }

        /// <summary>
        /// Counterpart of the first radio action for Documents; it enables the document-count
        /// controls.
        /// </summary>
        [Action ("SecondRadioButtonSelected:")]
        private void SecondRadioButtonSelected (NSObject sender)
        {
            this.ViewModel.SplitType = FileSaveSplit.Types.SplitType.Documents;
            this.index = RadioButtonIndex.FileSplit;
            this.PagesCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            this.DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.On;

            this.UpdateRadioButtonView ();
        }
    }
}
