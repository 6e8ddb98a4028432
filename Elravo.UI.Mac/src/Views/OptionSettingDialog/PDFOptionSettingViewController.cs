/*
 * Runs the PDF options panel: InitializeViews fills in localized labels, the OCR language popup
 * and the split radio buttons, and SetBindings ties most controls to PDFOptionSettingViewModel
 * through MvvmCross. The private index field records which split choice is active;
 * UpdateRadioButtonState derives it from IsPageSplit and SplitType, and UpdateRadioButtonView
 * reads only that field to enable one count row, so the two must run in that order. The page and
 * document counts are shared by a stepper and a text field through four exported properties. Each
 * setter, and the view model's PropertyChanged handler, sends WillChangeValue/DidChangeValue for
 * the sibling keys so both controls show the same number.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using Elravo.UI.Core.DisplayObjects.OptionSettingDialog;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Strings;
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using static Elravo.Common.Descriptor.Element.FileSaveSplit.Types;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    /// <summary>
    /// PDFオプション設定画面のViewController
    /// </summary>
    [Register("PDFOptionSettingViewController")]
    public partial class PDFOptionSettingViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// ラジオボタンのインデックス
        /// </summary>
        private enum RadioButtonIndex
        {
            /// <summary>
            /// None has the value -1 and means no split choice is active; it is used while
            /// IsPageSplit is false, and then every count row is disabled.
            /// </summary>
            None = -1,
            PageSplit,
            FileSplit,
        }

        /// <summary>
        /// ラジオボタンのインデックス
        /// </summary>
        private RadioButtonIndex index = RadioButtonIndex.None;

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">RuntimeHandle</param>
        public PDFOptionSettingViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            // Initialize has an empty body, so each constructor does no more than its base
            // constructor call.
            Initialize();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="coder">NSCoder</param>
        [Export("initWithCoder:")]
        public PDFOptionSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDFOptionSettingViewController() : base("PDFOptionSettingView", NSBundle.MainBundle)
        {
            // Loads the view from the nib named "PDFOptionSettingView" in the main bundle.
            Initialize();
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        private void Initialize()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// View
        /// </summary>
        public new PDFOptionSettingView View => (PDFOptionSettingView)base.View;

        /// <summary>
        /// ViewModel
        /// </summary>
        public new PDFOptionSettingViewModel ViewModel
        {
            get
            {
                // An explicit cast, so a base view model of any other type throws
                // InvalidCastException here.
                return (PDFOptionSettingViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// ダイアログViewControllerであるか
        /// </summary>
        protected override bool IsDialogViewController => false;
        #endregion

        #region Methods

        /// <summary>
        /// 画面構成処理
        /// </summary>
        protected override void InitializeViews()
        {
            // ラベルの設定
            FileSizeLabel.StringValue = Strings.Resources.SCN_FILE_SIZE + StringUtil.ColonAndSpace;
            FileSizeLowLabel.StringValue = Strings.Resources.SCN_FILE_SIZE_SMALL;
            FileSizeHighLabel.StringValue = Strings.Resources.SCN_QUALITY_HIGH;
            SearchablePDFCheckBox.Title = Strings.Resources.SCN_SEARCHABLE_PDF;
            SearchablePDFLabel.StringValue = Strings.Resources.SCN_SEARCHABLE_PDF_MESSAGE;
            OCRLanguageLabel.StringValue = Strings.Resources.SCN_OCR_LANGUAGE + StringUtil.ColonAndSpace;
            HighCompressionCheckBox.Title = Strings.Resources.SCN_HIGH_COMPRESSION_PDF;
            HighCompressionLabel.StringValue = Strings.Resources.SCN_HIGH_COMPRESSION_PDF_MESSAGE;
            PasswordPDFCheckBox.Title = Strings.Resources.SCN_PASSWORD_PDF;
            PasswordLabel.StringValue = Strings.Resources.SCN_PASSWORD + StringUtil.ColonAndSpace;
            ConfirmPasswordLabel.StringValue = Strings.Resources.SCN_CONFIRM_PASSWORD + StringUtil.ColonAndSpace;
            PageSplitCheckBox.Title = Strings.Resources.SCN_PAGE_SPLIT;
            // Both radio titles are attributed strings coloured DisabledControlText over their
            // full range (0 to Length). The colour is set only here, so the titles stay grey
            // whether the buttons are enabled or not.
            NSColor subTitleColor = NSColor.DisabledControlText;
            var statusTitle = new NSMutableAttributedString(Strings.Resources.SCN_SPLIT_IMAGE);
            statusTitle.AddAttribute(NSStringAttributeKey.ForegroundColor, subTitleColor, new NSRange(0, statusTitle.Length));
            PagesCountSpecifiedRadioButton.AttributedTitle = statusTitle;
            statusTitle = new NSMutableAttributedString(Strings.Resources.SCN_SPLIT_DOCUMENT);
            statusTitle.AddAttribute(NSStringAttributeKey.ForegroundColor, subTitleColor, new NSRange(0, statusTitle.Length));
            DocumentsCountSpecifiedRadioButton.AttributedTitle = statusTitle;
            PageSplitPageUnitLabel.StringValue = Strings.Resources.SCN_SPLIT_IMAGE_UNIT;
            DocumentSplitFileUnitLabel.StringValue = Strings.Resources.SCN_SPLIT_DOCUMENT_UNIT;
            // State must run before View: UpdateRadioButtonState sets index, and
            // UpdateRadioButtonView decides what to enable from index alone.
            UpdateRadioButtonState();
            UpdateRadioButtonView();
            // コレクションの設定
            OCRLanguagePopUpButton.RemoveAllItems();
            // Items are added in collection order, so popup item i is collection element i;
            // OCRLanguagePopUpButtonSelected maps the selection back on that basis.
            foreach (var ocrLanguage in ViewModel.OCRLanguageCollection)
            {
                OCRLanguagePopUpButton.AddItem(ocrLanguage.DisplayName);
            }
            // If SelectedOCRLanguage is not in the collection, IndexOf returns -1, and that value
            // is passed on to SelectItem.
            var selectedIndex = ViewModel.OCRLanguageCollection.IndexOf(ViewModel.SelectedOCRLanguage);
            OCRLanguagePopUpButton.SelectItem(selectedIndex);
            // コントロールのイベント設定
            PageSplitTextField.ChangedEventHandler += (sender, e) =>
            {
                // Every edit pushes the field's integer into the view model. For example, typing 5
                // sets PagesCount to 5, and if the view model raises PropertyChanged,
                // ViewModel_PropertyChanged tells observers of both PagesCount keys so the stepper
                // follows.
                ViewModel.PagesCount = PageSplitTextField.IntValue;
            };
            DocumentSplitTextField.ChangedEventHandler += (sender, e) =>
            {
                ViewModel.DocumentsCount = DocumentSplitTextField.IntValue;
            };
            // Subscribed last, after the controls are filled and their handlers attached.
            ViewModel.PropertyChanged += this.ViewModel_PropertyChanged;
        }

        /// <summary>
        /// ウィンドウ閉じた後の処理
        /// </summary>
        protected override void OnWindowClose()
        {
            // MainWindow・ElravoWindowBase以外のWindowを非表示にする
            NSApplication.SharedApplication.EnumerateWindows(
                NSWindowListOptions.OrderedFrontToBack, (NSWindow w, ref bool stop) =>
                {
                    // Windows are visited front to back and stop is never set, so every window is
                    // checked. Only windows that are neither MainWindow nor ElravoWindowBase are
                    // hidden with OrderOut; they are not closed.
                    if (w is not MainWindow
                        && w is not ElravoWindowBase)
                    {
                        w.OrderOut(w);
                    }
                });

            // The base close handling runs only after the other windows have been hidden.
            base.OnWindowClose();
        }

        /// <summary>
        /// ラジオボタンの状態を更新します
        /// </summary>
        private void UpdateRadioButtonState()
        {
            // Both buttons are reset first, so when page split is off, or SplitType matches
            // neither case, no button is left on. In the unmatched case index keeps its earlier
            // value.
            PagesCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            if (ViewModel.IsPageSplit == false)
            {
                // ページ分割が無効であれば、何も設定しない
                index = RadioButtonIndex.None;
                return;
            }
            // Pages selects the first radio button and index PageSplit; Documents selects the
            // second and index FileSplit.
            switch (ViewModel.SplitType)
            {
                case SplitType.Pages:
                    // ページ分割指定
                    index = RadioButtonIndex.PageSplit;
                    PagesCountSpecifiedRadioButton.State = NSCellStateValue.On;
                    DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.Off;
                    break;
                case SplitType.Documents:
                    // ファイル分割指定
                    index = RadioButtonIndex.FileSplit;
                    PagesCountSpecifiedRadioButton.State = NSCellStateValue.Off;
                    DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.On;
                    break;
            }
        }

        /// <summary>
        /// ラジオボタンの状態を更新します
        /// </summary>
        private void UpdateRadioButtonView()
        {
            // Each row is a text field, a stepper and a unit label. PageSplit enables only the
            // page row, FileSplit enables only the document row, and None disables all six
            // controls.
            switch (index)
            {
                case RadioButtonIndex.PageSplit:
                    // ページ数指定欄を活性化します
                    PageSplitTextField.Enabled = true;
                    PageSplitStepper.Enabled = true;
                    PageSplitPageUnitLabel.Enabled = true;
                    DocumentSplitTextField.Enabled = false;
                    DocumentSplitStepper.Enabled = false;
                    DocumentSplitFileUnitLabel.Enabled = false;
                    break;
                case RadioButtonIndex.FileSplit:
                    // ファイル数指定欄を活性化します
                    PageSplitTextField.Enabled = false;
                    PageSplitStepper.Enabled = false;
                    PageSplitPageUnitLabel.Enabled = false;
                    DocumentSplitTextField.Enabled = true;
                    DocumentSplitStepper.Enabled = true;
                    DocumentSplitFileUnitLabel.Enabled = true;
                    break;
                case RadioButtonIndex.None:
                    // どちらも活性化しません
                    PageSplitTextField.Enabled = false;
                    PageSplitStepper.Enabled = false;
                    PageSplitPageUnitLabel.Enabled = false;
                    DocumentSplitTextField.Enabled = false;
                    DocumentSplitStepper.Enabled = false;
                    DocumentSplitFileUnitLabel.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// ViewModelプロパティ変更時の処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each count change is announced under both of its exported keys, the stepper one and
            // the text field one, so whichever control did not cause the change refreshes.
            if (e.PropertyName == nameof(PDFOptionSettingViewModel.PagesCount))
            {
                WillChangeValue(nameof(PagesCountForStepper));
                DidChangeValue(nameof(PagesCountForStepper));
                WillChangeValue(nameof(PagesCountForTextField));
                DidChangeValue(nameof(PagesCountForTextField));
            }
            else if (e.PropertyName == nameof(PDFOptionSettingViewModel.DocumentsCount))
            {
                WillChangeValue(nameof(DocumentsCountForStepper));
                DidChangeValue(nameof(DocumentsCountForStepper));
                WillChangeValue(nameof(DocumentsCountForTextField));
                DidChangeValue(nameof(DocumentsCountForTextField));
            }
            else if (e.PropertyName == nameof(PDFOptionSettingViewModel.IsPageSplit))
            {
                // Turning page split on or off recomputes index from the view model and then
                // re-enables rows. SplitType changes are not handled here; the radio actions
                // update the buttons themselves.
                UpdateRadioButtonState();
                UpdateRadioButtonView();
                return;
            }
        }

        /// <summary>
        /// The stepper-facing page count. The getter sets the stepper minimum to 0 only when the
        /// count is 0, so a zero value is not clamped up: PagesCount 0 gives MinValue 0, and
        /// PagesCount 3 gives MinValue 1. The setter fixes the minimum at 1 and wraps the view
        /// model write in change notifications for the text-field key.
        /// </summary>
        [Export("PagesCountForStepper")]
        public int PagesCountForStepper
        {
            get
            {
                PageSplitStepper.MinValue = ViewModel.PagesCount != 0 ? 1 : 0;
                return ViewModel.PagesCount;
            }
            set
            {
                PageSplitStepper.MinValue = 1;
                WillChangeValue(nameof(PagesCountForTextField));
                ViewModel.PagesCount = value;
                DidChangeValue(nameof(PagesCountForTextField));
            }
        }

        /// <summary>
        /// The text-field-facing page count. Its setter wraps the view model write in change
        /// notifications for the stepper key, the mirror image of PagesCountForStepper.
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

                WillChangeValue(nameof(PagesCountForStepper));
                ViewModel.PagesCount = value;
                DidChangeValue(nameof(PagesCountForStepper));
            }
        }

        /// <summary>
        /// The same as PagesCountForStepper, applied to DocumentsCount and DocumentSplitStepper,
        /// including the 0-or-1 minimum rule.
        /// </summary>
        [Export("DocumentsCountForStepper")]
        public int DocumentsCountForStepper
        {
            get
            {
                DocumentSplitStepper.MinValue = ViewModel.DocumentsCount != 0 ? 1 : 0;
                return ViewModel.DocumentsCount;
            }
            set
            {
                DocumentSplitStepper.MinValue = 1;
                WillChangeValue(nameof(DocumentsCountForTextField));
                ViewModel.DocumentsCount = value;
                DidChangeValue(nameof(DocumentsCountForTextField));
            }
        }

        /// <summary>
        /// The same as PagesCountForTextField for DocumentsCount; its setter notifies the stepper
        /// key.
        /// </summary>
        [Export("DocumentsCountForTextField")]
        public int DocumentsCountForTextField
        {
            get
            {
                return ViewModel.DocumentsCount;
            }
            set
            {

                WillChangeValue(nameof(DocumentsCountForStepper));
                ViewModel.DocumentsCount = value;
                DidChangeValue(nameof(DocumentsCountForStepper));
            }
        }

        /// <summary>
        /// Binding処理
        /// </summary>
        protected override void SetBindings()
        {
            // スライダーの範囲を設定する
            var set = this.CreateBindingSet<PDFOptionSettingViewController, PDFOptionSettingViewModel>();
            // NSSlider limits are doubles while the view model limits are ints, so
            // IntToDoubleConverter sits between them.
            _ = set.Bind(FileSizeSlider)
                .For(v => v.MaxValue)
                .To(vm => vm.UpperLimit)
                .WithConversion(new IntToDoubleConverter());
            _ = set.Bind(FileSizeSlider)
                .For(v => v.MinValue)
                .To(vm => vm.LowerLimit)
                .WithConversion(new IntToDoubleConverter());
            // The converter gets delegates rather than numbers, so it reads LowerLimit and
            // UpperLimit as they stand at each conversion.
            _ = set.Bind(FileSizeSlider)
                .For(v => v.TickMarksCount)
                .To(vm => vm.Change)
                .WithConversion(new ChangeToTickMarksCountConverter(() => ViewModel.LowerLimit, () => ViewModel.UpperLimit));

            // スライダーの値を反映する
            _ = set.Bind(FileSizeSlider)
                .For(v => v.IntValue)
                .To(vm => vm.Value);

            // チェックボックス
            _ = set.Bind(SearchablePDFCheckBox)
                .For(v => v.State)
                .To(vm => vm.IsSearchableSelected);
            _ = set.Bind(OCRLanguageLabel)
                .For(v => v.Enabled)
                .To(vm => vm.IsSearchableSelected);
            _ = set.Bind(OCRLanguagePopUpButton)
                .For(v => v.Enabled)
                .To(vm => vm.IsSearchableSelected);
            _ = set.Bind(HighCompressionCheckBox)
                .For(v => v.State)
                .To(vm => vm.IsHighCompressionSelected);
            _ = set.Bind(PasswordPDFCheckBox)
                .For(v => v.State)
                .To(vm => vm.IsPasswordSelected);
            _ = set.Bind(PasswordLabel)
                .For(v => v.Enabled)
                .To(vm => vm.IsPasswordSelected);
            // With no For, the binding targets the text field's default MvvmCross property, its
            // text, and the next binding sets the enabled state.
            _ = set.Bind(PasswordTextField)
                .To(vm => vm.PasswordValue);
            _ = set.Bind(PasswordTextField)
                .For(v => v.Enabled)
                .To(vm => vm.IsPasswordSelected);
            _ = set.Bind(ConfirmPasswordLabel)
                .For(v => v.Enabled)
                .To(vm => vm.IsPasswordSelected);
            _ = set.Bind(ConfirmPasswordTextField)
                .To(vm => vm.PasswordConfirmValue);
            _ = set.Bind(ConfirmPasswordTextField)
                .For(v => v.Enabled)
                .To(vm => vm.IsPasswordSelected);
            // The checkbox state drives IsPageSplit, and that change comes back through
            // ViewModel_PropertyChanged to reset the radio buttons and count rows.
            _ = set.Bind(PageSplitCheckBox)
                .For(v => v.State)
                .To(vm => vm.IsPageSplit);
            _ = set.Bind(PageSplitCheckBox)
                .For(v => v.Enabled)
                .To(vm => vm.IsEnabledSplitOption);
            // Both radio buttons can be clicked only while page split is on. This is separate from
            // the enabling of the count rows, which follows index.
            _ = set.Bind(PagesCountSpecifiedRadioButton)
                .For(v => v.Enabled)
                .To(vm => vm.IsPageSplit);
            _ = set.Bind(DocumentsCountSpecifiedRadioButton)
                .For(v => v.Enabled)
                .To(vm => vm.IsPageSplit);

            // 高度な文字解析設定が表示されているかのフラグ
            _ = set.Bind(SearchablePDFCheckBox)
                .For(v => v.Hidden)
                .To(vm => vm.ShowSearchablePDF)
                .WithConversion(new InvertBoolConverter());
            // With InvertBoolConverter, each of the four searchable-PDF controls is hidden when
            // ShowSearchablePDF is false and shown when it is true.
            _ = set.Bind(OCRLanguageLabel)
                .For(v => v.Hidden)
                .To(vm => vm.ShowSearchablePDF)
                .WithConversion(new InvertBoolConverter());
            _ = set.Bind(OCRLanguagePopUpButton)
                .For(v => v.Hidden)
                .To(vm => vm.ShowSearchablePDF)
                .WithConversion(new InvertBoolConverter());
            _ = set.Bind(SearchablePDFLabel)
                .For(v => v.Hidden)
                .To(vm => vm.ShowSearchablePDF)
                .WithConversion(new InvertBoolConverter());

            // None of the bindings above take effect until Apply is called.
            set.Apply();
        }

        /// <summary>
        /// 分割指定ラジオボタン選択処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        [Action("FirstRadioButtonSelected:")]
        private void FirstRadioButtonSelected(NSObject sender)
        {
            // The view model is updated first, and then the button states and index are set
            // directly here instead of through UpdateRadioButtonState. IsPageSplit is not changed.
            ViewModel.SplitType = SplitType.Pages;
            index = RadioButtonIndex.PageSplit;
            PagesCountSpecifiedRadioButton.State = NSCellStateValue.On;
            DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            UpdateRadioButtonView();
        }

        /// <summary>
        /// OCR言語ポップアップボタン選択時の処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        [Action("OCRLanguagePopUpButtonSelected:")]
        private void OCRLanguagePopUpButtonSelected(NSObject sender)
        {
            // This assumes the popup items are still in OCRLanguageCollection order, as
            // InitializeViews added them.
            var selectedIndex = (int)OCRLanguagePopUpButton.IndexOfSelectedItem;
            ViewModel.SelectedOCRLanguage = ViewModel.OCRLanguageCollection[selectedIndex];
        }

        /// <summary>
        /// 分割指定ラジオボタン選択時の処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        [Action("SecondRadioButtonSelected:")]
        private void SecondRadioButtonSelected(NSObject sender)
        {
            // The mirror image of FirstRadioButtonSelected: it chooses Documents, sets index to
            // FileSplit and enables only the document row.
            ViewModel.SplitType = SplitType.Documents;
            index = RadioButtonIndex.FileSplit;
            PagesCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.On;
            UpdateRadioButtonView();
        }
        #endregion
    }
}
