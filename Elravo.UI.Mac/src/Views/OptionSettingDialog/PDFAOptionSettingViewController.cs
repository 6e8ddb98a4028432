/*
 * Backs the PDF/A save-options panel. A file-size slider is bound to the view model's limits and
 * value. A page-split checkbox turns on two radio buttons, which choose splitting by page count or
 * by document count; each choice has its own text field, stepper and unit label. The private index
 * mirrors the chosen radio button and decides which of those controls are enabled. It is
 * recomputed from the view model in InitializeViews, again whenever IsPageSplit changes, and set
 * directly by the two radio actions. Four exported count properties act as key-value-coding keys
 * for the text fields and steppers. Each setter notifies its sibling key so that the text field
 * and the stepper stay in step.
 */
using System.ComponentModel;

using AppKit;
using CoreGraphics;

using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;

using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

    /// <summary>
    /// PDF/A 保存オプション設定のビューコントローラ
    /// </summary>
    [Register("PDFAOptionSettingViewController")]
    public partial class PDFAOptionSettingViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// ラジオボタンの選択状態
        /// </summary>
        private enum RadioButtonIndex
        {
            /// <summary>
            /// Used both when splitting is off and as the initial value before InitializeViews
            /// reads the view model.
            /// </summary>
            None = -1, //!< 未選択状態、またはラジオボタンが使用不能状態
            PageSplit = 0, //!< ページ分割が選択されている状態
            FileSplit = 1 //!< ドキュメント分割が選択されている状態
        }

        /// <summary>
        /// 現在のラジオボタンの選択状態
        /// </summary>
        private RadioButtonIndex index = RadioButtonIndex.None;

        #region Initializers
        /// <summary>
        /// <see cref="MvvmCross.Platform.UI.MvxStoryboardUserInterfaceCreator"/> を使用した際に呼ばれるコンストラクタ
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public PDFAOptionSettingViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Storyboard からオブジェクトがデシリアライズされたときに呼ばれるコンストラクタ
        /// </summary>
        /// <param name="coder">デシリアライザ</param>
        [Export("initWithCoder:")]
        public PDFAOptionSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDFAOptionSettingViewController() : base("PDFAOptionSettingView", NSBundle.MainBundle)
        {
            // Loads the view from the nib named PDFAOptionSettingView in the main bundle, unlike
            // the other two constructors, which receive an existing native object.
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// ビュー（自動的に型変換される）
        /// </summary>
        public new PDFAOptionSettingView View
        {
            // The cast throws InvalidCastException if the loaded root view is not a
            // PDFAOptionSettingView.
            get { return (PDFAOptionSettingView)base.View; }
        }

        /// <summary>
        /// ビューモデル（自動的に型変換される）
        /// </summary>
        public new PDFAOptionSettingViewModel ViewModel
        {
            // Same cast rule as View: the base view model must be a PDFAOptionSettingViewModel, or
            // the getter throws.
            get { return (PDFAOptionSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// ダイアログ用ビューコントローラかを取得する
        /// </summary>
        protected override bool IsDialogViewController
        {
            // Always false, so any handling the base class reserves for dialog controllers does
            // not apply here.
            get { return false; }
        }
        #endregion

        #region Methods for inheritance
        /// <summary>
        /// ビューのコンポーネントを初期化する（ViewDidLoad() から呼ばれる）
        /// </summary>
        protected override void InitializeViews()
        {
            // ファイルサイズ
            FileSizeLabel.StringValue = Resources.SCN_FILE_SIZE + StringUtil.ColonAndSpace;
            // The slider's low end is labeled with a file-size string and its high end with a
            // quality string.
            FileSizeLowLabel.StringValue = Resources.SCN_FILE_SIZE_SMALL;
            FileSizeHighLabel.StringValue = Resources.SCN_QUALITY_HIGH;

            // 追加属性を色付けする。
            var grayColor = NSColor.DisabledControlText;
            NSMutableAttributedString title = new NSMutableAttributedString(Resources.SCN_SPLIT_IMAGE);
            // The range runs from 0 to the full length, so the whole radio title is drawn in the
            // disabled-text gray, not just a part of it.
            title.AddAttribute(NSStringAttributeKey.ForegroundColor, grayColor, new NSRange(0, title.Length));
            PagesCountSpecifiedRadioButton.AttributedTitle = title;

            title = new NSMutableAttributedString(Resources.SCN_SPLIT_DOCUMENT);
            title.AddAttribute(NSStringAttributeKey.ForegroundColor, grayColor, new NSRange(0, title.Length));
            DocumentsCountSpecifiedRadioButton.AttributedTitle = title;

            // ビューモデル初期値によるラジオボタンの状態を更新する
            UpdateRadioButtonState();
            // ラジオボタン以外の状態を更新する
            UpdateRadioButtonView();

            PageSplitCheckBox.Title = Resources.SCN_PAGE_SPLIT;
            PageSplitPageUnitLabel.StringValue = Resources.SCN_SPLIT_IMAGE_UNIT;
            DocumentSplitFileUnitLabel.StringValue = Resources.SCN_SPLIT_DOCUMENT_UNIT;

            // Each edit in the integer-only field pushes its IntValue to the view model
            // immediately, without waiting for editing to end.
            PageSplitTextField.ChangedEventHandler += (sender, e) =>
            {
                ViewModel.PagesCount = PageSplitTextField.IntValue;
            };
            DocumentSplitTextField.ChangedEventHandler += (sender, e) =>
            {
                ViewModel.DocumentsCount = DocumentSplitTextField.IntValue;
            };

            // Subscribed only after the initial state has been applied, so later count and
            // IsPageSplit changes reach ViewModel_PropertyChanged.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// ラジオボタンの状態を更新する
        /// </summary>
        private void UpdateRadioButtonState()
        {
            // Both buttons are cleared first. If IsPageSplit is true but SplitType matches neither
            // case, neither button is left on and index keeps its previous value.
            PagesCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            if (ViewModel.IsPageSplit)
            {
                // ラジオボタンが利用可能
                switch (ViewModel.SplitType)
                {
                    // ページ数指定
                    case Elravo.Common.Descriptor.Element.FileSaveSplit.Types.SplitType.PAGE:
                        index = RadioButtonIndex.PageSplit;
                        PagesCountSpecifiedRadioButton.State = NSCellStateValue.On;
                        DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.Off;
                        break;
                    // ドキュメント数指定
                    case Elravo.Common.Descriptor.Element.FileSaveSplit.Types.SplitType.Documents:
                        index = RadioButtonIndex.FileSplit;
                        PagesCountSpecifiedRadioButton.State = NSCellStateValue.Off;
                        DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.On;
                        break;
                }
            }
            else
            {
                // ラジオボタンが利用不可
                index = RadioButtonIndex.None;
                PagesCountSpecifiedRadioButton.State = NSCellStateValue.Off;
                DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            }
        }

        /// <summary>
        /// ラジオボタン以外の状態を更新する
        /// </summary>
        private void UpdateRadioButtonView()
        {
            // Example: index FileSplit enables only the document text field, stepper and label,
            // and disables the three page controls; None disables all six.
            switch (index)
            {
                case RadioButtonIndex.PageSplit: // ページ数指定
                    PageSplitTextField.Enabled = true;
                    PageSplitStepper.Enabled = true;
                    PageSplitPageUnitLabel.Enabled = true;
                    DocumentSplitTextField.Enabled = false;
                    DocumentSplitStepper.Enabled = false;
                    DocumentSplitFileUnitLabel.Enabled = false;
                    break;
                case RadioButtonIndex.FileSplit: // ドキュメント数指定
                    PageSplitTextField.Enabled = false;
                    PageSplitStepper.Enabled = false;
                    PageSplitPageUnitLabel.Enabled = false;
                    DocumentSplitTextField.Enabled = true;
                    DocumentSplitStepper.Enabled = true;
                    DocumentSplitFileUnitLabel.Enabled = true;
                    break;
                default: // 無効または未選択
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
        /// ビューモデルのプロパティ変更時に呼ばれる
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched as string literals and must equal the view model's
            // property names; any other property is ignored.
            switch (e.PropertyName)
            {
                case "PagesCount":  // ページ数指定
                    // Notifying both keys makes the stepper and the text field re-read the value,
                    // for example after a text-field edit set PagesCount through the handler at
                    // 137.
                    WillChangeValue("PagesCountForStepper");
                    DidChangeValue("PagesCountForStepper");
                    WillChangeValue("PagesCountForTextField");
                    DidChangeValue("PagesCountForTextField");
                    break;
                case "DocumentsCount":  // ドキュメント数指定
                    WillChangeValue("DocumentsCountForStepper");
                    DidChangeValue("DocumentsCountForStepper");
                    WillChangeValue("DocumentsCountForTextField");
                    DidChangeValue("DocumentsCountForTextField");
                    break;
                // Fired when the checkbox binding changes IsPageSplit. Turning it off resets index
                // to None and disables every count control; turning it on restores the selection
                // from SplitType.
                case "IsPageSplit":
                    UpdateRadioButtonState();
                    UpdateRadioButtonView();
                    break;
            }
        }

        /// <summary>
        /// ページ数指定（バインディング用：Stepper が値を更新したかを通知するバインドに使う）
        /// </summary>
        [Export("PagesCountForStepper")]
        public int PagesCountForStepper
        {
            get
            {
                // ページ数指定の値が 0 のときはステップボタンの最小値を 0 にする
                PageSplitStepper.MinValue = ViewModel.PagesCount != 0 ? 1 : 0;
                return ViewModel.PagesCount;
            }
            set
            {
                // ステップボタン操作後は最小値を 1 にする
                PageSplitStepper.MinValue = 1;
                // Wraps the assignment so that observers of the text-field key re-read the new
                // count.
                WillChangeValue("PagesCountForTextField");
                ViewModel.PagesCount = value;
                DidChangeValue("PagesCountForTextField");
            }
        }

        /// <summary>
        /// ページ数指定（バインディング用：TextField が値を更新したかを通知するバインドに使う）
        /// </summary>
        [Export("PagesCountForTextField")]
        public int PagesCountForTextField
        {
            get
            {
                // Unlike the stepper getter, this getter has no effect on the stepper's minimum.
                return ViewModel.PagesCount;
            }
            set
            {
                // Notifying the stepper key makes the stepper re-read through
                // PagesCountForStepper. Typing 0, for example, drops its minimum back to 0.
                WillChangeValue("PagesCountForStepper");
                ViewModel.PagesCount = value;
                DidChangeValue("PagesCountForStepper");
            }
        }

        /// <summary>
        /// ドキュメント数指定（バインディング用：Stepper が値を更新したかを通知するバインドに使う）
        /// </summary>
        [Export("DocumentsCountForStepper")]
        public int DocumentsCountForStepper
        {
            get
            {
                // ドキュメント数指定の値が 0 のときはステップボタンの最小値を 0 にする
                DocumentSplitStepper.MinValue = ViewModel.DocumentsCount != 0 ? 1 : 0;
                return ViewModel.DocumentsCount;
            }
            set
            {
                // ステップボタン操作後は最小値を 1 にする
                DocumentSplitStepper.MinValue = 1;
                WillChangeValue("DocumentsCountForTextField");
                ViewModel.DocumentsCount = value;
                DidChangeValue("DocumentsCountForTextField");
            }
        }

        /// <summary>
        /// ドキュメント数指定（バインディング用：TextField が値を更新したかを通知するバインドに使う）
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
                // Lets the document stepper re-read the typed count and recompute its minimum.
                WillChangeValue("DocumentsCountForStepper");
                ViewModel.DocumentsCount = value;
                DidChangeValue("DocumentsCountForStepper");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// データバインドを設定する
        /// </summary>
        protected override void SetBindings()
        {
            // スライダーのバインディング
            var set = this.CreateBindingSet<PDFAOptionSettingViewController, PDFAOptionSettingViewModel>();
            // スライダーの最大値のバインディング
            set.Bind(FileSizeSlider).For(v => v.MaxValue).To(vm => vm.UpperLimit).WithConversion(new IntToDoubleConverter());
            // スライダーの最小値のバインディング
            set.Bind(FileSizeSlider).For(v => v.MinValue).To(vm => vm.LowerLimit).WithConversion(new IntToDoubleConverter());
            // スライダーの目盛数のバインディング
            set.Bind(FileSizeSlider).For(v => v.TickMarksCount).To(vm => vm.Change).WithConversion(
                new ChangeToTickMarksCountConverter(() => ViewModel.LowerLimit, () => ViewModel.UpperLimit));
            // スライダーの値をビューモデルにバインドする
            set.Bind(FileSizeSlider).For(v => v.IntValue).To(vm => vm.Value);

            // 出力オプションチェックボックス
            set.Bind(PageSplitCheckBox).For(v => v.State).To(vm => vm.IsPageSplit);
            // ページ分割チェックボックスのアクティベーション状態
            set.Bind(PageSplitCheckBox).For(v => v.Enabled).To(vm => vm.IsEnabledSplitOption);
            // ラジオボタンのアクティベーション状態
            set.Bind(PagesCountSpecifiedRadioButton).For(v => v.Enabled).To(vm => vm.IsPageSplit);
            // Both radio buttons are enabled only while IsPageSplit is true, matching the None
            // branch of UpdateRadioButtonState.
            set.Bind(DocumentsCountSpecifiedRadioButton).For(v => v.Enabled).To(vm => vm.IsPageSplit);

            // None of the bindings above take effect until Apply is called.
            set.Apply();
        }

        #endregion

        #region Event Handling
        /// <summary>
        /// ページ数指定：選択状態になった
        /// </summary>
        /// <param name="sender"></param>
        partial void FirstRadioButtonSelected(NSObject sender)
        {
            // ビューモデルの値を数オプション（ページ数指定）にする
            ViewModel.SplitType = Elravo.Common.Descriptor.Element.FileSaveSplit.Types.SplitType.PAGE;

            // ViewModel_PropertyChanged has no case for SplitType, so this action updates index,
            // both button states and the enabled controls itself.
            index = RadioButtonIndex.PageSplit;
            PagesCountSpecifiedRadioButton.State = NSCellStateValue.On;
            DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            UpdateRadioButtonView();
        }

        /// <summary>
        /// ドキュメント数指定：選択状態になった
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        partial void SecondRadioButtonSelected(NSObject sender)
        {
            // ビューモデルの値を数オプション（ドキュメント数指定）にする
            ViewModel.SplitType = Elravo.Common.Descriptor.Element.FileSaveSplit.Types.SplitType.Documents;

            // Mirrors the page action: selects FileSplit, turns the first button off and enables
            // only the document count controls.
            index = RadioButtonIndex.FileSplit;
            PagesCountSpecifiedRadioButton.State = NSCellStateValue.Off;
            DocumentsCountSpecifiedRadioButton.State = NSCellStateValue.On;
            UpdateRadioButtonView();
        }
        #endregion
    }
}
