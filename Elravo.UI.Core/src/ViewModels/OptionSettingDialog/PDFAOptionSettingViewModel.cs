/*
 * Backs the PDF/A option panel. It offers a list of PDF compatibility choices built from the enum
 * and maps the selected index onto the compatibility held in the working copy's convert options.
 * It also has the same inverted compression slider as the JPEG panel, plus split-file settings: on
 * or off, split type, and page or document counts. NavigationDataStore's ShouldDeleteSplitOption
 * flag disables and hides the on/off switch. For a two-in-one scan the constructor forces the
 * split type to Pages. Validation checks only the split counts.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

using Elravo.UI.Core.ValueObjects;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Core.ViewModels.OptionSettingDialog
{
    #region 圧縮率変更用UIクラスを継承
    public class PDFAOptionSettingViewModel : OptionSettingViewModelBase
    {
        ObservableCollection<PDFCompatibilityItem> pdfaCompatibilityCollection;
        public ObservableCollection<PDFCompatibilityItem> PDFACompatibilityCollection
        {
            get
            {
                return pdfaCompatibilityCollection;
            }
            set
            {
                if (pdfaCompatibilityCollection != value)
                {
                    pdfaCompatibilityCollection = value;
                    RaisePropertyChanged(() => PDFACompatibilityCollection);
                }
            }
        }

        /// <summary>
        /// Index into PDFACompatibilityCollection that the setter below keeps in step with
        /// PDFACompatibility.
        /// </summary>
        public int selectPDFACompatibilityIndex;
        public int SelectPDFACompatibilityIndex
        {
            get
            {
                return selectPDFACompatibilityIndex;
            }
            set
            {
                if (selectPDFACompatibilityIndex != value)
                {
                    selectPDFACompatibilityIndex = value;
                    // Changing the index writes the matching compatibility through the
                    // PDFACompatibility setter; value must be a valid index of the collection.
                    PDFACompatibility = PDFACompatibilityCollection[value].Compatibility;
                }
            }
        }

        public PDFCompatibility PDFACompatibility
        {
            get { return settingContainer.FileConvertOption.PdfCompatibility; }
            // The convert options are rebuilt from a builder seeded with the current options, so
            // only the compatibility changes before the result replaces FileConvertOption.
            set { settingContainer.FileConvertOption = Elravo.Common.Descriptor.Converter.CSDKParam.CreateBuilder(settingContainer.FileConvertOption).SetPdfCompatibility(value).Build(); }
        }

        public PDFAOptionSettingViewModel(FileActionSettingContainer settingContainer, ScanMode scanMode = ScanMode.Normal) : base(settingContainer, scanMode)
        {
            // enum から ViewModelのリスト作成
            {
                // Enum values that the display-name service maps to null or empty text are left
                // out of the list, and the rest are sorted alphabetically by name.
                var service = MvvmCross.Platform.Mvx.Resolve<IDisplayNameService>();
                pdfaCompatibilityCollection = new ObservableCollection<PDFCompatibilityItem>(
                    ((PDFCompatibility[])Enum.GetValues(typeof(PDFCompatibility)))
                    .Select(e =>
                    {
                        return new PDFCompatibilityItem(e, service.Get(e));
                    })
                    .Where(item => !string.IsNullOrEmpty(item.DisplayName))
                    .OrderBy(i => i.DisplayName)
                );
                // The selection starts at the stored compatibility, or at the first entry when
                // the stored one is not listed.
                selectPDFACompatibilityIndex = Math.Max(0, pdfaCompatibilityCollection.ToList().FindIndex(item => item.Compatibility == PDFACompatibility));
            }

            // Goes through the SplitType setter, so the working copy is updated and a change
            // notification is raised.
            if (IsTwoInOneScan)
            {
                SplitType = FileSaveSplit.Types.SplitType.Pages;
            }
        }

        #region PageCompressionLevel
        public int UpperLimit
        {
            get { return 100; }
        }

        public int LowerLimit
        {
            get { return 40; }
        }

        public int Change
        {
            get { return 15; }
        }

        /// <summary>
        /// Communication's圧縮率と、実際に目に見える圧縮率は反対なので、値を変換しながら扱う。
        /// </summary>
        public int Value
        {
            get
            {
                return 100 - settingContainer.FileSaveSetting.CompressionLevel;
            }
            set
            {
                // For example, a slider value of 70 is stored as 30, and the getter returns 100 −
                // 30 = 70.
                int newValue = 100 - value;
                if (settingContainer.FileSaveSetting.CompressionLevel != newValue)
                {
                    settingContainer.UpdateFileSaveSettingCompressionLevel(newValue);
                    RaisePropertyChanged(() => Value);
                }
            }
        }
        #endregion

        /// <summary>
        /// ２in１対策:分割のオンオフの設定を利用できるか
        /// </summary>
        public bool IsEnabledSplitOption
        {
            // False while ShouldDeleteSplitOption is set, the same condition that makes
            // IsPageSplit read false and ignore writes.
            get { return !NavigationDataStore.GetInstance().ShouldDeleteSplitOption; }
        }

        #region IsPageSplit
        public bool IsPageSplit
        {
            get
            {
                // While the flag is set, splitting reads as off whatever the working copy holds.
                if (NavigationDataStore.GetInstance().ShouldDeleteSplitOption)
                {
                    return false;
                }
                return settingContainer.FileSaveSetting.SplitOption.Enabled;
            }
            set
            {
                // 2in1チェック: IsPageSplitの変更を反映しないようにする
                if (NavigationDataStore.GetInstance().ShouldDeleteSplitOption)
                {
                    // Writes are dropped silently, with no update and no notification.
                    return;
                }

                if (settingContainer.FileSaveSetting.SplitOption.Enabled != value)
                {
                    settingContainer.UpdateFileSaveSettingSplitEnabled(value);
                    RaisePropertyChanged(() => IsPageSplit);
                }
            }
        }
        #endregion

        #region SplitType
        /// <summary>
        /// どの分離形態を選択しているか
        /// </summary>
        public FileSaveSplit.Types.SplitType SplitType
        {
            get
            {
                return settingContainer.FileSaveSetting.SplitOption.Type;
            }
            set
            {
                // Unlike the other setters there is no equality check, so every assignment updates
                // the copy and raises a notification.
                settingContainer.UpdateFileSaveSettingSplitType(value);
                RaisePropertyChanged(() => SplitType);
            }
        }
        #endregion

        #region PagesCount
        /// <summary>
        /// ページ数指定時のページ数
        /// </summary>
        public int PagesCount
        {
            get
            {
                return settingContainer.FileSaveSetting.SplitOption.PagesCount;
            }
            set
            {
                // A zero here passes the setter, but ValidatePages_DocumentsCount rejects it when
                // splitting by pages is enabled.
                if (settingContainer.FileSaveSetting.SplitOption.PagesCount != value)
                {
                    settingContainer.UpdateFileSaveSettingCustomPagesCount(value);
                    RaisePropertyChanged(() => PagesCount);
                }
            }
        }
        #endregion

        #region DocumentsCount
        /// <summary>
        /// ドキュメント数指定のときのドキュメント数
        /// </summary>
        public int DocumentsCount
        {
            get
            {
                return settingContainer.FileSaveSetting.SplitOption.DocumentsCount;
            }
            set
            {
                if (settingContainer.FileSaveSetting.SplitOption.DocumentsCount != value)
                {
                    // As with pages, a zero is rejected only at validation time, and only when
                    // splitting by documents is enabled.
                    settingContainer.UpdateFileSaveSettingCustomDocumentsCount(value);
                    RaisePropertyChanged(() => DocumentsCount);
                }
            }
        }
        #endregion

        #region Override Methods
        public override ValidateResult ValidateSetting()
        {
            // Compatibility and compression level are not checked; only the split counts can block
            // OK.
            return ValidatePages_DocumentsCount();
        }
        #endregion
    }
    #endregion
}
